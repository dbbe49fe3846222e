// Stand-in for the native 2D engine's automation type library (Valnovex.RAD2D.Interop.RAD2D):
// Font, Fonts: the members that 056's wrappers call, in the types their calls imply.
namespace Valnovex.RAD2D.Interop.RAD2D
{
    public partial interface Font
    {
        string Name { get; }
        FontTypeConstants Type { get; }
    }

    public partial interface Fonts
    {
        int Count { get; }
        Font this[object index] { get; }
    }
}
