/*
 * Declares an empty internal class with only a public parameterless constructor.
 */
namespace Valnovex.RAD2D.Stubs
{
    class HatchPatternStyleStub
    {
        public HatchPatternStyleStub() { }
    }
}
