// Stand-in for the native 2D engine's automation type library (Valnovex.RAD2D.Interop.RAD2D):
// GroupStyle: the members that 056's wrappers call, in the types their calls imply.
namespace Valnovex.RAD2D.Interop.RAD2D
{
    public partial interface GroupStyle
    {
        bool Autophase { get; set; }
        int DashGapCount { get; }
        string DashName { get; set; }
        double DashStrokePercent { get; set; }
        void GetDashGap(int DashCount, ref double[] Dashes);
        ColorConstants LinearColor { get; set; }
        string LinearName { get; set; }
        void SetDashGap(int DashCount, ref double[] Dashes);
        StyleUnitsConstants Units { get; }
        void UseActiveStyle(int styleNameMatch);
        double Width { get; set; }
    }
}
