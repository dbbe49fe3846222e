/*
 * Holds an empty internal class with only a parameterless constructor.
 */
namespace Valnovex.RAD2D.Stubs
{
	class TextStylesStub
	{
        public TextStylesStub()
		{
		}
	}
}
