/*
 * Declares an empty internal placeholder class with no members or behaviour.
 */
namespace Valnovex.RAD2D.Stubs
{
    class OffsetRelation2dStub
    {
    }
}
