/*
 * Holds an empty stub class in the stubs namespace, with no members.
 */
using Valnovex.RAD2D;

namespace Valnovex.RAD2D.Stubs
{
     class SheetWindowStub
    {
}
}
