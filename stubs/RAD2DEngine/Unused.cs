// Stand-in for the native 2D drawing engine: the members of its automation interfaces that no job
// calls. Each throws NotImplementedException (see Engine.cs). Generated from the interfaces.
namespace Valnovex.RAD2D.Interop.RAD2D.StandIns
{
    public partial class EngineRADApplication
    {
        /// <summary>
        /// Every member from here to the end throws NotImplementedException when it is read, set or
        /// called, where the engine's automation interfaces return or change a value. Each member
        /// still satisfies its interface, so a job that reaches one builds and fails only at run
        /// time. EngineSheet.Visible in TemplatePagination.cs and EngineTextBox.Name in
        /// TextBoxes.cs keep working values, while the application's Visible and the text editor's
        /// Name throw.
        /// </summary>
        public int ApplicationType { get { throw Unused(); } }
        public StatusBar AppStatusBar { get { throw Unused(); } }
        public bool BrowserDisplayed { get { throw Unused(); } }
        public string Caption { get { throw Unused(); } set { throw Unused(); } }
        public string CompanyName { get { throw Unused(); } }
        public bool CTRLDragOverride { get { throw Unused(); } set { throw Unused(); } }
        public bool DimensionCreateVisualCueMode { get { throw Unused(); } set { throw Unused(); } }
        public bool DisplayAlerts { get { throw Unused(); } set { throw Unused(); } }
        public bool DisplayDocumentFilesInRecentFiles { get { throw Unused(); } set { throw Unused(); } }
        public bool DisplayRecentFiles { get { throw Unused(); } set { throw Unused(); } }
        public int DisplayRecentFilesCount { get { throw Unused(); } set { throw Unused(); } }
        public bool DisplaySymbolFilesInRecentFiles { get { throw Unused(); } set { throw Unused(); } }
        public Environments Environments { get { throw Unused(); } }
        public FilePropertiesTabConstants FilePropertiesDialogTabs { get { throw Unused(); } set { throw Unused(); } }
        public string FLocACADReferences { get { throw Unused(); } set { throw Unused(); } }
        public string FLocDocuments { get { throw Unused(); } set { throw Unused(); } }
        public string FLocMacros { get { throw Unused(); } set { throw Unused(); } }
        public string FLocMSTNReferences { get { throw Unused(); } set { throw Unused(); } }
        public string FLocUserTemplates { get { throw Unused(); } set { throw Unused(); } }
        public int Height { get { throw Unused(); } set { throw Unused(); } }
        public bool InplaceActive { get { throw Unused(); } set { throw Unused(); } }
        public int Left { get { throw Unused(); } set { throw Unused(); } }
        public bool MaintainRelationships { get { throw Unused(); } set { throw Unused(); } }
        public Menus Menus { get { throw Unused(); } }
        public ColorConstants OptionsColorHandle { get { throw Unused(); } set { throw Unused(); } }
        public ColorConstants OptionsColorOwnerGroup { get { throw Unused(); } set { throw Unused(); } }
        public ColorConstants OptionsColorSelectedElement { get { throw Unused(); } set { throw Unused(); } }
        public ColorConstants OptionsColorSheet { get { throw Unused(); } set { throw Unused(); } }
        public bool OptionsGeneralAutoDimensionKeyins { get { throw Unused(); } set { throw Unused(); } }
        public short OptionsGeneralUndoSteps { get { throw Unused(); } set { throw Unused(); } }
        public bool OptionsGeneralUpdateAutoLinksAtOpen { get { throw Unused(); } set { throw Unused(); } }
        public double OptionsGridBrightness { get { throw Unused(); } set { throw Unused(); } }
        public double OptionsMinimumGridSize { get { throw Unused(); } set { throw Unused(); } }
        public double ReferenceFileScale { get { throw Unused(); } }
        public int RunningCommand { get { throw Unused(); } }
        public string SerialNumber { get { throw Unused(); } }
        public bool ShowAlignmentIndicator { get { throw Unused(); } set { throw Unused(); } }
        public bool ShowRelationHandle { get { throw Unused(); } set { throw Unused(); } }
        public bool SkipExternalStyles { get { throw Unused(); } set { throw Unused(); } }
        public short SmartSketchCursorIntentZone { get { throw Unused(); } set { throw Unused(); } }
        public bool SolverEventsEnabled { get { throw Unused(); } set { throw Unused(); } }
        public bool StatusBarVisible { get { throw Unused(); } set { throw Unused(); } }
        public SymbolPropertiesTabConstants SymbolPropertiesDialogTabs { get { throw Unused(); } set { throw Unused(); } }
        public int Top { get { throw Unused(); } set { throw Unused(); } }
        public int UsableHeight { get { throw Unused(); } }
        public int UsableWidth { get { throw Unused(); } }
        public bool UseDocumentUnitsInWeightDropDown { get { throw Unused(); } set { throw Unused(); } }
        public string UserName { get { throw Unused(); } }
        public bool Visible { get { throw Unused(); } set { throw Unused(); } }
        public int Width { get { throw Unused(); } set { throw Unused(); } }
        public Windows Windows { get { throw Unused(); } }
        public WindowStateConstants WindowState { get { throw Unused(); } set { throw Unused(); } }
        public void Activate() { throw Unused(); }
        public bool AddCategory(string Name, int SmallMonoID, int SmallColorID, int LargeMonoID, int LargeColorID, int[] cmdIDs, short CmdCount, string[] CmdNames, object ResourceDllName) { throw Unused(); }
        public bool AddMacroCommand(int CmdID, string ProgID, object HelpFile, object IsActiveInPlace) { throw Unused(); }
        public bool AddManagedMacroCommand(int CmdID, string fileName, string commandName, bool IsActiveInPlace, CommandTypeConstants UIActiveType, string argList, object HelpFile) { throw Unused(); }
        public bool AddStandardCommand(int CmdID, string CmdCLSID, bool IsActiveInPlace, CommandTypeConstants UIActiveType, string argList, string DLLName, object HelpFile) { throw Unused(); }
        public void AppendAssemblySearchPath(string PathToAssemblies) { throw Unused(); }
        public void ClearRecentFiles() { throw Unused(); }
        public void DumpFile(string RADFileName, int DumpType) { throw Unused(); }
        public void GetAssemblySearchPaths(ref object assemblyPaths) { throw Unused(); }
        public Action GetEventAction(ObjectType obType, EventType EvType) { throw Unused(); }
        public void GetPinPointOrigin(ref double x, ref double y) { throw Unused(); }
        public void GetPinPointTarget(ref double x, ref double y) { throw Unused(); }
        public void GetReferenceFileScaleSettings(ref ReferenceFileScaleModeConstants intervalScaleMode, ref ReferenceFileScaleConstants intervalScaleConstant, ref double intervalActiveFileDist, ref double intervalReferenceFileDist, ref double intervalActiveFileDistCustom, ref double intervalReferenceFileDistCustom, ref ReferenceFileScaleUnitConstants intervalUnits) { throw Unused(); }
        public void InvokeEventAction(object Object, EventType eventType) { throw Unused(); }
        public bool IsObjectInDocument(object interfaceOfObject, Document doc) { throw Unused(); }
        public string LoadStringFromResource(int StringID) { throw Unused(); }
        public void RemoveAssemblySearchPath(string PathToAssemblies) { throw Unused(); }
        public void RemoveCategory(string Name) { throw Unused(); }
        public void RunMacro(string strFileName) { throw Unused(); }
        public void SetCommandCheck(int CmdID, bool Check) { throw Unused(); }
        public void SetManagedEventAction(ObjectType ObjectType, EventType EventType, string fileName, string commandName, string argList) { throw Unused(); }
        public void SetPinPointOrigin(double x, double y) { throw Unused(); }
        public void SetPinPointTarget(double x, double y) { throw Unused(); }
        public void SetReferenceFileScaleCoincident() { throw Unused(); }
        public void SetReferenceFileScaleCustom(double ActiveFileDist, double ReferenceFileDist, ReferenceFileScaleUnitConstants unitScaleConstant) { throw Unused(); }
        public void SetReferenceFileScaleSelect(ReferenceFileScaleConstants intervalScaleConstant) { throw Unused(); }
    }

    public partial class EngineDocuments
    {
        public object _NewEnum { get { throw Unused(); } set { throw Unused(); } }
    }

    public partial class EngineDocument
    {
        public PrecisionConstants AngleDecimalPrecision { get { throw Unused(); } set { throw Unused(); } }
        public PrecisionConstants AngleFractionalPrecision { get { throw Unused(); } set { throw Unused(); } }
        public ReadoutUnitConstants AngleUnit { get { throw Unused(); } set { throw Unused(); } }
        public ReadoutUnitModeConstants AngleUnitMode { get { throw Unused(); } set { throw Unused(); } }
        public PrecisionConstants AreaDecimalPrecision { get { throw Unused(); } set { throw Unused(); } }
        public PrecisionConstants AreaFractionalPrecision { get { throw Unused(); } set { throw Unused(); } }
        public ReadoutUnitConstants AreaUnit { get { throw Unused(); } set { throw Unused(); } }
        public ReadoutUnitModeConstants AreaUnitMode { get { throw Unused(); } set { throw Unused(); } }
        public string Author { get { throw Unused(); } set { throw Unused(); } }
        public string BrowserHome { get { throw Unused(); } set { throw Unused(); } }
        public BsplineExtensionModeConstants BsplineExtensionMode { get { throw Unused(); } set { throw Unused(); } }
        public int CalculateCount { get { throw Unused(); } }
        public string Comments { get { throw Unused(); } set { throw Unused(); } }
        public double DataBaseUnitsInMeters { get { throw Unused(); } set { throw Unused(); } }
        public DimensionStyles DimensionStyles { get { throw Unused(); } }
        public bool DisplayTaggedTextNames { get { throw Unused(); } set { throw Unused(); } }
        public PrecisionConstants DistanceDecimalPrecision { get { throw Unused(); } set { throw Unused(); } }
        public PrecisionConstants DistanceFractionalPrecision { get { throw Unused(); } set { throw Unused(); } }
        public ReadoutUnitConstants DistanceUnit { get { throw Unused(); } set { throw Unused(); } }
        public ReadoutUnitModeConstants DistanceUnitMode { get { throw Unused(); } set { throw Unused(); } }
        public DocumentOpenTypeConstants DocumentOpenType { get { throw Unused(); } }
        public long DocumentType { get { throw Unused(); } }
        public HatchPatternStyles HatchPatternStyles { get { throw Unused(); } }
        public bool IsDocumentDirty { get { throw Unused(); } }
        public bool IsNative { get { throw Unused(); } }
        public bool IsNWArrowColorManipulationAllowed { get { throw Unused(); } set { throw Unused(); } }
        public bool IsNWArrowExpandButtonAllowed { get { throw Unused(); } set { throw Unused(); } }
        public bool IsNWArrowManipulationAllowed { get { throw Unused(); } set { throw Unused(); } }
        public string Keywords { get { throw Unused(); } set { throw Unused(); } }
        public bool Readonly { get { throw Unused(); } set { throw Unused(); } }
        public bool SaveOnClose { get { throw Unused(); } set { throw Unused(); } }
        public SmartFrame2dStyles SmartFrame2dStyles { get { throw Unused(); } }
        public StyleResources StyleResources { get { throw Unused(); } }
        public string Subject { get { throw Unused(); } set { throw Unused(); } }
        public SymbolProperties SymbolProperties { get { throw Unused(); } }
        public string Template { get { throw Unused(); } set { throw Unused(); } }
        public TextCharStyles TextCharStyles { get { throw Unused(); } }
        public string Title { get { throw Unused(); } set { throw Unused(); } }
        public Variables Variables { get { throw Unused(); } }
        public bool WasDocumentConverted { get { throw Unused(); } set { throw Unused(); } }
        public DocumentWindows Windows { get { throw Unused(); } }
        public void CalculateOnGeomReplaced() { throw Unused(); }
        public void ClearCachedRanges() { throw Unused(); }
        public void EditProperties() { throw Unused(); }
        public string FormatUnit(UnitTypeConstants UnitType, double DataBaseUnits) { throw Unused(); }
        public bool get_IsAttributeSetPresent(string sAttributeSet) { throw Unused(); }
        public ActiveXControlWindow NewActiveXControlWindow(string Control) { throw Unused(); }
        public SheetWindow NewWindow(object oControl) { throw Unused(); }
        public void PrintOut(object DeviceName, object NumCopies, object Orientation, object PaperSize, object OutputType, object OutputFileName) { throw Unused(); }
        public void PurgeSupportOnlyList() { throw Unused(); }
        public void SaveAsPDF(string strPdfPath, bool blnBookMarks, PDFResolutionConstants PDFResolutionConst, PDFColorModeConstants PDFColorModeConst, PDFJpegCompressionConstants PDFJpegCompressionConst, int intSheetArraySize, string[] strSheetNames) { throw Unused(); }
        public void Update() { throw Unused(); }
    }

    public partial class EngineSheets
    {
    }

    public partial class EngineSheet
    {
        public DependencyObjects AllDependencyObjects { get { throw Unused(); } }
        public AttributeSets AttributeSets { get { throw Unused(); } }
        public Sheet Background { get { throw Unused(); } set { throw Unused(); } }
        public bool BackgroundVisible { get { throw Unused(); } set { throw Unused(); } }
        public Balloons Balloons { get { throw Unused(); } }
        public Boundaries2d Boundaries2d { get { throw Unused(); } }
        public ComplexStrings2d ComplexStrings2d { get { throw Unused(); } }
        public Dimensions Dimensions { get { throw Unused(); } }
        public int index { get { throw Unused(); } }
        public LayerGroups LayerGroups { get { throw Unused(); } }
        public Leaders Leaders { get { throw Unused(); } }
        public Relations2d Relations2d { get { throw Unused(); } }
        public SimpleDependencyObjects SimpleDependencyObjects { get { throw Unused(); } }
        public SimpleGraphicsBags SimpleGraphicsBags { get { throw Unused(); } }
        public TransformServices TransformsServices { get { throw Unused(); } }
        public void AddDocumentObjects(Document oNativeDocument, int count, object[] oObjectsArray, ref int outCount, ref object oOutputObjectsDO) { throw Unused(); }
        public void CreateSymbolDefinition(int arg1, object[] objectsArrayDrawingObject, double dblxOrigin, double dblyOrigin, string strSymbolPath, bool blnHandleSymbolLayer) { throw Unused(); }
        public void CreateViewFilterSet(object arg1, ref ViewFilterSet oComViewFilterSet) { throw Unused(); }
        public bool get_IsAttributeSetPresent(string sAttributeSet) { throw Unused(); }
    }

    public partial class EngineLines2d
    {
        public Line2d AddAsChamfer(Line2d Obj1, Line2d Obj2, double xDirection, double yDirection, double SetBackA, double SetBackB) { throw Unused(); }
        public Line2d AddByGeometry(LineGeometry2d GeomObj) { throw Unused(); }
        public Line2d _AddByGeometry(global::System.IntPtr gLine) { throw Unused(); }
    }

    public partial class EngineLine2d
    {
        public double Angle { get { throw Unused(); } set { throw Unused(); } }
        public ChamferGeometry2d Chamfer { get { throw Unused(); } }
        public bool IsChamfer { get { throw Unused(); } }
        public LinearStyle LinearStyle { get { throw Unused(); } set { throw Unused(); } }
        public Relationships2d Relationships { get { throw Unused(); } }
        public int SegmentedStyleCount { get { throw Unused(); } }
        public void AddSegmentedStyle(double x1, double y1, double x2, double y2, object oLinearStyle) { throw Unused(); }
        public void AddSegmentedStyleByParameter(double p1, double p2, LinearStyle oLinearStyle) { throw Unused(); }
        public void CornerTrim(double xKeep, double yKeep, object oComTargetObj, double xTargetKeep, double yTargetKeep) { throw Unused(); }
        public void Extend(double x, double y, object oComTargetObj) { throw Unused(); }
        public void GetSegmentedStyle(int index, ref double x1, ref double y1, ref double x2, ref double y2, ref LinearStyle oLinearStyle) { throw Unused(); }
        public void GetSegmentedStyleByParameter(int index, ref double p1, ref double p2, ref LinearStyle oLinearStyle) { throw Unused(); }
        public void GetSegmentIntersections(double x, double y, int arraySize, global::System.Collections.ObjectModel.Collection<object> intersectingObjectsArray, ref double startX, ref double startY, ref double endX, ref double endY, ref object oStartCut, ref object oEndCut) { throw Unused(); }
        public void Range(ref double xMinimum, ref double yMinimum, ref double xMaximum, ref double yMaximum) { throw Unused(); }
        public void RemoveAllSegmentedStyles() { throw Unused(); }
        public void RemoveAllSegmentedStylesBetween(double x1, double y1, double x2, double y2) { throw Unused(); }
        public void RemoveSegmentedStyle(int index) { throw Unused(); }
        public void ScaleObject(double factor) { throw Unused(); }
        public void SetGeometry(LineGeometry2d oLineGeom) { throw Unused(); }
        public void SetKeyPointHandler(object oHandler) { throw Unused(); }
        public void SetSegmentedStyle(int index, object oLinearStyle) { throw Unused(); }
        public void Trim(double x, double y, object oComCutObj1, object oComCutObj2) { throw Unused(); }
    }

    public partial class EnginePoint2d
    {
        public PointGeometry2d GetGeometry() { throw Unused(); }
        public void GetKeyPoint(int index, ref double x, ref double y, ref double z, ref KeyPointType comKeyPointType, ref HandleType comHandleType) { throw Unused(); }
        public void GetSegmentedStyle(int iIndex, ref double wt, ref double wl, ref double wi, ref double wr, ref LinearStyle oComLinearStyle) { throw Unused(); }
        public LinearStyle LinearStyle { get { throw Unused(); } }
        public void Range(ref double xMinimum, ref double yMinimum, ref double xMaximum, ref double yMaximum) { throw Unused(); }
        public Relationships2d Relationships { get { throw Unused(); } }
        public void SetGeometry(PointGeometry2d arg1) { throw Unused(); }
    }

    public partial class EnginePoints2d
    {
        public Point2d AddByGeometry(PointGeometry2d internalRadEllipse2dGeometry) { throw Unused(); }
    }

    public partial class EngineCircles2d
    {
        public Circle2d AddBy3Points(double x1, double y1, double x2, double y2, double x3, double y3) { throw Unused(); }
        public Circle2d AddByGeometry(CircleGeometry2d oCOMObject) { throw Unused(); }
    }

    public partial class EngineCircle2d
    {
        public double Area { get { throw Unused(); } }
        public AttributeSets AttributeSets { get { throw Unused(); } }
        public double Circumference { get { throw Unused(); } }
        public object ControllingSegmentedStyle { get { throw Unused(); } }
        public LinearStyle LinearStyle { get { throw Unused(); } set { throw Unused(); } }
        public Relationships2d Relationships { get { throw Unused(); } }
        public int SegmentedStyleCount { get { throw Unused(); } }
        public void AddSegmentedStyle(double x1, double y1, double x2, double y2, object oLinearStyleObj) { throw Unused(); }
        public void AddSegmentedStyleByParameter(double p1, double p2, LinearStyle oLinearStyleObj) { throw Unused(); }
        public bool get_IsAttributeSetPresent(string Name) { throw Unused(); }
        public void GetKeyPoint(int index, ref double x, ref double y, ref double z, ref KeyPointType sKeyPointType, ref HandleType sHandleType) { throw Unused(); }
        public void GetMajorAxis(ref double x, ref double y) { throw Unused(); }
        public void GetSegmentedStyle(int index, ref double x1, ref double y1, ref double x2, ref double y2, ref LinearStyle oComLinearStyle) { throw Unused(); }
        public void GetSegmentedStyleByParameter(int index, ref double p1, ref double p2, ref LinearStyle oComLinearStyle) { throw Unused(); }
        public void GetSegmentIntersections(double x1, double y1, int Count, object[] comObjectArray, ref double StartX, ref double StartY, ref double EndX, ref double EndY, ref object oStartObj, ref object oEndObj) { throw Unused(); }
        public void Range(ref double xMinimum, ref double yMinimum, ref double xMaximum, ref double yMaximum) { throw Unused(); }
        public void RemoveAllSegmentedStyles() { throw Unused(); }
        public void RemoveAllSegmentedStylesBetween(double X1, double Y1, double X2, double Y2) { throw Unused(); }
        public void RemoveSegmentedStyle(int index) { throw Unused(); }
        public void ScaleObject(double Factor) { throw Unused(); }
        public void SetGeometry(CircleGeometry2d oCircle2dGeomObj) { throw Unused(); }
        public void SetMajorAxis(double x, double y) { throw Unused(); }
        public void SetSegmentedStyle(int index, object oLinearStyleObj) { throw Unused(); }
        public void Trim(double x, double y, object oRadObj1, object oRadObj2) { throw Unused(); }
    }

    public partial class EngineTextBoxes
    {
        public TextBox AddByHtWdAng(double x1, double y1, double z1, double height, double width, double angle) { throw Unused(); }
        public TextBox AddByTwoPoints(double x1, double y1, double z1, double x2, double y2, double z2) { throw Unused(); }
    }

    public partial class EngineTextBox
    {
        public ColorConstants BorderLineColor { get { throw Unused(); } set { throw Unused(); } }
        public string BorderLineStyle { get { throw Unused(); } set { throw Unused(); } }
        public int BorderLineTransparency { get { throw Unused(); } set { throw Unused(); } }
        public double BorderLineWidth { get { throw Unused(); } set { throw Unused(); } }
        public double BorderOffset { get { throw Unused(); } set { throw Unused(); } }
        public double BottomMargin { get { throw Unused(); } set { throw Unused(); } }
        public bool Fill { get { throw Unused(); } set { throw Unused(); } }
        public ColorConstants FillColor { get { throw Unused(); } set { throw Unused(); } }
        public int FillTransparency { get { throw Unused(); } set { throw Unused(); } }
        public TextFlowDirectionConstants FlowDirection { get { throw Unused(); } set { throw Unused(); } }
        public TextFlowOrientationConstants FlowOrientation { get { throw Unused(); } set { throw Unused(); } }
        public TextHorizontalJustificationConstants HorizontalJustification { get { throw Unused(); } set { throw Unused(); } }
        public TextJustificationConstants Justification { get { throw Unused(); } set { throw Unused(); } }
        public double LeftMargin { get { throw Unused(); } set { throw Unused(); } }
        public double MinimumHeight { get { throw Unused(); } set { throw Unused(); } }
        public double MinimumWidth { get { throw Unused(); } set { throw Unused(); } }
        public bool ParagraphSeparators { get { throw Unused(); } set { throw Unused(); } }
        public TextPlacementTypeConstants PlacementType { get { throw Unused(); } set { throw Unused(); } }
        public double RightMargin { get { throw Unused(); } set { throw Unused(); } }
        public double RotationAngle { get { throw Unused(); } set { throw Unused(); } }
        public double ShadowOffset { get { throw Unused(); } set { throw Unused(); } }
        public TextAlignmentConstants TextBoxAlignment { get { throw Unused(); } set { throw Unused(); } }
        public double TopMargin { get { throw Unused(); } set { throw Unused(); } }
        public StyleUnitsConstants Units { get { throw Unused(); } set { throw Unused(); } }
        public TextVerticalAlignmentConstants VerticalAlignment { get { throw Unused(); } set { throw Unused(); } }
        public TextVerticalJustificationConstants VerticalJustification { get { throw Unused(); } set { throw Unused(); } }
        public void GetKeyPoint(int index, ref double x, ref double y, ref double z, ref KeyPointType kpType_com, ref HandleType handleType_com) { throw Unused(); }
        public void Range(ref double x1, ref double y1, ref double x2, ref double y2) { throw Unused(); }
        public void ScaleObject(double factor) { throw Unused(); }
    }

    public partial class EngineSelectSet
    {
        public object _NewEnum { get { throw Unused(); } set { throw Unused(); } }
        public void RemoveObjects(object Objects, object Count) { throw Unused(); }
        public void Transform(Transform Transform, bool Copy) { throw Unused(); }
    }

    public partial class EngineArcs2d
    {
        public Arc2d AddAsFillet(object objCOMObj1, object objCOMObj2, double Radius, double xDirection, double yDirection, bool vbTrim) { throw Unused(); }
        public Arc2d AddByCenterStartEnd(double xCenter, double yCenter, double xStart, double yStart, double xEnd, double yEnd) { throw Unused(); }
        public Arc2d AddByGeometry(ArcGeometry2d o2DGeometry) { throw Unused(); }
        public Arc2d AddByStartAlongEnd(double xStart, double yStart, double xAlong, double yAlong, double xEnd, double yEnd) { throw Unused(); }
        public Sheet Parent { get { throw Unused(); } }
    }

    public partial class EngineBSplineCurves2d
    {
        public BSplineCurve2d AddByGeometry(BSplineCurveGeometry2d comGeom) { throw Unused(); }
        public void AddByOffset(BSplineCurve2d pPreview, double distance, OffsetSideConstants side, ref BSplineCurve2d m_pCurve, ref object m_pCnstr) { throw Unused(); }
        public void AddByOffsetWithHint(BSplineCurve2d pPreview, object objPreview, int index, double distance, ref BSplineCurve2d m_pCurve, ref object m_pCnstr) { throw Unused(); }
        public BSplineCurve2d AddByOrderPolesKnotsWeights(int order, int numPoles, ref double[] poleArray, bool periodic, object knotArray, object weightArray) { throw Unused(); }
        public BSplineCurve2d AddByPoints(int order, int arraySize, ref double[] array) { throw Unused(); }
        public Sheet Parent { get { throw Unused(); } }
    }

    public partial class EngineCurves2d
    {
        public Curve2d AddByPoints(int PointCount, ref double[] PointArray, CurveFitTypeConstants FitType, bool bClosed) { throw Unused(); }
        public Sheet Parent { get { throw Unused(); } }
    }

    public partial class EngineEllipses2d
    {
        public Ellipse2d AddByCenter(double xCenter, double yCenter, double xMajor, double yMajor, double ratio, Geom2dOrientationConstants orientation1) { throw Unused(); }
        public Ellipse2d AddByGeometry(EllipseGeometry2d internalObj) { throw Unused(); }
        public Sheet Parent { get { throw Unused(); } }
    }

    public partial class EngineEllipticalArcs2d
    {
        public EllipticalArc2d AddByCenter(double xCenter, double yCenter, double xMajor, double yMajor, double ratio, Geom2dOrientationConstants comOrientation, double startAngle, double endAngle) { throw Unused(); }
        public EllipticalArc2d AddByGeometry(EllipticalArcGeometry2d comEllipticalArcGeometry2d) { throw Unused(); }
        public EllipticalArc2d AddByStartEndEllipse(double startAngle, double endAngle, Ellipse2d comEllipse2d) { throw Unused(); }
        public object Parent { get { throw Unused(); } }
    }

    public partial class EngineLineStrings2d
    {
        public LineString2d AddByGeometry(LineStringGeometry2d comRadGeom) { throw Unused(); }
        public LineString2d AddByPoints(int pointCount, ref double[] points) { throw Unused(); }
        public Sheet Parent { get { throw Unused(); } }
    }

    public partial class EngineRectangles2d
    {
        public Rectangle2d AddBy2Points(double x1, double y1, double x2, double y2) { throw Unused(); }
        public Rectangle2d AddByGeometry(RectangleGeometry2d oComRadRectangleGeometry2d) { throw Unused(); }
        public Rectangle2d AddByWidthHeightAngle(double x1, double y1, double width, double height, double angle, Geom2dOrientationConstants orientation) { throw Unused(); }
        public Sheet Parent { get { throw Unused(); } }
    }

    public partial class EngineSmartFrames2d
    {
        public SmartFrame2d AddBy2PointsEx(string strStyleName, double dblX1, double dblY1, double dblX2, double dblY2, bool blnIsLink, string strSourceDoc, string strSourceType) { throw Unused(); }
        public SmartFrame2d AddByOriginEx(string styleName, double x1, double y1, double top, double bottom, double left, double right, bool blnIsLink, string strSourceDoc, string strSourceType) { throw Unused(); }
        public Sheet Parent { get { throw Unused(); } }
    }
}
