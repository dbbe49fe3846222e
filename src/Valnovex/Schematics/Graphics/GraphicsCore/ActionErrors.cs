/*
 * Ids of the error texts that actions report, under the names they use: an empty selection is
 * ResourceConstants' text for it; a failed placement, which ResourceConstants lacks, takes the next
 * free id after its messages (after StringResourceIDConstants').
 */
namespace Valnovex.Schematics.Graphics.GraphicsCore
{
    internal static class ActionDzErrors
    {
        public const int EmptySelectSet = ResourceConstants.EmptySelectionNotAllowed;
    }

    internal static class ActionCoreErrors
    {
        public const int FailDuringPlacement = 1044;
    }
}
