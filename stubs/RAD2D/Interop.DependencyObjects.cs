// Stand-in for the native 2D engine's automation type library (Valnovex.RAD2D.Interop.RAD2D):
// DependencyObjects: the members that 056's wrappers call, in the types their calls imply.
namespace Valnovex.RAD2D.Interop.RAD2D
{
    public partial interface DependencyObjects
    {
        object Add();
        object Application { get; }
        int Count { get; }
        object Parent { get; }
        object this[object index] { get; }
    }
}
