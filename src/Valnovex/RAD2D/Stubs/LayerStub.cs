/*
 * Declares an empty placeholder type for layers that has only a parameterless constructor.
 */
namespace Valnovex.RAD2D.Stubs
{
    /// <summary>
    /// Empty stub type for layers.
    /// </summary>
    class LayerStub
    {
        public LayerStub()
        { }
    }
}
