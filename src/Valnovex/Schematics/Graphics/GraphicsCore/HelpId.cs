/*
 * Help topic ids for the save-as, PDF settings and print dialogs, with None as -1.
 */
namespace Valnovex.Schematics.Graphics.GraphicsCore
{
    internal enum HelpId
    {
        None = -1,
        SaveAs = 562813,
        PDFSettings = 562814,
        Print = 568966,
    }
}
