// Stand-in for the native 2D engine's automation type library (Valnovex.RAD2D.Interop.RAD2D):
// HatchPatternStyle, HatchPatternStyles: the members that 056's wrappers call, in the types their calls
// imply.
namespace Valnovex.RAD2D.Interop.RAD2D
{
    public partial interface HatchPatternStyle
    {
        int AddHatch(double Rotation, double XOrigin, double YOrigin, double Spacing, double Shift, ColorConstants enuColor, double Width, string DashTypeName);
        string BaseStyleName { get; }
        int Count { get; }
        int DashGapCount(int DisplayIndex);
        int GetColor(int DisplayIndex);
        void GetDashGap(int DisplayIndex, ref int ArrayCount, ref object DashGapArray);
        string GetDashType(int DisplayIndex);
        void GetHatch(int DisplayIndex, ref double Rotation, ref double XOrigin, ref double YOrigin, ref double Spacing, ref double Shift, ref ColorConstants enuColor, ref double Width, ref string DashTypeName);
        void GetOrigin(int DisplayIndex, ref double x, ref double y);
        double GetRotation(int DisplayIndex);
        double GetShift(int DisplayIndex);
        double GetSpacing(int DisplayIndex);
        double GetWidth(int DisplayIndex);
        bool IsEditable { get; set; }
        string Name { get; }
        void SetColor(int DisplayIndex, ColorConstants enuColor);
        void SetDashGap(int DisplayIndex, int ArrayCount, object DashGapArray);
        void SetDashType(int DisplayIndex, ref string DashTypeName);
        void SetDisplayIndex(int CurrentIndex, int NewIndex);
        void SetHatch(int DisplayIndex, double Rotation, double XOrigin, double YOrigin, double Spacing, double Shift, ColorConstants enuColor, double Width, ref string DashTypeName);
        void SetOrigin(int DisplayIndex, double x, double y);
        void SetRotation(int DisplayIndex, double Rotation);
        void SetShift(int DisplayIndex, double Shift);
        void SetSpacing(int DisplayIndex, double Spacing);
        void SetWidth(int DisplayIndex, double Width);
        ObjectType Type { get; }
        StyleUnitsConstants Units { get; set; }
    }

    public partial interface HatchPatternStyles
    {
        HatchPatternStyle Add(string Name, string Parent);
        object Application { get; }
        int Count { get; }
        HatchPatternStyle get__Item(string m_sStyleName);
        void Remove(string Name);
        HatchPatternStyle this[object index] { get; }
    }
}
