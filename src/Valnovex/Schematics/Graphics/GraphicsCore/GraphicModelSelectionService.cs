/*
 * Selects a drawing item in its document in place of whatever was selected before. The work runs
 * inside UpdateDisplay, so the display refreshes even if the selection fails.
 */
using System;
using IDrawingEntity = Valnovex.Schematics.Common.UI.IDrawingEntity;
using IModelSelectionService = Valnovex.Schematics.Common.UI.ISelectionService;

namespace Valnovex.Schematics.Graphics.GraphicsCore
{
    internal class GraphicModelSelectionService : BaseGraphicModelService, IModelSelectionService
    {
        public void Select(IDrawingEntity drawingEntity)
        {
            var graphicEntity = drawingEntity as GraphicEntity;
            if (graphicEntity == null)
                throw new ArgumentException(@"drawing entity is not of Graphic Entity type", @"drawingEntity");

            // The document's selection set is cleared first, so only this item ends up selected.
            // The nested-selection flag is raised before Select, so it is already set when the
            // selection is made.
            UpdateDisplay(() =>
                                                {
                                                    graphicEntity.Graphic2D.Document.SelectSet.Clear();
                                                    EventsStatus.IsIntendedToSelectNested = true;
                                                    graphicEntity.Graphic2D.Select();
                                                });
           
        }

        /// <summary>
        /// Adds no cleanup of its own beyond the base class.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
        }
    }
}
