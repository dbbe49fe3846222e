/*
 * Wraps one menu item of the drawing application's COM automation model so scripts can read and
 * change its caption, prompt, tooltip and command library, or delete it. Every member follows one
 * shape. It logs the start and any input if logging is on, then forwards to the COM object
 * obtained through ComRadObject inside a try block. Any exception goes to HandleRADError with a
 * context message, and then the result is logged and returned. Once Delete or Dispose clears the
 * held COM reference, every later access fails in ComRadObject with a stale-pointer exception.
 */
using System;
using System.Runtime.InteropServices;
using Valnovex.RAD2D;
using Valnovex.RAD2D.Exceptions;
using Valnovex.RAD2D.Internal;
using Valnovex.RAD2D.Interop;

namespace Valnovex.RAD2D
{
    /// <summary>
    /// Adapter Class to implement a COM RAD2D MenuControl object and add some additional
    /// "helper" methods and to provide Predicate lists etc.
    /// </summary>
    public class MenuControl : RADObject
    {
        /// <summary>
        /// The COM item this wrapper forwards every call to; set once by the constructor and
        /// cleared only by Dispose(bool), after which ComRadObject refuses access.
        /// </summary>
        private Interop.RAD2D.MenuControl m_oComRadMenuControl = null;
        /// <summary>
        /// Guards Dispose(bool) so the cache item and the COM reference are released only once,
        /// even when Delete, Dispose() and the finalizer all reach it.
        /// </summary>
        private bool m_bDisposed = false;
        /// <summary>
        /// Cache entry attached to this wrapper by code outside this class through the CacheItem
        /// property; this class only disposes it and drops it in Dispose(bool).
        /// </summary>
        private CacheItem m_oCacheItem = null;

        #region Constructors and finalizer

        /// <summary>
        /// Internal so that wrappers are created only inside this library. A null COM object is
        /// rejected at once because every member forwards to it.
        /// </summary>
        internal MenuControl(Interop.RAD2D.MenuControl oComRadMenuControl)
        {
            if (oComRadMenuControl == null)
                throw new ArgumentNullException("MenuControl");

            m_oComRadMenuControl = oComRadMenuControl;
        }

        /// <summary>
        /// Runs only if Dispose() was never called, because Dispose() suppresses finalization;
        /// passes false, which releases the cache item and COM reference just the same.
        /// </summary>
        ~MenuControl()
        {
            Dispose(false);
        }
        #endregion  // Constructors and finalizer

        #region Accessors
        /// <summary>
        /// Single gate for all COM access. It throws Rad2dStalePointerException once the reference
        /// has been released, so callers get a named error instead of a null dereference.
        /// </summary>
        private Interop.RAD2D.MenuControl ComRadObject
        {
            get
            {
                if (m_oComRadMenuControl == null)
                {
                    throw new Rad2dStalePointerException
                        ("MenuControl is invalid/stale.");
                }
                return m_oComRadMenuControl;
            }
        }

        /// <summary>
        /// Gives base-class code the raw COM object, with the same stale check as every member.
        /// </summary>
        internal override object ComfromNet()
        {
            return ComRadObject;
        }

        /// <summary>
        /// Read and set by code outside this class; Dispose(bool) disposes whatever value is held
        /// here.
        /// </summary>
        internal CacheItem CacheItem
        {
            get
            {
                return m_oCacheItem;
            }
            set
            {
                m_oCacheItem = value;
            }
        }
        #endregion  // Accessors

        #region MenuControl Members

        /// <see cref="Valnovex.RAD2D.MenuControl.Application" />
        public WrapperApplication Application
        {
            get
            {
                // The COM application object is mapped back to its wrapper through the shared
                // wrapper cache rather than wrapped anew. A null from the cache is turned into
                // RAD2dNullReturned so it is reported through HandleRADError like a COM failure.
                object oComApp = null;
                WrapperApplication oApp = null;

                if (m_bIsLogging)
                {
                    // The count argument matches how many LogParameter entries follow for this
                    // call. Here that is one, the Return value; Delete passes 0 because it logs
                    // neither inputs nor a result.
                    m_log.LogFunctionStart("MenuControl.Application", this, 1);
                }

                try
                {
                    oComApp = ComRadObject.Application;

                    oApp = (WrapperApplication)ApplicationStarter.
                        WrapperCacheManager.GetWrappedObject(oComApp);

                    if (null == oApp)
                    {                       
                        throw new RAD2dNullReturned("Could not return a valid "
                            + "WrapperApplication object.", this.m_log);
                    }
                }
                catch (Exception ex)
                {
                    HandleRADError(ex, "Error in getting MenuControl.Application value.");
                }

                if (m_bIsLogging)
                {
                    m_log.LogParameter("Return", oApp);
                    m_log.LogFunctionEnd("MenuControl.Application");
                }

                // If HandleRADError returns instead of throwing, the caller receives null here,
                // just as the other getters fall back to false, null or 0.
                return oApp;
            }
        }
        /// <see cref="Valnovex.RAD2D.MenuControl.BuiltInCommand" />
        public bool BuiltInCommand
        {
            get
            {
                bool bValue = false;

                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("MenuControl.BuiltInCommand", this, 1);
                }
                try
                {
                    bValue = ComRadObject.BuiltInCommand;
                }
                catch (Exception ex)
                {
                    HandleRADError(ex, "Error in getting MenuControl.BuiltInCommand value.");
                }
                if (m_bIsLogging)
                {
                    m_log.LogParameter("Return", "System.Boolean", bValue.ToString());
                    m_log.LogFunctionEnd("MenuControl.BuiltInCommand");
                }
                return bValue;
            }
        }

        /// <see cref="Valnovex.RAD2D.MenuControl.Caption" />
        public string Caption
        {
            get
            {
                string strValue = null;

                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("MenuControl.Caption", this, 1);
                }
                try
                {
                    strValue = ComRadObject.Caption;
                }
                catch (Exception ex)
                {
                    HandleRADError(ex, "Error in getting MenuControl.Caption value.");
                }
                if (m_bIsLogging)
                {
                    m_log.LogParameter("Return", "System.String", strValue);
                    m_log.LogFunctionEnd("MenuControl.Caption");
                }
                return strValue;
            }
            set
            {
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("MenuControl.Caption", this, 1);
                    // The incoming value is logged before the COM call, so the log records the
                    // attempted value even when setting it fails.
                    m_log.LogParameter("In", "System.String", value);
                }
                try
                {
                    ComRadObject.Caption = value;
                }
                catch (Exception ex)
                {
                    HandleRADError(ex, "Error in setting MenuControl.Caption value.");
                }
                if (m_bIsLogging)
                {
                    m_log.LogFunctionEnd("MenuControl.Caption");
                }
            }
        }

        /// <see cref="Valnovex.RAD2D.MenuControl.DLLName" />
        public string DLLName
        {
            get
            {
                string strValue = null;

                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("MenuControl.DLLName", this, 1);
                }
                try
                {
                    strValue = ComRadObject.DLLName;
                }
                catch (Exception ex)
                {
                    HandleRADError(ex, "Error in getting MenuControl.DLLName value.");
                }
                if (m_bIsLogging)
                {
                    m_log.LogParameter("Return", "System.String", strValue);
                    m_log.LogFunctionEnd("MenuControl.DLLName");
                }
                return strValue;
            }
            set
            {
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("MenuControl.DLLName", this, 1);
                    m_log.LogParameter("In", "System.String", value);
                }
                try
                {
                    ComRadObject.DLLName = value;
                }
                catch (Exception ex)
                {
                    HandleRADError(ex, "Error in setting MenuControl.DLLName value.");
                }
                if (m_bIsLogging)
                {
                    m_log.LogFunctionEnd("MenuControl.DLLName");
                }
            }
        }
        /// <see cref="Valnovex.RAD2D.MenuControl.Delete" />
        public void Delete()
        {
            if (m_bIsLogging)
            {
                m_log.LogFunctionStart("MenuControl.Delete", this, 0);
            }

            try
            {
                // The COM item is deleted first and the wrapper disposed only afterwards. If the
                // COM delete throws, Dispose is skipped and the wrapper keeps its reference. After
                // a successful delete any further use of this wrapper throws the stale-pointer
                // exception.
                ComRadObject.Delete();
                // Dispose(true) does not suppress finalization here; when the finalizer runs later
                // it finds m_bDisposed set and does nothing.
                Dispose(true);
            }
            catch (Exception ex)
            {
                HandleRADError(ex, "Error in MenuControl.Delete.");
            }
            if (m_bIsLogging)
            {
                m_log.LogFunctionEnd("MenuControl.Delete");
            }
        }
        /// <see cref="Valnovex.RAD2D.MenuControl.ID" />
        public int ID
        {
            get
            {
                int iValue = 0;

                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("MenuControl.ID", this, 1);
                }
                try
                {
                    iValue = ComRadObject.ID;
                }
                catch (Exception ex)
                {
                    HandleRADError(ex, "Error in getting MenuControl.ID value.");
                }
                if (m_bIsLogging)
                {
                    m_log.LogParameter("Return", "System.Int32", iValue.ToString());
                    m_log.LogFunctionEnd("MenuControl.ID");
                }
                return iValue;
            }
        }
        /// <see cref="Valnovex.RAD2D.MenuControl.Parent" />
        public override RADObject Parent
        {
            get
            {
                // Unlike Application, the parent is not looked up in the wrapper cache. Each read
                // constructs a new MenuControls around the COM parent returned at that moment, so
                // two reads give two distinct wrapper objects.
                MenuControls oRetValue = null;
                Interop.RAD2D.MenuControls oComParent = null;

                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("MenuControl.Parent", this, 1);
                }

                try
                {
                    // If the COM parent is not a menu item collection, this cast throws
                    // InvalidCastException, which is caught and reported through HandleRADError
                    // like any other failure.
                    oComParent = (Interop.RAD2D.MenuControls)ComRadObject.Parent;
                    oRetValue = new MenuControls(oComParent);

                    if (null == oRetValue)
                    {                        
                        throw new RAD2dNullReturned("Could not return a valid " 
                            + "MenuControls object.", this.m_log);
                    }
                }
                catch (Exception ex)
                {
                    HandleRADError(ex, "Error in getting MenuControl.Parent value.");
                }

                if (m_bIsLogging)
                {
                    m_log.LogParameter("Return", oRetValue);
                    m_log.LogFunctionEnd("MenuControl.Parent");
                }

                return oRetValue;
            }
        }


        /// <see cref="Valnovex.RAD2D.MenuControl.PromptText" />
        public string PromptText
        {
            get
            {
                string strValue = null;

                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("MenuControl.PromptText", this, 1);
                }
                try
                {
                    strValue = ComRadObject.PromptText;
                }
                catch (Exception ex)
                {
                    HandleRADError(ex, "Error in getting MenuControl.PromptText value.");
                }
                if (m_bIsLogging)
                {
                    m_log.LogParameter("Return", "System.String", strValue);
                    m_log.LogFunctionEnd("MenuControl.PromptText");
                }
                return strValue;
            }
            set
            {
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("MenuControl.PromptText", this, 1);
                    m_log.LogParameter("In", "System.String", value);
                }
                try
                {
                    ComRadObject.PromptText = value;
                }
                catch (Exception ex)
                {
                    HandleRADError(ex, "Error in setting MenuControl.PromptText value.");
                }
                if (m_bIsLogging)
                {
                    m_log.LogFunctionEnd("MenuControl.PromptText");
                }
            }
        }


        /// <see cref="Valnovex.RAD2D.MenuControl.ToolTipText" />
        public string ToolTipText
        {
            get
            {
                string strValue = null;

                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("MenuControl.ToolTipText", this, 1);
                }
                try
                {
                    strValue = ComRadObject.ToolTipText;
                }
                catch (Exception ex)
                {
                    HandleRADError(ex, "Error in getting MenuControl.ToolTipText value.");
                }
                if (m_bIsLogging)
                {
                    m_log.LogParameter("Return", "System.String", strValue);
                    m_log.LogFunctionEnd("MenuControl.ToolTipText");
                }
                return strValue;
            }
            set
            {
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("MenuControl.ToolTipText", this, 1);
                    m_log.LogParameter("In", "System.String", value);
                }
                try
                {
                    ComRadObject.ToolTipText = value;
                }
                catch (Exception ex)
                {
                    HandleRADError(ex, "Error in setting MenuControl.ToolTipText value.");
                }
                if (m_bIsLogging)
                {
                    m_log.LogFunctionEnd("MenuControl.ToolTipText");
                }
            }
        }
        #endregion  // MenuControl Members

        #region Private Methods

        /// <summary>
        /// Release path for library code: disposes the references and then tells the garbage
        /// collector the finalizer no longer needs to run.
        /// </summary>
        internal void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Releases unmanaged and, Optionally, Managed resources.
        /// </summary>
        /// <param name="bDisposing"> true to release both managed and 
        /// Unmanaged resources; false to release only unmanaged resources </param>
        protected void Dispose(bool bDisposing)
        {
            // After the first call, repeated calls do nothing.
            if (m_bDisposed == false)
            {
                if (bDisposing == true)
                {
                    // Release managed resources
                }

                // Release unmanaged native interop resources
                if (m_oCacheItem != null)
                {
                    // The cache entry is released before the COM reference and is always disposed
                    // with false, whatever bDisposing is.
                    m_oCacheItem.Dispose(false);
                    m_oCacheItem = null;
                }

                if (m_oComRadMenuControl != null)
                {
                    // FinalReleaseComObject drops the runtime callable wrapper's reference count
                    // to zero in one step, however many times the object was obtained. Any other
                    // .NET reference to the same wrapper object becomes unusable too.
                    int dwRefs = Marshal.FinalReleaseComObject(m_oComRadMenuControl);
                    // Clearing the field is what makes ComRadObject throw
                    // Rad2dStalePointerException on every later access.
                    m_oComRadMenuControl = null;
                }
                m_bDisposed = true;
            }
        }
        #endregion  // Private Methods
    }
}
