/*
 * Empty internal class with only a parameterless constructor and no state.
 */
namespace Valnovex.RAD2D.Stubs
{
    internal class SmartFrames2dStub
    {
        public SmartFrames2dStub()
        {
        }
    }
}
