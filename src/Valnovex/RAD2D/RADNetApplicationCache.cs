/*
 * Holds one WrapperApplication in a remotable object so another process can fetch it over TCP
 * remoting. ClientHelper reaches it at a URL ending in RADNetApplicationCache.
 * AttachRAD2DApplication stores the application and GetWrapperApp returns it.
 */
using System;
using System.IO.Pipes;
using System.Security.Principal;
using System.Windows.Forms;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Channels;
using System.Runtime.Remoting.Channels.Tcp;
using Microsoft.Win32.SafeHandles;
using System.Runtime.Serialization.Formatters;
using Valnovex.RAD2D;

namespace Valnovex.RAD2D
{
    internal sealed class RADNetApplicationCache : MarshalByRefObject
    {
        private WrapperApplication m_wrapperApplication = null;

        /// <summary>
        /// Makes a second Dispose call do nothing.
        /// </summary>
        private bool bIsDisposed = false;

        public RADNetApplicationCache()
        {
            m_wrapperApplication = null;
        }
        ~RADNetApplicationCache()
        {
            Dispose(false);
        }

        /// <summary>
        /// Only the finalizer calls this, and the managed branch is empty, so it just drops the
        /// held reference.
        /// </summary>
        private void Dispose(bool bCalledFromDispose)
        {
            if (!bIsDisposed)
            {
                bIsDisposed = true;

                if (bCalledFromDispose)
                {
                }

                m_wrapperApplication = null;
            }
        }

        /// <summary>
        /// Infinite Lease time
        /// </summary>
        public override Object InitializeLifetimeService()
        {
            // Without a lease the server copy stays alive, so client proxies do not fail after a
            // timeout.
            return null;
        }


        /// <summary>
        /// A later call replaces the earlier application.
        /// </summary>
        internal void AttachRAD2DApplication(WrapperApplication wApp)
        {
            m_wrapperApplication = wApp;
        }

        /// <summary>
        /// Get the wrapper application object and pass back to caller
        /// </summary>
        public WrapperApplication GetWrapperApp()
        {
            // Returns null until something is attached, and ClientHelper.GetApplication passes
            // that on unchanged.
            return m_wrapperApplication;
        }
    }
}
