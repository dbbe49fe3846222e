/*
 * Empty placeholder class whose only member is an empty parameterless constructor.
 */
using Valnovex.RAD2D.Exceptions;
using Valnovex.RAD2D.Stubs;

namespace Valnovex.RAD2D.Stubs
{
    class VariableStub
    {
        public VariableStub()
        {
        }
    }
}
