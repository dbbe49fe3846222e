// Stand-in for the native 2D engine's automation type library (Valnovex.RAD2D.Interop.RAD2D):
// TextEdit, with the members that part 056's wrappers call, as they call them.
// Declarations only; the engine itself is not here.
namespace Valnovex.RAD2D.Interop.RAD2D
{
    public partial interface TextEdit
    {
        double AfterSpacing { get; set; }
        double AspectRatio { get; set; }
        double BeforeSpacing { get; set; }
        bool Bold { get; set; }
        string Characters { get; set; }
        void Clear();
        ColorConstants Color { get; set; }
        void Copy();
        void Cut();
        double FirstLineIndent { get; set; }
        string Font { get; set; }
        void GetLineLeading(ref double lineSpacingValue, ref LeadingTypeConstants ltc);
        void GetSelect(ref int startSelect, ref int endSelect);
        void GetTextSize(ref double textSize, ref TextSizeTypeConstants ts);
        TextHorizontalAlignmentConstants HorizontalAlignment { get; set; }
        int InsertIndex { get; set; }
        bool IsEmpty { get; }
        void IsPropertyShared(TextPropertyConstants tProperty, ref bool pbShared);
        bool Italic { get; set; }
        int Language { get; set; }
        double LeftIndent { get; set; }
        double LineSpacing { get; set; }
        string Name { get; set; }
        bool Number { get; set; }
        TextAlignmentConstants ParagraphAlignment { get; set; }
        void Paste();
        bool PointInsideBox(double x, double y, double z);
        double RightIndent { get; set; }
        void SetLineLeading(double lineSpacingValue, LeadingTypeConstants ltc);
        void SetSelect(int start, int end, TextSelectConstants tsc);
        void SetTextSize(double textSize, TextSizeTypeConstants tstc);
        bool SubScript { get; set; }
        bool SuperScript { get; set; }
        double TextSize { get; set; }
        bool UnderLine { get; set; }
        double VerticalPosition { get; set; }
    }
}
