/*
 * Empty internal placeholder class with no state and only a default constructor.
 */
namespace Valnovex.RAD2D.Stubs
{
    internal class Ellipses2dStub
    {
        public Ellipses2dStub()
        {
        }
    }
}
