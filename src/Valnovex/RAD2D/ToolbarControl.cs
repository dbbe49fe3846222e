/*
 * Wraps one button of a toolbar of the drawing application's COM automation model, as
 * MenuControl wraps a menu item: the wrapper cache creates it for the ToolbarControls collection.
 * Dispose detaches the cache item and releases the COM reference, after which every call fails as
 * stale.
 */
using System;
using System.Runtime.InteropServices;
using Valnovex.RAD2D.Exceptions;
using Valnovex.RAD2D.Internal;

namespace Valnovex.RAD2D
{
    /// <summary>
    /// Adapter class for a COM RAD2D ToolbarControl object.
    /// </summary>
    public class ToolbarControl : RADObject
    {
        private Interop.RAD2D.ToolbarControl m_oComRadToolbarControl = null;
        private bool m_bDisposed = false;
        private CacheItem m_oCacheItem = null;

        internal ToolbarControl(Interop.RAD2D.ToolbarControl oComRadToolbarControl)
        {
            if (oComRadToolbarControl == null)
                throw new ArgumentNullException("ToolbarControl");
            m_oComRadToolbarControl = oComRadToolbarControl;
        }

        ~ToolbarControl()
        {
            Dispose(false);
        }

        /// <summary>
        /// Single gate for all COM access: throws Rad2dStalePointerException once released.
        /// </summary>
        private Interop.RAD2D.ToolbarControl ComRadObject
        {
            get
            {
                if (m_oComRadToolbarControl == null)
                {
                    throw new Rad2dStalePointerException("ToolbarControl is invalid/stale.");
                }
                return m_oComRadToolbarControl;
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

        internal void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Detaches the cache item, then releases the COM control; runs once.
        /// </summary>
        protected void Dispose(bool bDisposing)
        {
            if (m_bDisposed == false)
            {
                if (m_oCacheItem != null)
                {
                    m_oCacheItem.Dispose(false);
                    m_oCacheItem = null;
                }
                if (m_oComRadToolbarControl != null)
                {
                    Marshal.FinalReleaseComObject(m_oComRadToolbarControl);
                    m_oComRadToolbarControl = null;
                }
                m_bDisposed = true;
            }
        }
    }
}
