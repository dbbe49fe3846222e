/*
 * Numbered 0 and 1; SelectedSheets is the default value.
 */
namespace Valnovex.Schematics.Graphics.IGraphicsCore
{
    public enum PrintSelection
    {
        SelectedSheets,
        ActiveSheet
    }
}
