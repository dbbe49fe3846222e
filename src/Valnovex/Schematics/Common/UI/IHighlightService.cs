/*
 * Service that turns highlighting of a single drawing item on and off.
 */
namespace Valnovex.Schematics.Common.UI
{
    public interface IHighlightService : IModelService
    {
        void Highlight(IDrawingEntity drawingEntity);

        void DeHighlight(IDrawingEntity drawingEntity);
    }
}
