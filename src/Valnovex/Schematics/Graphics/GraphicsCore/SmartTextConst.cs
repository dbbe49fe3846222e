/*
 * Holds the string constants for smart text. They name the attribute set that carries the format
 * string and the attribute inside it that holds the variable content. The open and close tags mark
 * where the variable part sits inside the format string, and a default attribute value lets
 * callers spot an attribute that is in use.
 */
namespace Valnovex.Schematics.Graphics.GraphicsCore
{
    internal class SmartTextConst
    {    
        /// <summary>
        /// Name of the attribute in the ItemType that provides the format string of the smart text
        /// </summary>
        /// <remarks>
        /// This attribute should be READ ONLY in the item type for this purpose
        /// </remarks>
        public const string AttributeSetSmartText = "_SmartText";
    
        /// <summary>
        /// Name of the attribute in the _SmartText AttributeSet that provides the contents for variable portion of the smart text content
        /// </summary>
        public const string AttributeSetFormatString = "FormatString";

        /// <summary>
        /// Marker tag demarcating the variable text within the FormatString
        /// </summary>
        public const string OpenTag = "<F>";
        /// <summary>
        /// Marker tag demarcating the variable text within the FormatString
        /// </summary>
        public const string CloseTag = "</F>";
        
        /// <summary>
        /// Default text for the attribute within an attribute set to recognize its usage
        /// </summary>
        public const string DefaultAttributeValueFromCatalogManager = "NULL";

        /// <summary>
        /// The private constructor stops instances from being created, so the class is reached only
        /// through its constants.
        /// </summary>
        private SmartTextConst()
        {
        }
    }
}
