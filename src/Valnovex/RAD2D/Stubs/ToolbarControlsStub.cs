/*
 * Declares an empty internal class with no members or behavior.
 */
using Valnovex.RAD2D.Exceptions;

namespace Valnovex.RAD2D.Stubs
{
    internal class ToolbarControlsStub
    {
    }
}
