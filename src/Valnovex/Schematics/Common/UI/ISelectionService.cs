/*
 * Service that selects a single drawing item.
 */
namespace Valnovex.Schematics.Common.UI
{
    public interface ISelectionService : IModelService
    {
        void Select(IDrawingEntity drawingEntity);
    }
}
