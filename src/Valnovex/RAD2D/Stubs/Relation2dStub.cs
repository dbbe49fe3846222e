/*
 * Declares an empty stub class for relations in the stubs namespace.
 */
using Valnovex.RAD2D.Interop.RAD2D;


namespace Valnovex.RAD2D.Stubs
{
    class Relation2dStub
    {
    }
}
