/*
 * Names of the attributes in a smart text's attribute set that make up its label property
 * (RadSmartText reads them, ignoring case).
 */
namespace Valnovex.Schematics.Graphics.GraphicsCore
{
    internal enum LabelAttribute
    {
        Format,
        ShortValue,
        AttributeName,
        ItemName,
        DataType,
        Value
    }
}
