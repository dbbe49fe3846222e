/*
 * Declares an empty internal class with only a public parameterless constructor.
 */
namespace Valnovex.RAD2D.Stubs
{
    class HatchPatternStylesStub
    {
        public HatchPatternStylesStub() { }
    }
}
