/*
 * Declares an empty internal class whose only member is a parameterless constructor.
 */
using Valnovex.RAD2D;
using Valnovex.RAD2D.Interop.RAD2D;
using Valnovex.RAD2D.Exceptions;

namespace Valnovex.RAD2D.Stubs
{
    class DimensionStyleStub
    {
        public DimensionStyleStub()
        {

        }
    }
}
