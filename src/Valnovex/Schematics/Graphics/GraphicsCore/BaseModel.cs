/*
 * Base for screen models. Each instance captures the host application's window handle when it is
 * built, and it owns a GraphicModelServices. That services object is disposed and dropped when the
 * model is disposed, so ModelServices is null afterwards.
 */
using System;
using System.Runtime.InteropServices;
using Valnovex.Schematics.Common.UI;
using IApplication = Valnovex.Schematics.Graphics.IGraphicsCore.IApplication;

namespace Valnovex.Schematics.Graphics.GraphicsCore
{
    public abstract class BaseModel : PropertyChangeNotifier, IModel, IDisposable
    {
        #region Constructors

        protected BaseModel()
        {
            IApplication application = GraphicsSingleton.GetInstance().Application;
            // The HandleRef pairs the handle with the application object, which keeps that object
            // alive while the handle is passed to native calls.
            ApplicationHWnd = new HandleRef(application, application.HWnd);
            ModelServices = new GraphicModelServices();
        }

        #endregion

        #region IModel Implementation

        public HandleRef ApplicationHWnd { get; private set; }

        public IModelServices ModelServices { get; private set; }

        #endregion

        #region IDisposable Implementation

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// A second Dispose call finds ModelServices already null and does nothing.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                var modelServices = ModelServices as GraphicModelServices;
                if (modelServices != null)
                {
                    modelServices.Dispose();
                    ModelServices = null;
                }
            }
        }

        #endregion
    }
}
