/*
 * Enumerates resource-owning components with explicit values 0 through 62 and no gaps. Because
 * every value is written out, moving a member does not change its number, but editing a number
 * changes what any stored or passed integer refers to.
 */
namespace SpelUtilities
{
    /// <summary>
    /// Identifies the components that own resources.
    /// </summary>
    public enum ResourcesCompNames
    {
        /// <summary>
        /// Numbering starts at 0, so default(ResourcesCompNames) is ApplyProfileRes.
        /// </summary>
        ApplyProfileRes = 0,
        BatchLoadRes = 1,
        CmdAddText = 2,
        cmdAlternatePowerSource = 3,
        cmdApplyNamingConv = 4,
        CmdCables = 5,
        CmdChangeHierarchy = 6,
        cmdCustomSymbol = 7,
        cmdDrawingEdit = 8,
        CmdEditText = 9,
        CmdExternalDocuments = 10,
        cmdGlobalRevisions = 11,
        CmdInsertLegend = 12,
        CmdNew = 13,
        CmdNewItem = 14,
        CmdPlantHierarchy = 15,
        CmdProcessEquipment = 16,
        CmdReplace = 17,
        CmdReports = 18,
        CmdRuleInconsistencyRes = 19,
        CmdSizing = 20,
        CmdSmartSLD = 21,
        ItemTypeStorage = 22,
        SPELAbout = 23,
        SPELAboutOptMgr = 24,
        SPELAsBuildDataGrid = 25,
        SPELCalculationRes = 26,
        SPELClient = 27,
        SPELClientUtil = 28,
        SPELCommands = 29,
        SPELCommonRes = 30,
        SPELDDMgrControls = 31,
        SPELDocExplorer = 32,
        SPELDocument = 33,
        SPELDrawSLD = 34,
        SPElect = 35,
        SPELEFCommands = 36,
        SPELExceptions = 37,
        SPELExplorerMenu = 38,
        SPELFindRes = 39,
        SPELForeignCalcRes = 40,
        SPELForms = 41,
        SPELGeneralSettings = 42,
        SPELLogRes = 43,
        SPELOptionsManager = 44,
        SPELOptMgrSplash = 45,
        SPELPlantSettings = 46,
        SPELPreferences = 47,
        SPELProjectExplorer = 48,
        SPELPropGridRes = 49,
        SPELRuleMgr = 50,
        SPELRuleSplash = 51,
        SPELSmartLblMod = 52,
        SPELSplash = 53,
        SPELTablePaletteWrpRes = 54,
        SPELTappingRes = 55,
        SPELToDoList = 56,
        SPELWiring = 57,
        SPProjOpt = 58,
        UdcMCCRes = 59,
        /// <summary>
        /// Entries 0 to 59 follow alphabetical order, but these three break it and follow by number
        /// alone; a new member takes the next free value, 63, so no existing value shifts.
        /// </summary>
        SpelSwitchCaseRes = 60,
        SpelSelectCaseReportsRes = 61,
        SpelDrawingConverterRes = 62,
        COA = 63,
        CablesSpel = 64,
        CommonResources = 65,
        CopySpelRegString = 66,
        DLLSPDocMgr = 67,
        ETAPNET = 68,
        ETAP_RetrieveEtap = 69,
        MAINAPP_RESOURCE = 70,
        ParallelEquipmentsManager = 71,
        ParallelUI = 72,
        ProgressBar = 73,
        RetrieveEtap = 74,
        SPELTCBDCIRCUITS = 75,
        SPELTasks = 76,
        SPELTypicalCBDutil = 77,
        SpelBaseCommandResources = 78,
        SpelBo = 79,
        SpelDrawingConv = 80,
        SpelOperatingCaseResources = 81,
        SpelPlantItemOperCase = 82,
        g_strComponentName = 83,
        spelNetPlantItemOperCase = 84,
        spelPropertyManager = 85
    }
}
