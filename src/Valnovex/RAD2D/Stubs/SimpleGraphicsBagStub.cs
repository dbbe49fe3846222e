/*
 * Holds an empty placeholder class with only a parameterless constructor.
 */
namespace Valnovex.RAD2D.Stubs
{
    internal class SimpleGraphicsBagStub
    {
        public SimpleGraphicsBagStub()
        {
        }
    }
}
