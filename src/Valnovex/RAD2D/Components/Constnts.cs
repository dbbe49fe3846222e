/*
 * Holds the names and numbers shared across the components: attribute and property names for
 * symbol labels, registry value names, numeric tolerances, shape and help command codes, and
 * toolbar sizes. Members declared const are copied into calling code at compile time. The public
 * static fields are ordinary variables that are read at run time, and any code that references the
 * class can reassign them.
 */
namespace Valnovex.RAD2D.Components
{
	//- All Content Explorer Constants and Enums
    public static class Constnts
    {
        #region String Values
            //- Label Info Edit Symbol Special String Values
            public static string STR__Behaviors = "_Behaviors";
            public static string STR__LookupTableFilename = "_LookupTableFilename";
            public static string STR__SplitElementOnDrop = "_SplitElementOnDrop";
            /// <summary>
            /// The names from here through STR__PropertyChangeCommand are const, unlike the three
            /// static fields above, so they can be used in switch case labels and attribute
            /// arguments.
            /// </summary>
            public const string STR__HookupPoint = "_HookupPoint";
            public const string STR__DragPoint = "_DragPoint";
            public const string STR__DropPoint = "_DropPoint";
            public const string STR__DoubleClickCommand = "_DoubleClickCommand";
            public const string STR__RightClickCommand = "_RightClickCommand";
            public const string STR__SelectModifyCommand = "_SelectModifyCommand";
            public const string STR__PropertyChangeCommand = "_PropertyChangeCommand";

            /// <summary>
            /// These three are also const, for the same reason.
            /// </summary>
            public const string STR_Order = "Order";
            public const string STR_DetailViewData = "DetailViewData";
            public const string STR_DetailViewStyle = "DetailViewStyle";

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
            public static string STR__SmartText = "_SmartText";   // R175
            public static string STR__ConnectPoint = "_ConnectPoint";   // R175
            public static string STR_FormatString = "FormatString";
            public static string STR_PropertyDrivesValue = "PropertyDrivesValue";
            public static string STR_ItemFilter = "ItemFilter";
            public static string STR_ItemProperty = "ItemProperty";
            public static string STR_ItemValue = "ItemValue";
            public static string STR_PropertyFormat = "PropertyFormat";
            public static string STR__HasAttributes = "_HasAttributes";
            public static string STR__Proxy = "_Proxy";
            public static string STR__DisplayManager = "_DisplayManager";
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

            //********** Registry Key names for RADAPPS2 *********
            // Placement Drawings Keys
            public static string STR_AttributeViewerDrivenParameterName = "AttributeViewerDrivenParameterName";
            public static string STR_AttributeViewerDrivenAttributeName = "AttributeViewerDrivenAttributeName";
            public static string STR_AttributeViewerKeyValue = "AttributeViewerKeyValue";

            /// <summary>
            /// Two different tolerances exist. thresholdValue is the const 1E-07, and
            /// EXACT_TOLERANCE is a mutable field holding 1E-06, ten times larger, so code using
            /// one will not compare the same way as code using the other.
            /// </summary>
            public const double thresholdValue = 1E-07;
            /// <summary>
            /// The literal stops at 15 significant digits and differs from Math.PI in the last
            /// place, so results using it may not equal those computed with Math.PI.
            /// </summary>
            public static double GPI = 3.14159265358979;
            public static int MAX_BUFFER = 500;
            public static double EXACT_TOLERANCE = 0.000001;
            public const string SYM_LOOKUPTABLEFILENAME_DEFAULT = "";    // for xinit function - look for a symbol-name.mdb file in the same path as the symbol is.

            /// <summary>
            /// The two shape codes are distinct ints, 0 and 1.
            /// </summary>
            public const int SHAPE_CIRCLE = 0;
            public const int SHAPE_RECTANGLE = 1;
            public const int TOOLTIPTEXT_MAX_LENGTH = 50;
            public const int HH_DISPLAY_TOPIC = 0;
            public const int HH_HELP_CONTEXT = 15;
            public const int HH_CLOSE_ALL = 18;
            public const long TOOLBAR_BUTTONS_LARGE = 40L;
            public const long TOOLBAR_BUTTONS_SMALL = 32L;
        #endregion

        #region Enumerations
            /// <summary>
            /// These are plain int fields in an Enumerations region rather than an enum type, so
            /// they convert to and from int without casts. Each holds a distinct value: 0, 1 or 2.
            /// </summary>
            public static int ACTION_REFRESH = 0;
            public static int ACTION_DISABLE = 1;   // Modify Visibility Filter Type
            public static int ACTION_ENABLE = 2;   //
        #endregion
    }
}
