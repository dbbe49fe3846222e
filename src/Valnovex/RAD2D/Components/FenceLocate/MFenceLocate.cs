/*
 * Finds the host application's install folder in the local-machine registry, builds one shared
 * resource-string loader rooted at that folder, and holds the fixed ids, indexes and attribute
 * names the fence-locate code reads. GetResourceHandler must run before GetResourceString, because
 * the loader field stays null until that first call. After that, every caller shares the same
 * loader instance. The remaining members are static values read by other code.
 */
using System;
using System.Collections.Generic;
using System.Text;

namespace Valnovex.RAD2D.Components.FenceLocate
{
    /// <summary>
    /// Because this is a struct whose list fields are references, copying it copies only the list
    /// references, so both copies share the same lists. In a default instance every list is null.
    /// </summary>
    public struct LocateFilter
    {
        public OMaskFilter ObjectTypeFilter;
        /// <summary>
        /// Null until some caller assigns a list.
        /// </summary>
        public List<string> SymbolFilters;
        public OMaskFilter ValueQualifier;
        public List<string> ValueQualifierList;
        public List<string> FeatureTypeFilter;
        public List<string> EntityTypeFilter;
        public List<string> ModelerSpecific;
        public OMaskFilter ValueQualifierALL; //contains all possible filters
    }

    /// <summary>
    /// The mask type of LocateFilter's mask fields; nothing reads or sets them.
    /// </summary>
    public struct OMaskFilter
    {
    }

    /// <summary>
    /// All members are static, so the loader, the constants and the g_ fields are shared by every
    /// caller in the process.
    /// </summary>
    internal static class MFenceLocate
    {
        /// <summary>
        /// CMD_NONE is -1, so 0 is the first real command state and not "no command".
        /// </summary>
        public enum iCommandState
        {
            CMD_NONE = -1,
            CMD_DRAGNDROP = 0,
            CMD_STAMP = 1,
            CMD_MODIFYMOVE = 2,
            CMD_MODIFYCOPY = 3,
            CMD_MODIFYROTATE = 4,
            CMD_MODIFYMIRROR = 5,
            CMD_SINGLECLICK = 6,
            CMD_DRAGNDROP_LEADERLINE_PLACE = 7,
            CMD_DRAGNDROP_LEADERLINE_STAMP = 8,
        }

        /// <summary>
        /// Values run from 0 to 2 in the order in which they are declared.
        /// </summary>
        public enum iSymOutput
        {
            LEAVE_AS_SYMBOL = 0,
            CONVERT_TO_GROUP = 1,
            CONVERT_AND_UNGROUP = 2,
        }

        /// <summary>
        /// Kept as plain ints, not an enum, so they compare directly against integer type codes.
        /// </summary>
        internal const int SMARTLABEL_SYMBOLTYPE = 1;
        internal const int SMARTLABEL_LABELTYPE = 2;

        /// <summary>
        /// Set once by GetResourceHandler and then reused for as long as the process runs.
        /// </summary>
        private static Valnovex.RAD2D.Components.SPResource.SPRes m_oSPRes = null;

        /// <summary>
        /// Returns an empty string, not null, when the key, the RADEXE subkey or an .exe default
        /// value is missing. Callers can therefore test the result for emptiness.
        /// </summary>
        static private string ApplicationPath(string sAppProgID)
        {
            string sFullPath = "";
            string sRegKey = "Software\\Pelrenor\\Applications";

            // Lets callers pass the ProgID with or without a leading backslash without doubling
            // the separator. For example, both "X" and "\X" give "Software\...\Applications\X".
            if (!sAppProgID.StartsWith("\\"))
            {
                sRegKey += "\\" + sAppProgID;
            }
            else
            {
                sRegKey += sAppProgID;
            }
            Microsoft.Win32.RegistryKey pSubKey = null;
            try
            {
                // Opened read-only, since the single-argument OpenSubKey is used.
                pSubKey = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(sRegKey);
                if (pSubKey != null)
                {
                    Microsoft.Win32.RegistryKey pSubSubKey = null;
                    try
                    {
                        pSubSubKey = pSubKey.OpenSubKey("RADEXE");
                        if (pSubSubKey != null)
                        {
                            // Reads the key's unnamed default value, which is expected to be a
                            // full path ending in an executable name.
                            string sValue = (string)pSubSubKey.GetValue("", "");
                            if (sValue.ToLower().EndsWith(".exe") == true)
                            {
                                // Drops the file name. For example, "C:\A\Bin\Debug\r.exe" becomes
                                // "C:\A\Bin\Debug".
                                int pos = sValue.LastIndexOf('\\');
                                sFullPath = sValue.Substring(0, pos);
                                // The match ignores case and cuts everything from the first
                                // "debug" onward, including any deeper folders. For example,
                                // "C:\A\Bin\Debug" becomes "C:\A\Bin\", which keeps its trailing
                                // backslash. A path with no "debug" is returned without a trailing
                                // backslash.
                                pos = sFullPath.ToLower().IndexOf("debug");
                                if (pos >= 0)
                                {
                                    sFullPath = sFullPath.Substring(0, pos); //To remove "Debug" or "Release" from the path
                                }
                            }
                        }
                    }
                    finally
                    {
                        // The nested try/finally blocks close each registry handle even when a
                        // step between opening and returning throws.
                        if (pSubSubKey != null)
                        {
                            pSubSubKey.Close();
                            pSubSubKey = null;
                        }
                    }
                }
            }
            finally
            {
                if (pSubKey != null)
                {
                    pSubKey.Close();
                    pSubKey = null;
                }
            }

            return sFullPath;
        }

        // Get an initialized SPRes reference
        static internal Valnovex.RAD2D.Components.SPResource.SPRes GetResourceHandler(Application RADApplication)
        {
            // Lazy create
            if (m_oSPRes == null)
            {
                m_oSPRes = new Valnovex.RAD2D.Components.SPResource.SPRes();
                // The ProgID is read only on the first call. Later calls return the cached loader
                // and ignore the application they are passed.
                m_oSPRes.AppPath = MFenceLocate.ApplicationPath(RADApplication.ProgID);
                m_oSPRes.SPCompName = "igrFenceLocate_";	// "igrFenceLocate_.dll" will be derived
            }
            // Every call returns the same instance, so its AppPath and SPCompName are fixed after
            // the first call.
            return m_oSPRes;
        }

        /// <summary>
        /// Depends on GetResourceHandler having run first. Until then m_oSPRes is null and the
        /// GetString call throws.
        /// </summary>
        static internal string GetResourceString(int iResourceID)
        {
            return m_oSPRes.GetString(iResourceID);
        }

        //Help ID
        internal static int IDH_FENCELOCATE_FILTER = 42052;

        /// <summary>
        /// These image ids are resource ids for the toolbar pictures, separate from the
        /// button-position indexes further down.
        /// </summary>
        static internal int IDB_POLYGON = 109;
        static internal int IDB_RECTANGLE = 108;
        static internal int IDB_CHAIN = 115;
        static internal int IDB_FENCE_INSIDE = 111;
        static internal int IDB_FENCE_OVERLAP = 112;
        static internal int IDB_LOCATE_TOPDOWN = 113;
        static internal int IDB_LOCATE_BOTTOMUP = 114;

        static internal int IDB_FILTERSELECT = 110;
        static internal int IDB_FILTERSELECTSWITCH = 116;
        static internal int IDB_DISABLEDFILTERSELECT = 118;
        static internal int IDB_INVERTSELECT = 117;

        /// <summary>
        /// String resource ids used for tooltips. They are looked up through GetResourceString, so
        /// the loader must already exist.
        /// </summary>
        static internal int IDS_INSIDE_TOOLTIP = 103;
        static internal int IDS_OVERLAP_TOOLTIP = 104;
        static internal int IDS_TOPDOWN_TOOLTIP = 105;
        static internal int IDS_BOTTOMUP_TOOLTIP = 106;
        static internal int IDS_RECTANGLE_TOOLTIP = 133;
        static internal int IDS_POLYGON_TOOLTIP = 134;
        static internal int IDS_CHAIN_TOOLTIP = 140;
        static internal int IDS_FILTERSELECT_TOOLTIP = 135;
        static internal int IDS_FILTERSELECTSWITCH_TOOLTIP = 138;
        static internal int IDS_INVERTSELECT = 139; // Tooltip of Inverted Select button

        /// <summary>
        /// Each group of INDX values restarts at 0 (shape, fence and locate). A value is only
        /// meaningful inside its own group, and INDX_RECTSHAPE_MODE equals INDX_INSIDEFENCE_MODE.
        /// </summary>
        static internal int INDX_RECTSHAPE_MODE = 0;
        static internal int INDX_POLYSHAPE_MODE = 1;
        static internal int INDX_CHAINSHAPE_MODE = 2;
        static internal int INDX_INSIDEFENCE_MODE = 0;
        static internal int INDX_OVERLAPFENCE_MODE = 1;
        static internal int INDX_TOPDOWNLOCATE_MODE = 0;
        static internal int INDX_BOTTOMUPLOCATE_MODE = 1;
        /// <summary>
        /// A key string, not an index, despite sitting among the mode indexes.
        /// </summary>
        static internal string STRFILTLERSWITCH = "FilterSwitch";

        /// <summary>
        /// Unlike the INDX values, the B_INDX values from 0 to 10 are all distinct, forming one
        /// flat numbering across shapes, fence modes, locate modes and filter buttons. Polygon and
        /// rectangle swap order here compared with INDX.
        /// </summary>
        static internal int B_INDX_POLYSHAPE_MODE = 0;
        static internal int B_INDX_RECTSHAPE_MODE = 1;
        static internal int B_INDX_CHAINSHAPE_MODE = 7;
        static internal int B_INDX_INSIDEFENCE_MODE = 3;
        static internal int B_INDX_OVERLAPFENCE_MODE = 4;
        static internal int B_INDX_TOPDOWNLOCATE_MODE = 5;
        static internal int B_INDX_BOTTOMUPLOCATE_MODE = 6;
        static internal int B_INDX_FILTERTOGGLE = 8;
        static internal int B_INDX_INVERT = 9;
        static internal int B_INDX_DISABLEDFILTER = 10;

        /// <summary>
        /// Fills position 2, the gap left in the B_INDX numbering above.
        /// </summary>
        static internal int B_INDX_FILTERSELECT = 2;

        static internal double GPI = 3.14159265358979;

        static internal int MAX_BUFFER = 500;
        /// <summary>
        /// Threshold below which two doubles are treated as equal.
        /// </summary>
        static internal double EXACT_TOLERANCE = 0.000001;

        /// <summary>
        /// Attribute names come in two forms. Those with a leading underscore and those without are
        /// distinct keys, so the exact spelling must be kept.
        /// </summary>
        static internal string STR__Behaviors = "_Behaviors";
        static internal string STR__LookupTableFilename = "_LookupTableFilename";
        static internal string STR__SplitElementOnDrop = "_SplitElementOnDrop";
        static internal string STR_SymbolAttr = "SymbolAttr";
        static internal string STR_StandardAttributeSet = "StandardAttributeSet";
        static internal string STR_Default = "Default";
        static internal string STR_ValueCount = "ValueCount";
        static internal string STR_Documents = "Documents";
        static internal string STR_UserTemplates = "UserTemplates";
        static internal string STR_Distance = "Distance";
        static internal string STR_Value = "Value";
        static internal string STR__IsLabel = "_IsLabel";
        static internal string STR__HookupPoint = "_HookupPoint";
        static internal string STR__DoubleClickLabel = "_DoubleClickLabel";
        static internal string STR__GraphicsFitToText = "_GraphicsFitToText";
        static internal string STR__SmartText = "_SmartText";
        static internal string STR__ConnectPoint = "_ConnectPoint";
        static internal string STR__DragPoint = "_DragPoint";
        static internal string STR__DropPoint = "_DropPoint";
        static internal string STR_Order = "Order";
        static internal string STR_FormatString = "FormatString";
        static internal string STR_PropertyDrivesValue = "PropertyDrivesValue";
        static internal string STR_ItemFilter = "ItemFilter";
        static internal string STR_ItemProperty = "ItemProperty";
        static internal string STR_ItemValue = "ItemValue";
        static internal string STR_PropertyFormat = "PropertyFormat";
        static internal string STR__HasAttributes = "_HasAttributes";
        static internal string STR__Proxy = "_Proxy";
        static internal string STR__DisplayManager = "_DisplayManager";
        static internal string STR__Name = "_Name";
        static internal string STR__DetailView = "_DetailView";
        static internal string STR__BalloonName = "_BalloonName";
        static internal string STR__DetailEnvelope = "_DetailEnvelope";
        static internal string STR_DetailViewData = "DetailViewData";
        static internal string STR_DetailViewStyle = "DetailViewStyle";
        static internal string STR_TextHeight = "TextHeight";
        static internal string STR_TextWidth = "TextWidth";
        static internal string STR_Viewport = "Viewport";
        static internal string STR_Reference = "Reference";
        static internal string STR__SourceSheet = "_SourceSheet";


        // Create File Action constants
        static internal short ACTION_REFRESH = 0;
        /// <summary>
        /// Short values 0 to 2 follow ACTION_REFRESH, in the order in which they are declared.
        /// </summary>
        static internal short ACTION_DISABLE = 1;
        static internal short ACTION_ENABLE = 2;

        // AnnoSym constants
        static internal short SHAPE_CIRCLE = 0;    // Shape's Specifier to create circle shape
        static internal short SHAPE_RECTANGLE = 1;    // Shape's Specifier to create rectangle shape
        /// <summary>
        /// A plain string constant, even though it sits under the shape specifiers.
        /// </summary>
        static internal string STR_Cancel = "Cancel";

        static internal string STR_AttributeViewerDrivenParameterName = "AttributeViewerDrivenParameterName";
        static internal string STR_AttributeViewerDrivenAttributeName = "AttributeViewerDrivenAttributeName";
        static internal string STR_AttributeViewerKeyValue = "AttributeViewerKeyValue";

        static internal string STR_AppName = "AppName";

        // Strings used for tooltip help answer codes
        static internal string STR_On = "On";
        static internal string STR_Off = "Off";

        /// <summary>
        /// Held as a short, so it widens without a cast wherever an int is expected.
        /// </summary>
        static internal short TOOLTIPTEXT_MAX_LENGTH = 50;
        static internal int HH_DISPLAY_TOPIC = 0x0;
        static internal int HH_HELP_CONTEXT = 0xF;
        static internal int HH_CLOSE_ALL = 0x12;
        /// <summary>
        /// The large and small toolbar values are plain ints, held as fields rather than read from
        /// the system.
        /// </summary>
        static internal int TOOLBAR_BUTTONS_LARGE = 40;
        static internal int TOOLBAR_BUTTONS_SMALL = 32;

        static internal string STR__DoubleClickCommand = "_DoubleClickCommand";
        static internal string STR__RightClickCommand = "_RightClickCommand";
        static internal string STR__SelectModifyCommand = "_SelectModifyCommand";
        static internal string STR__PropertyChangeCommand = "_PropertyChangeCommand";

        /// <summary>
        /// Empty by default, so a caller can treat an empty result as "no lookup table set".
        /// </summary>
        static internal string SYM_LOOKUPTABLEFILENAME_DEFAULT = "";

        /// <summary>
        /// Maps names to long values. The dictionary is never created here and stays null until
        /// other code assigns it.
        /// </summary>
        static internal Dictionary<string, long> g_colValidObjectTypes;

        /// <summary>
        /// A separate field from the private m_oSPRes that GetResourceHandler fills. This class
        /// never assigns it.
        /// </summary>
        static internal Valnovex.RAD2D.Components.SPResource.SPRes g_objResource;
        static internal Application g_objRADApp;
        /// <summary>
        /// The engine's locate filter (Application.CreateLocateFilter): null until the command
        /// creates it; the types the fence picks up are added to it.
        /// </summary>
        static internal Valnovex.RAD2D.LocateFilter g_objLocateFilter;
    }
}
