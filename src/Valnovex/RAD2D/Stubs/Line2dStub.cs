/*
 * Holds an empty placeholder class with only a constructor.
 */
namespace Valnovex.RAD2D.Stubs
{
    class Line2dStub
    {
		public Line2dStub()
		{
		}

    }
}
