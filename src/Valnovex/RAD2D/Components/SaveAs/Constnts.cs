/*
 * Gathers the component's shared values in one static class: property and command name strings,
 * shape, help and action codes, toolbar sizes and numeric tolerances. The first block is const and
 * the rest are writable static fields, so an assignment to one of the later fields changes the
 * value for every caller in the process.
 */
namespace Valnovex.RAD2D.Components.SaveAs
{
    /// <summary>
    /// Being static, it cannot be instantiated, so members are reached as Constnts.NAME. A const
    /// member is copied into each calling assembly at compile time, so changing one means
    /// rebuilding those assemblies, while the static fields below are read at run time.
    /// </summary>
    public static class Constnts
    {
        // Detail Manual
        public const string STR__HookupPoint = "_HookupPoint";
        public const string STR__DragPoint = "_DragPoint";
        public const string STR__DropPoint = "_DropPoint";
        public const string STR_Order = "Order";
        public const string STR_DetailViewData = "DetailViewData";
        public const string STR_DetailViewStyle = "DetailViewStyle";

        // ValnovexCustomFunctions
        public const int SHAPE_CIRCLE = 0;
        public const int SHAPE_RECTANGLE = 1;
        public const int TOOLTIPTEXT_MAX_LENGTH = 50;
        public const int HH_DISPLAY_TOPIC = 0;
        public const int HH_HELP_CONTEXT = 0xF;
        public const int HH_CLOSE_ALL = 0x12;
        
        /// <summary>
        /// Both sizes are typed long, so storing either one in an int needs an explicit cast.
        /// </summary>
        public const long TOOLBAR_BUTTONS_LARGE = 40L;
        public const long TOOLBAR_BUTTONS_SMALL = 32L;

        public const string STR__DoubleClickCommand = "_DoubleClickCommand";
        public const string STR__RightClickCommand = "_RightClickCommand";
        public const string STR__SelectModifyCommand = "_SelectModifyCommand";
        public const string STR__PropertyChangeCommand = "_PropertyChangeCommand";

        /// <summary>
        /// Holds pi to 14 decimal places; unlike the const members above it is writable, so any
        /// assignment changes it for every later reader.
        /// </summary>
        public static double GPI = 3.14159265358979;
        public static int MAX_BUFFER = 500;
        public const string SYM_LOOKUPTABLEFILENAME_DEFAULT = "";

        /// <summary>
        /// At 1e-6, doubles such as 1.0 and 1.0000005, whose difference is 5e-7, fall inside this
        /// value.
        /// </summary>
        public static double EXACT_TOLERANCE = 0.000001;
        // ISymbolBehavior
        public static string STR__Behaviors = "_Behaviors";
        // ISymbolLookupTable
        public static string STR__LookupTableFilename = "_LookupTableFilename";
        // ISegmentBehaviorEvents
        public static string STR__SplitElementOnDrop = "_SplitElementOnDrop";
        // IPropertyMapEvents
        public static string STR_SymbolAttr = "SymbolAttr";

        public static string STR_StandardAttributeSet = "StandardAttributeSet";
        public static string STR_Default = "Default";
        public static string STR_ValueCount = "ValueCount";
        public static string STR_Documents = "Documents";
        public static string STR_UserTemplates = "UserTemplates";
        public static string STR_Distance = "Distance";
        public static string STR_Value = "Value";
        public static string STR__IsLabel = "_IsLabel";
        public static string STR__DoubleClickLabel = "_DoubleClickLabel";

        public static string STR__GraphicsFitToText = "_GraphicsFitToText";
        public static string STR__SmartText = "_SmartText";
        public static string STR__ConnectPoint = "_ConnectPoint";
        public static string STR_FormatString = "FormatString";

        public static string STR_PropertyDrivesValue = "PropertyDrivesValue";
        public static string STR_ItemFilter = "ItemFilter";
        public static string STR_ItemProperty = "ItemProperty";
        public static string STR_ItemValue = "ItemValue";
        public static string STR_PropertyFormat = "PropertyFormat";

        public static string STR__HasAttributes = "_HasAttributes";

        public static string STR__Proxy = "_Proxy";
        public static string STR__DisplayManager = "_DisplayManager";
        /// <summary>
        /// Names with a leading underscore are separate strings from those without, so "_Name" and
        /// "Name" never compare equal.
        /// </summary>
        public static string STR__Name = "_Name";
        public static string STR__DetailView = "_DetailView";
        public static string STR__BalloonName = "_BalloonName";
        public static string STR__DetailEnvelope = "_DetailEnvelope";

        public static string STR_TextHeight = "TextHeight";
        public static string STR_TextWidth = "TextWidth";

        public static string STR_Viewport = "Viewport";
        public static string STR_Reference = "Reference";
        public static string STR__SourceSheet = "_SourceSheet";

        public static string STR_Cancel = "Cancel";
        public static string STR_AppName = "AppName";

        public static string STR_On = "On";
        public static string STR_Off = "Off"; 

        /// <summary>
        /// Action codes 0 to 2 are writable static ints rather than consts, so they cannot be used
        /// as case labels in a switch statement.
        /// </summary>
        public static int ACTION_REFRESH = 0;
        public static int ACTION_DISABLE = 1;
        public static int ACTION_ENABLE = 2; 

        public static string STR_AttributeViewerDrivenParameterName = "AttributeViewerDrivenParameterName";
        public static string STR_AttributeViewerDrivenAttributeName = "AttributeViewerDrivenAttributeName";
        public static string STR_AttributeViewerKeyValue = "AttributeViewerKeyValue";
    }
}
