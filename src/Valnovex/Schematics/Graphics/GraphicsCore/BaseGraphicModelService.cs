/*
 * Base for graphic model services, giving each one a shared display-refresh wrapper and an empty
 * dispose pattern to override.
 */
using System;
using IModelService = Valnovex.Schematics.Common.UI.IModelService;

namespace Valnovex.Schematics.Graphics.GraphicsCore
{
    internal class BaseGraphicModelService : IModelService
    {
        /// <summary>
        /// The finally block refreshes the display even if the operation throws, and the exception
        /// still reaches the caller.
        /// </summary>
        protected void UpdateDisplay(Action displayUpdatingOperation)
        {
            try
            {
                displayUpdatingOperation();
            }
            finally
            {
                GraphicServices.UpdateDisplayBehavior(true);
            }
        }

        #region IDisposable Implementation
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
        }

        #endregion
    }
}
