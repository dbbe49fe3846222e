/*
 * Gives models a highlight service and a selection service. Each is created on its first read, and
 * Dispose releases only those that were created.
 */
using Valnovex.Schematics.Common.UI;
using System;

namespace Valnovex.Schematics.Graphics.GraphicsCore
{
    public class GraphicModelServices : IModelServices
    {
        #region Members
        private GraphicModelHighlightService _highlightService;
        private GraphicModelSelectionService _selectionService;
        #endregion

        #region IModelServices Implementation

        public IHighlightService HighlightService
        {
            get
            {
                // After Dispose, reading the property again creates a fresh service, which the
                // next Dispose call releases.
                if (_highlightService == null)
                {
                    _highlightService = new GraphicModelHighlightService();
                }
                return _highlightService;
            }
        }

        public ISelectionService SelectionService
        {
            get
            {
                if (_selectionService == null)
                {
                    _selectionService = new GraphicModelSelectionService();
                }
                return _selectionService;
            }
        }

        #endregion

        #region IDisposable Implementation

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Each field is set to null after its service is disposed, so calling Dispose again does
        /// nothing. A service that was never read is never created and never disposed.
        /// </summary>
        protected virtual void Dispose(bool isDisposing)
        {
            if (isDisposing)
            {
                if (_highlightService != null)
                {
                    _highlightService.Dispose();
                    _highlightService = null;
                }

                if (_selectionService != null)
                {
                    _selectionService.Dispose();
                    _selectionService = null;
                }
            }
        }


        #endregion
    }
}
