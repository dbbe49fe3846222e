// Stand-in for the native 2D engine's automation type library (Valnovex.RAD2D.Interop.RAD2D):
// TextStyle, TextStyles, TextCharStyle, TextCharStyles, with the members that part 056's wrappers call, as they call them.
// Declarations only; the engine itself is not here.
namespace Valnovex.RAD2D.Interop.RAD2D
{
    public partial interface TextStyle
    {
        double AfterSpacing { get; set; }
        TextAlignmentConstants Alignment { get; set; }
        object Application { get; }
        string BaseStyleName { get; set; }
        double BeforeSpacing { get; set; }
        TextCharStyle CharStyle { get; set; }
        string CharStyleName { get; set; }
        string get_Description(int paperUnits, int precision);
        void GetLineLeading(ref double lineSpacingValue, ref LeadingTypeConstants theLeadingType);
        bool IsEditable { get; set; }
        double LineSpacing { get; set; }
        string Name { get; set; }
        void SetLineLeading(double lineSpacingValue, LeadingTypeConstants theLeadingType);
        ObjectType Type { get; }
        StyleUnitsConstants Units { get; set; }
    }

    public partial interface TextStyles
    {
        string Active { get; set; }
        TextStyle ActiveStyle { get; set; }
        TextStyle Add(string strNewStyleName, string strBaseStyleName);
        object Application { get; }
        int Count { get; }
        TextStyle get_Item(object arg1);
        void Remove(string strTextStyleName);
        TextStyle this[int index] { get; }
        TextStyle this[string index] { get; }
    }

    public partial interface TextCharStyle
    {
        object Application { get; }
        string BaseStyleName { get; set; }
        ColorConstants Color { get; set; }
        string fontname { get; set; }
        string get_Description(int paperUnits, int precision);
        void GetTextSize(ref double textSize, ref TextSizeTypeConstants compSizeType);
        bool IsEditable { get; set; }
        int LangID { get; set; }
        string Name { get; }
        void SetTextSize(double textSize, TextSizeTypeConstants sizeType);
        CharacterStyleConstants Style { get; set; }
        double TextSize { get; set; }
        ObjectType Type { get; }
        StyleUnitsConstants Units { get; set; }
    }

    public partial interface TextCharStyles
    {
        TextCharStyle Add(string sNewStyleName, string sBaseStyleName);
        object Application { get; }
        int Count { get; }
        void Remove(string textCharStyleName);
        TextCharStyle this[object index] { get; }
    }
}
