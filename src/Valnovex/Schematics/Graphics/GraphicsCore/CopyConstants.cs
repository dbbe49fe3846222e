namespace Valnovex.Schematics.Graphics.GraphicsCore
{
    /// <summary>
    /// Serves as a collection of known constant data required to create a Copy Object.
    /// </summary>
    internal static class CopyConstants
    {
        /// <summary>
        /// Serves as the constant name of the value assigned for Copy Object's attribute required to create.
        /// </summary>
        internal const string ATTRIBUTE_SET = "copy";

        /// <summary>
        /// Serves as the constant name of the copy object's attribute that refer to its identification.
        /// </summary>
        internal const string ID_ATTRIBUTE = "id";

        /// <summary>
        /// Serves as the constant name of the copy object's attribute that refer to internal symbols if 
        /// copy object is isolated.
        /// </summary>
        internal const string INTERNALSYMBOL_ID_ATTRIBUTE_PREFIX = "symbol";
    }
}
