// Stand-in for the native 2D engine's automation type library (Valnovex.RAD2D.Interop.RAD2D):
// Backdrop: the members that 056's wrappers call, in the types their calls imply.
namespace Valnovex.RAD2D.Interop.RAD2D
{
    public partial interface Backdrop
    {
        ColorConstants CustomSheetColor { get; set; }
        DynamicGridSpacingConstants DynamicGridSpacing { get; set; }
        int GetGridColor();
        ColorConstants GridColor { get; set; }
        bool GridDisplay { get; set; }
        bool GridSnapTo { get; set; }
        GridTypeConstants GridType { get; set; }
        ColorConstants MarginColor { get; set; }
        bool MarginDisplay { get; set; }
        bool OutlineDisplay { get; set; }
        bool SnapPointIndicator { get; set; }
        int StaticGridIndexCount { get; set; }
        double StaticGridSpacing { get; set; }
        ObjectType Type { get; set; }
        bool UseCustomSheetColor { get; set; }
        bool UseOutlineDuringFit { get; set; }
    }
}
