// Stand-in for the native 2D engine's automation type library (Valnovex.RAD2D.Interop.RAD2D):
// SmartFrame2dStyle, SmartFrame2dStyles, with the members that part 056's wrappers call, as they call them.
// Declarations only; the engine itself is not here.
namespace Valnovex.RAD2D.Interop.RAD2D
{
    public partial interface SmartFrame2dStyle
    {
        // 056 reads it as its own FrameShapeConstants: the wrapper and the engine share it.
        Valnovex.RAD2D.FrameShapeConstants ShapeOption { get; set; }
        string _Name { get; }
        object Application { get; }
        SmartFrame2dStyle BehaviorDefaults { get; }
        ColorConstants BorderColor { get; set; }
        string BorderDashTypeName { get; set; }
        bool BorderPrinted { get; set; }
        bool BorderVisible { get; set; }
        double BorderWidth { get; set; }
        bool ContentsVisible { get; set; }
        double CropBottom { get; set; }
        bool CropByFrameDimensionsAllowed { get; set; }
        bool CropByHandleAllowed { get; set; }
        bool CropByObjectDimensionsAllowed { get; set; }
        double CropLeft { get; set; }
        double CropRight { get; set; }
        double CropTop { get; set; }
        bool DynamicPanningAllowed { get; set; }
        void GetOrigin(ref double x, ref double y);
        bool IsLinkPublic { get; set; }
        bool LocateChildren { get; set; }
        double Margin { get; set; }
        bool MoveByDragAllowed { get; set; }
        bool MoveByOffsetAllowed { get; set; }
        string Name { get; set; }
        bool NonProportionalScalingAllowed { get; set; }
        object Parent { get; }
        PlacementMethodConstants Placement { get; set; }
        bool Printed { get; set; }
        bool ProtectFromSelection { get; set; }
        bool RotateByHandleAllowed { get; set; }
        bool RotateByKeyinAllowed { get; set; }
        double Rotation { get; set; }
        bool ScaleByHandleAllowed { get; set; }
        bool ScaleByKeyinAllowed { get; set; }
        double ScaleFactor { get; set; }
        void SetOrigin(double x, double y);
        SizeModeConstants SizeMode { get; set; }
        UpdateOptionConstants UpdateOption { get; set; }
    }

    public partial interface SmartFrame2dStyles
    {
        SmartFrame2dStyle Add(string sNewStyleName, string sBaseStyleName);
        object Application { get; }
        int Count { get; }
        SmartFrame2dStyle get__Item(string sStyleName);
        object get_Item(int arg1);
        void Remove(string smartFrame2dStyleName);
    }
}
