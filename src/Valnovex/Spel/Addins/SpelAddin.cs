/*
 * Plug-in that, when the host calls InitializeApplication, writes the host's RAD application into
 * RadApplicationHolder.RadNetApplication, which is reached through the type name rather than an
 * instance. Install and UnInstall only switch the installed flag. The UI hooks are empty. Disposal
 * only sets a disposed flag.
 */
using Valnovex.Spel.RadComponents;
using Valnovex.RAD2D;

namespace Valnovex.Spel.Addins
{
    public class SpelAddin : System.IDisposable
    {
        /// <summary>
        /// Set true by Install and false by UnInstall, and changed nowhere else in this class.
        /// </summary>
        private bool _isInstalled;
        private Application _radApplication;

        public Application RadApplication
        {
            get
            {
                return _radApplication;
            }
        }

        public string Name
        {
            get { return "SpelAddin"; }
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
            // Each call replaces whatever application was stored before. oApp must not be null,
            // because its RADApplication member is read.
            Valnovex.Spel.RadComponents.RadApplicationHolder.RadNetApplication = oApp.RADApplication;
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

        /// <summary>
        /// The arguments are typed as object and are not used.
        /// </summary>
        public void UnInstall(object oApp, object oDoc)
        {
            // Only the flag changes here. The value stored in
            // RadApplicationHolder.RadNetApplication stays as it was.
            IsInstalled = false;
        }

        ~SpelAddin()
        {
            Dispose(false);
        }

        public void Dispose()
        {
            Dispose(true);
            // Keeps the finalizer from running Dispose(false) once Dispose has already been
            // called.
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
