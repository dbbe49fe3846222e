/*
 * Holds an empty placeholder class with only a constructor.
 */
namespace Valnovex.RAD2D.Stubs
{
    class LineGeometry2dStub
    {
		public LineGeometry2dStub()
		{
		}

    }
}
