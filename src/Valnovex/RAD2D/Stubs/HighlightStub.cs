/*
 * Declares HighlightStub as an empty internal class with no members.
 */
using Valnovex.RAD2D.Exceptions;
using Valnovex.RAD2D.Interop.RAD2D;

namespace Valnovex.RAD2D.Stubs
{
    class HighlightStub
    {
    }
}
