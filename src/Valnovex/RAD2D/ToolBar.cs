/*
 * Wraps one toolbar of the drawing application's COM automation model, as Menu wraps a menu: the
 * wrapper cache creates it for the ToolBars collection, and Controls hands on the toolbar's
 * buttons as a ToolbarControls collection. Every member logs when m_bIsLogging is set, calls the
 * COM toolbar through the ComRadObject guard inside a try block and sends any exception to
 * HandleRADError. Dispose detaches the cache item and releases the COM reference, after which
 * every call fails as stale.
 */
using System;
using System.Runtime.InteropServices;
using Valnovex.RAD2D.Exceptions;
using Valnovex.RAD2D.Internal;

namespace Valnovex.RAD2D
{
    /// <summary>
    /// Adapter class for a COM RAD2D ToolBar object.
    /// </summary>
    public class ToolBar : RADObject
    {
        private Interop.RAD2D.ToolBar m_oComRadToolBar = null;
        private bool m_bDisposed = false;
        private CacheItem m_oCacheItem = null;

        internal ToolBar(Interop.RAD2D.ToolBar oComRadToolBar)
        {
            if (oComRadToolBar == null) throw new ArgumentNullException("toolbar");
            m_oComRadToolBar = oComRadToolBar;
        }

        ~ToolBar()
        {
            Dispose(false);
        }

        /// <summary>
        /// Every member reaches COM through this guard, so any use after Dispose throws
        /// Rad2dStalePointerException.
        /// </summary>
        private Interop.RAD2D.ToolBar ComRadObject
        {
            get
            {
                if (m_oComRadToolBar == null)
                {
                    throw new Rad2dStalePointerException("ToolBar is invalid/stale.");
                }
                return m_oComRadToolBar;
            }
        }

        internal override object ComfromNet()
        {
            return ComRadObject;
        }

        /// <summary>
        /// Set by the CacheItem that holds this wrapper; Dispose(bool) disposes it.
        /// </summary>
        internal CacheItem CacheItem
        {
            get { return m_oCacheItem; }
            set { m_oCacheItem = value; }
        }

        /// <summary>
        /// The buttons of this toolbar, as a new ToolbarControls wrapper on every read.
        /// </summary>
        public ToolbarControls Controls
        {
            get
            {
                ToolbarControls oToolbarControls = null;
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("ToolBar.Controls", this, 1);
                }
                try
                {
                    oToolbarControls = new ToolbarControls(ComRadObject.Controls);
                }
                catch (Exception e)
                {
                    HandleRADError(e, "Error in getting ToolBar.Controls value.");
                }
                if (m_bIsLogging)
                {
                    m_log.LogParameter<Valnovex.RAD2D.ToolbarControl>("Return", oToolbarControls);
                    m_log.LogFunctionEnd("ToolBar.Controls");
                }
                return oToolbarControls;
            }
        }

        internal void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Detaches the cache item, then releases the COM toolbar; runs once.
        /// </summary>
        protected void Dispose(bool bDisposing)
        {
            if (!m_bDisposed)
            {
                if (m_oCacheItem != null)
                {
                    m_oCacheItem.Dispose(false);
                    m_oCacheItem = null;
                }
                if (m_oComRadToolBar != null)
                {
                    Marshal.FinalReleaseComObject(m_oComRadToolBar);
                    m_oComRadToolBar = null;
                }
                m_bDisposed = true;
            }
        }
    }
}
