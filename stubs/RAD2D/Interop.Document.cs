// Stand-in for the native 2D engine's automation type library (Valnovex.RAD2D.Interop.RAD2D):
// Document: the members that 056's wrappers call, in the types their calls imply.
namespace Valnovex.RAD2D.Interop.RAD2D
{
    public partial interface Document
    {
        void Activate();
        Section ActiveSection { get; }
        Sheet ActiveSheet { get; }
        PrecisionConstants AngleDecimalPrecision { get; set; }
        PrecisionConstants AngleFractionalPrecision { get; set; }
        ReadoutUnitConstants AngleUnit { get; set; }
        ReadoutUnitModeConstants AngleUnitMode { get; set; }
        object Application { get; }
        PrecisionConstants AreaDecimalPrecision { get; set; }
        PrecisionConstants AreaFractionalPrecision { get; set; }
        ReadoutUnitConstants AreaUnit { get; set; }
        ReadoutUnitModeConstants AreaUnitMode { get; set; }
        AttributeSets AttributeSets { get; }
        string Author { get; set; }
        string BrowserHome { get; set; }
        BsplineExtensionModeConstants BsplineExtensionMode { get; set; }
        int CalculateCount { get; }
        void CalculateOff();
        void CalculateOn();
        void CalculateOnGeomReplaced();
        void ClearCachedRanges();
        void Close(bool saveFile);
        string Comments { get; set; }
        double DataBaseUnitsInMeters { get; set; }
        DimensionStyles DimensionStyles { get; }
        bool DisplayTaggedTextNames { get; set; }
        PrecisionConstants DistanceDecimalPrecision { get; set; }
        PrecisionConstants DistanceFractionalPrecision { get; set; }
        ReadoutUnitConstants DistanceUnit { get; set; }
        ReadoutUnitModeConstants DistanceUnitMode { get; set; }
        DocumentOpenTypeConstants DocumentOpenType { get; }
        long DocumentType { get; }
        void EditProperties();
        FillStyles FillStyles { get; }
        string FormatUnit(UnitTypeConstants UnitType, double DataBaseUnits);
        string FullName { get; set; }
        bool get_IsAttributeSetPresent(string sAttributeSet);
        HatchPatternStyles HatchPatternStyles { get; }
        bool IsDocumentDirty { get; }
        bool IsNative { get; }
        bool IsNWArrowColorManipulationAllowed { get; set; }
        bool IsNWArrowExpandButtonAllowed { get; set; }
        bool IsNWArrowManipulationAllowed { get; set; }
        string Keywords { get; set; }
        LinearPatterns LinearPatterns { get; }
        LinearStyles LinearStyles { get; }
        string Name { get; }
        ActiveXControlWindow NewActiveXControlWindow(string Control);
        SheetWindow NewWindow(object oControl);
        object Parent { get; }
        double ParseUnit(UnitTypeConstants UnitType, string InputUnits);
        string Path { get; }
        PointStyles PointStyles { get; }
        Printer Printer { get; set; }
        void PrintOut(object DeviceName, object NumCopies, object Orientation, object PaperSize, object OutputType, object OutputFileName);
        void PurgeSupportOnlyList();
        bool Readonly { get; set; }
        void RefreshTaggedText();
        void Save();
        void SaveAs(string name);
        void SaveAsEx(string name, SaveAsFilterType versionType);
        void SaveAsPDF(string strPdfPath, bool blnBookMarks, PDFResolutionConstants PDFResolutionConst, PDFColorModeConstants PDFColorModeConst, PDFJpegCompressionConstants PDFJpegCompressionConst, int intSheetArraySize, string[] strSheetNames);
        void SaveCopyAs(string Name, object OldApp, RadPlatformConstants OldAppRadPlatformVer);
        bool SaveOnClose { get; set; }
        Sections Sections { get; }
        SelectSet SelectSet { get; }
        Sheets Sheets { get; }
        SmartFrame2dStyles SmartFrame2dStyles { get; }
        StyleResources StyleResources { get; }
        string Subject { get; set; }
        SymbolProperties SymbolProperties { get; }
        string Template { get; set; }
        TextCharStyles TextCharStyles { get; }
        TextStyles TextStyles { get; }
        string Title { get; set; }
        ObjectType Type { get; }
        void Update();
        Variables Variables { get; }
        bool WasDocumentConverted { get; set; }
        DocumentWindows Windows { get; }
    }
}
