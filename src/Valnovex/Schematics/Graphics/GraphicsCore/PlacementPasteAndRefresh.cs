/*
 * Names of the progress window's texts for the paste-special action (looked up by name in the
 * graphics resource package, which falls back to the name).
 */
namespace Valnovex.Schematics.Graphics.GraphicsCore
{
    internal static class PlacementPasteAndRefresh
    {
        internal const string ActionName = "PlacementPasteAndRefresh.ActionName";
        internal const string PrimaryOperationDescription = "PlacementPasteAndRefresh.PrimaryOperationDescription";
    }
}
