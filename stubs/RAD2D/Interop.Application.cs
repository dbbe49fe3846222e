// Stand-in for the native 2D engine's automation type library (Valnovex.RAD2D.Interop.RAD2D):
// Application: the members that 056's wrappers call, in the types their calls imply.
namespace Valnovex.RAD2D.Interop.RAD2D
{
    public partial interface Application
    {
        string _Name { get; }
        void Activate();
        Document ActiveDocument { get; }
        SelectSet ActiveSelectSet { get; set; }
        object ActiveWindow { get; }
        bool AddCategory(string Name, int SmallMonoID, int SmallColorID, int LargeMonoID, int LargeColorID, int[] cmdIDs, short CmdCount, string[] CmdNames, object ResourceDllName);
        DynamicsDisplay2d AddDynamicsDisplay2d { get; }
        AddIns AddIns { get; }
        bool AddMacroCommand(int CmdID, string ProgID, object HelpFile, object IsActiveInPlace);
        bool AddManagedMacroCommand(int CmdID, string fileName, string commandName, bool IsActiveInPlace, CommandTypeConstants UIActiveType, string argList, object HelpFile);
        SmartMouse AddSmartMouse();
        bool AddStandardCommand(int CmdID, string CmdCLSID, bool IsActiveInPlace, CommandTypeConstants UIActiveType, string argList, string DLLName, object HelpFile);
        void AppendAssemblySearchPath(string PathToAssemblies);
        object Application { get; }
        int ApplicationType { get; }
        StatusBar AppStatusBar { get; }
        bool BrowserDisplayed { get; }
        string Caption { get; set; }
        void ClearRecentFiles();
        Commands Commands { get; }
        string CompanyName { get; }
        void CompleteTaggedTxt(int blnSaveChanges);
        bool ConstraintShowCenterPoint { get; set; }
        bool ConstraintShowEndPoint { get; set; }
        bool ConstraintShowHorzVertical { get; set; }
        bool ConstraintShowIntersection { get; set; }
        bool ConstraintShowMidPoint { get; set; }
        bool ConstraintShowParallel { get; set; }
        bool ConstraintShowPerpendicular { get; set; }
        bool ConstraintShowPointOnElement { get; set; }
        bool ConstraintShowTangent { get; set; }
        LocateFilter CreateLocateFilter { get; }
        bool CTRLDragOverride { get; set; }
        DialogBars DialogBars { get; }
        bool DimensionCreateVisualCueMode { get; set; }
        bool DisplayAlerts { get; set; }
        bool DisplayDocumentFilesInRecentFiles { get; set; }
        bool DisplayRecentFiles { get; set; }
        int DisplayRecentFilesCount { get; set; }
        bool DisplaySymbolFilesInRecentFiles { get; set; }
        Documents Documents { get; }
        void DrawDisplayLists();
        void DumpFile(string RADFileName, int DumpType);
        void EnableCommand(int CmdID, bool EnableFlag);
        string Environment { get; set; }
        Environments Environments { get; }
        ApplicationEvents EventObject { get; }
        FilePropertiesTabConstants FilePropertiesDialogTabs { get; set; }
        string FLocACADReferences { get; set; }
        string FLocDocuments { get; set; }
        string FLocMacros { get; set; }
        string FLocMSTNReferences { get; set; }
        string FLocUserTemplates { get; set; }
        Fonts Fonts { get; }
        GeometryServices GeometryServices { get; }
        void GetAssemblySearchPaths(ref object assemblyPaths);
        Action GetEventAction(ObjectType obType, EventType EvType);
        void GetPinPointOrigin(ref double x, ref double y);
        void GetPinPointTarget(ref double x, ref double y);
        void GetReferenceFileScaleSettings(ref ReferenceFileScaleModeConstants intervalScaleMode, ref ReferenceFileScaleConstants intervalScaleConstant, ref double intervalActiveFileDist, ref double intervalReferenceFileDist, ref double intervalActiveFileDistCustom, ref double intervalReferenceFileDistCustom, ref ReferenceFileScaleUnitConstants intervalUnits);
        string GetTaggedTxtData(string strStgName, string strStreamName);
        object GetTaggedTxtStreamNames(string strStgName, ref object storageName);
        int Height { get; set; }
        int HWnd { get; set; }
        bool InplaceActive { get; set; }
        bool Interactive { get; set; }
        void InvokeEventAction(object Object, EventType eventType);
        bool IsCommandActive(int CmdID);
        bool IsObjectInDocument(object interfaceOfObject, Document doc);
        int Left { get; set; }
        string LoadStringFromResource(int StringID);
        bool MaintainRelationships { get; set; }
        Menus Menus { get; }
        string Name { get; }
        ColorConstants OptionsColorDisabledElement { get; set; }
        ColorConstants OptionsColorHandle { get; set; }
        ColorConstants OptionsColorHighlight { get; set; }
        ColorConstants OptionsColorOwnerGroup { get; set; }
        ColorConstants OptionsColorSelectedElement { get; set; }
        ColorConstants OptionsColorSheet { get; set; }
        bool OptionsGeneralAutoDimensionKeyins { get; set; }
        short OptionsGeneralUndoSteps { get; set; }
        bool OptionsGeneralUpdateAutoLinksAtOpen { get; set; }
        double OptionsGridBrightness { get; set; }
        double OptionsMinimumGridSize { get; set; }
        object Parent { get; }
        string ProgID { get; }
        void Quit();
        double ReferenceFileScale { get; }
        void RemoveAssemblySearchPath(string PathToAssemblies);
        void RemoveCategory(string Name);
        void RemoveTaggedTxtData(string strStgName, string strStreamName);
        void RunCommand(CommandConstants comCommand);
        void RunMacro(string strFileName);
        void RunManagedMacro(string FileName, string ClassName, string ArgList);
        bool RunningAsRADControl { get; }
        int RunningCommand { get; }
        bool ScreenUpdating { get; set; }
        string SerialNumber { get; }
        void SetCommandCheck(int CmdID, bool Check);
        void SetEventAction(ObjectType ObjectType, EventType EventType, ActionType ActionType, string ActionID, object CodeBase, object DLLName);
        void SetManagedEventAction(ObjectType ObjectType, EventType EventType, string fileName, string commandName, string argList);
        void SetPinPointOrigin(double x, double y);
        void SetPinPointTarget(double x, double y);
        void SetReferenceFileScaleCoincident();
        void SetReferenceFileScaleCustom(double ActiveFileDist, double ReferenceFileDist, ReferenceFileScaleUnitConstants unitScaleConstant);
        void SetReferenceFileScaleSelect(ReferenceFileScaleConstants intervalScaleConstant);
        void SetTaggedTxtData(string strStgName, string strStreamName, string strData);
        void SetTaggedTxtFileName(string strRADFileName);
        bool ShowAlignmentIndicator { get; set; }
        bool ShowRelationHandle { get; set; }
        bool SkipExternalStyles { get; set; }
        short SmartSketchCursorIntentZone { get; set; }
        short SmartSketchCursorToleranceZone { get; set; }
        bool SolverEventsEnabled { get; set; }
        string StatusBar { get; set; }
        bool StatusBarVisible { get; set; }
        SymbolPropertiesTabConstants SymbolPropertiesDialogTabs { get; set; }
        ToolBars ToolBars { get; }
        int Top { get; set; }
        ObjectType Type { get; }
        int UsableHeight { get; }
        int UsableWidth { get; }
        bool UseDocumentUnitsInWeightDropDown { get; set; }
        string UserName { get; }
        string Version { get; }
        bool Visible { get; set; }
        int Width { get; set; }
        Windows Windows { get; }
        WindowStateConstants WindowState { get; set; }
    }
}
