/*
 * Holds an internal SimpleGraphicsBags stub type with only an empty constructor.
 */
namespace Valnovex.RAD2D.Stubs
{
    internal class SimpleGraphicsBagsStub
    {
        public SimpleGraphicsBagsStub()
        {
        }
    }
}
