/*
 * Holds an empty stub class with only a parameterless constructor.
 */
namespace Valnovex.RAD2D.Stubs
{
    using Valnovex.RAD2D.Components.DynamicsHelper;

    internal class CDisplayLayerssStub
    {
        public CDisplayLayerssStub()
        {
        }
    }
}
