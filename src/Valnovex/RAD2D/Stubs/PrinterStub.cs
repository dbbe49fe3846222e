/*
 * Declares an empty internal placeholder class with no members or behaviour.
 */
using Valnovex.RAD2D.Stubs;

namespace Valnovex.RAD2D.Stubs
{
    class PrinterStub
    {
    }
}
