/*
 * Holds the names, limits and codes that the components in this namespace share: the text of
 * symbol, view, detail and report property names, a value for pi, a buffer size and a tolerance
 * for comparing doubles, and small integer codes for property-button actions and shapes. The class
 * is static and internal, so it cannot be instantiated and only code in the same assembly can read
 * it. Every member is a const, so each use is compiled in as a literal.
 */
namespace Valnovex.RAD2D.Components
{
    /// <summary>
    /// Because these are consts, a changed value takes effect only where the code that uses it is
    /// rebuilt.
    /// </summary>
    static internal class Constants
    {
        //PI
        public const double GPI = 3.14159265358979;
        
        //Maximum buffer initialization size
        public const long MAX_BUFFER = 500;

        //Exact tolerance for doubles
        public const double EXACT_TOLERANCE = 0.000001;

        //Generic Constants Names
        public const string STR__Behaviors = "_Behaviors";
        /// <summary>
        /// The leading underscore is part of the string value itself, as in "_Behaviors", so it
        /// must be kept whenever the text is written or matched.
        /// </summary>
        public const string STR__LookupTableFilename = "_LookupTableFilename";
        public const string STR__SplitElementOnDrop = "_SplitElementOnDrop";
        /// <summary>
        /// Unlike the underscored names above, these values carry no leading underscore; the
        /// constant's name only mirrors its text.
        /// </summary>
        public const string STR_SymbolAttr = "SymbolAttr";
        public const string STR_StandardAttributeSet = "StandardAttributeSet";
        public const string STR_Default = "Default";
        public const string STR_ValueCount = "ValueCount";
        public const string STR_Documents = "Documents";
        public const string STR_UserTemplates = "UserTemplates";
        public const string STR_Distance = "Distance";
        public const string STR_Value = "Value";

        // Symbol Behaviours constants
        public const string STR__IsLabel = "_IsLabel";
        /// <summary>
        /// The behaviour names here all use the underscored form, so each value is the property
        /// name with "_" in front.
        /// </summary>
        public const string STR__HookupPoint = "_HookupPoint";
        public const string STR__DoubleClickLabel = "_DoubleClickLabel";
        public const string STR__GraphicsFitToText = "_GraphicsFitToText";
        public const string STR__SmartText = "_SmartText";
        public const string STR__ConnectPoint = "_ConnectPoint";
        public const string STR__DragPoint = "_DragPoint";
        public const string STR__DropPoint = "_DropPoint";

        /// <summary>
        /// These names have no underscore and sit among the behaviour names without their prefix.
        /// </summary>
        public const string STR_Order = "Order";
        public const string STR_FormatString = "FormatString";
        public const string STR_PropertyDrivesValue = "PropertyDrivesValue";
        public const string STR_ItemFilter = "ItemFilter";
        public const string STR_ItemProperty = "ItemProperty";
        public const string STR_ItemValue = "ItemValue";
        public const string STR_PropertyFormat = "PropertyFormat";
        public const string STR__HasAttributes = "_HasAttributes";

        //View Behaviors constants
        public const string STR__Proxy = "_Proxy";
        /// <summary>
        /// View behaviour names follow the same underscored form as the symbol behaviour names.
        /// </summary>
        public const string STR__DisplayManager = "_DisplayManager";
        public const string STR__Name = "_Name";
       
        //Alias Suite constants
        public const string STR__DetailView = "_DetailView";
        /// <summary>
        /// Only _DetailView, _BalloonName, _DetailEnvelope and _SourceSheet in this group carry the
        /// underscore; the other names are plain.
        /// </summary>
        public const string STR__BalloonName = "_BalloonName";
        public const string STR__DetailEnvelope = "_DetailEnvelope";
        public const string STR_DetailViewData = "DetailViewData";
        public const string STR_DetailViewStyle = "DetailViewStyle";
        public const string STR_TextHeight = "TextHeight";
        public const string STR_TextWidth = "TextWidth";
        public const string STR_Viewport = "Viewport";
        public const string STR_Reference = "Reference";
        public const string STR__SourceSheet = "_SourceSheet";

        public const string STR_Cancel = "Cancel";

        //Report Manager constants
        public const string STR_AppName = "AppName";
        /// <summary>
        /// The report values are the literal words "On" and "Off", so the text and its capitals
        /// matter.
        /// </summary>
        public const string STR_On = "On";
        public const string STR_Off = "Off";

        //Actions available with Command-DisableEnable
        public const int ACTION_REFRESH = 0;     //Update properties buttons
        /// <summary>
        /// REFRESH is 0, which is also the default for an int, so an int left unset reads as
        /// ACTION_REFRESH.
        /// </summary>
        public const int ACTION_DISABLE = 1;     //Disable properties buttons
        public const int ACTION_ENABLE = 2;      //Enable properties buttons

        //LOV for Shape
        public const int SHAPE_CIRCLE = 0;
        /// <summary>
        /// Only 0 and 1 are defined; any other int matches neither shape.
        /// </summary>
        public const int SHAPE_RECTANGLE = 1;

        // Symbol Behaviors
        public const string STR_AttributeViewerDrivenParameterName = "AttributeViewerDrivenParameterName";
        public const string STR_AttributeViewerDrivenAttributeName = "AttributeViewerDrivenAttributeName";
        public const string STR_AttributeViewerKeyValue = "AttributeViewerKeyValue";
        // Maximum tooltiptext length.
        public const int TOOLTIPTEXT_MAX_LENGTH = 50; 
        /// <summary>
        /// Both sizes are long, so assigning one to an int needs an explicit cast; 40 and 32 differ
        /// by 8.
        /// </summary>
        public const long TOOLBAR_BUTTONS_LARGE = 40;
        public const long TOOLBAR_BUTTONS_SMALL = 32;
        public const string STR__DoubleClickCommand = "_DoubleClickCommand";
        public const string STR__RightClickCommand = "_RightClickCommand";
        /// <summary>
        /// This value has the same underscored form as the double-click and right-click command
        /// names above.
        /// </summary>
        public const string R__PropertyChangeCommand = "_PropertyChangeCommand";
        public const string SYM_LOOKUPTABLEFILENAME_DEFAULT = "";
    }
}
