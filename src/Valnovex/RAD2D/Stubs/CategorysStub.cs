/*
 * Declares an empty internal class with no members in the Stubs namespace.
 */
using Valnovex.RAD2D.Interop.RAD2D;

namespace Valnovex.RAD2D.Stubs
{
    class CategorysStub
    {
    }
}
