/*
 * Declares an empty internal class with nothing but a parameterless constructor that does nothing.
 */
using Valnovex.RAD2D;
using Valnovex.RAD2D.Interop.RAD2D;
using Valnovex.RAD2D.Exceptions;

namespace Valnovex.RAD2D.Stubs
{
    class DimensionStylesStub
    {
        public DimensionStylesStub()
        {

        }
    }
}
