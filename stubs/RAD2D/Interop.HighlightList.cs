// Stand-in for the native 2D engine's automation type library (Valnovex.RAD2D.Interop.RAD2D):
// HighlightList: the members that 056's wrappers call, in the types their calls imply.
namespace Valnovex.RAD2D.Interop.RAD2D
{
    public partial interface HighlightList
    {
        void Add(object comRadObject);
        void Clear();
        int GetColor { get; }
        int Priority { get; }
        void Remove(object comRadObject);
        void SetColor(bool blnUseNewValue, ColorConstants fc);
        void SetWindow(SheetWindow rad2dsheetwindow);
        ObjectType Type { get; }
    }
}
