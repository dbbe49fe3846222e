/*
 * Groups the highlight and selection services available to a model.
 */
namespace Valnovex.Schematics.Common.UI
{
    public interface IModelServices
    {
        IHighlightService HighlightService { get; }

        ISelectionService SelectionService { get; }
    }
}
