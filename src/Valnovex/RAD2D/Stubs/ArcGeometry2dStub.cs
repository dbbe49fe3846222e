/*
 * Declares an empty placeholder class with only a parameterless constructor.
 */
namespace Valnovex.RAD2D.Stubs
{
	class ArcGeometry2dStub
	{
		public ArcGeometry2dStub()
		{
			
		}
	}
}
