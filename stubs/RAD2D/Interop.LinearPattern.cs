// Stand-in for the native 2D engine's automation type library (Valnovex.RAD2D.Interop.RAD2D):
// LinearPattern, LinearPatterns: the members that 056's wrappers call, in the types their calls imply.
namespace Valnovex.RAD2D.Interop.RAD2D
{
    public partial interface LinearPattern
    {
        object Application { get; }
        LinearPattern BaseStyle { get; }
        bool BreakOnDirectionChange { get; set; }
        int DashGapCount { get; }
        string Description { get; }
        void DisconnectBaseStyle();
        bool DisplayDashes { get; set; }
        double FractionFirstDash { get; set; }
        void GetDashGap(ref int arrayCount, ref object dashGapArray);
        stdole.StdPicture GetPreview(int width, int height);
        stdole.StdPicture GetPreviewEx(int width, int height, ColorConstants iColor);
        string InferredName { get; }
        bool IsEditable { get; }
        bool IsInternal { get; }
        bool IsStyleUsed { get; }
        string Key { get; }
        string Notes { get; set; }
        Document Parent { get; }
        StrokeSequencePhaseConstants Phasing { get; set; }
        void Rename(string newName);
        void SetDashGap(int arrayCount, double[] dashGapArray);
        int SetIsEditable(bool flag);
        Strokes Strokes { get; }
        string StyleName { get; }
        ObjectType Type { get; }
        StyleUnitsConstants Units { get; set; }
    }

    public partial interface LinearPatterns
    {
        LinearPattern Add(string strNewStyleName, object strBaseStyleName);
        object Application { get; }
        int Count { get; }
        LinearPattern Import(string sName, object bOverride);
        void Remove(string strIndex);
        LinearPattern this[object index] { get; }
    }
}
