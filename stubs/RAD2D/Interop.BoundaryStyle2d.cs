// Stand-in for the native 2D engine's automation type library (Valnovex.RAD2D.Interop.RAD2D):
// BoundaryStyle2d: the members that 056's wrappers call, in the types their calls imply.
namespace Valnovex.RAD2D.Interop.RAD2D
{
    public partial interface BoundaryStyle2d
    {
        string DashName { get; set; }
        ColorConstants FillColor { get; set; }
        string FillName { get; set; }
        int FillType { get; }
        ColorConstants LinearColor { get; set; }
        double Rotation { get; set; }
        double ScaleFactor { get; set; }
        double Spacing { get; set; }
        StyleUnitsConstants Units { get; }
        void UseActiveFillStyle();
        double Width { get; set; }
    }
}
