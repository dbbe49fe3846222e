/*
 * Turns highlight requests for drawing entities into Add and Remove calls on the highlighter taken
 * from GraphicServices. Each call runs inside UpdateDisplay, so the display is refreshed even when
 * the highlighter throws.
 */
using System;
using IGraphic2D = Valnovex.Schematics.Graphics.IGraphicsCore.IGraphic2D;
using IHighlighter = Valnovex.Schematics.Graphics.IGraphicsCore.IHighlighter;
using IHighlightService = Valnovex.Schematics.Common.UI.IHighlightService;
using IDrawingEntity = Valnovex.Schematics.Common.UI.IDrawingEntity;

namespace Valnovex.Schematics.Graphics.GraphicsCore
{
    internal class GraphicModelHighlightService : BaseGraphicModelService, IHighlightService
    {
        #region Constructors
        public GraphicModelHighlightService()
        {
            // The highlighter is fetched once here and kept for the service's lifetime.
            _highlighter = GraphicServices.Highlighter;
        }
        #endregion

        #region IHighlightService Implementation
        public void Highlight(IDrawingEntity drawingEntity)
        {
            // Only entities built by this layer carry a Graphic2D. Any other IDrawingEntity, or
            // null, throws ArgumentException.
            var graphic = drawingEntity as GraphicEntity;
            if (graphic == null)
                throw new ArgumentException(@"drawing entity is not of Graphic Entity type", @"drawingEntity");

            UpdateDisplay(() => _highlighter.Add(graphic.Graphic2D));
        }

        public void DeHighlight(IDrawingEntity drawingEntity)
        {
            var graphic = drawingEntity as GraphicEntity;
            if (graphic == null)
                throw new ArgumentException(@"drawing entity is not of Graphic Entity type", @"drawingEntity");

            UpdateDisplay(() => _highlighter.Remove(graphic.Graphic2D));
        }
        #endregion

        #region IDisposable Override

        /// <summary>
        /// Clears the highlight before disposing the highlighter and drops the reference, so a
        /// repeated Dispose skips this block.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (_highlighter != null)
                {
                    _highlighter.Clear();
                    _highlighter.Dispose();
                    _highlighter = null;
                }
            }

            base.Dispose(disposing);
        }

        #endregion

        #region Private Members
        private IHighlighter _highlighter;
        #endregion
    }
}
