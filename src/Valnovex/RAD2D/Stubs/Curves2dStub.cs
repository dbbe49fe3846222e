/*
 * Empty internal class with only a parameterless constructor and no state.
 */
namespace Valnovex.RAD2D.Stubs
{
    internal class Curves2dStub
    {
        public Curves2dStub()
        {
        }
       
    }
}
