/*
 * Holds the shared constants of these components: attribute and property names used as string
 * keys, numeric tolerances, shape, action and help command codes, toolbar sizes, and the names of
 * the lookup selection values. Some members are const and compiled into each caller, while the
 * rest are static fields read at run time. Only the const ones can be used where the language
 * requires a constant, such as a switch case label.
 */
namespace Valnovex.RAD2D.Components
{
    public static class Constnts
    {
        /// <summary>
        /// Pi to 14 decimal places, slightly short of Math.PI, so results computed from it can
        /// differ from Math.PI-based ones around the fifteenth significant digit.
        /// </summary>
        public  static double GPI = 3.14159265358979;
        public  static int MAX_BUFFER  =  500;
        public  static double EXACT_TOLERANCE       =  1E-06;         /* Some "Exact" Distance Snap */
        /// <summary>
        /// Each STR_ field holds its own name without the STR_ prefix, so STR__Behaviors is
        /// "_Behaviors" and STR_Order is "Order"; a new entry can be checked against this rule.
        /// </summary>
        public  static string STR__Behaviors     =  "_Behaviors";
        public  static string STR__LookupTableFilename = "_LookupTableFilename";
        public const string STR__HookupPoint = "_HookupPoint";
        public const string STR__DragPoint      =  "_DragPoint";
        public const string STR__DropPoint      =  "_DropPoint";
        public  static string STR__SplitElementOnDrop =  "_SplitElementOnDrop";
        public  static string STR_SymbolAttr   =  "SymbolAttr";
        public  static string STR_StandardAttributeSet =  "StandardAttributeSet";
        public  static string STR_Default          =  "Default";
        public  static string STR_ValueCount        =  "ValueCount";
        public const string STR_Order           =  "Order";
        public static string STR_Documents       =  "Documents";
        public static string STR_UserTemplates   =  "UserTemplates";
        public static string STR_Distance        =  "Distance";
        public static string STR_Value           =  "Value";
        public static string STR__IsLabel        =  "_IsLabel";
        public static string STR__DoubleClickLabel =  "_DoubleClickLabel";
        public const string STR_DetailViewData   =  "DetailViewData";
        public const string STR_DetailViewStyle  =  "DetailViewStyle";
        public static string STR__GraphicsFitToText =  "_GraphicsFitToText";
        public static string STR__SmartText         =  "_SmartText";
        public static string STR__ConnectPoint      =  "_ConnectPoint";
        public static string STR_FormatString       =  "FormatString";
        public static string STR_PropertyDrivesValue =  "PropertyDrivesValue";
        public const string SYM_LOOKUPTABLEFILENAME_DEFAULT = "";
        public static string STR_ItemFilter        =  "ItemFilter";
        public static string STR_ItemProperty      =  "ItemProperty";
        public static string STR_ItemValue         =  "ItemValue";
        public static string STR_PropertyFormat    =  "PropertyFormat";
        public  static string STR__HasAttributes   =  "_HasAttributes";   /* Triggers script to produce label */
        public  static string STR__Proxy           =  "_Proxy";
        public  static string STR__DisplayManager  =  "_DisplayManager";
        public  static string STR__Name            =  "_Name";
        public  static string STR__DetailView       =  "_DetailView";
        public  static string STR__BalloonName    =  "_BalloonName";
        public  static string STR__DetailEnvelope   =  "_DetailEnvelope";
        public  static string STR_TextHeight        =  "TextHeight";
        public  static string STR_TextWidth         =  "TextWidth";
        public  static string STR_Viewport          =  "Viewport";
        public static string STR_Reference       =  "Reference";
        public  static string STR__SourceSheet      =  "_SourceSheet";
        public const int SHAPE_CIRCLE           =  0;             /* Shape to draw Hookup Indicator */
        public const int SHAPE_RECTANGLE        =  1;
        public  const int TOOLTIPTEXT_MAX_LENGTH   =  50;
        public  static string STR_Cancel           =  "Cancel";
        public  static string STR_AppName         =  "AppName";
        public  static string STR_On = "On";
        public  static string STR_Off = "Off";

        /// <summary>
        /// Three distinct action codes, 0 to 2; code that compares against them relies on the
        /// values staying distinct.
        /// </summary>
        public  static int ACTION_REFRESH   =  0;
        public  static int ACTION_DISABLE   =  1;
        public  static int ACTION_ENABLE    =  2;

        /// <summary>
        /// Command codes in the form the Windows HTML Help API takes; in decimal, 0x000F is 15 and
        /// 0x0012 is 18.
        /// </summary>
        public const int HH_DISPLAY_TOPIC     =  0x0000;
        public const int HH_HELP_CONTEXT     =  0x000F;
        public const int HH_CLOSE_ALL     =  0x0012;

        public const string STR__DoubleClickCommand  =  "_DoubleClickCommand";
        public const string STR__RightClickCommand   =  "_RightClickCommand";
        public const string STR__SelectModifyCommand =  "_SelectModifyCommand";
        public const string STR__PropertyChangeCommand = "_PropertyChangeCommand";

        /// <summary>
        /// Large and small toolbar button sizes, 40 and 32, both typed long.
        /// </summary>
        public const long TOOLBAR_BUTTONS_LARGE    =  40L;
        public const long TOOLBAR_BUTTONS_SMALL    =  32L;

        // Special case for fix point problem
        public const double thresholdValue = 0.0000001; 

        /// <summary>
        /// Same text as the const fields with the same names in CRegistryUtilities. The two sets
        /// must stay equal, or values written through one set will not be found through the other.
        /// </summary>
        public static string STR_AttributeViewerDrivenParameterName = "AttributeViewerDrivenParameterName";
        public static string STR_AttributeViewerDrivenAttributeName = "AttributeViewerDrivenAttributeName";
        public static string STR_AttributeViewerKeyValue = "AttributeViewerKeyValue";
    }
}
