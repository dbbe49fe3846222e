/*
 * Declares an empty class, LayerGroupStub, in the Stubs namespace, with no members.
 */
namespace Valnovex.RAD2D.Stubs
{
    class LayerGroupStub
    {
    }
}
