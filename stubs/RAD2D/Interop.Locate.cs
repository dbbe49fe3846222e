// Stand-in for the native 2D engine's automation type library (Valnovex.RAD2D.Interop.RAD2D):
// the highlight lists that the locate helpers (parts 072, 115) add through 056's Application.
namespace Valnovex.RAD2D.Interop.RAD2D
{
    public enum HighlightTypeConstants { }

    public partial interface Application
    {
        HighlightList AddHighlightList(HighlightTypeConstants Type);
    }
}
