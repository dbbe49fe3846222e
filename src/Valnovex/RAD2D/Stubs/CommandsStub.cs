/*
 * Declares an empty internal class in the Stubs namespace.
 */
using Valnovex.RAD2D.Exceptions;

namespace Valnovex.RAD2D.Stubs
{
    class CommandsStub
    {
    }
}
