// Stand-in for the native 2D engine's automation type library (Valnovex.RAD2D.Interop.RAD2D):
// SmartFrame2d, SmartFrames2d, with the members that part 056's wrappers call, as they call them.
// Declarations only; the engine itself is not here.
namespace Valnovex.RAD2D.Interop.RAD2D
{
    public partial interface SmartFrame2d
    {
        // 056 reads it as its own FrameShapeConstants: the wrapper and the engine share it.
        Valnovex.RAD2D.FrameShapeConstants ShapeOption { get; set; }
        AttributeSets AttributeSets { get; }
        bool AutomaticLinkUpdate { get; set; }
        ColorConstants BorderColor { get; set; }
        string BorderDashTypeName { get; set; }
        bool BorderPrinted { get; set; }
        bool BorderVisible { get; set; }
        double BorderWidth { get; set; }
        void ChangeCrop(double top, double bottom, double left, double right);
        void ChangeSource(int arg1, string sourceDoc, object optbOverwriteFileIfAlreadyExists, bool bReplaceAllLinks);
        bool ContentsVisible { get; set; }
        void CreateDocumentFromEmbed(string inputFileName, ref string outputFileName, object bOverwriteFileIfAlreadyExists);
        void CreateLink(string strSourceDoc, object objSourceItem);
        double CropBottom { get; set; }
        double CropLeft { get; set; }
        double CropRight { get; set; }
        double CropTop { get; set; }
        string Description { get; set; }
        void DoVerb(object verb);
        DrawingObjects DrawingObjects { get; }
        void Fit();
        bool get_IsAttributeSetPresent(string sAttributeSet);
        string get_Key(bool arg1);
        string get_LinkMoniker(object linkMoniker);
        string get_ObjectVerbs(int index);
        void GetClippingBoundary(ref Boundary2d oRadBoundary2d);
        void GetKeyPoint(int index, ref double x, ref double y, ref double z, ref KeyPointType enumKeyPointType, ref HandleType enumHandleType);
        void GetLayerColor(string layer, ref int iColor_);
        void GetLayerDisplay(string layer, ref bool display);
        void GetLayerGroupColor(string layerGroup, ref int iColor_);
        void GetLayerGroupDisplay(string layer, ref bool display);
        void GetLayerGroupLineStyle(string layerGroup, ref string lineStyle);
        void GetLayerGroupLocate(string layerGroup, ref bool locate);
        void GetLayerGroupNames(ref object strLayerGroupNames);
        void GetLayerGroupWidth(string layerGroup, ref double width);
        void GetLayerLineStyle(string layer, ref string lineStyle);
        void GetLayerLocate(string layer, ref bool locate);
        void GetLayerNames(ref object strLayerNames);
        void GetLayerWidth(string layer, ref double width);
        void GetOrigin(ref double x, ref double y);
        string GetSSN { get; }
        void GetTranslation(ref double transX, ref double transY, ref double scale, ref double rotation);
        bool IsBackground { get; }
        bool IsLink { get; }
        bool IsLinkPublic { get; set; }
        string Layer { get; set; }
        bool LayerSettingsModified { get; }
        double Margin { get; set; }
        object Object { get; }
        double ObjectRotationAngle { get; set; }
        string ObjectType { get; }
        int ObjectVerbsCount { get; }
        bool ProtectFromSelection { get; set; }
        void Range(ref double xMinimum, ref double yMinimum, ref double xMaximum, ref double yMaximum);
        double RotationAngle { get; set; }
        double ScaleFactor { get; set; }
        void ScaleObject(double factor);
        void SetClippingBoundary(Boundary2d oRadBoundary);
        void SetLayerColor(string layer, ColorConstants arg2);
        void SetLayerDisplay(string layer, bool display);
        void SetLayerGroupColor(string layerGroup, ColorConstants arg2);
        void SetLayerGroupDisplay(string layerGroup, bool display);
        void SetLayerGroupLineStyle(string layerGroup, string lineStyle);
        void SetLayerGroupLocate(string layerGroup, bool locate);
        void SetLayerGroupWidth(string layerGroup, double width);
        void SetLayerLineStyle(string layer, string lineStyle);
        void SetLayerLocate(string layer, bool locate);
        void SetLayerWidth(string layer, double width);
        void SetOrigin(double x, double y);
        void SetSSN(string sSSN);
        void SetTranslation(double transX, double transY, double scale, double rotation);
        SmartFrame2dStyle Style { get; set; }
        bool SupportsLayers { get; }
        bool TreatAsPaperSpace { get; set; }
        ObjectType Type { get; }
        void Update();
        bool UsePhotographicStyleScale { get; set; }
    }

    public partial interface SmartFrames2d
    {
        SmartFrame2d AddBy2PointsEx(string strStyleName, double dblX1, double dblY1, double dblX2, double dblY2, bool blnIsLink, string strSourceDoc, string strSourceType);
        SmartFrame2d AddByOriginEx(string styleName, double x1, double y1, double top, double bottom, double left, double right, bool blnIsLink, string strSourceDoc, string strSourceType);
        object Application { get; }
        int Count { get; }
        Sheet Parent { get; }
        SmartFrame2d this[object index] { get; }
    }
}
