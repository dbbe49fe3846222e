/*
 * Declares an empty internal class holding only a parameterless constructor.
 */
using Interop = Valnovex.RAD2D.Interop.RAD2D;

namespace Valnovex.RAD2D.Stubs
{
    class Boundary2dStub
    {
        public Boundary2dStub()
        {
        }
    }
}
