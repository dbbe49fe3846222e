/*
 * Empty internal class with only a parameterless constructor and no state.
 */
namespace Valnovex.RAD2D.Stubs
{
    internal class Curve2dStub
    {
        public Curve2dStub()
        {
        }

    }
}
