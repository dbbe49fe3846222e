/*
 * Wraps one COM environment object of the drafting application in a .NET class. Every public
 * property follows the same path. It logs the call start when logging is on, then reads or writes
 * the matching COM property inside a try block. Any exception goes to HandleRADError, and the
 * result and call end are logged last. All COM access goes through ComRadObject, which turns a
 * released reference into Rad2dStalePointerException, so once Delete or Dispose has run, every
 * later member call fails that way. Dispose, the finalizer and Delete share one release step,
 * guarded by m_bDisposed, that frees the COM reference once.
 */
using System;
using System.Linq;
using System.Runtime.InteropServices;
using Valnovex.RAD2D.Interop.RAD2D;
using Valnovex.RAD2D.Exceptions;
using Valnovex.RAD2D.Internal;

namespace Valnovex.RAD2D
{
    /// <summary>
    /// Derives from RADObject, which supplies the m_bIsLogging flag, the m_log logger and
    /// HandleRADError used by every member here, since none of them is declared in this class.
    /// </summary>
    public class Environment : Valnovex.RAD2D.RADObject
    {
        /// <summary>
        /// The COM object this wrapper owns. The constructor sets it once and only Dispose(bool)
        /// clears it to null, after which ComRadObject reports the wrapper as stale.
        /// </summary>
        Valnovex.RAD2D.Interop.RAD2D.Environment m_oComRadEnvironment = null;
        /// <summary>
        /// Guards Dispose(bool) so the COM release runs once even if Dispose, Delete and the
        /// finalizer all reach it.
        /// </summary>
        bool m_bDisposed = false;
        /// <summary>
        /// Slot for a wrapper-cache entry; this class only stores and returns it through CacheItem
        /// and never reads it itself.
        /// </summary>
        private Valnovex.RAD2D.Internal.CacheItem m_oCacheItem = null;

        /// <summary>
        /// Internal, so only code in this assembly can wrap a COM environment. A null argument is
        /// rejected at once, so a wrapper never starts out stale.
        /// </summary>
        internal Environment(Valnovex.RAD2D.Interop.RAD2D.Environment oComRadEnvironment)
        {
            if (null == oComRadEnvironment) throw (new System.ArgumentNullException("environment"));

            m_oComRadEnvironment = oComRadEnvironment;
        }

        // Finalizer
        ~Environment()
        {
            // Runs only if Dispose() was never called, because Dispose() suppresses finalization;
            // it still releases the COM reference this wrapper holds.
            Dispose(false);
        }

        /// <summary>
        /// Gives the raw COM object behind this wrapper. Going through ComRadObject means a
        /// disposed or deleted wrapper throws Rad2dStalePointerException here instead of returning
        /// null.
        /// </summary>
        internal override object ComfromNet()
        {
            return ComRadObject;
        }
        #region "Private Properties"

        /// <summary>
        /// Read and written only by code in this assembly; no member of this class depends on its
        /// value.
        /// </summary>
        internal Valnovex.RAD2D.Internal.CacheItem CacheItem
        {
            get { return m_oCacheItem; }
            set { m_oCacheItem = value; }
        }

        /// <summary>
        /// Single access point to the COM object for every member. The null check here makes use
        /// after Dispose or Delete fail with a typed exception rather than a
        /// NullReferenceException.
        /// </summary>
        private Valnovex.RAD2D.Interop.RAD2D.Environment ComRadObject
        {
            get
            {
                if (null == m_oComRadEnvironment)
                {
                    throw new Rad2dStalePointerException("Environment is invalid/stale.");
                }
                return m_oComRadEnvironment;
            }
        }

        #endregion

        #region "Environment Properties"

        /// <summary>
        /// Sets or returns a Boolean value specifying whether the active environment is executable ( DLL ).
        /// </summary>
        public bool Active
        {
            // Getter pattern shared by every boolean property. The local starts as false, so if
            // HandleRADError returns instead of throwing, the caller gets false and the log
            // records false.
            get
            {
                if (true == m_bIsLogging) m_log.LogFunctionStart("Environment.Active", this, 1);
                bool bReturn = false;
                try
                {
                    bReturn = ComRadObject.Active;
                }
                catch (System.Exception e)
                {
                    HandleRADError(e, "Error in Environment.Active");
                }
                if (true == m_bIsLogging)
                {
                    m_log.LogParameter("Return", "System.Boolean", bReturn.ToString());
                    m_log.LogFunctionEnd("Environment.Active");
                }
                return bReturn;
            }
            set
            {
                // Setter pattern shared by every property. The incoming value is logged before the
                // COM write, so a write that fails still leaves the attempted value in the log.
                if (true == m_bIsLogging)
                {
                    m_log.LogFunctionStart("Environment.Active", this, 1);
                    m_log.LogParameter("In", "System.Boolean", value.ToString());
                }
                try
                {
                    ComRadObject.Active = value;
                }
                catch (System.Exception e)
                {
                    HandleRADError(e, "Error in Environment.Active");
                }
                if (true == m_bIsLogging)
                {
                    m_log.LogFunctionEnd("Environment.Active");
                }
            }
        }

        /// <summary>
        /// Returns a String representing the Path from which the environment was executed.
        /// </summary>
        public string AppPath
        {
            get
            {
                if (true == m_bIsLogging) m_log.LogFunctionStart("Environment.AppPath", this, 1);
                // Starts as null, which is what the getter returns if the COM read fails and
                // HandleRADError does not throw.
                string sReturn = null;

                try
                {
                    sReturn = ComRadObject.AppPath;
                }
                catch (System.Exception e)
                {
                    HandleRADError(e, "Error in Environment.AppPath");
                }
                if (true == m_bIsLogging)
                {
                    // Null is passed to the logger as null rather than formatted, so a null path
                    // can be logged without calling a method on it.
                    if (null == sReturn) m_log.LogParameter("Return", "System.String", null);
                    else m_log.LogParameter("Return", "System.String", sReturn);
                    m_log.LogFunctionEnd("Environment.AppPath");
                }
                return sReturn;
            }
            set
            {
                if (true == m_bIsLogging)
                {
                    m_log.LogFunctionStart("Environment.AppPath", this, 1);
                    // Same null split as the getter: ToString is called only on a non-null value.
                    if (null != value) m_log.LogParameter("In", "System.String", value.ToString());
                    else m_log.LogParameter("In", "System.String", null);
                }
                try
                {
                    ComRadObject.AppPath = value;
                }
                catch (System.Exception e)
                {
                    HandleRADError(e, "Error in Environment.AppPath");
                }
                if (true == m_bIsLogging)
                {
                    m_log.LogFunctionEnd("Environment.AppPath");
                }
            }
        }

        /// <summary>
        /// Returns the 1. Level Application-Object
        /// </summary>
        public WrapperApplication Application
        {
            get
            {
                if (true == m_bIsLogging) m_log.LogFunctionStart("Environment.Application", this, 1);
                object oReturn = null;
                Valnovex.RAD2D.WrapperApplication oWrapperApplication = null;

                try
                {
                    // The COM Application comes back as a plain object, and
                    // WrapperCacheManager.GetWrappedObject maps it to a wrapper. If the cache
                    // hands back some other type, the cast throws InvalidCastException, which goes
                    // to the same catch block as a COM failure.
                    oReturn = ComRadObject.Application;
                    oWrapperApplication = (Valnovex.RAD2D.WrapperApplication)ApplicationStarter.WrapperCacheManager.GetWrappedObject(oReturn);
                }
                catch (System.Exception e)
                {
                    HandleRADError(e, "Error in Environment.Application");
                }
                // This check is reached even when HandleRADError returns quietly, so a failed
                // lookup never gives the caller a null Application.
                if (null == oWrapperApplication)
                {
                    throw new Rad2dExpectedObjectIsNullException("Environment.Application failed.");
                }
                if (true == m_bIsLogging)
                {
                    m_log.LogParameter("Return", oWrapperApplication);
                    m_log.LogFunctionEnd("Environment.Application");
                }
                if (null == oWrapperApplication)
                {
                    throw new Rad2dExpectedObjectIsNullException("WrapperApplication is null", m_log);
                }
                return oWrapperApplication;
            }
            // Any assignment from inside this assembly throws NotSupportedException, so the
            // property is read-only in practice.
            internal set
            {
                //No set method
                throw new NotSupportedException();
            }
        }

        /// <summary>
        /// Passes the COM ColorButtons flag straight through using the shared logging and error
        /// pattern. FlatButtons, GripperBar, LargeButtons and ToolTipsDisplay follow the same shape
        /// for their own COM flags.
        /// </summary>
        public bool ColorButtons
        {
            get
            {
                if (true == m_bIsLogging) m_log.LogFunctionStart("Environment.ColorButtons", this, 1);
                bool bReturn = false;
                try
                {
                    bReturn = ComRadObject.ColorButtons;
                }
                catch (System.Exception e)
                {
                    HandleRADError(e, "Error in Environment.ColorButtons");
                }
                if (true == m_bIsLogging)
                {
                    m_log.LogParameter("Return", "System.Boolean", bReturn.ToString());
                    m_log.LogFunctionEnd("Environment.ColorButtons");
                }
                return bReturn;
            }
            set
            {
                if (true == m_bIsLogging)
                {
                    m_log.LogFunctionStart("Environment.ColorButtons", this, 1);
                    m_log.LogParameter("In", "System.Boolean", value.ToString());
                }
                try
                {
                    ComRadObject.ColorButtons = value;
                }
                catch (System.Exception e)
                {
                    HandleRADError(e, "Error in Environment.ColorButtons");
                }
                if (true == m_bIsLogging)
                {
                    m_log.LogFunctionEnd("Environment.ColorButtons");
                }
            }
        }

        /// <summary>
        /// Removes the environment in the application, then releases this wrapper's COM reference.
        /// Afterwards every member of this wrapper throws Rad2dStalePointerException.
        /// </summary>
        public void Delete()
        {
            if (true == m_bIsLogging)
            {
                m_log.LogFunctionStart("Environment.Delete", this, 0);
            }
            try
            {
                // Order matters: Delete must reach the live COM object before Dispose(true) nulls
                // the reference. If Delete throws, Dispose is skipped and the wrapper keeps its
                // reference.
                ComRadObject.Delete();
                // Calls Dispose(true) rather than Dispose(), so finalization is not suppressed;
                // the finalizer later finds m_bDisposed set and does nothing.
                Dispose(true);
            }
            catch (System.Exception e)
            {
                HandleRADError(e, "Error in Environment.Delete");
            }
            if (true == m_bIsLogging)
            {
                m_log.LogFunctionEnd("Environment.Delete");
            }
        }

        public bool FlatButtons
        {
            get
            {
                if (true == m_bIsLogging) m_log.LogFunctionStart("Environment.FlatButtons", this, 1);
                bool bReturn = false;
                try
                {
                    bReturn = ComRadObject.FlatButtons;
                }
                catch (System.Exception e)
                {
                    HandleRADError(e, "Error in Environment.FlatButtons");
                }
                if (true == m_bIsLogging)
                {
                    m_log.LogParameter("Return", "System.Boolean", bReturn.ToString());
                    m_log.LogFunctionEnd("Environment.FlatButtons");
                }
                return bReturn;
            }
            set
            {
                if (true == m_bIsLogging)
                {
                    m_log.LogFunctionStart("Environment.FlatButtons", this, 1);
                    m_log.LogParameter("In", "System.Boolean", value.ToString());
                }
                try
                {
                    ComRadObject.FlatButtons = value;
                }
                catch (System.Exception e)
                {
                    HandleRADError(e, "Error in Environment.FlatButtons");
                }
                if (true == m_bIsLogging)
                {
                    m_log.LogFunctionEnd("Environment.FlatButtons");
                }
            }
        }

        /// <summary>
        /// Returns or sets a boolean value that returns the state of the gripper bar display in the RAD Designer
        /// </summary>
        public bool GripperBar
        {
            get
            {
                if (true == m_bIsLogging) m_log.LogFunctionStart("Environment.GripperBar", this, 1);
                bool bReturn = false;
                try
                {
                    bReturn = ComRadObject.GripperBar;
                }
                catch (System.Exception e)
                {
                    HandleRADError(e, "Error in Environment.GripperBar");
                }
                if (true == m_bIsLogging)
                {
                    m_log.LogParameter("Return", "System.Boolean", bReturn.ToString());
                    m_log.LogFunctionEnd("Environment.GripperBar");
                }
                return bReturn;
            }
            set
            {
                if (true == m_bIsLogging)
                {
                    m_log.LogFunctionStart("Environment.GripperBar", this, 1);
                    m_log.LogParameter("In", "System.Boolean", value.ToString());
                }
                try
                {
                    ComRadObject.GripperBar = value;
                }
                catch (System.Exception e)
                {
                    HandleRADError(e, "Error in Environment.GripperBar");
                }
                if (true == m_bIsLogging)
                {
                    m_log.LogFunctionEnd("Environment.GripperBar");
                }
            }
        }

        public bool LargeButtons
        {
            get
            {
                if (true == m_bIsLogging) m_log.LogFunctionStart("Environment.LargeButtons", this, 1);
                bool bReturn = false;
                try
                {
                    bReturn = ComRadObject.LargeButtons;
                }
                catch (System.Exception e)
                {
                    HandleRADError(e, "Error in Environment.LargeButtons");
                }
                if (true == m_bIsLogging)
                {
                    m_log.LogParameter("Return", "System.Boolean", bReturn.ToString());
                    m_log.LogFunctionEnd("Environment.LargeButtons");
                }
                return bReturn;
            }
            set
            {
                if (true == m_bIsLogging)
                {
                    m_log.LogFunctionStart("Environment.LargeButtons", this, 1);
                    m_log.LogParameter("In", "System.Boolean", value.ToString());
                }
                try
                {
                    ComRadObject.LargeButtons = value;
                }
                catch (System.Exception e)
                {
                    HandleRADError(e, "Error in Environment.LargeButtons");
                }
                if (true == m_bIsLogging)
                {
                    m_log.LogFunctionEnd("Environment.LargeButtons");
                }
            }
        }

        public string Name
        {
            get
            {
                if (true == m_bIsLogging) m_log.LogFunctionStart("Environment.Name", this, 1);
                string sReturn = null;

                try
                {
                    sReturn = ComRadObject.Name;
                }
                catch (System.Exception e)
                {
                    HandleRADError(e, "Error in Environment.Name");
                }

                if (true == m_bIsLogging)
                {
                    m_log.LogParameter("Return", "System.String", sReturn);
                    m_log.LogFunctionEnd("Environment.Name");
                }
                return sReturn;
            }
            set
            {
                if (true == m_bIsLogging)
                {
                    m_log.LogFunctionStart("Environment.Name", this, 1);
                    m_log.LogParameter("In", "System.String", value);
                }
                try
                {
                    ComRadObject.Name = value;
                }
                catch (System.Exception e)
                {
                    HandleRADError(e, "Error in Environment.Name");
                }
                if (true == m_bIsLogging)
                {
                    m_log.LogFunctionEnd("Environment.Name");
                }
            }
        }

        /// <summary>
        /// Builds a new Environments wrapper around the COM parent on every call instead of asking
        /// WrapperCacheManager, so two reads return two distinct wrapper objects.
        /// </summary>
        public override RADObject Parent
        {
            get
            {
                if (true == m_bIsLogging) m_log.LogFunctionStart("Environment.Parent", this, 1);
                Valnovex.RAD2D.Environments oReturn = null;
                Valnovex.RAD2D.Interop.RAD2D.Environments oComRadEnvironments;
                try
                {
                    // The cast assumes the COM parent is the Environments collection. Any other
                    // type raises InvalidCastException, which goes to HandleRADError like a COM
                    // failure.
                    oComRadEnvironments = (Valnovex.RAD2D.Interop.RAD2D.Environments)ComRadObject.Parent;
                    oReturn = new Valnovex.RAD2D.Environments(oComRadEnvironments);
                }
                catch (System.Exception e)
                {
                    HandleRADError(e, "Error in Environment.Parent");
                }
                if (true == m_bIsLogging)
                {
                    m_log.LogParameter<Environment>("Return", oReturn);
                    m_log.LogFunctionEnd("Environment.Parent");
                }
                // Null here means the COM read or the cast failed and HandleRADError returned, so
                // the failure surfaces as Rad2dExpectedObjectIsNullException.
                if (null == oReturn)
                {
                    throw new Rad2dExpectedObjectIsNullException("Environments is null", m_log);
                }
                return oReturn;
            }
        }

        /// <summary>
        /// Start-up library path as held by the COM environment, read and written as-is with no
        /// checking of the path.
        /// </summary>
        public string StartUpDLL
        {
            get
            {
                if (true == m_bIsLogging) m_log.LogFunctionStart("Environment.StartUpDLL", this, 1);
                string sReturn = null;

                try
                {
                    sReturn = ComRadObject.StartUpDLL;
                }
                catch (System.Exception e)
                {
                    HandleRADError(e, "Error in Environment.StartUpDLL");
                }
                if (true == m_bIsLogging)
                {
                    m_log.LogParameter("Return", "System.String", sReturn);
                    m_log.LogFunctionEnd("Environment.StartUpDLL");
                }
                return sReturn;
            }
            set
            {
                if (true == m_bIsLogging)
                {
                    m_log.LogFunctionStart("Environment.StartUpDLL", this, 1);
                    m_log.LogParameter("In", "System.String", value);
                }
                try
                {
                    ComRadObject.StartUpDLL = value;
                }
                catch (System.Exception e)
                {
                    HandleRADError(e, "Error in Environment.StartUpDLL");
                }
                if (true == m_bIsLogging)
                {
                    m_log.LogFunctionEnd("Environment.StartUpDLL");
                }
            }
        }

        public bool ToolTipsDisplay
        {
            get
            {
                if (true == m_bIsLogging) m_log.LogFunctionStart("Environment.ToolTipsDisplay", this, 1);
                bool bReturn = false;
                try
                {
                    bReturn = ComRadObject.ToolTipsDisplay;
                }
                catch (System.Exception e)
                {
                    HandleRADError(e, "Error in Environment.ToolTipsDisplay");
                }
                if (true == m_bIsLogging)
                {
                    m_log.LogParameter("Return", "System.Boolean", bReturn.ToString());
                    m_log.LogFunctionEnd("Environment.ToolTipsDisplay");
                }
                return bReturn;
            }
            set
            {
                if (true == m_bIsLogging)
                {
                    m_log.LogFunctionStart("Environment.ToolTipsDisplay", this, 1);
                    m_log.LogParameter("In", "System.Boolean", value.ToString());
                }
                try
                {
                    ComRadObject.ToolTipsDisplay = value;
                }
                catch (System.Exception e)
                {
                    HandleRADError(e, "Error in Environment.ToolTipsDisplay");
                }
                if (true == m_bIsLogging)
                {
                    m_log.LogFunctionEnd("Environment.ToolTipsDisplay");
                }
            }
        }

        /// <summary>
        /// Converts between System.Drawing.Color and the COM colour value, which this code treats
        /// as a Win32 COLORREF: red in the low byte, then green, then blue, and no alpha.
        /// </summary>
        public System.Drawing.Color TransparentColor
        {
            get
            {
                if (true == m_bIsLogging) m_log.LogFunctionStart("Environment.TransparentColor", this, 1);
                int bResult = 0;
                try
                {
                    // The COM value is a ColorConstants enum, and casting it to int gives the raw
                    // packed colour. It stays 0 if the read fails and HandleRADError returns.
                    bResult = (int)ComRadObject.TransparentColor;
                }
                catch (System.Exception e)
                {
                    HandleRADError(e, "Error in Environment.TransparentColor");
                }
                System.Drawing.Color oResult = new System.Drawing.Color();
                // FromWin32 reads the low byte as red, so a stored 0x0000FF becomes opaque red and
                // 0xFF0000 becomes blue. The fallback 0 becomes black.
                oResult = System.Drawing.ColorTranslator.FromWin32(bResult);
                if (true == m_bIsLogging)
                {
                    m_log.LogParameter("Return", oResult.GetType().ToString(), oResult.ToArgb().ToString());
                    m_log.LogFunctionEnd("Environment.TransparentColor");
                }
                return oResult;
            }
            set
            {
                if (true == m_bIsLogging)
                {
                    m_log.LogFunctionStart("Environment.TransparentColor", this, 1);
                    m_log.LogParameter("In", value.GetType().ToString(), value.ToArgb().ToString());
                }
                // Red and blue are taken crosswise so that the shift below puts blue in bits 16 to
                // 23 and red in bits 0 to 7, the same layout the getter reads with FromWin32.
                byte BValue = value.R;
                byte GValue = value.G;
                byte RValue = value.B;

                // Example: Color.FromArgb(255, 10, 20, 30) gives RValue 30, GValue 20 and BValue
                // 10, so the stored value is (30 << 16) | (20 << 8) | 10 = 0x1E140A. Reading that
                // back through FromWin32 yields R 10, G 20, B 30 again, and the alpha is dropped.
                uint StorageCompatibleVal = ((uint)RValue << 16) | ((uint)GValue << 8) | ((uint)(BValue)); // Swap it

                try
                {
                    ComRadObject.TransparentColor = (Valnovex.RAD2D.Interop.RAD2D.ColorConstants)StorageCompatibleVal;
                }
                catch (System.Exception e)
                {
                    HandleRADError(e, "Error in Environment.TransparentColor");
                }
                if (true == m_bIsLogging)
                {
                    m_log.LogFunctionEnd("Environment.TransparentColor");
                }
            }
        }

        /// <summary>
        /// User key string of the environment, passed to and from COM using the shared logging and
        /// error pattern.
        /// </summary>
        public string UserKey
        {
            get
            {
                if (true == m_bIsLogging) m_log.LogFunctionStart("Environment.UserKey", this, 1);
                string sReturn = null;
                try
                {
                    sReturn = ComRadObject.UserKey;
                }
                catch (System.Exception e)
                {
                    HandleRADError(e, "Error in Environment.UserKey");
                }
                if (true == m_bIsLogging)
                {
                    m_log.LogParameter("Return", "System.String", sReturn);
                    m_log.LogFunctionEnd("Environment.UserKey");
                }
                return sReturn;
            }
            set
            {
                if (true == m_bIsLogging)
                {
                    m_log.LogFunctionStart("Environment.UserKey", this, 1);
                    m_log.LogParameter("In", "System.String", value);
                }
                try
                {
                    ComRadObject.UserKey = value;
                }
                catch (System.Exception e)
                {
                    HandleRADError(e, "Error in Environment.UserKey");
                }
                if (true == m_bIsLogging)
                {
                    m_log.LogFunctionEnd("Environment.UserKey");
                }
            }
        }

        #endregion

        #region "Private Members"

        /// <summary>
        /// Releases the COM reference and then takes the wrapper off the finalization queue. Only
        /// code in this assembly can call it.
        /// </summary>
        internal void Dispose()
        {
            Dispose(true);
            // Suppressing finalization after the release avoids a second, no-op pass through
            // Dispose(false) on the finalizer thread.
            System.GC.SuppressFinalize(this);        // Clean-Up Unmanaged Stuff
        }

        /// <summary>
        /// The same release runs whether the call comes from Dispose(), Delete or the finalizer.
        /// The m_bDisposed flag, not bDisposing, decides whether anything happens.
        /// </summary>
        protected void Dispose(bool bDisposing)
        {
            if (!m_bDisposed)
            {
                int nNewCount = 0;
                if (null != m_oComRadEnvironment)
                {
                    // FinalReleaseComObject drops every reference count on the runtime callable
                    // wrapper at once. Any other managed code holding the same runtime callable
                    // wrapper can no longer call through it.
                    nNewCount = Marshal.FinalReleaseComObject(m_oComRadEnvironment);
                    // Nulling the field is what makes ComRadObject report this wrapper as stale
                    // from now on.
                    m_oComRadEnvironment = null;
                }
                m_bDisposed = true;
            }
        }

        #endregion

    }
}
