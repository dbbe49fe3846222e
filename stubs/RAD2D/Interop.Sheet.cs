// Stand-in for the native 2D engine's automation type library (Valnovex.RAD2D.Interop.RAD2D):
// Sheet, Sheets, SheetSetup, with the members that part 056's wrappers call, as they call them.
// Declarations only; the engine itself is not here.
namespace Valnovex.RAD2D.Interop.RAD2D
{
    public partial interface Sheet
    {
        void Activate();
        void AddDocumentObjects(Document oNativeDocument, int count, object[] oObjectsArray, ref int outCount, ref object oOutputObjectsDO);
        DependencyObjects AllDependencyObjects { get; }
        object Application { get; }
        Arcs2d Arcs2d { get; }
        AttributeSets AttributeSets { get; }
        Sheet Background { get; set; }
        bool BackgroundVisible { get; set; }
        Balloons Balloons { get; }
        Boundaries2d Boundaries2d { get; }
        BSplineCurves2d BSplineCurves2d { get; }
        Circles2d Circles2d { get; }
        ComplexStrings2d ComplexStrings2d { get; }
        void CreateSymbolDefinition(int arg1, object[] objectsArrayDrawingObject, double dblxOrigin, double dblyOrigin, string strSymbolPath, bool blnHandleSymbolLayer);
        void CreateViewFilterSet(object arg1, ref ViewFilterSet oComViewFilterSet);
        Curves2d Curves2d { get; }
        void Delete();
        Dimensions Dimensions { get; }
        Document Document { get; }
        DrawingObjects DrawingObjects { get; }
        Ellipses2d Ellipses2d { get; }
        EllipticalArcs2d EllipticalArcs2d { get; }
        void FenceLocate(double x1, double y1, double x2, double y2, bool insideOnly, LocateFilter comRadObject, ref LocateTree o2dLocateTree);
        void FenceLocateEx(int numPoints, ref double[] pointArray, bool insideOnly, LocateFilter comRadObject, ref LocateTree o2dLocateTree);
        bool get_IsAttributeSetPresent(string sAttributeSet);
        Groups Groups { get; }
        int index { get; }
        string Key { get; }
        LayerGroups LayerGroups { get; }
        Layers Layers { get; }
        Leaders Leaders { get; }
        Lines2d Lines2d { get; }
        LineStrings2d LineStrings2d { get; }
        void Locate(double dblx, double dbly, double dblRadius, LocateFilter comRadObject, ref LocateTree o2dLocateTree);
        string Name { get; set; }
        object Parent { get; }
        void Paste(ref object oObjectCount, ref object outputObjectsPointer);
        Points2d Points2d { get; }
        Rectangles2d Rectangles2d { get; }
        Relations2d Relations2d { get; }
        void SaveToPDF(string fileName, bool bookMarks, PDFResolutionConstants pDFResolutionConst, PDFColorModeConstants pDFColorModeConst, PDFJpegCompressionConstants pDFJpegCompressionConst, bool isAppend);
        Section Section { get; }
        SheetSetup SheetSetup { get; }
        SimpleDependencyObjects SimpleDependencyObjects { get; }
        SimpleGraphicsBags SimpleGraphicsBags { get; }
        SmartFrames2d SmartFrames2d { get; }
        Symbols Symbols { get; }
        DependencyObjects TagDependencyObjects(string serverClsidStr);
        TextBoxes TextBoxes { get; }
        TransformServices TransformsServices { get; }
        ObjectType Type { get; }
        bool Visible { get; set; }
    }

    public partial interface Sheets
    {
        Sheet Add(string name, object sSectionName, object sSheetName, object sInsertAfter);
        object Application { get; }
        int Count { get; }
        void GetBackgroundFlag(string sectionName, ref bool background);
        Document Parent { get; }
        void Rename(string oldName, string newName);
        void SetBackgroundFlag(string sectionName, bool background);
        Sheet this[object index] { get; }
    }

    public partial interface SheetSetup
    {
        object Application { get; }
        double BottomMargin { get; set; }
        int FirstPageNumber { get; set; }
        void GetModelSpaceOriginOffset(ref double xOffset, ref double yOffset);
        void GetScale(ref double paperRatioComponent, ref double modelRatioComponent);
        double GetScaleFactor { get; set; }
        double LeftMargin { get; set; }
        PaperUnitConstants PaperUnits { get; set; }
        PrecisionConstants PaperUnitsPrecision { get; set; }
        Sheet Parent { get; }
        double RightMargin { get; set; }
        void SaveDefaults();
        PaperToModelScaleConstants ScaleOption { get; set; }
        void SetModelSpaceOriginOffset(double xOffset, double yOffset);
        void SetScale(double paperRatioComponent, double modelRatioComponent);
        double SheetHeight { get; set; }
        PaperSizeConstants SheetSizeOption { get; set; }
        double SheetWidth { get; set; }
        double TopMargin { get; set; }
        ObjectType Type { get; }
    }
}
