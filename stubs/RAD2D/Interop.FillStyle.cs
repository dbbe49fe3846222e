// Stand-in for the native 2D engine's automation type library (Valnovex.RAD2D.Interop.RAD2D):
// FillStyle, FillStyles: the members that 056's wrappers call, in the types their calls imply.
namespace Valnovex.RAD2D.Interop.RAD2D
{
    public partial interface FillStyle
    {
        string BaseStyleName { get; set; }
        ColorConstants Color { get; set; }
        int FillBackground { get; set; }
        ColorConstants FillColor { get; set; }
        int FillTransparency { get; set; }
        bool IsEditable { get; set; }
        string Name { get; set; }
        string PatternName { get; set; }
        int PatternType { get; }
        double Rotation { get; set; }
        double scale { get; set; }
        double ScaleFactor { get; set; }
        int SetIsEditable(bool flag);
        double Spacing { get; set; }
        int Transparency { get; set; }
        ObjectType Type { get; }
        StyleUnitsConstants Units { get; set; }
    }

    public partial interface FillStyles
    {
        string Active { get; set; }
        FillStyle Add(string strNewStyleName, string strBaseStyleName);
        object Application { get; }
        int Count { get; }
        FillStyle get__Item(string m_sStyleName);
        void Remove(string strFillStyleName);
        FillStyle this[object index] { get; }
    }
}
