/*
 * Declares an empty internal ModifiedObjectsStub class with no members.
 */
using Valnovex.RAD2D;

namespace Valnovex.RAD2D.Stubs
{
    class ModifiedObjectsStub
    {
    }
}
