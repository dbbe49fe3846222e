/*
 * Plug-in that, when the host calls InitializeApplication, creates a schematic graphics server,
 * has it create an application of the R2D type, and binds that application to the host's RAD
 * application. Install and UnInstall only switch an installed flag. The UI hooks do nothing.
 * Disposal only marks the object as disposed.
 */
using Valnovex.Schematics.Graphics.GraphicsCore;
using Valnovex.Schematics.Graphics.IGraphicsCore;
using Valnovex.RAD2D;

namespace Valnovex.Spel.Addins
{
    public class CgfAddin : System.IDisposable
    {
        /// <summary>
        /// Set true by Install and false by UnInstall. Nothing else in this class changes it, so it
        /// reflects whichever of those two ran last.
        /// </summary>
        private bool _isInstalled;

        public string Name
        {
            get { return "SPELCgfAddin"; }
        }

        public string Description
        {
            get
            {
                return string.Empty;
            }
        }

        public bool IsInstalled
        {
            get
            {
                return _isInstalled;
            }
            set
            {
                _isInstalled = value;
            }
        }

        public void InitializeApplication(WrapperApplication oApp)
        {
            // Each call builds a new server, so a second call creates and binds a second graphics
            // application.
            IGraphicsServer grxServer = new GraphicsServer();
            // The application is read from the server only after this creation step, so these two
            // lines must stay in this order.
            grxServer.CreateApplication(IApplicationTypes.AppTypeR2D);
            IApplication grxApplication = grxServer.Application;
            // oApp must not be null, since its RADApplication member is read here.
            grxApplication.Bind(oApp.RADApplication);
        }

        public void Install(WrapperApplication oApp, Document oDoc)
        {
            IsInstalled = true;
        }

        public void UIInitialize(WrapperApplication oApp, Document oDoc)
        {
        }

        public void UIUnInitialize(WrapperApplication oApp, Document oDoc, bool bFromApp)
        {
        }

        public void UnInstall(object oApp, object oDoc)
        {
            IsInstalled = false;
        }

        ~CgfAddin()
        {
            Dispose(false);
        }

        public void Dispose()
        {
            Dispose(true);
            // Stops the finalizer from calling Dispose(false) after an explicit Dispose.
            System.GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
            // Check to see if Dispose has already been called.
            if (!this._disposed)
                this._disposed = true;
        }

        private bool _disposed;
    }
}
