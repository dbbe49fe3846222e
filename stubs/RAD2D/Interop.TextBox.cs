// Stand-in for the native 2D engine's automation type library (Valnovex.RAD2D.Interop.RAD2D):
// TextBox, TextBoxes, with the members that part 056's wrappers call, as they call them.
// Declarations only; the engine itself is not here.
namespace Valnovex.RAD2D.Interop.RAD2D
{
    public partial interface TextBox
    {
        AttributeSets AttributeSets { get; }
        bool Border { get; set; }
        ColorConstants BorderLineColor { get; set; }
        string BorderLineStyle { get; set; }
        int BorderLineTransparency { get; set; }
        double BorderLineWidth { get; set; }
        double BorderOffset { get; set; }
        TextBorderTypeConstants BorderType { get; set; }
        double BottomMargin { get; set; }
        TextEdit Edit { get; }
        bool Fill { get; set; }
        ColorConstants FillColor { get; set; }
        int FillTransparency { get; set; }
        TextFlowDirectionConstants FlowDirection { get; set; }
        TextFlowOrientationConstants FlowOrientation { get; set; }
        bool get_IsAttributeSetPresent(string sAttributeSetName);
        string get_Key(bool arg1);
        string get_Name(bool recurseFlag);
        void GetKeyPoint(int index, ref double x, ref double y, ref double z, ref KeyPointType kpType_com, ref HandleType handleType_com);
        void GetOrigin(ref double x, ref double y, ref double z);
        double Height { get; set; }
        TextBoxLockConstants HeightLock { get; set; }
        TextHorizontalJustificationConstants HorizontalJustification { get; set; }
        TextJustificationConstants Justification { get; set; }
        string Layer { get; set; }
        double LeftMargin { get; set; }
        double MinimumHeight { get; set; }
        double MinimumWidth { get; set; }
        bool ParagraphSeparators { get; set; }
        TextPlacementTypeConstants PlacementType { get; set; }
        void Range(ref double x1, ref double y1, ref double x2, ref double y2);
        double RightMargin { get; set; }
        double RotationAngle { get; set; }
        void ScaleObject(double factor);
        void SetOrigin(double x, double y, double z);
        bool Shadow { get; set; }
        double ShadowOffset { get; set; }
        string Text { get; set; }
        TextAlignmentConstants TextBoxAlignment { get; set; }
        double TopMargin { get; set; }
        ObjectType Type { get; }
        StyleUnitsConstants Units { get; set; }
        TextVerticalAlignmentConstants VerticalAlignment { get; set; }
        TextVerticalJustificationConstants VerticalJustification { get; set; }
        double Width { get; set; }
        TextBoxLockConstants WidthLock { get; set; }
    }

    public partial interface TextBoxes : System.Collections.IEnumerable
    {
        TextBox Add(double x1, double y1, object z1);
        TextBox AddByHtWdAng(double x1, double y1, double z1, double height, double width, double angle);
        TextBox AddByTwoPoints(double x1, double y1, double z1, double x2, double y2, double z2);
        object Application { get; }
        int Count { get; }
        object Parent { get; }
        TextBox this[object index] { get; }
    }
}
