// Stand-in for the native 2D engine's automation type library (Valnovex.RAD2D.Interop.RAD2D):
// ViewFilterSet, with the members that part 056's wrappers call, as they call them.
// Declarations only; the engine itself is not here.
namespace Valnovex.RAD2D.Interop.RAD2D
{
    public partial interface ViewFilterSet
    {
        void ResetAll(object radLayer);
        // 056's own FlagsToSetConstants: the wrapper and the engine share it.
        void SetAll(object scope, object color, double width, string lineStyle, bool display, bool locate, Valnovex.RAD2D.FlagsToSetConstants flags);
    }
}
