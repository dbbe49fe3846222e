/*
 * Reads and writes plant-wide option values through one COM settings object that the whole process
 * shares. The object is created once in the static constructor and fully released when the process
 * exits. Each get or set call first fetches the current connection ID from the application manager
 * factory. It then passes that ID and the option's numeric code to the COM object. Reads return
 * the string only on a zero status and throw otherwise, while writes hand the raw status back to
 * the caller.
 */
using InteropSpelPlantSettings;
using System;
using System.Runtime.InteropServices;
using Valnovex.Spel.ApplicationManager;
namespace Valnovex.Spel.PlantSettings
{
    public class PlantSetting
    {
        /// <summary>
        /// The single COM instance used by every call; the exit handler sets it to null once it has
        /// been released.
        /// </summary>
        static PlantSettingClass m_objPlantSettings;
        /// <summary>
        /// Runs once before the class is first used, so callers never construct or dispose the COM
        /// object themselves.
        /// </summary>
        static PlantSetting()
        {
            m_objPlantSettings = new PlantSettingClass();
            AppDomain.CurrentDomain.ProcessExit += new EventHandler(CurrentDomain_ProcessExit);
        }
        /// <summary>
        /// FinalReleaseComObject drops every wrapper reference at once, so the COM object is freed
        /// even if its count was raised. The null check makes a repeat call do nothing, and the
        /// empty catch keeps any release error from disturbing shutdown.
        /// </summary>
        private static void CurrentDomain_ProcessExit(object sender, EventArgs e)
        {
            try
            {
                if (!Object.ReferenceEquals(m_objPlantSettings, null))
                {
                    Marshal.FinalReleaseComObject(m_objPlantSettings);
                    m_objPlantSettings = null;
                }
            }
            catch { }
        }
        /// <summary>
        /// The COM call fills optionSetting by reference, starting from an empty string. A status
        /// of 0 returns that value, and any other status throws with the enum name; for example, a
        /// nonzero status for PlantPath gives "Error determining option setting PlantPath".
        /// </summary>
        public static string GetOptionSettings(OptionSettings option)
        {
            string optionSetting = String.Empty;
            int nConnectionID = Valnovex.Spel.ApplicationManager.Factory.GetAppMgr().ConnectionID;
            int lRetVal = m_objPlantSettings.GetOptionSettingsByEnum(nConnectionID, ref optionSetting, option);
            if (lRetVal == 0)
            {
                return optionSetting;
            }
            else
            {
                throw new Exception("Error determining option setting " + option.ToString());
            }
        }
        /// <summary>
        /// result is a by-value parameter, so any change the COM call makes through ref is never
        /// seen by the caller. The int status is widened to long and returned as is; the -1 start
        /// value is always overwritten. Nothing is thrown here, so callers must check the status
        /// themselves.
        /// </summary>
        public static long SetOptionSettings(string result, OptionSettings option)
        {
            int nConnectionID = Valnovex.Spel.ApplicationManager.Factory.GetAppMgr().ConnectionID;
            long lRetVal = -1;
            lRetVal = m_objPlantSettings.SetOptionSettingsByEnum(nConnectionID, ref result, option);
            return lRetVal;
        }
    }
    /// <summary>
    /// Each value is passed unchanged as the option code, and the numbers have gaps such as 1018 to
    /// 1019 and 1029 to 1521. Changing a value therefore changes which stored setting is read or
    /// written.
    /// </summary>
    public enum OptionSettings
    {
        CatalogExplorerRootPath = 1001,
        DefaultReportTemplatePath = 1002,
        DefaultSLDsymbolsPath = 1003,
        DefaultSchematicBlocksPath = 1004,
        DefaultGeneratedSLDPath = 1005,
        DefaultGeneratedSchematicPath = 1006,
        DefaultGeneratedPDBLayoutPath = 1007,
        NameofTemplateFileforSLD = 1008,
        NameofTemplateFileforSchematic = 1009,
        PDBLayoutReportsPath = 1010,
        MaximumNumberofParallelCables = 1011,
        MinimumCrossSectionofParallelCables = 1012,
        DefaultTemplatesPath = 1013,
        DuplicatedPDBInternalsNamingConvention = 1014,
        PlantPath = 1015,
        INtoolsInterface = 1016,
        SAPInterface = 1017,
        SAPConfigurationFilesPath = 1020,
        SAPDataOutputPath = 1021,
        RulesLibrary = 1022,
        ArchiveDocument = 1023,
        ShortCircuitFaultCurrentCableSizing = 1024,
        ConsistencyRules = 1025,
        ConsistencyRulesForBatchOperations = 1026,
        DisplayNULLWhenNoData = 1027,
        ExternalAnalyzingTool = 1028,
        MinimumCrossSectionofParallelCablesNEC = 1522,
        MinimumConductorCrossSectionIEC = 1523,
        MinimumConductorCrossSectionNEC = 1524,
        DefaultINtoolsINIPath = 1525,
        DefaultINtoolsDomainName = 1526,
        ApplyCableSizingTemperatureCorrectionFactor = 1527,
        ConnectControlStationCables2EquipmentCircuit = 1528,
        ParallelCablesSuffixNamingMethod = 1529,
        MiscellaneousDrawingsPath = 1530,
        UseAuditTrail = 1531,
        GenerateESLinSchematic = 1532,
        AsBuildAllowEdit = 1533,
        ObtainRevisionFromSmartPlantFoundation = 1534,
        AllowedClaimMode = 1535,
        KKSMode = 1536,
        CableFillValidationToFollowNECRegulations = 1537,
        PlantStyleFile = 1538,
        MapSchemaLocation = 1539,
        DefaultCableBlockDiagramSymbolsPath = 1540,
        DefaultWiringDiagramSymbolsPath = 1541,
        NameofTemplateFileforCBD = 1542,
        NameofTemplateFileforWiring = 1543,
        NameofTemplateFileforPDBLayout = 1544,
        DefaultPDBLayoutSymbolPath = 1545,
        ExcludeCharactersFromPDBRowNamingType = 1546,
        ParallelCableSuffixInputMask = 1547,
        ParallelCableSeparator = 1548,
        RelatedItemsToPublishToSmartPlant = 1549,
        ETAP_SPELReferenceCableExchangeFile = 1550,
        PDBLayoutVerticalDisplayShows = 1552,
        EtapToSpelItemTypeMappingXmlFile = 1553,
        ExternalAnalyzingToolProjectName = 1554,
        DocRevForDocsAs_Built = 1555,
        ReplaceItemTagWhiteSpaces = 1556,
        UseCableDrum_VelvorioAlgorithm = 1558,
        AllowTheRoutingofParallelCablesViaDifferentRoutes = 1559,
        DefaultTemplatesPathForCompositeDrawings = 1566,
        NameOfTemplateFileForCompositeSLD = 1567,
        NameOfTemplateFileForCompositeDrawings = 1568,
        NullTextValue = 1569,
        ExternalAnalyzingToolProjectIdentifier = 1571,
        // Options the callers (001, 006, 030, 078, 093) read and write, after the codes above.
        RetrieveEtapProjectGUID = 1572,
        RetrieveEtapStorageFolder = 1573,
        RetrieveEtapProjectName = 1574,
        RetrieveEtapMapXmlFile = 1575,
        OPTS_Plant2DProjectAsBuiltFolderLock = 1576,
        NoValue = 1577,
        ItemTagSeparator = 1578,
        EnableTempId = 1579,
        MSILocation = 1580,
        SPELLocation = 1581,
        RQInlineText = 1582,
        QFFlagChecked = 1583,
        LayoutTemplatesFolder = 1584,
    }
}
