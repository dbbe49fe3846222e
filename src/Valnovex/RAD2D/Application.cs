/*
 * Wraps a single COM application object, held in one field, and exposes its settings, child
 * collections and services as managed members. Almost every member has the same shape: write an
 * optional start-of-call log entry, make the COM call inside a try block, pass any exception to
 * HandleRADError, write an optional result entry, and return the value or the type's default. Some
 * wrappers are built on first read, kept in fields and released by Dispose: add-ins, documents,
 * windows, events, geometry services, menus, toolbars and dialog bars. Others are built anew on
 * every read, and some come from the shared wrapper cache manager. Colour properties convert
 * between System.Drawing.Color and packed Win32 colour integers, and several getters turn a
 * missing object into Rad2dExpectedObjectIsNullException. Once Dispose clears the COM reference,
 * every later access through ComRadObject raises the stale-pointer exception.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Valnovex.RAD2D.Exceptions;
using Valnovex.RAD2D.Internal;
using Valnovex.RAD2D.Helper;
using Valnovex.RAD2D.Interop.RAD2D;
using Action = Valnovex.RAD2D.Interop.RAD2D.Action;
using System.Runtime.InteropServices;
using System.IO;
using System.Reflection;

namespace Valnovex.RAD2D
{
    /// <summary>
    /// Managed face of the application, built inside the assembly from an existing COM object.
    /// Every log call is guarded by m_bIsLogging, so with logging off no parameter text is
    /// formatted and no log method is reached.
    /// </summary>
    public class Application : RADObject
    {
        //define the  unmanaged application  here
        private Valnovex.RAD2D.Interop.RAD2D.Application m_oComRADApplication = null;
        /// <summary>
        /// Cached AddIns wrapper, created by the first successful AddIns read and returned on every
        /// later read. Dispose disposes it first and sets it back to null.
        /// </summary>
        private Valnovex.RAD2D.AddIns m_oAddIns = null;
        /// <summary>
        /// Cached Documents wrapper filled by the Documents getter. Only the read that creates it
        /// writes log entries, and Dispose releases it second.
        /// </summary>
        private Valnovex.RAD2D.Documents m_oDocuments = null;
        /// <summary>
        /// Cached Windows wrapper filled by the Windows getter; Dispose releases it right after the
        /// documents wrapper.
        /// </summary>
        private Valnovex.RAD2D.Windows m_oWindows = null;
        /// <summary>
        /// Cached ApplicationEvents wrapper returned by EventObject, so all callers share one
        /// events wrapper until Dispose releases it.
        /// </summary>
        private Valnovex.RAD2D.ApplicationEvents m_oApplicationEvents = null;
        /// <summary>
        /// Cached GeometryServices wrapper filled by the GeometryServices getter; it is the last
        /// child wrapper that Dispose releases.
        /// </summary>
        private Valnovex.RAD2D.GeometryServices m_oGeometryServices = null;
        /// <summary>
        /// Cached Menus wrapper built on the first Menus read; Dispose releases it after the
        /// toolbars wrapper.
        /// </summary>
        private Valnovex.RAD2D.Menus m_oMenus = null;
        /// <summary>
        /// Cached ToolBars wrapper built on the first ToolBars read; Dispose releases it after the
        /// events wrapper.
        /// </summary>
        private Valnovex.RAD2D.ToolBars m_oToolBars = null;
        /// <summary>
        /// Cached DialogBars wrapper built on the first DialogBars read; Dispose releases it after
        /// the menus wrapper.
        /// </summary>
        private Valnovex.RAD2D.DialogBars m_oDialogBars = null;
        /// <summary>
        /// Cache bookkeeping object assigned through the CacheItem property. Dispose disposes it
        /// with a false argument on both the explicit path and the finalizer path.
        /// </summary>
        private CacheItem m_oCacheItem = null;
        /// <summary>
        /// Set at the end of the first Dispose run, so a second call from either path releases
        /// nothing twice.
        /// </summary>
        private bool m_bDisposed = false;

        ////constructor
        internal Application(Valnovex.RAD2D.Interop.RAD2D.Application application)
        {
            // Only stores the reference; nothing checks it here, so a null argument shows up later
            // as Rad2dStalePointerException from ComRadObject.
            m_oComRADApplication = application;
        }

        ////Destructor
        ~Application()
        {
            // The finalizer passes false, which skips the child wrapper fields because those
            // managed objects may already have been finalized. It still disposes the cache item
            // and releases the COM reference.
            Dispose(false);
        }

        /// <summary>
        /// Returns the raw COM object through ComRadObject, so after disposal this throws the
        /// stale-pointer exception instead of returning null.
        /// </summary>
        internal override object ComfromNet()
        {
            return this.ComRadObject;

        }

        /// <summary>
        /// Plain storage for the cache item. Assigning a new value does not dispose the old one;
        /// Dispose releases whatever is stored at the time it runs.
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

        #region Public
        /// <summary>
        /// Single gate to the COM object for nearly every member. Most members read it inside their
        /// try blocks, so the stale-pointer exception thrown here usually goes to HandleRADError
        /// rather than straight to the caller.
        /// </summary>
        internal Valnovex.RAD2D.Interop.RAD2D.Application ComRadObject
        {
            get
            {
                // Null before a valid object was supplied, or after Dispose has cleared the field.
                if (m_oComRADApplication == null)
                {
                    throw new Rad2dStalePointerException("The underlying COM Application object is invalid/stale.", m_log);
                }
                return m_oComRADApplication;
            }
        }

        /// <summary>
        /// This function activates the current Application.
        /// </summary>
        public void Activate()
        {
            // Layout shared by most members below: log start, COM call in a try block,
            // HandleRADError on failure, then log end. If HandleRADError returns instead of
            // throwing, the end entry is still written and the method returns normally.
            if (m_bIsLogging) m_log.LogFunctionStart("Application.Activate", this, 0);
            try
            {
                this.ComRadObject.Activate();
            }
            catch (Exception ex)
            {
                HandleRADError(ex, "Error Activating");
            }
            if (m_bIsLogging) m_log.LogFunctionEnd("Application.Activate");
        }
        /// <summary>
        /// This function returns the ActiveDocument property from the underlying COM Object.
        /// </summary>
        /// <returns> The Active Document Object. </returns>
        public Document ActiveDocument
        {
            get
            {
                // Returns null, without throwing, when the COM application reports no active
                // document; ActiveSelectSet and SetTaggedTxtFileName both read this value.
                if (m_bIsLogging) m_log.LogFunctionStart("Application.ActiveDocument", this, 1);
                Document returnObject = null;
                Valnovex.RAD2D.Interop.RAD2D.Document internalObject = null;
                try
                {
                    internalObject = this.ComRadObject.ActiveDocument;
                    // The null check keeps the cache manager from being asked to wrap a missing
                    // document, so the null result passes straight through.
                    if (internalObject != null)
                    {
                        // The wrapper comes from the shared cache manager, tagged as a document
                        // object, instead of from a constructor call as in AddSmartMouse or Fonts.
                        returnObject = (Document)ApplicationStarter.WrapperCacheManager.GetWrappedObject(internalObject, Valnovex.RAD2D.Interop.RAD2D.ObjectType.igDocument);
                    }
                }
                catch (Exception ex)
                {
                    HandleRADError(ex, "Error getting ActiveDocument ");
                }
                if (m_bIsLogging)
                {
                    // The returned wrapper is logged as an object parameter, including when it is
                    // null.
                    m_log.LogParameter("Return", returnObject);
                    m_log.LogFunctionEnd("Application.ActiveDocument");
                }
                return returnObject;
            }
        }

        /// <summary>
        /// This function returns the ActiveSelectSet from the underlying COM Object.
        /// </summary>
        /// <returns> ActiveSelectSet Object. </returns>
        public SelectSet ActiveSelectSet
        {
            get
            {
                // Unlike ActiveDocument, this getter never returns null: a missing selection ends
                // in Rad2dExpectedObjectIsNullException.
                if (m_bIsLogging) m_log.LogFunctionStart("Application.ActiveSelectSet", this, 1);
                Valnovex.RAD2D.Interop.RAD2D.SelectSet comSelectSet = null;
                SelectSet ActiveSelectSet = null;
                try
                {
                    // The COM select set is fetched, but the wrapper built below is made from the
                    // active document's cache key and the document wrapper, not from this object.
                    comSelectSet = this.ComRadObject.ActiveSelectSet;
                    Document document = null;
                    string key = "";
                    // Reads this class's ActiveDocument property, which writes its own nested
                    // start and end log entries when logging is on.
                    document = this.ActiveDocument;
                    if (document != null)
                    {
                        // The document's cache key is what the new SelectSet wrapper uses to
                        // identify the selection.
                        key = document.DocumentCacheKey;
                        if (comSelectSet != null && key != null && key != "")
                        {
                            // A new SelectSet is constructed on every read. With no active
                            // document it stays null and the check after the logging block throws.
                            ActiveSelectSet = new SelectSet(key, document);
                        }
                    }
                }
                catch (Exception ex)
                {
                    HandleRADError(ex, "Error getting ActiveSelectSet");
                }

                if (m_bIsLogging)
                {
                    // The selection is logged as a sequence of DrawingObjectBase items through
                    // LINQ AsEnumerable, and only when a wrapper exists.
                    if (null != ActiveSelectSet)
                        m_log.LogParameter<DrawingObjectBase>("Return", ActiveSelectSet.AsEnumerable());
                    m_log.LogFunctionEnd("Application.ActiveSelectSet");
                }
                // This check sits outside the try block. The exception goes straight to the caller
                // after the end-of-call log entry and never passes through HandleRADError.
                if (ActiveSelectSet == null)
                {
                    throw new Rad2dExpectedObjectIsNullException("SelectSet is null", m_log);
                }

                return ActiveSelectSet;
            }
            set
            {
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("Application.ActiveSelectSet", this, 1);
                    m_log.LogParameter("In", "System.Int32", value.ToString());
                }
                try
                {
                    // The wrapper value is cast through object to the COM SelectSet type. If the
                    // runtime object is not of that type the cast throws InvalidCastException,
                    // which HandleRADError receives.
                    this.ComRadObject.ActiveSelectSet = (Valnovex.RAD2D.Interop.RAD2D.SelectSet)(object)value;
                }
                catch (Exception ex)
                {
                    HandleRADError(ex, "Error Setting ActiveSelectSet");
                }
                if (m_bIsLogging) m_log.LogFunctionEnd("Application.ActivateSelectSet");

            }
        }
        /// <summary>
        /// This function returns the ActiveWindow from the underlying COM Object.
        /// </summary>
        /// <returns> ActiveWindow object. </returns>
        public SheetWindow ActiveWindow
        {
            get
            {
                // Returns null when no active window exists; the COM result is first cast to the
                // sheet window type.
                if (m_bIsLogging) m_log.LogFunctionStart("Application.ActiveWindow", this, 1);
                SheetWindow returnObject = null;

                Valnovex.RAD2D.Interop.RAD2D.SheetWindow internalObject = null;
                try
                {
                    // The explicit cast throws InvalidCastException if the active window is not a
                    // sheet window. That failure goes to HandleRADError and the result stays null.
                    internalObject = (Valnovex.RAD2D.Interop.RAD2D.SheetWindow)this.ComRadObject.ActiveWindow;
                    if (internalObject!=null)
                    {
                        // Looked up in the shared cache manager and tagged as a window object, the
                        // same route ActiveDocument uses for documents.
                        returnObject =(SheetWindow)ApplicationStarter.WrapperCacheManager.GetWrappedObject(internalObject, Valnovex.RAD2D.Interop.RAD2D.ObjectType.igSheetWindow);
                    }
                }
                catch (Exception ex)
                {
                    HandleRADError(ex, "Error getting ActiveWindow");
                }
               
                if (m_bIsLogging)
                {
                    m_log.LogParameter("Return", returnObject);
                    m_log.LogFunctionEnd("Application.ActiveWindow");
                }                
                return returnObject;
            }
        }
        /// <summary>
        /// To add Smart Mouse in RAD
        /// </summary>
        /// <returns>Returns a smartMouse object interface type</returns>
        public SmartMouse AddSmartMouse()
        {
            // Produces a new SmartMouse wrapper on every call; nothing is stored on the
            // application, so the caller owns the result.
            if (m_bIsLogging) m_log.LogFunctionStart("Application.AddSmartMouse", this, 0);
            Valnovex.RAD2D.Interop.RAD2D.SmartMouse returnComValue = null;
            SmartMouse returnNetValue = null;
            try
            {
                returnComValue = this.ComRadObject.AddSmartMouse();
                // If the COM call fails this line is skipped, and the method returns null once
                // HandleRADError returns.
                returnNetValue = new SmartMouse(returnComValue);
            }
            catch (Exception ex)
            {
                HandleRADError(ex, "Error in  Application.AddSmartMouse.");
            }
            if (m_bIsLogging) m_log.LogFunctionEnd("Application.AddSmartMouse");
            return returnNetValue;
        }

        public DynamicsDisplay2d AddDynamicsDisplay2d()
        {
            // Each call builds a fresh DynamicsDisplay2d wrapper around whatever the COM object
            // hands back; nothing is cached.
            if (m_bIsLogging) m_log.LogFunctionStart("Application.AddDynamicsDisplay2d", this, 1);
            DynamicsDisplay2d returnObject = null;
            Interop.RAD2D.DynamicsDisplay2d internalObject = null;
            try
            {
                // AddDynamicsDisplay2d is read as a property on the COM object, not invoked as a
                // method.
                internalObject = this.ComRadObject.AddDynamicsDisplay2d;
                returnObject = new DynamicsDisplay2d(internalObject);
                if (returnObject == null)
                {
                    throw new RAD2dNullReturned("Could not return a valid object", m_log);
                }
            }
            catch(Exception ex)
            {
                HandleRADError(ex, "Error in Application.AddDynamicsDisplay2d");
            }
            if (m_bIsLogging)
            {
                m_log.LogParameter("Return", returnObject);
                m_log.LogFunctionEnd("Application.AddDynamicsDisplay2d");
            }
            return returnObject;
        }
        /// <summary>
        /// This function returns all the AddIns and stores the returned item into the member
        /// variable for future references. To free the underlying memory, please call the
        /// <b> Close() </b> function on the AddIns item after the usage.
        /// </summary>
        /// <returns> The List of AddIns associated with the RAD Application. </returns>
        public AddIns AddIns
        {
            get
            {
                // The start entry is written on every read, including reads answered from the
                // cached field.
                if (m_bIsLogging) m_log.LogFunctionStart("Application.AddIns", this, 1);
                // Lazy creation: the COM collection is fetched and wrapped only while the field is
                // empty, so later reads return the same wrapper until Dispose clears it.
                if (m_oAddIns == null)
                {
                    Valnovex.RAD2D.Interop.RAD2D.AddIns addIns = null;
                    try
                    {
                        addIns = this.ComRadObject.AddIns;
                        // If fetching or wrapping fails the field stays null, and the next read
                        // tries the creation again.
                        m_oAddIns = new AddIns(addIns);
                    }
                    catch (Exception ex)
                    {
                        HandleRADError(ex, "Error getting AddIns");
                    }

                }
                // Runs after HandleRADError has returned, so a failed creation reaches the caller
                // as Rad2dExpectedObjectIsNullException.
                if (m_oAddIns == null)
                {
                    throw new Rad2dExpectedObjectIsNullException("AddIns is null", m_log);
                }
                if (m_bIsLogging)
                {
                    // Log the current contents of the collection. These evaluations are lazy.
                    m_log.LogParameter<Valnovex.RAD2D.AddIn>("Return", m_oAddIns);
                    m_log.LogFunctionEnd("Application.AddIns");
                }
                // Every successful read returns the same instance, so callers must not dispose it
                // independently of the application.
                return m_oAddIns;
            }
        }       

        /// <summary>
        /// This function returns the Application object to which this object belongs.
        /// </summary>
        /// <returns> Application object. </returns>
        public WrapperApplication ApplicationName
        {
            get
            {
                // Wraps the object returned by the COM Application property through the shared
                // cache manager and requires a WrapperApplication result.
                if (m_bIsLogging) m_log.LogFunctionStart("Application.ApplicationName", this, 1);
                object applicationName = null;
                WrapperApplication returnObject = null;
                try
                {
                    // The COM property is typed as object, so the cache manager, called here
                    // without an object type argument, decides which wrapper is produced.
                    applicationName = this.ComRadObject.Application;
                    // The direct cast throws InvalidCastException if the cache manager yields
                    // another wrapper type. HandleRADError receives it and returnObject stays
                    // null.
                    returnObject = (Valnovex.RAD2D.WrapperApplication)ApplicationStarter.WrapperCacheManager.GetWrappedObject(applicationName);
                }
                catch (Exception ex)
                {
                    HandleRADError(ex, "Error getting Application{0}");
                }
                if (m_bIsLogging)
                {
                    m_log.LogParameter("Return", returnObject);
                    m_log.LogFunctionEnd("Application.ApplicationName");
                }
                // A null result, whether from a failed call or a null COM value, becomes
                // Rad2dExpectedObjectIsNullException after the logging block.
                if (returnObject == null)
                {
                    throw new Rad2dExpectedObjectIsNullException("WrapperApplication is null", m_log);
                }
                return returnObject;


            }
        }

        /// <summary>
        /// This function returns the ApplicationType from the underlying COM Object.
        /// </summary>
        /// <returns> ApplicationType integer constant. </returns>
        public int ApplicationType
        {
            get
            {
                if (m_bIsLogging) m_log.LogFunctionStart("Application.ApplicationType", this, 1);
                // Defaults to 0, which is what callers receive when the COM read fails and
                // HandleRADError returns.
                int applType = 0;
                try
                {
                    applType = this.ComRadObject.ApplicationType;
                }
                catch (Exception ex)
                {

                    HandleRADError(ex, "Error getting  ApplicationType");
                }

                if (m_bIsLogging)
                {
                    m_log.LogParameter("Return", "System.Int32", applType.ToString());
                    m_log.LogFunctionEnd("Application.ApplicationType");
                }

                return applType;
            }
        }

        /// <summary>
        /// This function returns the StatusBar value from the underlying COM Object.
        /// To free the underlying memory for the StatusBar object, please call <b> Close() </b>
        /// function after the usage is done.
        /// </summary>
        /// <returns> The AppStatusBar Object. </returns>
        public StatusBar AppStatusBar
        {
            get
            {
                // Builds a new StatusBar wrapper on every read, so each caller owns the wrapper it
                // gets.
                if (m_bIsLogging) m_log.LogFunctionStart("Application.AppStatusBar", this, 1);
                StatusBar statusBar = null;
                Valnovex.RAD2D.Interop.RAD2D.StatusBar stBar = null;
                try
                {
                    stBar = this.ComRadObject.AppStatusBar;
                    // A null COM status bar is not wrapped, which leads to the null check further
                    // down.
                    if (stBar != null)
                    {
                        statusBar = new StatusBar(stBar);
                    }

                }
                catch (Exception ex)
                {

                    HandleRADError(ex, "Error getting AppStatusBar");
                }
                // This check comes before the logging block, so a missing status bar throws
                // without writing an end-of-call log entry.
                if (statusBar == null)
                {
                    throw new Rad2dExpectedObjectIsNullException("StatusBar is null", m_log);
                }

                if (m_bIsLogging)
                {
                    m_log.LogParameter("Return", statusBar);
                    m_log.LogFunctionEnd("Application.AppStatusBar");
                }
                return statusBar;
            }
        }

        /// <summary>
        /// This function returns the BrowserDisplayed value from the underlying COM Object.
        /// </summary>
        /// <returns> Boolean value. </returns>
        public bool BrowserDisplayed
        {
            get
            {
                if (m_bIsLogging) m_log.LogFunctionStart("Appliation.BrowserDisplayed", this, 1);
                // Read-only flag; false is returned if the COM read fails and HandleRADError
                // returns.
                bool brwsDisp = false;
                try
                {
                    brwsDisp = this.ComRadObject.BrowserDisplayed;
                }
                catch (Exception ex)
                {
                    HandleRADError(ex, "Error getting BrowserDisplayed");
                }

                if (m_bIsLogging)
                {
                    m_log.LogParameter("Return", "System.Boolean", brwsDisp.ToString());
                    m_log.LogFunctionEnd("Application.BrowserDisplayed");
                }

                return brwsDisp;
            }
        }

        /// <summary>
        /// This function returns the Caption member from the underlying COM Object. If set
        /// saves the input value with the underlying object.
        /// </summary>
        /// <returns> Caption string value. </returns>
        public string Caption
        {
            get
            {
                if (m_bIsLogging) m_log.LogFunctionStart("Application.Caption", this, 1);
                // Returns null rather than an empty string when the COM read fails and
                // HandleRADError returns.
                string cptn = null;
                try
                {
                    cptn = this.ComRadObject.Caption;
                }
                catch (Exception ex)
                {
                    HandleRADError(ex, "Error getting Caption");
                }

                if (m_bIsLogging)
                {
                    m_log.LogParameter("Return", "System.String", cptn);
                    m_log.LogFunctionEnd("Application.Caption");
                }

                return cptn;
            }
            set
            {
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("Application.Caption", this, 1);
                    m_log.LogParameter("In", "System.String", value.ToString());
                }
                try
                {
                    // The caption goes to the COM object unchanged, with no trimming or length
                    // check, and is not stored on the wrapper.
                    this.ComRadObject.Caption = value;
                }
                catch (Exception ex)
                {
                    HandleRADError(ex, "Error Setting Caption");
                }

                if (m_bIsLogging) m_log.LogFunctionEnd("Application.Caption");
            }
        }

        /// <summary>
        /// This function clears the list of the recent files from the underlying COM object.
        /// </summary>
        public void ClearRecentFiles()
        {
            if (m_bIsLogging) m_log.LogFunctionStart("Application.ClearRecentFiles", this, 1);
            try
            {
                // Clears the list on the COM side; nothing in this wrapper caches recent files, so
                // there is no local state to reset.
                this.ComRadObject.ClearRecentFiles();
            }
            catch (Exception ex)
            {

                HandleRADError(ex, "Error in ClearRecentFiles");
            }

            if (m_bIsLogging) m_log.LogFunctionEnd("Application.ClearRecentFiles");
        }

        /// <summary>
        /// This function returns the CompanyName from the underlying COM Object.
        /// </summary>
        /// <returns> Company Name. </returns>
        public string CompanyName
        {
            get
            {
                if (m_bIsLogging) m_log.LogFunctionStart("Application.CompanyName", this, 1);
                // Read-only company string, null after a handled failure.
                string cmpnyName = null;
                try
                {
                    cmpnyName = this.ComRadObject.CompanyName;
                }
                catch (Exception ex)
                {
                    HandleRADError(ex, "Error getting CompanyName");
                }

                if (m_bIsLogging)
                {
                    m_log.LogParameter("Return", "System.String", cmpnyName);
                    m_log.LogFunctionEnd("Application.CompanyName");
                }

                return cmpnyName;
            }
        }

        /// <summary>
        /// This function returns the Value of ConstraintShowCenterPoint from the underlying COM Object. If set
        /// saves the input value with the underlying object.
        /// </summary>
        /// <returns> Boolean value. </returns>
        public bool ConstraintShowCenterPoint
        {
            get
            {
                if (m_bIsLogging) m_log.LogFunctionStart("Appliation.ConstraintShowCenterPoint", this, 1);
                // All the Constraint* properties share one shape. The getter reads a bool that
                // defaults to false after a handled failure, and the setter forwards the value
                // unchanged. Nothing keeps a local copy, so every read reflects the COM object's
                // current state.
                bool cscp = false;
                try
                {
                    cscp = this.ComRadObject.ConstraintShowCenterPoint;
                }
                catch (Exception ex)
                {
                    HandleRADError(ex, "Error getting ConstraintShowCenterPoint");
                }

                if (m_bIsLogging)
                {
                    m_log.LogParameter("Return", "System.Boolean", cscp.ToString());
                    m_log.LogFunctionEnd("Application.ConstraintShowCenterPoint");
                }

                return cscp;
            }
            set
            {
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("Application.ConstraintShowCenterPoint", this, 1);
                    m_log.LogParameter("In", "System.Boolean", value.ToString());
                }
                try
                {
                    // Forwarded directly; the setter does not read the value back to confirm the
                    // COM object accepted it.
                    this.ComRadObject.ConstraintShowCenterPoint = value;
                }
                catch (Exception ex)
                {
                    HandleRADError(ex, "Error setting ConstraintShowCenterPoint");
                }

                if (m_bIsLogging) m_log.LogFunctionEnd("Application.ConstraintShowCenterPoint");
            }
        }

        /// <summary>
        /// This function returns the Value of ConstraintShowEndPoint from the underlying COM Object. If set
        /// saves the input value with the underlying object.
        /// </summary>
        /// <returns> Boolean value. </returns>
        public bool ConstraintShowEndPoint
        {
            get
            {
                if (m_bIsLogging) m_log.LogFunctionStart("Appliation.ConstraintShowEndPoint", this, 1);
                // Same read shape as ConstraintShowCenterPoint: the local starts false and is
                // replaced only by a successful COM read.
                bool cshp = false;
                try
                {
                    cshp = this.ComRadObject.ConstraintShowEndPoint;
                }
                catch (Exception ex)
                {
                    HandleRADError(ex, "Error getting ConstraintShowEndPoint");
                }

                if (m_bIsLogging)
                {
                    m_log.LogParameter("Return", "System.Boolean", cshp.ToString());
                    m_log.LogFunctionEnd("Application.ConstraintShowEndPoint");
                }

                return cshp;
            }
            set
            {
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("Application.ConstraintShowEndPoint", this, 1);
                    m_log.LogParameter("In", "System.Boolean", value.ToString());
                }
                try
                {
                    // Written straight to the COM property; a later get returns whatever the COM
                    // object now holds.
                    this.ComRadObject.ConstraintShowEndPoint = value;
                }
                catch (Exception ex)
                {
                    HandleRADError(ex, "Error Setting ConstraintShowEndPoint");
                }

                if (m_bIsLogging) m_log.LogFunctionEnd("Application.ConstraintShowEndPoint");
            }
        }

        /// <summary>
        /// This function returns the Value of ConstraintShowHorzVertical from the underlying COM Object. If set
        /// saves the input value with the underlying object.
        /// </summary>
        /// <returns> Boolean value. </returns>
        public bool ConstraintShowHorzVertical
        {
            get
            {
                if (m_bIsLogging) m_log.LogFunctionStart("Appliation.ConstraintShowHorzVertical", this, 1);
                // False stays as the result when the COM read throws and HandleRADError returns.
                bool cshv = false;
                try
                {
                    cshv = this.ComRadObject.ConstraintShowHorzVertical;
                }
                catch (Exception ex)
                {
                    HandleRADError(ex, "Error getting ConstraintShowHorzVertical");
                }

                if (m_bIsLogging)
                {
                    m_log.LogParameter("Return", "System.Boolean", cshv.ToString());
                    m_log.LogFunctionEnd("Application.ConstraintShowHorzVertical");
                }

                return cshv;
            }
            set
            {
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("Application.ConstraintShowEndPoint", this, 1);
                    m_log.LogParameter("In", "System.Boolean", value.ToString());
                }
                try
                {
                    // The new value is forwarded unchanged, and no log of the stored result is
                    // written.
                    this.ComRadObject.ConstraintShowHorzVertical = value;
                }
                catch (Exception ex)
                {
                    HandleRADError(ex, "Error Setting ConstraintShowHorzVertical");
                }

                if (m_bIsLogging) m_log.LogFunctionEnd("Application.ConstraintShowHorzVertical");
            }
        }

        /// <summary>
        /// This function returns the Value of ConstraintShowIntersection from the underlying COM Object. If set
        /// saves the input value with the underlying object.
        /// </summary>
        /// <returns> Boolean value. </returns>
        public bool ConstraintShowIntersection
        {
            get
            {
                if (m_bIsLogging) m_log.LogFunctionStart("Appliation.ConstraintShowIntersection", this, 1);
                // Boolean read with false as the fallback after a handled failure.
                bool csi = false;
                try
                {
                    csi = this.ComRadObject.ConstraintShowIntersection;
                }
                catch (Exception ex)
                {
                    HandleRADError(ex, "Error getting ConstraintShowIntersection");
                }

                if (m_bIsLogging)
                {
                    m_log.LogParameter("Return", "System.Boolean", csi.ToString());
                    m_log.LogFunctionEnd("Application.ConstraintShowIntersection");
                }

                return csi;
            }
            set
            {
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("Application.ConstraintShowIntersection", this, 1);
                    m_log.LogParameter("In", "System.Boolean", value.ToString());
                }
                try
                {
                    // The setter passes the value through; a failure here is reported to
                    // HandleRADError like a read failure.
                    this.ComRadObject.ConstraintShowIntersection = value;
                }
                catch (Exception ex)
                {
                    HandleRADError(ex, "Error getting ConstraintShowIntersection");
                }

                if (m_bIsLogging) m_log.LogFunctionEnd("Application.ConstraintShowIntersection");
            }
        }

        /// <summary>
        /// This function returns the Value of ConstraintShowMidPoint from the underlying COM Object. If set
        /// saves the input value with the underlying object.
        /// </summary>
        /// <returns> Boolean value. </returns>
        public bool ConstraintShowMidPoint
        {
            get
            {
                if (m_bIsLogging) m_log.LogFunctionStart("Appliation.ConstraintShowMidPoint", this, 1);
                // Default false, replaced by the COM value on success.
                bool cshp = false;
                try
                {
                    cshp = this.ComRadObject.ConstraintShowMidPoint;
                }
                catch (Exception ex)
                {
                    HandleRADError(ex, "Error getting ConstraintShowMidPoint");
                }

                if (m_bIsLogging)
                {
                    m_log.LogParameter("Return", "System.Boolean", cshp.ToString());
                    m_log.LogFunctionEnd("Application.ConstraintShowMidPoint");
                }

                return cshp;
            }
            set
            {
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("Application.ConstraintShowMidPoint", this, 1);
                    m_log.LogParameter("In", "System.Boolean", value.ToString());
                }
                try
                {
                    // No validation is needed for a bool; the value is passed straight to the COM
                    // object.
                    this.ComRadObject.ConstraintShowMidPoint = value;
                }
                catch (Exception ex)
                {
                    HandleRADError(ex, "Error Setting ConstraintShowMidPoint");
                }

                if (m_bIsLogging) m_log.LogFunctionEnd("Application.ConstraintShowMidPoint");
            }
        }

        /// <summary>
        /// This function returns the Value of ConstraintShowParallel from the underlying COM Object. If set
        /// saves the input value with the underlying object.
        /// </summary>
        /// <returns> Boolean value. </returns>
        public bool ConstraintShowParallel
        {
            get
            {
                if (m_bIsLogging) m_log.LogFunctionStart("Appliation.ConstraintShowParallel ", this, 1);
                // Boolean read defaulting to false; the value is not cached between reads.
                bool csp = false;
                try
                {
                    csp = this.ComRadObject.ConstraintShowParallel;
                }
                catch (Exception ex)
                {
                    HandleRADError(ex, "Error getting ConstraintShowParallel");
                }

                if (m_bIsLogging)
                {
                    m_log.LogParameter("Return", "System.Boolean", csp.ToString());
                    m_log.LogFunctionEnd("Application.ConstraintShowParallel");
                }
                return csp;
            }
            set
            {
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("Application.ConstraintShowParallel", this, 1);
                    m_log.LogParameter("In", "System.Boolean", value.ToString());
                }
                try
                {
                    // Direct pass-through to the COM property of the same name.
                    this.ComRadObject.ConstraintShowParallel = value;
                }
                catch (Exception ex)
                {
                    HandleRADError(ex, "Error Setting ConstraintShowParallel");
                }

                if (m_bIsLogging) m_log.LogFunctionEnd("Application.ConstraintShowParallel");
            }
        }

        /// <summary>
        /// This function returns the Value of ConstraintShowPerpendicular from the underlying COM Object. If set
        /// saves the input value with the underlying object.
        /// </summary>
        /// <returns> Boolean value. </returns>
        public bool ConstraintShowPerpendicular
        {
            get
            {
                if (m_bIsLogging) m_log.LogFunctionStart("Appliation.ConstraintShowPerpendicular ", this, 1);
                // Read fresh from the COM object on every access; false after a handled failure.
                bool cshp = false;
                try
                {
                    cshp = this.ComRadObject.ConstraintShowPerpendicular;
                }
                catch (Exception ex)
                {
                    HandleRADError(ex, "Error getting ConstraintShowPerpendicular");
                }

                if (m_bIsLogging)
                {
                    m_log.LogParameter("Return", "System.Boolean", cshp.ToString());
                    m_log.LogFunctionEnd("Application.ConstraintShowPerpendicular");
                }
                return cshp;
            }
            set
            {
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("Application.ConstraintShowPerpendicular", this, 1);
                    m_log.LogParameter("In", "System.Boolean", value.ToString());
                }
                try
                {
                    // The value goes to the COM object unchanged.
                    this.ComRadObject.ConstraintShowPerpendicular = value;
                }
                catch (Exception ex)
                {
                    HandleRADError(ex, "Error Setting ConstraintShowPerpendicular");
                }

                if (m_bIsLogging) m_log.LogFunctionEnd("Application.ConstraintShowPerpendicular");
            }
        }

        /// <summary>
        /// This function returns the Value of ConstraintShowPointOnElement from the underlying COM Object. If set
        /// saves the input value with the underlying object.
        /// </summary>
        /// <returns> Boolean value. </returns>
        public bool ConstraintShowPointOnElement
        {
            get
            {
                if (m_bIsLogging) m_log.LogFunctionStart("Appliation.ConstraintShowPointOnElement ", this, 1);
                // Boolean read with a false fallback, following the same try and HandleRADError
                // shape as the other Constraint properties.
                bool cspoe = false;
                try
                {
                    cspoe = this.ComRadObject.ConstraintShowPointOnElement;
                }
                catch (Exception ex)
                {
                    HandleRADError(ex, "Error getting ConstraintShowPointOnElement");
                }

                if (m_bIsLogging)
                {
                    m_log.LogParameter("Return", "System.Boolean", cspoe.ToString());
                    m_log.LogFunctionEnd("Application.ConstraintShowPointOnElement");
                }
                return cspoe;
            }
            set
            {
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("Application.ConstraintShowPointOnElement", this, 1);
                    m_log.LogParameter("In", "System.Boolean", value.ToString());
                }
                try
                {
                    // Passed through unchanged; the wrapper keeps no copy.
                    this.ComRadObject.ConstraintShowPointOnElement = value;
                }
                catch (Exception ex)
                {
                    HandleRADError(ex, "Error Setting ConstraintShowPointOnElement");
                }

                if (m_bIsLogging) m_log.LogFunctionEnd("Application.ConstraintShowPointOnElement");
            }
        }

        /// <summary>
        /// This function returns the Value of ConstraintShowTangent from the underlying COM Object. If set
        /// saves the input value with the underlying object.
        /// </summary>
        /// <returns> Boolean value. </returns>
        public bool ConstraintShowTangent
        {
            get
            {
                if (m_bIsLogging) m_log.LogFunctionStart("Appliation.ConstraintShowTangent", this, 1);
                // Last of the Constraint* flags; false after a handled failure.
                bool cst = false;
                try
                {
                    cst = this.ComRadObject.ConstraintShowTangent;
                }
                catch (Exception ex)
                {
                    HandleRADError(ex, "Error getting ConstraintShowTangent");
                }

                if (m_bIsLogging)
                {
                    m_log.LogParameter("Return", "System.Boolean", cst.ToString());
                    m_log.LogFunctionEnd("Application.ConstraintShowTangen");
                }
                return cst;
            }
            set
            {
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("Application.ConstraintShowTangent", this, 1);
                    m_log.LogParameter("In", "System.Boolean", value.ToString());
                }
                try
                {
                    // Forwarded unchanged to the COM property.
                    this.ComRadObject.ConstraintShowTangent = value;
                }
                catch (Exception ex)
                {
                    HandleRADError(ex, "Error Setting ConstraintShowTangent");
                }

                if (m_bIsLogging) m_log.LogFunctionEnd("Application.ConstraintShowTangent");
            }
        }

        /// <summary>
        /// This function returns the Value of DisplayAlerts from the underlying COM Object. If set
        /// saves the input value with the underlying object.
        /// </summary>
        /// <returns> Boolean value. </returns>
        public bool DisplayAlerts
        {
            get
            {
                if (m_bIsLogging) m_log.LogFunctionStart("Appliation.DisplayAlerts", this, 1);
                // Boolean application option read on demand; false after a handled failure.
                bool da = false;
                try
                {
                    da = this.ComRadObject.DisplayAlerts;
                }
                catch (Exception ex)
                {
                    HandleRADError(ex, "Error getting DisplayAlerts");
                }

                if (m_bIsLogging)
                {
                    m_log.LogParameter("Return", "System.Boolean", da.ToString());
                    m_log.LogFunctionEnd("Application.DisplayAlerts");
                }

                return da;
            }
            set
            {
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("Application.DisplayAlerts", this, 1);
                    m_log.LogParameter("In", "System.Boolean", value.ToString());
                }
                try
                {
                    // Nothing is cached here, so a following get reads back whatever the COM
                    // object stored.
                    this.ComRadObject.DisplayAlerts = value;
                }
                catch (Exception ex)
                {
                    HandleRADError(ex, "Error Setting DisplayAlerts");
                }

                if (m_bIsLogging) m_log.LogFunctionEnd("Application.DisplayAlerts");
            }
        }

        /// <summary>
        /// This function returns the Value of DisplayDocumentFilesInRecentFiles from the underlying COM Object. If set
        /// saves the input value with the underlying object.
        /// </summary>
        /// <returns> Boolean value. </returns>
        public bool DisplayDocumentFilesInRecentFiles
        {
            get
            {
                if (m_bIsLogging) m_log.LogFunctionStart("Appliation.DisplayDocumentFilesInRecentFiles", this, 1);
                // Read fresh on every access with false as the fallback.
                bool dd = false;
                try
                {
                    dd = this.ComRadObject.DisplayDocumentFilesInRecentFiles;
                }
                catch (Exception ex)
                {
                    HandleRADError(ex, "Error getting DisplayDocumentFilesInRecentFiles");
                }

                if (m_bIsLogging)
                {
                    m_log.LogParameter("Return", "System.Boolean", dd.ToString());
                    m_log.LogFunctionEnd("Application.DisplayDocumentFilesInRecentFiles");
                }
                return dd;
            }
            set
            {
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("Application.DisplayDocumentFilesInRecentFiles", this, 1);
                    m_log.LogParameter("In", "System.Boolean", value.ToString());
                }
                try
                {
                    // The value is forwarded unchanged; it does not touch the recent-file list
                    // kept by the COM application.
                    this.ComRadObject.DisplayDocumentFilesInRecentFiles = value;
                }
                catch (Exception ex)
                {
                    HandleRADError(ex, "Error Setting DisplayDocumentFilesInRecentFiles");
                }

                if (m_bIsLogging) m_log.LogFunctionEnd("Application.DisplayDocumentFilesInRecentFiles");
            }
        }

        /// <summary>
        /// This function returns the Value of DisplayRecentFiles from the underlying COM Object. If set
        /// saves the input value with the underlying object.
        /// </summary>
        /// <returns> Boolean value. </returns>
        public bool DisplayRecentFiles
        {
            get
            {
                if (m_bIsLogging) m_log.LogFunctionStart("Appliation.DisplayRecentFiles", this, 1);
                // Boolean read with false as the fallback when HandleRADError returns.
                bool drf = false;
                try
                {
                    drf = this.ComRadObject.DisplayRecentFiles;
                }
                catch (Exception ex)
                {
                    HandleRADError(ex, "Error getting DisplayRecentFiles");
                }

                if (m_bIsLogging)
                {
                    m_log.LogParameter("Return", "System.Boolean", drf.ToString());
                    m_log.LogFunctionEnd("Application.DisplayAlerts");
                }

                return drf;
            }
            set
            {
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("Application.DisplayRecentFiles", this, 1);
                    m_log.LogParameter("In", "System.Boolean", value.ToString());
                }
                try
                {
                    // Forwarded unchanged; ClearRecentFiles and DisplayRecentFilesCount are
                    // separate calls and are not triggered by this setter.
                    this.ComRadObject.DisplayRecentFiles = value;
                }
                catch (Exception ex)
                {
                    HandleRADError(ex, "Error Setting DisplayRecentFiles");
                }

                if (m_bIsLogging) m_log.LogFunctionEnd("Application.DisplayRecentFiles");
            }
        }

        /// <summary>
        /// This function returns the Value of DisplayRecentFilesCount from the underlying COM Object. If set
        /// saves the input value with the underlying object.
        /// </summary>
        /// <returns> Integer value. </returns>
        public int DisplayRecentFilesCount
        {
            get
            {
                if (m_bIsLogging) m_log.LogFunctionStart("Appliation.DisplayRecentFilesCount", this, 1);
                // Integer count defaulting to 0 after a handled failure.
                int drfc = 0;
                try
                {
                    drfc = this.ComRadObject.DisplayRecentFilesCount;
                }
                catch (Exception ex)
                {
                    HandleRADError(ex, "Error getting DisplayRecentFilesCount");
                }

                if (m_bIsLogging)
                {
                    m_log.LogParameter("Return", "System.Int32", drfc.ToString());
                    m_log.LogFunctionEnd("Application.DisplayAlerts");
                }

                return drfc;
            }
            set
            {
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("Application.DisplayRecentFilesCount", this, 1);

                    m_log.LogParameter("In", "System.Boolean", value.ToString());
                }
                try
                {
                    // Any int, including 0 or a negative number, goes to the COM object without a
                    // range check in this wrapper.
                    this.ComRadObject.DisplayRecentFilesCount = value;
                }
                catch (Exception ex)
                {
                    HandleRADError(ex, "Error Setting DisplayRecentFilesCount");
                }

                if (m_bIsLogging) m_log.LogFunctionEnd("Application.DisplayRecentFilesCount");
            }
        }

        /// <summary>
        /// This function drwas the display List of the Active  Document.
        /// </summary>
        public void DrawDisplayLists()
        {
            if (m_bIsLogging) m_log.LogFunctionStart("Document.DrawDisplayLists", this, 0);
            try
            {
                // No arguments and no result; any failure goes to HandleRADError.
                this.ComRadObject.DrawDisplayLists();
            }
            catch (Exception ex)
            {
                HandleRADError(ex, "Error drawing display list");
            }
            if (m_bIsLogging) m_log.LogFunctionEnd("Application.DrawDisplayLists");
        }

        /// <summary>
        /// This function returns the FLocACADReferences from the underlying COM Object. If set,
        /// saves the input value with the underlying object.
        /// </summary>
        /// <returns> FLocACADReferences string value. </returns>
        public string FLocACADReferences
        {
            get
            {
                if (m_bIsLogging) m_log.LogFunctionStart("Application.FLocACADReferences", this, 1);
                // String setting read from the COM object; null when the read fails and
                // HandleRADError returns.
                string flocACADRef = null;
                try
                {
                    flocACADRef = this.ComRadObject.FLocACADReferences;
                }
                catch (Exception ex)
                {
                    HandleRADError(ex, "Error getting FLocACADReferences");
                }

                if (m_bIsLogging)
                {
                    m_log.LogParameter("Return", "System.String", flocACADRef);
                    m_log.LogFunctionEnd("Application.FLocACADReferences");
                }

                return flocACADRef;
            }
            set
            {
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("Application.FLocACADReferences", this, 1);
                    m_log.LogParameter("In", "System.String", value.ToString());
                }
                try
                {
                    // The string is passed to the COM object as given, with no path or format
                    // check.
                    this.ComRadObject.FLocACADReferences = value;
                }
                catch (Exception ex)
                {
                    HandleRADError(ex, "Error Setting FLocACADReferences");
                }

                if (m_bIsLogging) m_log.LogFunctionEnd("Application.FLocACADReferences");
            }
        }

        /// <summary>
        /// This function returns the FLocDocuments from the underlying COM Object. If set,
        /// saves the input value with the underlying object.
        /// </summary>
        /// <returns> FLocDocuments string value. </returns>
        public string FLocDocuments
        {
            get
            {
                if (m_bIsLogging) m_log.LogFunctionStart("Application.FLocDocuments", this, 1);
                // String setting with a null fallback after a handled failure.
                string flocDocuments = null;
                try
                {
                    flocDocuments = this.ComRadObject.FLocDocuments;
                }
                catch (Exception ex)
                {
                    HandleRADError(ex, "Error getting FLocDocuments");
                }

                if (m_bIsLogging)
                {
                    m_log.LogParameter("Return", "System.String", flocDocuments);
                    m_log.LogFunctionEnd("Application.FLocDocuments");
                }

                return flocDocuments;
            }
            set
            {
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("Application.FLocDocuments", this, 1);
                    m_log.LogParameter("In", "System.String", value.ToString());
                }
                try
                {
                    // Forwarded unchanged; this wrapper does not check that the value names an
                    // existing location.
                    this.ComRadObject.FLocDocuments = value;
                }
                catch (Exception ex)
                {
                    HandleRADError(ex, "Error Setting FLocDocuments");
                }

                if (m_bIsLogging) m_log.LogFunctionEnd("Application.FLocDocuments");
            }
        }

        /// <summary>
        /// This function returns the FLocMacros from the underlying COM Object. If set,
        /// saves the input value with the underlying object.
        /// </summary>
        /// <returns> FLocMacros string value. </returns>
        public string FLocMacros
        {
            get
            {
                if (m_bIsLogging) m_log.LogFunctionStart("Application.FLocMacros", this, 1);
                // String setting read on demand; null if the read fails and HandleRADError
                // returns.
                string flocMacros = null;
                try
                {
                    flocMacros = this.ComRadObject.FLocMacros;
                }
                catch (Exception ex)
                {
                    HandleRADError(ex, "Error getting FLocMacros");
                }

                if (m_bIsLogging)
                {
                    m_log.LogParameter("Return", "System.String", flocMacros);
                    m_log.LogFunctionEnd("Application.FLocMacros");
                }

                return flocMacros;
            }
            set
            {
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("Application.FLocMacros", this, 1);
                    m_log.LogParameter("In", "System.String", value.ToString());
                }
                try
                {
                    // Passed through to the COM property without modification.
                    this.ComRadObject.FLocMacros = value;
                }
                catch (Exception ex)
                {
                    HandleRADError(ex, "Error Setting FLocMacros");
                }

                if (m_bIsLogging) m_log.LogFunctionEnd("Application.FLocMacros");
            }
        }

        /// <summary>
        /// This function returns the FLocMSTNReferences from the underlying COM Object. If set,
        /// saves the input value with the underlying object.
        /// </summary>
        /// <returns> FLocMSTNReferences string value. </returns>
        public string FLocMSTNReferences
        {
            get
            {
                if (m_bIsLogging) m_log.LogFunctionStart("Application.FLocMSTNReferences", this, 1);
                // String setting with the same null fallback as the other FLoc properties.
                string flocMSTNRef = null;
                try
                {
                    flocMSTNRef = this.ComRadObject.FLocMSTNReferences;
                }
                catch (Exception ex)
                {
                    HandleRADError(ex, "Error getting FLocMSTNReferences");
                }

                if (m_bIsLogging)
                {
                    m_log.LogParameter("Return", "System.String", flocMSTNRef);
                    m_log.LogFunctionEnd("Application.FLocMSTNReferences");
                }

                return flocMSTNRef;
            }
            set
            {
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("Application.FLocMSTNReferences", this, 1);
                    m_log.LogParameter("In", "System.String", value.ToString());
                }
                try
                {
                    // The value is forwarded unchanged, with no validation in this wrapper.
                    this.ComRadObject.FLocMSTNReferences = value;
                }
                catch (Exception ex)
                {
                    HandleRADError(ex, "Error Setting FLocMSTNReferences");
                }

                if (m_bIsLogging) m_log.LogFunctionEnd("Application.FLocMSTNReferences");
            }
        }

        /// <summary>
        /// This function returns the FLocUserTemplates from the underlying COM Object. If set,
        /// saves the input value with the underlying object.
        /// </summary>
        /// <returns> FLocUserTemplates string value. </returns>
        public string FLocUserTemplates
        {
            get
            {
                if (m_bIsLogging) m_log.LogFunctionStart("Application.FLocUserTemplates", this, 1);
                // String setting read fresh on each access; null after a handled failure.
                string flocUserTemplates = null;
                try
                {
                    flocUserTemplates = this.ComRadObject.FLocUserTemplates;
                }
                catch (Exception ex)
                {
                    HandleRADError(ex, "Error getting FLocUserTemplates");
                }

                if (m_bIsLogging)
                {
                    m_log.LogParameter("Return", "System.String", flocUserTemplates);
                    m_log.LogFunctionEnd("Application.FLocUserTemplates");
                }

                return flocUserTemplates;
            }
            set
            {
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("Application.FLocUserTemplates", this, 1);
                    m_log.LogParameter("In", "System.String", value.ToString());
                }
                try
                {
                    // Forwarded unchanged to the COM object.
                    this.ComRadObject.FLocUserTemplates = value;
                }
                catch (Exception ex)
                {
                    HandleRADError(ex, "Error Setting FLocUserTemplates");
                }

                if (m_bIsLogging) m_log.LogFunctionEnd("Application.FLocUserTemplates");
            }
        }

        /// <summary>
        /// This function returns the Fonts from the underlying COM Object. To free the memory
        /// allocated by the underlying API, please call the Close() on the Fonts object.
        /// </summary>
        /// <returns> Fonts object. </returns>
        public Valnovex.RAD2D.Fonts Fonts
        {
            get
            {
                // Builds a new Fonts wrapper on every read. Unlike the cached collections it never
                // throws for a null result: the wrapper is constructed even around a null COM
                // value, and the getter returns null only when the read or construction throws.
                if (m_bIsLogging) m_log.LogFunctionStart("Application.Fonts", this, 1);
                Valnovex.RAD2D.Fonts fonts = null;
                Valnovex.RAD2D.Interop.RAD2D.Fonts comField = null;
                try
                {
                    //	Get the interface field
                    comField = this.ComRadObject.Fonts;
                    //	Give this interface to the WRAPPER
                    fonts = new Valnovex.RAD2D.Fonts(comField);
                }
                catch (Exception ex)
                {
                    HandleRADError(ex, "Error getting Fonts");
                }

                if (m_bIsLogging) m_log.LogFunctionEnd("Application.Fonts");
                return fonts;
            }
        }

        /// <summary>
        /// This function returns the Eventaction command from the Underlying COM Object.
        /// </summary>
        /// <param name="ObjectType"> object type. </param>
        /// <param name="EventType"> event type. </param>
        /// <returns> Action object. </returns>
        public Valnovex.RAD2D.Action GetEventAction(ObjectType ObjectType, EventType EventType)
        {

            if (m_bIsLogging)
            {
                m_log.LogFunctionStart("Application.GetEventAction", this, 1);
                m_log.LogParameter("In", typeof(ObjectType).ToString(), ObjectType.ToString());
                m_log.LogParameter("In", typeof(EventType).ToString(), EventType.ToString());
            }
            // The wrapper-side enum values are converted implicitly to the interop types before
            // the COM call.
            Valnovex.RAD2D.Interop.RAD2D.ObjectType obType = (Interop.RAD2D.ObjectType)ObjectType;
            Valnovex.RAD2D.Interop.RAD2D.EventType EvType = (Valnovex.RAD2D.Interop.RAD2D.EventType)EventType;
            Valnovex.RAD2D.Action EvtActn = null;
            Valnovex.RAD2D.Interop.RAD2D.Action comEvtActn = null;
            try
            {
                comEvtActn = this.ComRadObject.GetEventAction(obType, EvType);
                // Only a non-null COM action gets a wrapper; otherwise the null check after the
                // logging block throws.
                if (comEvtActn != null)
                {
                    // A new Action wrapper is built on each call; the result is not cached.
                    EvtActn = new Valnovex.RAD2D.Action(comEvtActn);
                }
            }
            catch (Exception ex)
            {
                HandleRADError(ex, "Error getting  Event Action");
            }
            if (m_bIsLogging)
            {
                m_log.LogParameter("Return", ObjectType);
                m_log.LogFunctionEnd("Application.GetEventAction");
            }
            // Reached both when the COM call returned nothing and when it failed and
            // HandleRADError returned; either way the caller gets
            // Rad2dExpectedObjectIsNullException.
            if (EvtActn == null)
            {
                throw new Rad2dExpectedObjectIsNullException("EventAction is null", m_log);
            }
            return EvtActn;
        }

        /// <summary>
        /// This function gets the Pinpoint origin from the underlying COM Object.
        /// </summary>
        /// <param name="x"> number. </param>
        /// <param name="y"> number. </param>
        public void GetPinPointOrigin(ref double x, ref double y)
        {
            if (m_bIsLogging) m_log.LogFunctionStart("Application.GetPinPointOrigin", this, 0);
            try
            {
                // The COM method writes the coordinates through the ref parameters directly into
                // the caller's variables. Because they are ref rather than out, C# requires
                // callers to assign them before the call.
                this.ComRadObject.GetPinPointOrigin(ref x, ref y);
            }
            catch (Exception ex)
            {
                HandleRADError(ex, "Error getting GetPinPointOrigin");
            }
            if (m_bIsLogging) m_log.LogFunctionEnd("Application.GetPinPointOrigin");
        }

        /// <summary>
        /// This function sets the Pinpoint origin from the underlying COM Object.
        /// </summary>
        /// <param name="x"> number. </param>
        /// <param name="y"> number. </param>
        public void SetPinPointOrigin(double x, double y)
        {
            if (m_bIsLogging)
            {
                // Both coordinates are logged as text in the default number format before the
                // call.
                m_log.LogFunctionStart("Application.SetPinPointOrigin", this, 4);
                m_log.LogParameter("In", "x", x.ToString());
                m_log.LogParameter("In", "y", y.ToString());
            }
            try
            {
                // The coordinates are passed unchanged; there is no range check here.
                this.ComRadObject.SetPinPointOrigin(x, y);
            }
            catch (Exception ex)
            {
                HandleRADError(ex, "Error Setting PinPointOrigin");
            }
            if (m_bIsLogging) m_log.LogFunctionEnd("Application.SetPinPointOrigin");
        }

        /// <summary>
        /// This function gets pinpoint target setting from the underlying COM Object
        /// </summary>
        /// <param name="x">x number</param>
        /// <param name="y">y number</param>
        public void GetPinPointTarget(ref double x, ref double y)
        {
            if (m_bIsLogging) m_log.LogFunctionStart("Application.GetPinPointTarget", this, 0);
            try
            {
                // Like GetPinPointOrigin, the COM method fills the caller's variables through ref.
                this.ComRadObject.GetPinPointTarget(ref x, ref y);
            }
            catch (Exception ex)
            {
                HandleRADError(ex, "Error getting GetPinPointTarget");
            }
            if (m_bIsLogging) m_log.LogFunctionEnd("Application.GetPinPointTarget");
        }

        /// <summary>
        /// This function sets pinpoint target calue to the underlying COM Object
        /// </summary>
        /// <param name="x">x number</param>
        /// <param name="y">y number</param>
        public void SetPinPointTarget(double x, double y)
        {
            if (m_bIsLogging)
            {
                m_log.LogFunctionStart("Application.SetPinPointTarget", this, 4);
                m_log.LogParameter("In", "x", x.ToString());
                m_log.LogParameter("In", "y", y.ToString());
            }
            try
            {
                // The target coordinates are forwarded as given, in x then y order.
                this.ComRadObject.SetPinPointTarget(x, y);
            }
            catch (Exception ex)
            {
                HandleRADError(ex, "Error Setting PinPointTarget");
            }
            if (m_bIsLogging) m_log.LogFunctionEnd("Application.SetPinPointTarget");
        }

        /// <summary>
        /// This function gets the values for ReferenceFileScaleModeConstants,ReferenceFileScaleConstants,ReferenceFileDist,ActiveFileDist,ReferenceFileDistCustom,ActiveFileDistCustom,ReferenceFileScaleUnitConstants
        /// </summary>
        /// <param name="ScaleMode">out ReferenceFileScaleModeConstants</param>
        /// <param name="ScaleConstant">out ReferenceFileScaleConstants</param>
        /// <param name="ActiveFileDist">out ActiveFileDist</param>
        /// <param name="ReferenceFileDist">out double ReferenceFileDist</param>
        /// <param name="ActiveFileDistCustom">out ActiveFileDistCustom</param>
        /// <param name="ReferenceFileDistCustom">out ReferenceFileDistCustom</param>
        /// <param name="Units">out ReferenceFileScaleUnitConstants</param>
        public void GetReferenceFileScaleSettings(out ReferenceFileScaleModeConstants ScaleMode, out ReferenceFileScaleConstants ScaleConstant, out double ActiveFileDist, out double ReferenceFileDist, out double ActiveFileDistCustom, out double ReferenceFileDistCustom, out ReferenceFileScaleUnitConstants Units)
        {
            if (m_bIsLogging)
            {
                m_log.LogFunctionStart("Application.GetReferenceFileScaleSettings", this, 1);
            }
            // C# requires every out parameter to be assigned before it can be read, so each gets a
            // default first. These defaults are also what the caller receives if the COM call
            // fails and HandleRADError returns.
            ScaleMode = ReferenceFileScaleModeConstants.igRefFileScaleDefaultMode;
            ScaleConstant = ReferenceFileScaleConstants.igRefFileScaleFitToSheet;
            ActiveFileDist = 0.0;
            ReferenceFileDist = 0.0;
            ActiveFileDistCustom = 0.0;
            ReferenceFileDistCustom = 0.0;
            Units = ReferenceFileScaleUnitConstants.igRefFileScaleDefaultUnits;
            // Local copies are needed because ref arguments must match the parameter type exactly,
            // and the wrapper enum types differ from the interop ones; each converts implicitly
            // here.
            Valnovex.RAD2D.Interop.RAD2D.ReferenceFileScaleModeConstants intervalScaleMode = (Valnovex.RAD2D.Interop.RAD2D.ReferenceFileScaleModeConstants)ScaleMode;
            Valnovex.RAD2D.Interop.RAD2D.ReferenceFileScaleConstants intervalScaleConstant = (Valnovex.RAD2D.Interop.RAD2D.ReferenceFileScaleConstants)ScaleConstant;
            Valnovex.RAD2D.Interop.RAD2D.ReferenceFileScaleUnitConstants intervalUnits = (Valnovex.RAD2D.Interop.RAD2D.ReferenceFileScaleUnitConstants)Units;
            double intervalActiveFileDist = ActiveFileDist;
            double intervalReferenceFileDist = ReferenceFileDist;
            double intervalActiveFileDistCustom = ActiveFileDistCustom;
            double intervalReferenceFileDistCustom = ReferenceFileDistCustom;

            try
            {
                // The COM call fills seven values through ref, in this order: scale mode, scale
                // constant, active distance, reference distance, the two custom distances, and
                // units.
                this.ComRadObject.GetReferenceFileScaleSettings(ref intervalScaleMode, ref intervalScaleConstant, ref intervalActiveFileDist, ref intervalReferenceFileDist, ref intervalActiveFileDistCustom, ref intervalReferenceFileDistCustom, ref intervalUnits);
                // Results are copied back only after the call returns, so a failure leaves the
                // earlier defaults in every out parameter.
                ScaleMode = (Valnovex.RAD2D.ReferenceFileScaleModeConstants)intervalScaleMode;
                ScaleConstant = (Valnovex.RAD2D.ReferenceFileScaleConstants)intervalScaleConstant;
                ActiveFileDist = intervalActiveFileDist;
                ReferenceFileDist = intervalReferenceFileDist;
                ActiveFileDistCustom = intervalActiveFileDistCustom;
                ReferenceFileDistCustom = intervalReferenceFileDistCustom;
                Units = (Valnovex.RAD2D.ReferenceFileScaleUnitConstants)intervalUnits;
            }
            catch (Exception ex)
            {
                HandleRADError(ex, "Error getting ReferenceFileScaleSettings");
            }
            if (m_bIsLogging)
            {
                // Each output is logged after the copy-back, so on failure the log shows the
                // defaults that were returned.
                m_log.LogParameter("Out", typeof(ReferenceFileScaleModeConstants).ToString(), ScaleMode.ToString());

                m_log.LogParameter("Out", typeof(ReferenceFileScaleConstants).ToString(), ScaleConstant.ToString());
                m_log.LogParameter("Out", "System.Double", ActiveFileDist.ToString());
                m_log.LogParameter("Out", "System.Double", ReferenceFileDist.ToString());
                m_log.LogParameter("Out", "System.Double", ReferenceFileDistCustom.ToString());
                m_log.LogParameter("Out", "System.Double", ActiveFileDistCustom.ToString());
                m_log.LogParameter("Out", typeof(ReferenceFileScaleUnitConstants).ToString(), Units.ToString());
                m_log.LogFunctionEnd("Application.GetReferenceFileScaleSettings()");
            }
        }
        /// <summary>
        /// This function returns the Height from the underlying COM Object.
        /// </summary>
        /// <returns> Height. </returns>
        public int Height
        {
            get
            {
                if (m_bIsLogging) m_log.LogFunctionStart("Appliation.Height", this, 1);
                // Integer read from the COM Height property; 0 after a handled failure.
                int h = 0;
                try
                {
                    h = this.ComRadObject.Height;
                }
                catch (Exception ex)
                {
                    HandleRADError(ex, "Error getting Height");
                }

                if (m_bIsLogging)
                {
                    m_log.LogParameter("Return", "System.Int32", h.ToString());
                    m_log.LogFunctionEnd("Application.Height");
                }

                return h;
            }
            set
            {
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("Application.Height", this, 1);
                    m_log.LogParameter("In", "System.Int32", value.ToString());
                }
                try
                {
                    // Any int is forwarded unchanged; no bounds check happens in the wrapper.
                    this.ComRadObject.Height = value;
                }
                catch (Exception ex)
                {
                    HandleRADError(ex, "Error Setting Height");
                }

                if (m_bIsLogging) m_log.LogFunctionEnd("Application.Height");
            }
        }

        /// <summary>
        /// This function returns the HWnd from the underlying COM Object.
        /// </summary>
        /// <returns> HWnd. </returns>
        public int HWnd
        {
            get
            {
                if (m_bIsLogging) m_log.LogFunctionStart("Appliation.HWnd", this, 1);
                // The HWnd value is exposed as a 32-bit int; 0 is returned when the read fails and
                // HandleRADError returns.
                int h = 0;
                try
                {
                    h = this.ComRadObject.HWnd;
                }
                catch (Exception ex)
                {
                    HandleRADError(ex, "Error getting HWnd");
                }

                if (m_bIsLogging)
                {
                    m_log.LogParameter("Return", "System.Int32", h.ToString());
                    m_log.LogFunctionEnd("Application.HWnd");
                }


                return h;
            }
            set
            {
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("Application.HWnd", this, 1);
                    m_log.LogParameter("In", "System.Boolean", value.ToString());
                }
                try
                {
                    // The setter forwards the int to the COM HWnd property unchanged.
                    this.ComRadObject.HWnd = value;
                }
                catch (Exception ex)
                {
                    HandleRADError(ex, "Error Setting HWnd");
                }

                if (m_bIsLogging) m_log.LogFunctionEnd("Application.HWnd");
            }
        }

        /// <summary>
        /// This function returns the InplaceActive value from the underlying COM Object. If set
        /// saves the input value with the underlying object.
        /// </summary>
        /// <returns> Boolean value. </returns>
        public bool InplaceActive
        {
            get
            {
                if (m_bIsLogging) m_log.LogFunctionStart("Appliation.InplaceActive", this, 1);
                // Boolean read with false as the fallback after a handled failure.
                bool inp = false;
                try
                {
                    inp = this.ComRadObject.InplaceActive;
                }
                catch (Exception ex)
                {
                    HandleRADError(ex, "Error getting InplaceActive");
                }

                if (m_bIsLogging)
                {
                    m_log.LogParameter("Return", "System.Boolean", inp.ToString());
                    m_log.LogFunctionEnd("Application.DisplayAlerts");
                }

                return inp;
            }
            set
            {
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("Application.InplaceActive", this, 1);
                    m_log.LogParameter("In", "System.Boolean", value.ToString());
                }
                try
                {
                    // Forwarded unchanged to the COM object.
                    this.ComRadObject.InplaceActive = value;
                }
                catch (Exception ex)
                {
                    HandleRADError(ex, "Error Setting InplaceActive");
                }

                if (m_bIsLogging) m_log.LogFunctionEnd("Application.InplaceActive");
            }
        }

        /// <summary>
        /// This function returns the Interactive value from the underlying COM Object. If set
        /// saves the input value with the underlying object.
        /// </summary>
        /// <returns> Boolean value. </returns>
        public bool Interactive
        {
            get
            {
                if (m_bIsLogging) m_log.LogFunctionStart("Appliation.Interactive", this, 1);
                // Boolean read on every access; false if the COM read fails and HandleRADError
                // returns.
                bool inter = false;
                try
                {
                    inter = this.ComRadObject.Interactive;
                }
                catch (Exception ex)
                {
                    HandleRADError(ex, "Error getting Interactive");
                }

                if (m_bIsLogging)
                {
                    m_log.LogParameter("Return", "System.Boolean", inter.ToString());
                    m_log.LogFunctionEnd("Application.Interactive");
                }

                return inter;
            }
            set
            {
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("Application.Interactive", this, 1);
                    m_log.LogParameter("In", "System.Boolean", value.ToString());
                }
                try
                {
                    // Passed straight through; the wrapper keeps no copy of the flag.
                    this.ComRadObject.Interactive = value;
                }
                catch (Exception ex)
                {
                    HandleRADError(ex, "Error Setting Interactive");
                }

                if (m_bIsLogging) m_log.LogFunctionEnd("Application.Interactive");
            }
        }

        /// <summary>
        /// This function invokes the eventAction from the underlying COM object.
        /// </summary>
        /// <param name="Object"> object. </param>
        /// <param name="EventType"> event type. </param>
        public void InvokeEventAction(object Object, EventType EventType)
        {
            if (m_bIsLogging)
            {
                m_log.LogFunctionStart("Application.GetReferenceFileScaleSettings", this, 1);
                m_log.LogParameter("In", "object", Object.ToString());
                m_log.LogParameter("In", typeof(EventType).ToString(), EventType.ToString());
            }
            // The wrapper event type converts implicitly to the interop event type before the
            // call.
            Valnovex.RAD2D.Interop.RAD2D.EventType eventType = (Valnovex.RAD2D.Interop.RAD2D.EventType)EventType;
            try
            {
                // The object argument is passed through as given. Unlike IsObjectInDocument, no
                // wrapper is unwrapped to its COM object first.
                this.ComRadObject.InvokeEventAction(Object, eventType);
            }
            catch (Exception ex)
            {
                HandleRADError(ex, "Error in InvokeEventAction");
            }
            if (m_bIsLogging)
            {
                m_log.LogParameter("In", "System.String", Object.ToString());
                m_log.LogParameter("In", "System.String", EventType.ToString());
                m_log.LogFunctionEnd("Application.InvokeEventAction()");
            }

        }

        /// <summary>
        /// This function returns the IsCommandActive from the underlying COM Object.
        /// </summary>
        /// <param name="CmdID"> Command ID. </param>
        /// <returns> Boolean value. </returns>
        public bool IsCommandActive(int CmdID)
        {
            if (m_bIsLogging) m_log.LogFunctionStart("Appliation.IsCommandActive", this, 1);
            // Command ID 0 is rejected before any COM call. The throw sits outside the try block,
            // so it reaches the caller directly; every other value, including negative ones, is
            // passed on.
            if (CmdID == 0)
            {
                throw new RAD2dInvalidInput("Invalid Input Parameter", m_log);
            }
            // False is also the answer when the COM call fails and HandleRADError returns.
            bool isActive = false;
            try
            {
                isActive = this.ComRadObject.IsCommandActive(CmdID);
            }
            catch (Exception ex)
            {
                HandleRADError(ex, "Error getting IsCommandActive");
            }
            if (m_bIsLogging)
            {
                m_log.LogParameter("Return", "System.Boolean", isActive.ToString());
                m_log.LogFunctionEnd("Application.Interactive");
            }
            return isActive;
        }

        /// <summary>
        /// To check whether the input Object is in the Given document or not.
        /// </summary>
        /// <param name="Object">Input object under RAD.</param>
        /// <param name="Document">Input document under RAD.</param>
        /// <returns>Returns true if object is in the design else false..</returns>
        public bool IsObjectInDocument(DrawingObjectBase Object, Document Document)
        {
            if (m_bIsLogging)
            {
                m_log.LogFunctionStart("Appliation.IsObjectInDocument", this, 3);
                m_log.LogParameter("In", Object);
                m_log.LogParameter("In",Document);
            }
            // Both arguments must be non-null. The check runs after the logging block and throws
            // straight to the caller, bypassing HandleRADError.
            if (Object == null||Document==null)
            {
                throw new RAD2dInvalidInput("Invalid Input Parameter", m_log);
            }
            Interop.RAD2D.Document doc=null;
            object interfaceOfObject=null;
            bool isInDocument = false;
            try
            {
                 // Both wrappers are unwrapped before the call: the document through
                 // GetInternalComDocument, and the drawing object through its ComRadObject.
                 doc=Document.GetInternalComDocument();
                 interfaceOfObject=Object.ComRadObject;
                // The COM method receives the drawing object as a plain object and the document as
                // its COM interface.
                isInDocument = this.ComRadObject.IsObjectInDocument(interfaceOfObject,doc);
            }
            catch (Exception ex)
            {
                HandleRADError(ex, "Error getting IsObjectInDocument");
            }
            if (m_bIsLogging)
            {
                m_log.LogParameter("Return", "System.Boolean", isInDocument.ToString());
                m_log.LogFunctionEnd("Application.IsObjectInDocument");
            }
            return isInDocument;
        }

        /// <summary>
        /// This function returns the Left property from the underlying COM Object. If set,
        /// saves the input value with the underlying object.
        /// </summary>
        /// <returns> Left numeric value. </returns>
        public int Left
        {
            get
            {
                if (m_bIsLogging) m_log.LogFunctionStart("Appliation.Left", this, 1);
                // Integer read from the COM Left property; 0 after a handled failure.
                int l = 0;
                try
                {
                    l = this.ComRadObject.Left;
                }
                catch (Exception ex)
                {
                    HandleRADError(ex, "Error getting Left");
                }

                if (m_bIsLogging)
                {
                    m_log.LogParameter("Return", "System.Int32", l.ToString());
                    m_log.LogFunctionEnd("Application.Left");
                }

                return l;
            }
            set
            {
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("Application.Left", this, 1);
                    m_log.LogParameter("In", "System.Int32", value.ToString());
                }
                try
                {
                    // Forwarded unchanged, with no bounds check.
                    this.ComRadObject.Left = value;
                }
                catch (Exception ex)
                {
                    HandleRADError(ex, "Error Setting Left");
                }

                if (m_bIsLogging) m_log.LogFunctionEnd("Application.Left");
            }
        }

        /// <summary>
        /// This function returns the MaintainRelationships from the underlying  COM Object. If set,
        /// saves the input value with the underlying object.
        /// </summary>
        /// <returns> Boolean. </returns>
        public bool MaintainRelationships
        {
            get
            {
                if (m_bIsLogging) m_log.LogFunctionStart("Appliation.MaintainRelationships", this, 1);
                // Boolean read with false as the fallback.
                bool mr = false;
                try
                {
                    mr = this.ComRadObject.MaintainRelationships;
                }
                catch (Exception ex)
                {
                    HandleRADError(ex, "Error getting MaintainRelationships");
                }

                if (m_bIsLogging)
                {
                    m_log.LogParameter("Return", "System.Boolean", mr.ToString());
                    m_log.LogFunctionEnd("Application.MaintainRelationships");
                }

                return mr;

            }
            set
            {
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("Application.MaintainRelationships", this, 1);
                    m_log.LogParameter("In", "System.Boolean", value.ToString());
                }
                try
                {
                    // Passed through to the COM property unchanged.
                    this.ComRadObject.MaintainRelationships = value;
                }
                catch (Exception ex)
                {
                    HandleRADError(ex, "Error setting MaintainRelationships");
                }

                if (m_bIsLogging) m_log.LogFunctionEnd("Application.MaintainRelationships");
            }
        }

        /// <summary>
        /// This function returns the instance of the RAD Wrapper Menus object. To free the
        /// underlying memory, please call <b> Close() </b> function after the usage is done.
       /// </summary>
        /// <returns> Menus object. </returns>
        public Menus Menus
        {
            get
            {
                if (m_bIsLogging) m_log.LogFunctionStart("Application.Menus", this, 1);
                // Lazy creation matching AddIns: the Menus wrapper is built once and reused until
                // Dispose.
                if (m_oMenus == null)
                {
                    Valnovex.RAD2D.Interop.RAD2D.Menus menus = null;
                    try
                    {
                        menus = this.ComRadObject.Menus;
                        m_oMenus = new Valnovex.RAD2D.Menus(menus);
                    }
                    catch (Exception ex)
                    {
                        HandleRADError(ex, "Error getting Menus");
                    }
                }
                // A failed first creation leaves the field null, so this throws and the next read
                // tries again.
                if (m_oMenus == null)
                {
                    throw new Rad2dExpectedObjectIsNullException("Menus is null", m_log);
                }
                if (m_bIsLogging)
                {

                    // Log the current contents of the collection. These evaluations are lazy.
                    m_log.LogParameter<Valnovex.RAD2D.Menu>("Return", m_oMenus);
                    m_log.LogFunctionEnd("Application.Menus");
                }

                return m_oMenus;
            }
        }

        /// <summary>
        /// This function returns the value from OptionsColorDisabledElement from the underlying COM Object. If set, saves the value to
        /// the underlying object.
        /// </summary>
        /// <returns> integer value from ColorConstants. </returns>
        public System.Drawing.Color OptionsColorDisabledElement
        {
            get
            {
                if (m_bIsLogging) m_log.LogFunctionStart("Application.OptionsColorDisabledElement", this, 1);
                // new Color() is the empty colour, with all components zero and IsEmpty true; it
                // is returned when the read fails and HandleRADError returns.
                System.Drawing.Color color = new System.Drawing.Color();
                try
                {
                    // The COM value is treated as a packed Win32 colour, 0x00BBGGRR, and decoded
                    // with ColorTranslator.FromWin32. For example, 0x000000FF reads back as pure
                    // red with full alpha.
                    int xColor = (int)this.ComRadObject.OptionsColorDisabledElement;
                    color = System.Drawing.ColorTranslator.FromWin32(xColor);
                }
                catch (Exception ex)
                {
                    HandleRADError(ex, "Error getting  OptionsColorDisabledElement");
                }
                if (m_bIsLogging)
                {
                    // Logged as the ARGB integer from ToArgb, not as the packed Win32 value sent
                    // to or read from the COM object.
                    m_log.LogParameter("Return", color.GetType().ToString(), color.ToArgb().ToString());
                    m_log.LogFunctionEnd("Application.OptionsColorDisabledElement");
                }
                return color;
            }
            set
            {
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("Application.OptionsColorDisabledElement", this, 1);
                    m_log.LogParameter("In", value.GetType().ToString(), value.ToArgb().ToString());
                }
                try
                {
                    // Alpha is dropped; only red, green and blue are packed for the COM property.
                    byte R = value.R;
                    byte G = value.G;
                    byte B = value.B;
                    // Packs blue into bits 16 to 23, green into bits 8 to 15 and red into bits 0
                    // to 7. For R=0x12, G=0x34, B=0x56 the result is 0x00563412. A colour set with
                    // alpha 128 therefore reads back with alpha 255.
                    uint xColor = (((uint)B << 16) | ((uint)G << 8) | (uint)R) & 0xFFFFFFFF;
                    // Cast through int because the COM property is typed as the ColorConstants
                    // enum; any packed value is accepted, even one that matches no named constant.
                    this.ComRadObject.OptionsColorDisabledElement = (Valnovex.RAD2D.Interop.RAD2D.ColorConstants)(int)xColor;
                }
                catch (Exception ex)
                {
                    HandleRADError(ex, "Error setting OptionsColorDisabledElement");
                }
                if (m_bIsLogging) m_log.LogFunctionEnd("Application.OptionsColorDisabledElement");
            }
        }

        /// <summary>
        /// This function returns the value from OptionsColorHandle from the underlying COM Object. If set, saves the value to
        /// the underlying object.
        /// </summary>
        /// <returns> integer value from ColorConstants. </returns>
        public System.Drawing.Color OptionsColorHandle
        {
            get
            {
                if (m_bIsLogging) m_log.LogFunctionStart("Application.OptionsColorHandle", this, 1);
                // Empty colour as the fallback, returned if HandleRADError returns after a failed
                // read.
                System.Drawing.Color color = new System.Drawing.Color();
                try
                {
                    // Decoded with FromWin32 in the same way as OptionsColorDisabledElement;
                    // 0x0000FF00 reads back as full green.
                    int xColor = (int)this.ComRadObject.OptionsColorHandle;
                    color = System.Drawing.ColorTranslator.FromWin32(xColor);
                }
                catch (Exception ex)
                {
                    HandleRADError(ex, "Error getting  OptionsColorHandle");
                }
                if (m_bIsLogging)
                {
                    m_log.LogParameter("Return", color.GetType().ToString(), color.ToArgb().ToString());
                    m_log.LogFunctionEnd("Application.OptionsColorHandle");
                }
                return color;
            }
            set
            {
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("Application.OptionsColorHandle", this, 1);
                    m_log.LogParameter("In", value.GetType().ToString(), value.ToArgb().ToString());
                }
                try
                {
                    byte R = value.R;
                    byte G = value.G;
                    byte B = value.B;
                    // Same packing as the other colour setters. Color.White (255, 255, 255)
                    // becomes 0x00FFFFFF, and Color.Black becomes 0.
                    uint xColor = (((uint)B << 16) | ((uint)G << 8) | (uint)R) & 0xFFFFFFFF;
                    // The packed int is cast to the ColorConstants enum type that the COM property
                    // expects.
                    this.ComRadObject.OptionsColorHandle = (Valnovex.RAD2D.Interop.RAD2D.ColorConstants)(int)xColor;
                }
                catch (Exception ex)
                {
                    HandleRADError(ex, "Error setting OptionsColorHandle");
                }
                if (m_bIsLogging) m_log.LogFunctionEnd("Application.OptionsColorHandle");
            }
        }

        /// <summary>
        /// This function returns the value from OptionsColorOwnerGroup from the underlying COM Object. If set, saves the value to
        /// the underlying object.
        /// </summary>
        /// <returns> integer value from ColorConstants. </returns>
        public System.Drawing.Color OptionsColorOwnerGroup
        {
            get
            {
                if (m_bIsLogging) m_log.LogFunctionStart("Application.OptionsColorOwnerGroup", this, 1);
                // Starts as the empty colour so a failed read returns a recognisable value.
                System.Drawing.Color color = new System.Drawing.Color();
                try
                {
                    // The integer from the COM object is decoded as 0x00BBGGRR; 0x00FF0000 reads
                    // back as pure blue.
                    int xColor = (int)this.ComRadObject.OptionsColorOwnerGroup;
                    color = System.Drawing.ColorTranslator.FromWin32(xColor);
                }
                catch (Exception ex)
                {
                    HandleRADError(ex, "Error getting  OptionsColorOwnerGroup");
                }
                if (m_bIsLogging)
                {
                    m_log.LogParameter("Return", color.GetType().ToString(), color.ToArgb().ToString());
                    m_log.LogFunctionEnd("Application.OptionsColorOwnerGroup");
                }
                return color;
            }
            set
            {
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("Application.OptionsColorOwnerGroup", this, 1);
                    m_log.LogParameter("In", value.GetType().ToString(), value.ToArgb().ToString());
                }
                try
                {
                    byte R = value.R;
                    byte G = value.G;
                    byte B = value.B;
                    // Worked example: R=0, G=128, B=255 packs to 0x00FF8000, since blue sits in
                    // the third byte and green in the second.
                    uint xColor = (((uint)B << 16) | ((uint)G << 8) | (uint)R) & 0xFFFFFFFF;
                    this.ComRadObject.OptionsColorOwnerGroup = (Valnovex.RAD2D.Interop.RAD2D.ColorConstants)(int)xColor;
                }
                catch (Exception ex)
                {
                    HandleRADError(ex, "Error setting OptionsColorOwnerGroup");
                }
                if (m_bIsLogging) m_log.LogFunctionEnd("Application.OptionsColorOwnerGroup");
            }
        }

        /// <summary>
        /// This function returns the value from OptionsColorHighlight from the underlying COM Object. If set, saves the value to
        /// the underlying object.
        /// </summary>
        /// <returns> integer value from ColorConstants. </returns>
        public System.Drawing.Color OptionsColorHighlight
        {
            get
            {
                if (m_bIsLogging) m_log.LogFunctionStart("Application.OptionsColorHighlight", this, 1);
                // Empty colour fallback for a handled failure.
                System.Drawing.Color color = new System.Drawing.Color();
                try
                {
                    // Decoded with FromWin32, so the alpha of the returned colour is always 255.
                    int xColor = (int)this.ComRadObject.OptionsColorHighlight;
                    color = System.Drawing.ColorTranslator.FromWin32(xColor);
                }
                catch (Exception ex)
                {
                    HandleRADError(ex, "Error getting  OptionsColorHighlight");
                }
                if (m_bIsLogging)
                {
                    m_log.LogParameter("Return", color.GetType().ToString(), color.ToArgb().ToString());
                    m_log.LogFunctionEnd("Application.OptionsColorHighlight");
                }
                return color;
            }
            set
            {
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("Application.OptionsColorHighlight", this, 1);
                    m_log.LogParameter("In", value.GetType().ToString(), value.ToArgb().ToString());
                }
                try
                {
                    byte R = value.R;
                    byte G = value.G;
                    byte B = value.B;
                    // Worked example: R=200 (0xC8), G=100 (0x64), B=50 (0x32) packs to 0x003264C8.
                    uint xColor = (((uint)B << 16) | ((uint)G << 8) | (uint)R) & 0xFFFFFFFF;
                    this.ComRadObject.OptionsColorHighlight = (Valnovex.RAD2D.Interop.RAD2D.ColorConstants)(int)xColor;
                }
                catch (Exception ex)
                {
                    HandleRADError(ex, "Error setting OptionsColorHighlight");
                }
                if (m_bIsLogging) m_log.LogFunctionEnd("Application.OptionsColorHighlight");
            }
        }

        /// <summary>
        /// This function returns the value from OptionsColorSelectedElement from the underlying COM Object. If set, saves the value to
        /// the underlying object.
        /// </summary>
        /// <returns> integer value from ColorConstants. </returns>
        public System.Drawing.Color OptionsColorSelectedElement
        {
            get
            {
                if (m_bIsLogging) m_log.LogFunctionStart("Application.OptionsColorSelectedElement", this, 1);
                // Empty colour fallback, as in the other colour getters.
                System.Drawing.Color color = new System.Drawing.Color();
                try
                {
                    // Red sits in the low byte of the COM value; 0x000000FF decodes to Color.Red's
                    // components.
                    int xColor = (int)this.ComRadObject.OptionsColorSelectedElement;
                    color = System.Drawing.ColorTranslator.FromWin32(xColor);
                }
                catch (Exception ex)
                {
                    HandleRADError(ex, "Error getting  OptionsColorSelectedElement");
                }
                if (m_bIsLogging)
                {
                    m_log.LogParameter("Return", color.GetType().ToString(), color.ToArgb().ToString());
                    m_log.LogFunctionEnd("Application.OptionsColorSelectedElement");
                }
                return color;
            }
            set
            {
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("Application.OptionsColorSelectedElement", this, 1);
                    m_log.LogParameter("In", value.GetType().ToString(), value.ToArgb().ToString());
                }
                try
                {
                    byte R = value.R;
                    byte G = value.G;
                    byte B = value.B;
                    // Color.Lime (0, 255, 0) packs to 0x0000FF00, and Color.Red (255, 0, 0) packs
                    // to 0x000000FF.
                    uint xColor = (((uint)B << 16) | ((uint)G << 8) | (uint)R) & 0xFFFFFFFF;
                    this.ComRadObject.OptionsColorSelectedElement = (Valnovex.RAD2D.Interop.RAD2D.ColorConstants)(int)xColor;
                }
                catch (Exception ex)
                {
                    HandleRADError(ex, "Error setting OptionsColorSelectedElement");
                }
                if (m_bIsLogging) m_log.LogFunctionEnd("Application.OptionsColorSelectedElement");
            }
        }

        /// <summary>
        /// This function returns the value from OptionsColorSheet from the underlying COM Object. If set, saves the value to
        /// the underlying object.
        /// </summary>
        /// <returns> integer value from ColorConstants. </returns>
        public System.Drawing.Color OptionsColorSheet
        {
            get
            {

                if (m_bIsLogging) m_log.LogFunctionStart("Application.OptionsColorSheet", this, 1);
                // Empty colour fallback for a handled failure.
                System.Drawing.Color color = new System.Drawing.Color();
                try
                {
                    // Decoded with FromWin32 from the packed 0x00BBGGRR integer.
                    int xColor = (int)this.ComRadObject.OptionsColorSheet;
                    color = System.Drawing.ColorTranslator.FromWin32(xColor);
                }
                catch (Exception ex)
                {
                    HandleRADError(ex, "Error getting  OptionsColorSheet");
                }
                if (m_bIsLogging)
                {
                    m_log.LogParameter("In", color.GetType().ToString(), color.ToArgb().ToString());
                    m_log.LogFunctionEnd("Application.OptionsColorSheet");
                }
                return color;

            }
            set
            {
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("Application.OptionsColorSheet", this, 1);
                    m_log.LogParameter("In", value.GetType().ToString(), value.ToArgb().ToString());
                }
                try
                {
                    byte R = value.R;
                    byte G = value.G;
                    byte B = value.B;
                    // Same B, G, R byte packing; the alpha of the assigned colour is discarded.
                    uint xColor = (((uint)B << 16) | ((uint)G << 8) | (uint)R) & 0xFFFFFFFF;
                    this.ComRadObject.OptionsColorSheet = (Valnovex.RAD2D.Interop.RAD2D.ColorConstants)(int)xColor;
                }
                catch (Exception ex)
                {
                    HandleRADError(ex, "Error setting OptionsColorSheet");
                }
                if (m_bIsLogging) m_log.LogFunctionEnd("Application.OptionsColorSheet");

            }
        }

        /// <summary>
        /// This function returns the value from OptionsGeneralAutoDimensionKeyins from the underlying COM Object. If set, saves the value to
        /// the underlying object.
        /// </summary>
        /// <returns> Boolean value. </returns>
        public bool OptionsGeneralAutoDimensionKeyins
        {
            get
            {
                if (m_bIsLogging) m_log.LogFunctionStart("Appliation.OptionsGeneralAutoDimensionKeyins", this, 1);
                // Boolean option read with false as the fallback.
                bool agk = false;
                try
                {
                    agk = this.ComRadObject.OptionsGeneralAutoDimensionKeyins;
                }
                catch (Exception ex)
                {
                    HandleRADError(ex, "Error getting OptionsGeneralAutoDimensionKeyins");
                }

                if (m_bIsLogging)
                {
                    m_log.LogParameter("Return", "System.Boolean", agk.ToString());
                    m_log.LogFunctionEnd("Application.OptionsGeneralAutoDimensionKeyins");
                }

                return agk;
            }
            set
            {
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("Application.OptionsGeneralAutoDimensionKeyins", this, 1);
                    m_log.LogParameter("In", "System.Boolean", value.ToString());
                }
                try
                {
                    // Forwarded unchanged to the COM object.
                    this.ComRadObject.OptionsGeneralAutoDimensionKeyins = value;
                }
                catch (Exception ex)
                {
                    HandleRADError(ex, "Error setting OptionsGeneralAutoDimensionKeyins");
                }

                if (m_bIsLogging) m_log.LogFunctionEnd("Application.OptionsGeneralAutoDimensionKeyins");
            }
        }

        /// <summary>
        /// This function returns the value from OptionsGridBrightness from the underlying COM Object. If set, saves the value to
        /// the underlying object.
        /// </summary>
        /// <returns> Double value. </returns>
        public double OptionsGridBrightness
        {
            get
            {
                if (m_bIsLogging) m_log.LogFunctionStart("Appliation.OptionsGridBrightness", this, 1);
                // Double read defaulting to 0 after a handled failure; the wrapper applies no
                // range.
                double ogb = 0;
                try
                {
                    ogb = this.ComRadObject.OptionsGridBrightness;
                }
                catch (Exception ex)
                {
                    HandleRADError(ex, "Error getting OptionsGridBrightness");
                }

                if (m_bIsLogging)
                {
                    m_log.LogParameter("Return", "System.Double", ogb.ToString());
                    m_log.LogFunctionEnd("Application.OptionsGridBrightness");
                }

                return ogb;
            }
            set
            {
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("Application.OptionsGridBrightness", this, 1);
                    m_log.LogParameter("In", "System.Double", value.ToString());
                }
                try
                {
                    // Any double, including negative values or NaN, is forwarded without a check.
                    this.ComRadObject.OptionsGridBrightness = value;
                }
                catch (Exception ex)
                {
                    HandleRADError(ex, "Error Setting dOptionsGridBrightness");
                }

                if (m_bIsLogging) m_log.LogFunctionEnd("Application.dOptionsGridBrightness");
            }
        }

        /// <summary>
        /// This function returns the value from OptionsGeneralUpdateAutoLinksAtOpen from the underlying COM Object. If set, saves the value to
        /// the underlying object.
        /// </summary>
        /// <returns> Boolean value. </returns>
        public bool OptionsGeneralUpdateAutoLinksAtOpen
        {
            get
            {
                if (m_bIsLogging) m_log.LogFunctionStart("Appliation.OptionsGeneralUpdateAutoLinksAtOpen", this, 1);
                // Boolean option read fresh on each access; false after a handled failure.
                bool al = false;
                try
                {
                    al = this.ComRadObject.OptionsGeneralUpdateAutoLinksAtOpen;
                }
                catch (Exception ex)
                {
                    HandleRADError(ex, "Error getting OptionsGeneralUpdateAutoLinksAtOpen");
                }

                if (m_bIsLogging)
                {
                    m_log.LogParameter("Return", "System.Boolean", al.ToString());
                    m_log.LogFunctionEnd("Application.OptionsGeneralUpdateAutoLinksAtOpen");
                }

                return al;
            }
            set
            {
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("Application.OptionsGeneralUpdateAutoLinksAtOpen", this, 1);
                    m_log.LogParameter("In", "System.Boolean", value.ToString());
                }
                try
                {
                    // Passed straight through to the COM property.
                    this.ComRadObject.OptionsGeneralUpdateAutoLinksAtOpen = value;
                }
                catch (Exception ex)
                {
                    HandleRADError(ex, "Error setting OptionsGeneralUpdateAutoLinksAtOpen");
                }

                if (m_bIsLogging) m_log.LogFunctionEnd("Application.OptionsGeneralUpdateAutoLinksAtOpen");
            }
        }

        /// <summary>
        /// This function returns the value from OptionsMinimumGridSize from the underlying COM Object. If set, saves the value to
        /// the underlying object.
        /// </summary>
        /// <returns> Double value. </returns>
        public double OptionsMinimumGridSize
        {
            get
            {
                if (m_bIsLogging) m_log.LogFunctionStart("Appliation.OptionsMinimumGridSize", this, 1);
                // Double read defaulting to 0.
                double omgs = 0;
                try
                {
                    omgs = this.ComRadObject.OptionsMinimumGridSize;
                }
                catch (Exception ex)
                {
                    HandleRADError(ex, "Error getting OptionsMinimumGridSize");
                }

                if (m_bIsLogging)
                {
                    m_log.LogParameter("Return", "System.Double", omgs.ToString());
                    m_log.LogFunctionEnd("Application.OptionsMinimumGridSize");
                }

                return omgs;

            }
            set
            {
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("Application.OptionsMinimumGridSize", this, 1);
                    m_log.LogParameter("In", "System.Double", value.ToString());
                }
                try
                {
                    // Forwarded unchanged; the wrapper does not enforce a minimum.
                    this.ComRadObject.OptionsMinimumGridSize = value;
                }
                catch (Exception ex)
                {
                    HandleRADError(ex, "Error Setting dOptionsMinimumGridSize");
                }

                if (m_bIsLogging) m_log.LogFunctionEnd("Application.dOptionsMinimumGridSize");
            }
        }

        /// <summary>
        /// This function returns the Parent object from the underlying COM Object. To free
        /// the underlying memory, please call <b> Close() </b> function on the returned
        /// object after the usage is done.
        /// </summary>
        /// <returns> Parent object. </returns>
        public override Valnovex.RAD2D.RADObject Parent
        {
            get
            {
                if (m_bIsLogging) m_log.LogFunctionStart("Application.Parent", this, 1);
                // Resolves the COM Parent object to a WrapperApplication through the shared cache
                // manager, as ApplicationName does for the Application property.
                WrapperApplication parent = null;

                Valnovex.RAD2D.Interop.RAD2D.Application currentApplication = ComRadObject;
                // The parent is fetched as a plain object, so its wrapper type is decided by the
                // cache manager.
                object parApp = currentApplication.Parent;
                try
                {

                    // Called without an object type argument; a non-WrapperApplication result
                    // makes the cast throw, and HandleRADError receives the exception.
                    parent = (Valnovex.RAD2D.WrapperApplication)ApplicationStarter.WrapperCacheManager.GetWrappedObject(parApp);
                }
                catch (Exception ex)
                {
                    HandleRADError(ex, "Error getting Parent");
                }

                if (m_bIsLogging)
                {
                    // The raw COM parent object is logged, not the wrapper returned to the caller.
                    m_log.LogParameter("Return", parApp);
                    m_log.LogFunctionEnd("Application.Parent");
                }
                // No null check follows, so unlike ApplicationName this can return null.
                return parent;
            }
        }

        /// <summary>
        /// This function returns ProgId from the underlying COM Object. It cannot be set.
        /// </summary>
        /// <returns> ProgId string value. </returns>
        public string ProgID
        {
            get
            {
                if (m_bIsLogging) m_log.LogFunctionStart("Application.ProgID", this, 1);
                // Read-only ProgID string; null after a handled failure.
                string pid = null;
                try
                {
                    pid = this.ComRadObject.ProgID;
                }
                catch (Exception ex)
                {
                    HandleRADError(ex, "Error getting ProgID");
                }

                if (m_bIsLogging)
                {
                    m_log.LogParameter("Return", "System.String", pid);
                    m_log.LogFunctionEnd("Application.ProgID");
                }

                return pid;
            }
        }

        /// <summary>
        /// This function quits among the RAD instances from the underlying COM Object.
        /// </summary>
        public void Quit()
        {
            if (m_bIsLogging) m_log.LogFunctionStart("Application.Quit", this, 0);
            try
            {
                // The COM application is told to quit first, then ApplicationStarter.Dispose runs.
                // Both are in one try block, so if Quit fails the starter is not disposed.
                this.ComRadObject.Quit();
                ApplicationStarter.Dispose();
            }
            catch (Exception ex)
            {
                HandleRADError(ex, "Error Exiting application");
            }
            if (m_bIsLogging) m_log.LogFunctionEnd("Application.Quit");
        }

        /// <summary>
        /// This function returns the Value of ReferenceFileScale from the underlying COM Object. It cannot be set.
        /// </summary>
        /// <returns> ReferenceFileScale double value. </returns>
        public double ReferenceFileScale
        {
            get
            {
                if (m_bIsLogging) m_log.LogFunctionStart("Appliation.ReferenceFileScale", this, 1);
                // Read-only double; 0 after a handled failure.
                double rfs = 0;
                try
                {
                    rfs = this.ComRadObject.ReferenceFileScale;
                }
                catch (Exception ex)
                {
                    HandleRADError(ex, "Error getting ReferenceFileScale");
                }

                if (m_bIsLogging)
                {
                    m_log.LogParameter("Return", "System.Double", rfs.ToString());
                    m_log.LogFunctionEnd("Application.ReferenceFileScale");
                }

                return rfs;
            }
        }

        /// <summary>
        /// This function sets the Reference file scale constant from Application Object. For this the Refernce file needs to be attached to rttor.
        /// </summary>
        /// <param name="ActiveFileDist"> double value. </param>
        /// <param name="ReferenceFileDist"> double value. </param>
        /// <param name="Units"> units from ReferenceFileScaleUnitConstants. </param>
        public void SetReferenceFileScaleCustom(double ActiveFileDist, double ReferenceFileDist, ReferenceFileScaleUnitConstants Units)
        {
            if (m_bIsLogging)
            {
                m_log.LogFunctionStart("Application.GetReferenceFileScaleSettings", this, 1);
                m_log.LogParameter("In", "System.String", ActiveFileDist.ToString());
                m_log.LogParameter("In", "System.String", ReferenceFileDist.ToString());
                m_log.LogParameter("In", "System.String", Units.ToString());
            }
            // Rejects a zero active distance, a zero reference distance and the default units
            // constant; distances are compared with RADHelper.AreEqual rather than ==. For
            // example, (1.0, 50.0, default units) throws, while (1.0, 50.0, another unit) reaches
            // the COM call; negative distances pass.
            if ((RADHelper.AreEqual(ActiveFileDist, 0.0)) || (RADHelper.AreEqual(ReferenceFileDist, 0.0)) || (Units == ReferenceFileScaleUnitConstants.igRefFileScaleDefaultUnits))
            {
                throw new RAD2dInvalidInput("Invalid Input Parameter", m_log);
            }
            // The wrapper unit constant converts implicitly to the interop type.
            Valnovex.RAD2D.Interop.RAD2D.ReferenceFileScaleUnitConstants unitScaleConstant = (Valnovex.RAD2D.Interop.RAD2D.ReferenceFileScaleUnitConstants)Units;
            try
            {
                // The two distances are forwarded unchanged after validation.
                this.ComRadObject.SetReferenceFileScaleCustom(ActiveFileDist, ReferenceFileDist, unitScaleConstant);
            }
            catch (Exception ex)
            {
                HandleRADError(ex, "Error in Settin ReferenceFileScaleCustom");
            }
            if (m_bIsLogging)
            {
                m_log.LogParameter("In", "System.String", ActiveFileDist.ToString());
                m_log.LogParameter("In", "System.String", ReferenceFileDist.ToString());
                m_log.LogParameter("In", "System.String", Units.ToString());
                m_log.LogFunctionEnd("Application.SetReferenceFileScaleCustom");
            }
        }

        /// <summary>
        /// This function sets the Reference file scale coincident from Application Object.For this the Refernce file needs to be attached to rttor.
        /// </summary>
        public void SetReferenceFileScaleCoincident()
        {
            if (m_bIsLogging) m_log.LogFunctionStart("Application.SetReferenceFileScaleCoincident", this, 0);
            try
            {
                // No arguments; whatever the COM object does is reported only through
                // HandleRADError on failure.
                this.ComRadObject.SetReferenceFileScaleCoincident();
            }
            catch (Exception ex)
            {
                HandleRADError(ex, "Error getting SetReferenceFileScaleCoincident");
            }
            if (m_bIsLogging) m_log.LogFunctionEnd("Application.SetReferenceFileScaleCoincident");
        }

        /// <summary>
        /// This function runs the commands from the Underlying COM Object
        /// </summary>
        /// <param name="Command"> commands from command constants </param>
        public void RunCommand(CommandConstants Command)
        {
            if (m_bIsLogging)
            {
                m_log.LogFunctionStart("Application.RunCommand", this, 0);
                m_log.LogParameter("In", typeof(CommandConstants).ToString(), Command.ToString());
            }
            // The wrapper command constant converts implicitly to the interop CommandConstants
            // before the call.
            Valnovex.RAD2D.Interop.RAD2D.CommandConstants comCommand = (Valnovex.RAD2D.Interop.RAD2D.CommandConstants)Command;
            try
            {
                // Runs the command synchronously as far as this wrapper is concerned; no result is
                // returned.
                this.ComRadObject.RunCommand(comCommand);
            }
            catch (Exception ex)
            {
                HandleRADError(ex, "Error Running Command");
            }

            if (m_bIsLogging)
            {
                m_log.LogFunctionEnd("Application.RunCommand");
            }
        }

        /// <summary>
        /// This function runs the Macro from the Underlying COM Object
        /// </summary>
        /// <param name="strFileName"> MacroFile </param>
        public void RunMacro(string strFileName)
        {
            if (m_bIsLogging) m_log.LogFunctionStart("Application.RunMacro", this, 0);
            // Null or empty names are rejected before the COM call and outside the try block. A
            // name made only of spaces is not rejected, unlike in RunManagedMacro.
            if (strFileName == null || strFileName == "")
            {
                throw new RAD2dInvalidInput("Invalid Input Parameter", m_log);
            }
            try
            {
                // The file name is passed unchanged; this method does not check that the file
                // exists.
                this.ComRadObject.RunMacro(strFileName);
            }
            catch (Exception ex)
            {
                HandleRADError(ex, "Error Running Macro");
            }
            if (m_bIsLogging) m_log.LogFunctionEnd("Application.RunMacro");
        }

        /// <summary>
        /// This function runns the mannaged Macro from the Underlying COM Object.
        /// </summary>
        /// <param name="FileName"> dll name. </param>
        /// <param name="ClassName"> class name. </param>
        /// <param name="ArgList"> argument list. </param>
        public void RunManagedMacro(string FileName, string ClassName, string ArgList = null)
        {
            if (m_bIsLogging) m_log.LogFunctionStart("Application.RunManagedMacro", this, 3);
            // Both the file and the class name must contain a non-whitespace character;
            // IsNullOrWhiteSpace already covers the IsNullOrEmpty cases. ArgList may stay null and
            // is passed as is.
            if (string.IsNullOrEmpty(FileName) || string.IsNullOrWhiteSpace(FileName) || string.IsNullOrEmpty(ClassName) || string.IsNullOrWhiteSpace(ClassName))
            {
                throw new RAD2dInvalidInput("Invalid Input Parameter", m_log);
            }
            try
            {
                // The optional argument list reaches the COM method unchanged, null included.
                this.ComRadObject.RunManagedMacro(FileName, ClassName, ArgList);
            }
            catch (Exception ex)
            {
                HandleRADError(ex, "Error Running Managed Macro");
            }
            if (m_bIsLogging) m_log.LogFunctionEnd("Application.RunManagedMacro");
        }

        /// <summary>
        /// This function returns the ScreenUpdating from the underlying  COM Object. If set,
        /// saves the input value with the underlying object.
        /// </summary>
        /// <returns> Boolean. </returns>
        public bool ScreenUpdating
        {
            get
            {
                if (m_bIsLogging) m_log.LogFunctionStart("Appliation.ScreenUpdating", this, 1);
                // Boolean read with false as the fallback after a handled failure.
                bool su = false;
                try
                {
                    su = this.ComRadObject.ScreenUpdating;
                }
                catch (Exception ex)
                {
                    HandleRADError(ex, "Error getting ScreenUpdating");
                }

                if (m_bIsLogging)
                {
                    m_log.LogParameter("Return", "System.Boolean", su.ToString());
                    m_log.LogFunctionEnd("Application.ScreenUpdating");
                }

                return su;

            }
            set
            {
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("Application.ScreenUpdating", this, 1);
                    m_log.LogParameter("In", "System.Boolean", value.ToString());
                }
                try
                {
                    // Forwarded unchanged; nothing here restores the previous value, so callers
                    // that turn updating off must turn it back on themselves.
                    this.ComRadObject.ScreenUpdating = value;
                }
                catch (Exception ex)
                {
                    HandleRADError(ex, "Error setting ScreenUpdating");
                }

                if (m_bIsLogging) m_log.LogFunctionEnd("Application.ScreenUpdating");
            }
        }

        /// <summary>
        /// This function returns the SerialNumber from the underlying COM Object.
        /// </summary>
        /// <returns> serial number. </returns>
        public string SerialNumber
        {
            get
            {
                if (m_bIsLogging) m_log.LogFunctionStart("Application.SerialNumber", this, 1);
                // Read-only string; null after a handled failure.
                string sno = null;
                try
                {
                    sno = this.ComRadObject.SerialNumber;
                }
                catch (Exception ex)
                {
                    HandleRADError(ex, "Error getting SerialNumber");
                }

                if (m_bIsLogging)
                {
                    m_log.LogParameter("Return", "System.String", sno);
                    m_log.LogFunctionEnd("Application.SerialNumber");
                }

                return sno;
            }
        }

        /// <summary>
        /// This function sets the Command Check Property from the underlying COM Object.
        /// </summary>
        /// <param name="CmdID"> Command ID. </param>
        /// <param name="Check"> Checked status. </param>
        public void SetCommandCheck(int CmdID, bool Check)
        {
            if (m_bIsLogging) m_log.LogFunctionStart("Application.SetCommandCheck", this, 0);
            // Command ID 0 is rejected outside the try block, in the same way as IsCommandActive.
            if (CmdID == 0)
            {
                throw new RAD2dInvalidInput("Invalid Input Parameter", m_log);
            }
            try
            {
                // The check state is forwarded with the ID; other IDs are not validated.
                this.ComRadObject.SetCommandCheck(CmdID, Check);
            }
            catch (Exception ex)
            {
                HandleRADError(ex, "Error in SetCommandCheck");
            }
            if (m_bIsLogging) m_log.LogFunctionEnd("Application.SetCommandCheck");
        }

        /// <summary>
        /// This function sets the reference file scale select to rtool box.
        /// </summary>
        /// <param name="ScaleConstant"> scale constant. </param>
        public void SetReferenceFileScaleSelect(ReferenceFileScaleConstants ScaleConstant)
        {
            if (m_bIsLogging)
            {
                m_log.LogFunctionStart("Application.SetReferenceFileScaleSelect", this, 1);
                m_log.LogParameter("In", "System.String", ScaleConstant.ToString());
            }
            // The wrapper scale constant converts implicitly to the interop type.
            Interop.RAD2D.ReferenceFileScaleConstants intervalScaleConstant = (Valnovex.RAD2D.Interop.RAD2D.ReferenceFileScaleConstants)ScaleConstant;
            try
            {
                // Forwarded unchanged; the selected constant is then visible through
                // GetReferenceFileScaleSettings.
                this.ComRadObject.SetReferenceFileScaleSelect(intervalScaleConstant);
            }
            catch (Exception ex)
            {
                HandleRADError(ex, "Error in Settin SetReferenceFileScaleSelect");
            }
            if (m_bIsLogging)
            {
                m_log.LogParameter("In", "System.String", ScaleConstant.ToString());
                m_log.LogFunctionEnd("Application.SetReferenceFileScaleSelect");
            }
        }

        /// <summary>
        /// Short value read from and written to the COM object without conversion or range checks;
        /// 0 after a handled failure.
        /// </summary>
        public short SmartSketchCursorIntentZone
        {
            get
            {
                if (m_bIsLogging) m_log.LogFunctionStart("Appliation.SmartSketchCursorIntentZone", this, 1);
                // The fallback for a handled failure is 0.
                short sc = 0;
                try
                {
                    sc = this.ComRadObject.SmartSketchCursorIntentZone;
                }
                catch (Exception ex)
                {
                    HandleRADError(ex, "Error getting SmartSketchCursorIntentZone");
                }

                if (m_bIsLogging)
                {
                    m_log.LogParameter("Return", "System.Int16", sc.ToString());
                    m_log.LogFunctionEnd("Application. SmartSketchCursorIntentZone");
                }

                return sc;
            }
            set
            {
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("Application.SmartSketchCursorIntentZone", this, 1);
                    m_log.LogParameter("In", "System.Int16", value.ToString());
                }
                try
                {
                    // Any short, including negatives, is forwarded unchanged.
                    this.ComRadObject.SmartSketchCursorIntentZone = value;
                }
                catch (Exception ex)
                {
                    HandleRADError(ex, "Error Setting SmartSketchCursorIntentZone");
                }

                if (m_bIsLogging) m_log.LogFunctionEnd("Application.SmartSketchCursorIntentZone");
            }
        }

        /// <summary>
        /// Short value passed both ways without conversion; 0 after a handled failure.
        /// </summary>
        public short SmartSketchCursorToleranceZone
        {
            get
            {
                if (m_bIsLogging) m_log.LogFunctionStart("Appliation.SmartSketchCursorToleranceZone", this, 1);
                // Default returned if HandleRADError returns after a failed read.
                short sc = 0;
                try
                {
                    sc = this.ComRadObject.SmartSketchCursorToleranceZone;
                }
                catch (Exception ex)
                {
                    HandleRADError(ex, "Error getting SmartSketchCursorToleranceZone");
                }

                if (m_bIsLogging)
                {
                    m_log.LogParameter("Return", "System.Int16", sc.ToString());
                    m_log.LogFunctionEnd("Application.SmartSketchCursorToleranceZone");
                }

                return sc;
            }
            set
            {
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("Application.SmartSketchCursorToleranceZone", this, 1);
                    m_log.LogParameter("In", "System.Int16", value.ToString());
                }
                try
                {
                    // Forwarded unchanged, with no bounds check.
                    this.ComRadObject.SmartSketchCursorToleranceZone = value;
                }
                catch (Exception ex)
                {
                    HandleRADError(ex, "Error Setting SmartSketchCursorToleranceZone");
                }

                if (m_bIsLogging) m_log.LogFunctionEnd("Application.SmartSketchCursorToleranceZone");
            }
        }

        /// <summary>
        /// Boolean flag read from and written to the COM object with no local copy.
        /// </summary>
        public bool SolverEventsEnabled
        {
            get
            {
                if (m_bIsLogging) m_log.LogFunctionStart("Appliation.SolverEventsEnabled", this, 1);
                // False is the fallback after a handled failure.
                bool isEnabled = false;
                try
                {
                    isEnabled = this.ComRadObject.SolverEventsEnabled;
                }
                catch (Exception ex)
                {
                    HandleRADError(ex, "Error getting SolverEventsEnabled");
                }

                if (m_bIsLogging)
                {
                    m_log.LogParameter("Return", "System.Boolean", isEnabled.ToString());
                    m_log.LogFunctionEnd("Application.SolverEventsEnabled");
                }

                return isEnabled;
            }
            set
            {
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("Application.SolverEventsEnabled", this, 1);
                    m_log.LogParameter("In", "System.Boolean", value.ToString());
                }
                try
                {
                    // Passed through unchanged.
                    this.ComRadObject.SolverEventsEnabled = value;
                }
                catch (Exception ex)
                {
                    HandleRADError(ex, "Error Setting SolverEventsEnabled");
                }

                if (m_bIsLogging) m_log.LogFunctionEnd("Application.SolverEventsEnabled");
            }
        }

        /// <summary>
        /// This function returns the status bar message from the underlying COM Object. If set
        /// saves the input value with the underlying object.
        /// </summary>
        /// <returns> Status bar message. </returns>
        public string StatusBar
        {
            get
            {
                if (m_bIsLogging) m_log.LogFunctionStart("Application.StatusBar", this, 1);
                // Message text of the status bar, separate from the AppStatusBar wrapper object;
                // null after a handled failure.
                string stBar = null;
                try
                {
                    stBar = this.ComRadObject.StatusBar;
                }
                catch (Exception ex)
                {
                    HandleRADError(ex, "Error getting StatusBar");
                }

                if (m_bIsLogging)
                {
                    m_log.LogParameter("Return", "System.String", stBar);
                    m_log.LogFunctionEnd("Application.StatusBar");
                }

                return stBar;
            }
            set
            {
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("Application.StatusBar", this, 1);
                    // The value is logged directly rather than through ToString, so a null message
                    // is logged without trouble.
                    m_log.LogParameter("In", "System.String", value);
                }
                try
                {
                    // Forwarded unchanged, null or empty included.
                    this.ComRadObject.StatusBar = value;
                }
                catch (Exception ex)
                {
                    HandleRADError(ex, "Error Setting StatusBar");
                }

                if (m_bIsLogging) m_log.LogFunctionEnd("Application.StatusBar");
            }
        }

        /// <summary>
        /// This function returns the StatusBarVisible value from the underlying COM Object. If set
        /// saves the input value with the underlying object.
        /// </summary>
        /// <returns> Boolean value. </returns>
        public bool StatusBarVisible
        {
            get
            {
                if (m_bIsLogging) m_log.LogFunctionStart("Appliation.StatusBarVisible", this, 1);
                // Boolean read with false as the fallback.
                bool sbv = false;
                try
                {
                    sbv = this.ComRadObject.StatusBarVisible;
                }
                catch (Exception ex)
                {
                    HandleRADError(ex, "Error getting StatusBarVisible");
                }

                if (m_bIsLogging)
                {
                    m_log.LogParameter("Return", "System.Boolean", sbv.ToString());
                    m_log.LogFunctionEnd("Application.StatusBarVisible");
                }

                return sbv;
            }
            set
            {
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("Application.StatusBarVisible", this, 1);

                    m_log.LogParameter("In", "System.Boolean", value.ToString());
                }
                try
                {
                    // Forwarded unchanged to the COM property.
                    this.ComRadObject.StatusBarVisible = value;
                }
                catch (Exception ex)
                {
                    HandleRADError(ex, "Error setting StatusBarVisible");
                }

                if (m_bIsLogging) m_log.LogFunctionEnd("Application.StatusBarVisible");
            }
        }

        /// <summary>
        /// This function returns the SymbolPropertiesDialogTabs from the underlying COM Object.
        /// </summary>
        /// <returns> Integer value from SymbolPropertiesTabConstants. </returns>
        public Valnovex.RAD2D.SymbolPropertiesTabConstants SymbolPropertiesDialogTabs
        {
            get
            {
                if (m_bIsLogging) m_log.LogFunctionStart("Application.SymbolPropertiesDialogTabs", this, 1);
                // default(...) is the zero value of the wrapper type and is returned after a
                // handled failure.
                Valnovex.RAD2D.SymbolPropertiesTabConstants sptc = default(Valnovex.RAD2D.SymbolPropertiesTabConstants);
                try
                {
                    // The COM value converts implicitly to the wrapper type.
                    sptc = (Valnovex.RAD2D.SymbolPropertiesTabConstants)this.ComRadObject.SymbolPropertiesDialogTabs;
                }
                catch (Exception ex)
                {
                    HandleRADError(ex, "Error getting  SymbolPropertiesDialogTabs");
                }
                if (m_bIsLogging)
                {
                    m_log.LogParameter("Return", sptc.GetType().ToString(), sptc.ToString());
                    m_log.LogFunctionEnd("Application.SymbolPropertiesDialogTabs");
                }
                return sptc;
            }
            set
            {
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("Application.SymbolPropertiesDialogTabs", this, 1);
                    m_log.LogParameter("In", "System.Int32", value.ToString());
                }
                try
                {
                    // The wrapper value converts implicitly back to the interop type on
                    // assignment.
                    this.ComRadObject.SymbolPropertiesDialogTabs = (Valnovex.RAD2D.Interop.RAD2D.SymbolPropertiesTabConstants)value;
                }
                catch (Exception ex)
                {
                    HandleRADError(ex, "Error setting SymbolPropertiesDialogTabs");
                }

                if (m_bIsLogging) m_log.LogFunctionEnd("Application.SymbolPropertiesDialogTabs");
            }

        }

        /// <summary>
        /// This function returns the FilePropertiesDialogTabs from the underlying COM Object.
        /// </summary>
        /// <returns> Integer value. </returns>
        public long FilePropertiesDialogTabs
        {
            get
            {
                if (m_bIsLogging) m_log.LogFunctionStart("Appliation.FilePropertiesDialogTabs", this, 1);
                // 0 is the fallback after a handled failure.
                long fpt = 0;
                try
                {
                    // The COM enum is cast to int and then widened to long, so the result always
                    // fits in 32 bits.
                    fpt =(int)this.ComRadObject.FilePropertiesDialogTabs;
                }
                catch (Exception ex)
                {
                    HandleRADError(ex, "Error getting DisplayRecentFilesCount");
                }

                if (m_bIsLogging)
                {
                    m_log.LogParameter("Return", "System.Int64", fpt.ToString());
                    m_log.LogFunctionEnd("Application.DisplayAlerts");
                }

                return fpt;
            }
            set
            {
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("Application.DisplayRecentFilesCount", this, 1);

                    m_log.LogParameter("In", "System.Int64", value.ToString());
                }
                try
                {
                    // The long is narrowed with an int cast. In an unchecked context the bits
                    // above 32 are dropped, so 0x100000001 arrives as 1, and the result is then
                    // cast to the interop tab constants.
                    this.ComRadObject.FilePropertiesDialogTabs =(Interop.RAD2D.FilePropertiesTabConstants)(int)value;
                }
                catch (Exception ex)
                {
                    HandleRADError(ex, "Error Setting DisplayRecentFilesCount");
                }

                if (m_bIsLogging) m_log.LogFunctionEnd("Application.DisplayRecentFilesCount");
            }
        }

        /// <summary>
        /// This function returns the Top property from the underlying COM Object. If set,
        /// saves the input value with the underlying object.
        /// </summary>
        /// <returns> Top numeric value. </returns>
        public int Top
        {
            get
            {
                if (m_bIsLogging) m_log.LogFunctionStart("Appliation.Top", this, 1);
                // Integer read from the COM Top property; 0 after a handled failure.
                int t = 0;
                try
                {
                    t = this.ComRadObject.Top;
                }
                catch (Exception ex)
                {
                    HandleRADError(ex, "Error getting Top");
                }

                if (m_bIsLogging)
                {
                    m_log.LogParameter("Return", "System.Int32", t.ToString());
                    m_log.LogFunctionEnd("Application.Top");
                }

                return t;
            }
            set
            {
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("Application.Top", this, 1);
                    m_log.LogParameter("In", "System.Int32", value.ToString());
                }
                try
                {
                    // Forwarded unchanged, with no bounds check.
                    this.ComRadObject.Top = value;
                }
                catch (Exception ex)
                {
                    HandleRADError(ex, "Error Setting Top");
                }

                if (m_bIsLogging) m_log.LogFunctionEnd("Application.Top");
            }
        }

        /// <summary>
        /// This function returns the ObjectType from the underlying COM Object.
        /// </summary>
        /// <returns> Returns an enumerated value according to the objectType. </returns>
        public override ObjectType Type
        {
            get
            {
                if (m_bIsLogging) m_log.LogFunctionStart("Application.Type", this, 1);
                Valnovex.RAD2D.Interop.RAD2D.ObjectType objType;
                // igUnknownType is the fallback returned after a handled failure.
                Valnovex.RAD2D.ObjectType radObjType = Valnovex.RAD2D.ObjectType.igUnknownType;
                try
                {
                    objType = this.ComRadObject.Type;
                    // The interop object type converts implicitly to the wrapper enum type.
                    radObjType = (ObjectType)objType;
                }
                catch (Exception ex)
                {
                    HandleRADError(ex, "Error getting Type");
                }
                if (m_bIsLogging)
                {
                    m_log.LogParameter("Return", radObjType.GetType().ToString(), radObjType.ToString());
                    m_log.LogFunctionEnd("Appliation.Type");
                }
                return radObjType;
            }
        }

        /// <summary>
        /// This function returns the Height from the underlying COM Object.It is read only.
        /// </summary>
        /// <returns> Height. </returns>
        public int UsableHeight
        {
            get
            {
                if (m_bIsLogging) m_log.LogFunctionStart("Appliation. UsableHeight", this, 1);
                // Read-only integer; 0 after a handled failure.
                int uh = 0;
                try
                {
                    uh = this.ComRadObject.UsableHeight;
                }
                catch (Exception ex)
                {
                    HandleRADError(ex, "Error getting  UsableHeight");
                }
                if (m_bIsLogging)
                {
                    m_log.LogParameter("Return", "System.Int32", uh.ToString());
                    m_log.LogFunctionEnd("Application.UsableHeight");
                }
                return uh;

            }
        }

        /// <summary>
        /// This function returns the UsableWidth from the underlying COM Object. It is read only.
        /// </summary>
        /// <returns> Usable width. </returns>
        public int UsableWidth
        {
            get
            {
                if (m_bIsLogging) m_log.LogFunctionStart("Appliation.UsableWidth", this, 1);
                // Read-only integer; 0 after a handled failure.
                int uw = 0;
                try
                {
                    uw = this.ComRadObject.UsableWidth;
                }
                catch (Exception ex)
                {
                    HandleRADError(ex, "Error getting  UsableWidth");
                }
                if (m_bIsLogging)
                {
                    m_log.LogParameter("Return", "System.Int32", uw.ToString());
                    m_log.LogFunctionEnd("Application.UsableWidth");
                }
                return uw;

            }

        }

        /// <summary>
        /// This function returns the UserName property from the underlying COM Object.
        /// </summary>
        /// <returns> User Name. </returns>
        public string UserName
        {
            get
            {
                if (m_bIsLogging) m_log.LogFunctionStart("Appliation.UserName", this, 1);
                // Starts as an empty string, so a handled failure returns "" rather than null.
                string un = "";
                try
                {
                    un = this.ComRadObject.UserName;
                }
                catch (Exception ex)
                {
                    HandleRADError(ex, "Error getting UserName");
                }

                if (m_bIsLogging)
                {
                    m_log.LogParameter("Return", "System.String", un.ToString());
                    m_log.LogFunctionEnd("Application.UserName");
                }

                return un;
            }

        }

        /// <summary>
        /// This function returns the Version property from the underlying COM Object.
        /// </summary>
        /// <returns> Version value. </returns>
        public string Version
        {
            get
            {
                if (m_bIsLogging) m_log.LogFunctionStart("Application.Version", this, 1);
                // Empty string fallback when the read fails and HandleRADError returns.
                string vn = "";
                try
                {
                    vn = this.ComRadObject.Version;
                }
                catch (Exception ex)
                {
                    HandleRADError(ex, "Error getting Version");
                }

                if (m_bIsLogging)
                {
                    m_log.LogParameter("Return", "System.String", vn.ToString());
                    m_log.LogFunctionEnd("Application.Version");
                }

                return vn;
            }
        }

        /// <summary>
        /// This function returns the Width property from the underlying COM Object.
        /// </summary>
        /// <returns> Width. </returns>
        public int Width
        {
            get
            {
                if (m_bIsLogging) m_log.LogFunctionStart("Appliation.Width", this, 1);
                // Integer read from the COM Width property; 0 after a handled failure.
                int w = 0;
                try
                {
                    w = this.ComRadObject.Width;
                }
                catch (Exception ex)
                {
                    HandleRADError(ex, "Error getting Width");
                }

                if (m_bIsLogging)
                {
                    m_log.LogParameter("Return", "System.Int32", w.ToString());
                    m_log.LogFunctionEnd("Application.Width");
                }

                return w;
            }
            set
            {
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("Application.Width", this, 1);
                    m_log.LogParameter("In", "System.Int32", value.ToString());
                }
                try
                {
                    // Forwarded unchanged, with no bounds check.
                    this.ComRadObject.Width = value;
                }
                catch (Exception ex)
                {
                    HandleRADError(ex, "Error Setting Width");
                }

                if (m_bIsLogging) m_log.LogFunctionEnd("Application.Width");
            }
        }

        /// <summary>
        /// This function returns the WindowState from the underlying COM Object.
        /// </summary>
        /// <returns> Enum value from WindowStateConstants. </returns>
        public WindowStateConstants WindowState
        {
            get
            {
                if (m_bIsLogging) m_log.LogFunctionStart("Application.WindowState", this, 1);
                // igWindowStateNormal is the fallback returned after a handled failure.
                Valnovex.RAD2D.WindowStateConstants ws = WindowStateConstants.igWindowStateNormal;
                try
                {
                    // The interop window state converts implicitly to the wrapper type.
                    ws = (Valnovex.RAD2D.WindowStateConstants)this.ComRadObject.WindowState;
                }
                catch (Exception ex)
                {
                    HandleRADError(ex, "Error getting WindowState");
                }


                if (m_bIsLogging)
                {
                    m_log.LogParameter("Return", ws.GetType().ToString(), ws.ToString());
                    m_log.LogFunctionEnd("Application.WindowState");
                }

                return ws;
            }
            set
            {
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("Application.WindowState", this, 1);
                    m_log.LogParameter("In", value.GetType().ToString(), value.ToString());
                }
                try
                {
                    // The wrapper value converts implicitly to the interop type on assignment.
                    this.ComRadObject.WindowState = (Valnovex.RAD2D.Interop.RAD2D.WindowStateConstants)value;
                }
                catch (Exception ex)
                {
                    HandleRADError(ex, "Error setting WindowState");
                }

                if (m_bIsLogging) m_log.LogFunctionEnd("Application.WindowState");
            }
        }

     
      
        /// <summary>
        /// This function returns the list of RAD wrapper Documents object from the
        /// underlying COM  Object. To free the underlying memory, please call
        /// <b> Close() </b> function on the Documents object after the usage is done.
        /// </summary>
        /// <returns> Documents Object. </returns>
        public Valnovex.RAD2D.Documents Documents
        {
            get
            {
                 
                // Start and end log entries are written only on the read that creates the wrapper;
                // reads answered from the field write no log entries.
                if (m_oDocuments == null)
                {
                    if (m_bIsLogging) m_log.LogFunctionStart("Application.Documents", this, 1);
                    Valnovex.RAD2D.Interop.RAD2D.Documents documents=null ;
                    try
                    {
                        documents = this.ComRadObject.Documents;
                        // The wrapper is stored so later reads return the same instance until
                        // Dispose clears it.
                        m_oDocuments = new Valnovex.RAD2D.Documents(documents);
                    }
                    catch (Exception ex)
                    {
                        HandleRADError(ex, "Error getting Documents");
                    }
                    if (m_bIsLogging)
                    {                       
                        // Logs the collection's contents as Document items at creation time.
                        m_log.LogParameter<Valnovex.RAD2D.Document>("Return", m_oDocuments);
                        m_log.LogFunctionEnd("Application.Documents");
                    }
                }
                // A failed creation leaves the field null, and this turns it into
                // Rad2dExpectedObjectIsNullException; the next read tries again.
                if (m_oDocuments == null)
                {
                    throw new Rad2dExpectedObjectIsNullException("Documents is null", m_log);
                }
                return m_oDocuments;
            }

        }

        /// <summary>
        /// This function returns the EventObject from the underlying COM Object. To free
        /// the underlying memory, please call <b> Close()</b> function after the usage is done.
        /// </summary>
        /// <returns> EventObject. </returns>
        public Valnovex.RAD2D.ApplicationEvents EventObject
        {
            get
            {
                // Lazily created once, like Documents; only the creating read writes log entries.
                if (m_oApplicationEvents == null)
                {
                    Valnovex.RAD2D.Interop.RAD2D.ApplicationEvents comEvents = null;
                    if (m_bIsLogging) m_log.LogFunctionStart("Application.EventObject", this, 1);
                    try
                    {
                        comEvents = this.ComRadObject.EventObject;
                        // The events wrapper is kept in the field so all callers share it.
                        m_oApplicationEvents = new ApplicationEvents(comEvents);
                    }
                    catch (Exception ex)
                    {
                        HandleRADError(ex, "Error getting CompanyName");
                    }

                    if (m_bIsLogging)
                    {
                        m_log.LogParameter("Return", m_oApplicationEvents);
                        m_log.LogFunctionEnd("Application.EventObject");
                    }
                }

                // Thrown after a failed creation has been handled, so the caller sees a
                // null-object exception rather than null.
                if (m_oApplicationEvents == null)
                {
                    throw new Rad2dExpectedObjectIsNullException("ApplicationEvents is null", m_log);
                }
                return m_oApplicationEvents;
            }
        }

        /// <summary>
        /// This function returns the GeometryServices from the underlying COM Object.
        /// </summary>
        /// <returns> GeometryServices. </returns>
        public Valnovex.RAD2D.GeometryServices GeometryServices
        {
            get
            {
                // Lazily created once and cached; later reads skip both the COM call and the
                // logging.
                if (m_oGeometryServices == null)
                {
                    Valnovex.RAD2D.Interop.RAD2D.GeometryServices comGeomtryService = null;
                    if (m_bIsLogging) m_log.LogFunctionStart("Application.GeometryServices", this, 1);
                    try
                    {
                        comGeomtryService = this.ComRadObject.GeometryServices;
                        // The COM service object is wrapped and stored for reuse until Dispose.
                        m_oGeometryServices = new GeometryServices(comGeomtryService);
                    }
                    catch (Exception ex)
                    {
                        HandleRADError(ex, "Error getting GeometryServices");
                    }

                    if (m_bIsLogging)
                    {
                        m_log.LogParameter("Return", m_oGeometryServices);
                        m_log.LogFunctionEnd("Application.GeometryServices");
                    }
                }
                // A failed creation surfaces here as Rad2dExpectedObjectIsNullException.
                if (m_oGeometryServices == null)
                {
                    throw new Rad2dExpectedObjectIsNullException("GeometryServices is null", m_log);
                }
                return m_oGeometryServices;
            }
        }

        /// <summary> 
        /// This function returns the Visible value from the underlying COM Object. If set
        /// saves the input value with the underlying object.
        /// </summary>
        /// <returns> Boolean value. </returns>
        public bool Visible
        {
            get
            {
                if (m_bIsLogging) m_log.LogFunctionStart("Application.Visible", this, 1);
                // Boolean read with false as the fallback.
                bool vsb = false;
                try
                {
                    vsb = this.ComRadObject.Visible;
                }
                catch (Exception ex)
                {
                    HandleRADError(ex, "Error getting Visible");
                }

                if (m_bIsLogging)
                {
                    m_log.LogParameter("Return", "System.Boolean", vsb.ToString());
                    m_log.LogFunctionEnd("Application.Visible");
                }
                return vsb;
            }
            set
            {
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("Application.Visible", this, 1);
                    m_log.LogParameter("In", "System.Boolean", value.ToString());
                }
                try
                {
                    // Forwarded unchanged to the COM Visible property.
                    this.ComRadObject.Visible = value;
                }
                catch (Exception ex)
                {
                    HandleRADError(ex, "Error Setting Visible");
                }

                if (m_bIsLogging) m_log.LogFunctionEnd("Application.Visible");
            }
        }

        /// <summary>
        /// This function returns the instance of the RAD Wrapper Windows object. To free the
        /// underlying memory, please call <b> Close() </b> function after the usage is done.
        /// </summary>
        /// <returns> Windows object. </returns>
        public Valnovex.RAD2D.Windows Windows
        {
            get
            {
                // Lazily created once and cached, in the same way as Documents.
                if (m_oWindows == null)
                {
                    Valnovex.RAD2D.Interop.RAD2D.Windows windows = null;
                    if (m_bIsLogging) m_log.LogFunctionStart("Application.Windows", this, 1);
                    try
                    {
                        windows = this.ComRadObject.Windows;
                        // Stored so later reads return the same wrapper.
                        m_oWindows = new Windows(windows);
                    }
                    catch (Exception ex)
                    {
                        HandleRADError(ex, "Error getting Windows");
                    }
                    if (m_bIsLogging)
                    {
                        m_log.LogParameter("Return", m_oWindows);
                        m_log.LogFunctionEnd("Application.Windows");
                    }
                }
                // Turns a failed creation into Rad2dExpectedObjectIsNullException.
                if (m_oWindows == null)
                {
                    throw new Rad2dExpectedObjectIsNullException("Windows is null", m_log);
                }
                return m_oWindows;
            }
        }

        /// <summary>
        /// This function returns the instance of the RAD Wrapper ToolBars object. To free the
        /// underlying memory, please call <b> Close() </b> function after the usage is done.
        /// </summary>
        /// <returns> ToolBars object. </returns>
        public Valnovex.RAD2D.ToolBars ToolBars
        {
            get
            {
                // The start entry is written on every read, cached or not.
                if (m_bIsLogging) m_log.LogFunctionStart("Application.Toolbars", this, 1);
                // Lazy creation, as for AddIns and Menus.
                if (m_oToolBars == null)
                {
                    Valnovex.RAD2D.Interop.RAD2D.ToolBars toolBars = null;
                    try
                    {
                        toolBars = this.ComRadObject.ToolBars;
                        m_oToolBars = new ToolBars(toolBars);
                    }
                    catch (Exception ex)
                    {
                        HandleRADError(ex, "Error getting Toolbars");
                    }
                }
                // A failed creation leaves the field null, so this throws and the next read tries
                // again.
                if (m_oToolBars == null)
                {
                    throw new Rad2dExpectedObjectIsNullException("Toolbars is null", m_log);
                }
                if (m_bIsLogging)
                {
                    // Log the current contents of the collection. These evaluations are lazy.
                    m_log.LogParameter<Valnovex.RAD2D.ToolBar>("Return", m_oToolBars);
                    m_log.LogFunctionEnd("Application.Toolbars");
                }
                return m_oToolBars;
            }
        }

        /// <summary>
        /// This function returns the instance of the RAD Wrapper Commands object. To free the
        /// underlying memory, please call <b> Close() </b> function after the usage is done.
        /// </summary>
        /// <returns> Commands object. </returns>
        public Valnovex.RAD2D.Commands Commands
        {
            get
            {
                // Held in a local variable, so a new Commands wrapper is built on every read and
                // Dispose never releases it.
                Valnovex.RAD2D.Commands commands = null;
                if (commands == null)
                {
                    if (m_bIsLogging) m_log.LogFunctionStart("Application.Commands", this, 1);
                    try
                    {
                        Valnovex.RAD2D.Interop.RAD2D.Commands comCommands = this.ComRadObject.Commands;
                        // The wrapper is returned to the caller without being stored on the
                        // application.
                        commands = new Valnovex.RAD2D.Commands(comCommands);
                    }
                    catch (Exception ex)
                    {
                        HandleRADError(ex, "Error getting Commands");
                    }
                    if (m_bIsLogging)
                    {
                        m_log.LogParameter<Valnovex.RAD2D.Command>("Return", commands);
                        m_log.LogFunctionEnd("Application.Commands");
                    }
                }
                // A failed fetch becomes Rad2dExpectedObjectIsNullException.
                if (commands == null)
                {
                    throw new Rad2dExpectedObjectIsNullException("Commands is null", m_log);
                }
                return commands;
            }
        }

        /// <summary>
        /// This function returns the instance of the RAD Wrapper DialogBars object. To free the
        /// underlying memory, please call <b> Close() </b> function after the usage is done.
        /// </summary>
        /// <returns> DialogBars object. </returns>
        public Valnovex.RAD2D.DialogBars DialogBars
        {
            get
            {
                // The start entry is written on every read, cached or not.
                if (m_bIsLogging) m_log.LogFunctionStart("Application.DialogBars", this, 1);
                // Lazy creation, as for the toolbars.
                if (m_oDialogBars == null)
                {
                    Valnovex.RAD2D.Interop.RAD2D.DialogBars dialogBars = null;
                    try
                    {
                        dialogBars = this.ComRadObject.DialogBars;
                        m_oDialogBars = new DialogBars(dialogBars);
                    }
                    catch (Exception ex)
                    {
                        HandleRADError(ex, "Error getting DialogBars");
                    }
                }
                // A failed first creation surfaces here, and the next read tries again.
                if (m_oDialogBars == null)
                {
                    throw new Rad2dExpectedObjectIsNullException("DialogBars is null", m_log);
                }
                if (m_bIsLogging)
                {
                    // Log the current contents of the collection. These evaluations are lazy.
                    m_log.LogParameter<Valnovex.RAD2D.DialogBar>("Return", m_oDialogBars);
                    m_log.LogFunctionEnd("Application.DialogBars");
                }
                return m_oDialogBars;
            }
        }

        /// <summary>
        /// This function adds the macro command from the Underlying COM Object
        /// </summary>
        /// <param name="CmdID"> cmd ID </param>
        /// <param name="ProgID"> programmer ID </param>
        /// <returns> returns true if macro command is added else false. </returns>
        public bool AddMacroCommand(int CmdID, string ProgID)
        {
            if (m_bIsLogging)
            {
                m_log.LogFunctionStart("Application.AddMacroCommand", this, 2);
                m_log.LogParameter("In", typeof(int).ToString(), CmdID.ToString());
                m_log.LogParameter("In", typeof(string).ToString(), ProgID.ToString());
            }
            // Command ID 0 and a null or empty ProgID are rejected outside the try block, so the
            // exception reaches the caller directly.
            if (CmdID == 0 || ProgID == "" || ProgID == null)
            {
                throw new RAD2dInvalidInput("Invalid Input Parameter", m_log);
            }
            bool isAddMacCmd = false;
            try
            {
                // null fills the help-file and in-place arguments of the COM method.
                isAddMacCmd = this.ComRadObject.AddMacroCommand(CmdID, ProgID, null, null);
            }
            catch (Exception ex)
            {
                HandleRADError(ex, "Error Adding AddMacroCommand");
            }
            if (m_bIsLogging)
            {
                m_log.LogParameter("Return", typeof(bool).ToString(), isAddMacCmd.ToString());
                m_log.LogFunctionEnd("Application.AddMacroCommand");
            }
            return isAddMacCmd;

        }
        /// <summary>
        /// This function overloaded add the macro command from the Underlying COM Object
        /// </summary>
        /// <param name="CmdID"> cmd ID </param>
        /// <param name="ProgID"> programmer ID </param>
        /// <param name="HelpFile"> help file </param>
        /// <returns> returns true if macro command is added else false </returns>
        public bool AddMacroCommand(int CmdID, string ProgID, string HelpFile)
        {
            if (m_bIsLogging)
            {
                m_log.LogFunctionStart("Application.AddMacroCommand", this, 3);
                m_log.LogParameter("In", typeof(int).ToString(), CmdID.ToString());
                m_log.LogParameter("In", typeof(string).ToString(), ProgID.ToString());
                m_log.LogParameter("In", typeof(string).ToString(), HelpFile.ToString());
            }
            // This overload also requires a non-empty help file, in addition to the ID and ProgID
            // checks.
            if (CmdID == 0 || ProgID == "" || ProgID == null || HelpFile == "" || HelpFile == null)
            {
                throw new RAD2dInvalidInput("Invalid Input Parameter", m_log);
            }
            bool isAddMacroCmd = false;
            try
            {
                // null fills only the in-place argument here.
                isAddMacroCmd = this.ComRadObject.AddMacroCommand(CmdID, ProgID, HelpFile, null);
            }
            catch (Exception ex)
            {
                HandleRADError(ex, "Error Adding AddMacroCommand");
            }
            if (m_bIsLogging)
            {
                m_log.LogParameter("Return", typeof(bool).ToString(), isAddMacroCmd.ToString());
                m_log.LogFunctionEnd("Application.AddMacroCommand");
            }
            return isAddMacroCmd;
        }

        /// <summary>
        /// This function overloaded add the macro command from the Underlying COM Object
        /// </summary>
        /// <param name="CmdID"> cmd ID </param>
        /// <param name="ProgID"> programmer ID </param>
        /// <param name="HelpFile"> help file </param>
        /// <param name="IsActiveInPlace"> is active in place flag </param>
        /// <returns> returns true if macro command is added else false. </returns>
        public bool AddMacroCommand(int CmdID, string ProgID, string HelpFile, bool IsActiveInPlace)
        {
            if (m_bIsLogging)
            {
                m_log.LogFunctionStart("Application.AddMacroCommand", this, 4);
                m_log.LogParameter("In", typeof(int).ToString(), CmdID.ToString());
                m_log.LogParameter("In", typeof(string).ToString(), ProgID.ToString());
                m_log.LogParameter("In", typeof(string).ToString(), HelpFile.ToString());
                m_log.LogParameter("In", typeof(bool).ToString(), IsActiveInPlace.ToString());
            }
            // This overload passes all four arguments on without the checks that the shorter
            // overloads apply.
            bool isAddMacCmd = false;
            try
            {
                // The in-place flag is passed as the fourth argument, where the shorter overloads
                // pass null.
                isAddMacCmd = this.ComRadObject.AddMacroCommand(CmdID, ProgID, HelpFile, IsActiveInPlace);
            }
            catch (Exception ex)
            {
                HandleRADError(ex, "Error Adding  MacroCommand");
            }
            if (m_bIsLogging)
            {
                m_log.LogParameter("In", typeof(bool).ToString(), isAddMacCmd.ToString());
                m_log.LogFunctionEnd("Application.AddMacroCommand");
            }
            return isAddMacCmd;
        }

        /// <summary>
        /// This function overloaded add the managed macro command from the Underlying COM Object
        /// </summary>
        /// <param name="CmdID">command ID </param>
        /// <param name="fileName"> file name </param>
        /// <param name="commandName"> command name </param>
        /// <param name="IsActiveInPlace"> is active in place flag </param>
        /// <param name="UIActiveType"> UIActivetype from Command Type Constants </param>
        /// <param name="argList"> argument list </param>
        /// <returns> returns true </returns>
        public bool AddManagedMacroCommand(int CmdID, string fileName, string commandName, bool IsActiveInPlace, CommandTypeConstants UIActiveType, string argList)
        {
            if (m_bIsLogging)
            {
                m_log.LogFunctionStart("Application.AddManagedMacroCommand", this, 6);
                m_log.LogParameter("In", typeof(int).ToString(), CmdID.ToString());
                m_log.LogParameter("In", typeof(string).ToString(), fileName.ToString());
                m_log.LogParameter("In", typeof(string).ToString(), commandName.ToString());
                m_log.LogParameter("In", typeof(bool).ToString(), IsActiveInPlace.ToString());
                m_log.LogParameter("In", UIActiveType.GetType().ToString(), UIActiveType.ToString());
                m_log.LogParameter("In", typeof(string).ToString(), argList.ToString());
            }
            // The result stays false when the COM call fails and HandleRADError returns.
            bool isAddManMacroCommand = false;
            try
            {
                // null fills the help-file argument, and UIActiveType converts implicitly to the
                // interop command type constants.
                isAddManMacroCommand = this.ComRadObject.AddManagedMacroCommand(CmdID, fileName, commandName, IsActiveInPlace, (Valnovex.RAD2D.Interop.RAD2D.CommandTypeConstants)UIActiveType, argList, null);
            }
            catch (Exception ex)
            {
                HandleRADError(ex, "Error Adding ManagedMacroCommand");
            }
            if (m_bIsLogging)
            {
                m_log.LogParameter("In", typeof(bool).ToString(), isAddManMacroCommand.ToString());
                m_log.LogFunctionEnd("Application.AddManagedMacroCommand");
            }
            return isAddManMacroCommand;
        }

        /// <summary>
        /// This function overloaded add the managed macro command from the Underlying COM Object
        /// </summary>
        /// <param name="CmdID"> command ID </param>
        /// <param name="fileName"> file name </param>
        /// <param name="commandName"> command name </param>
        /// <param name="IsActiveInPlace"> is active in place flag </param>
        /// <param name="UIActiveType"> UIActivetype from Command Type Constants </param>
        /// <param name="argList"> argument list </param>
        /// <param name="HelpFile"> help file </param>
        /// <returns> returns true </returns>
        public bool AddManagedMacroCommand(int CmdID, string fileName, string commandName, bool IsActiveInPlace, CommandTypeConstants UIActiveType, string argList, string HelpFile)
        {
            if (m_bIsLogging)
            {
                m_log.LogFunctionStart("Application.AddManagedMacroCommand", this, 6);
                m_log.LogParameter("In", typeof(int).ToString(), CmdID.ToString());
                m_log.LogParameter("In", typeof(string).ToString(), fileName.ToString());
                m_log.LogParameter("In", typeof(string).ToString(), commandName.ToString());
                m_log.LogParameter("In", typeof(bool).ToString(), IsActiveInPlace.ToString());
                m_log.LogParameter("In", UIActiveType.GetType().ToString(), UIActiveType.ToString());
                m_log.LogParameter("In", typeof(string).ToString(), argList.ToString());
            }
            bool isAddManMacroCommand = false;
            try
            {
                // Same call as the shorter overload, with the caller's help file in place of null.
                isAddManMacroCommand = this.ComRadObject.AddManagedMacroCommand(CmdID, fileName, commandName, IsActiveInPlace, (Valnovex.RAD2D.Interop.RAD2D.CommandTypeConstants)UIActiveType, argList, HelpFile);
            }
            catch (Exception ex)
            {
                HandleRADError(ex, "Error Adding ManagedMacroCommand");
            }
            if (m_bIsLogging)
            {
                m_log.LogParameter("In", typeof(bool).ToString(), isAddManMacroCommand.ToString());
                m_log.LogFunctionEnd("Application.AddManagedMacroCommand");
            }
            return isAddManMacroCommand;
        }

        /// <summary>
        /// This function overloaded add the standard command from the Underlying COM Object
        /// </summary>
        /// <param name="CmdID">command ID </param>
        /// <param name="CmdCLSID">command CLSID </param>
        /// <param name="IsActiveInPlace">IsActiveInPlace flag </param>
        /// <param name="UIActiveType">UIActiveType from Command Type Constants </param>
        /// <param name="argList"> argument list </param>
        /// <param name="DLLName"> dll name </param>
        /// <returns> returns true </returns>
        public bool AddStandardCommand(int CmdID, string CmdCLSID, bool IsActiveInPlace, CommandTypeConstants UIActiveType, string argList, string DLLName)
        {
            if (m_bIsLogging)
            {
                m_log.LogFunctionStart("Application.AddStandardCommand", this, 6);
                m_log.LogParameter("In", typeof(int).ToString(), CmdID.ToString());
                m_log.LogParameter("In", typeof(string).ToString(), CmdCLSID.ToString());
                m_log.LogParameter("In", typeof(bool).ToString(), IsActiveInPlace.ToString());
                m_log.LogParameter("In", UIActiveType.GetType().ToString(), UIActiveType.ToString());
                m_log.LogParameter("In", typeof(string).ToString(), argList.ToString());
                m_log.LogParameter("In", typeof(string).ToString(), DLLName.ToString());
            }
            bool isAddStdCommand = false;
            try
            {
                // The trailing null fills the help-file argument; the other values, including the
                // CLSID string, are passed unchanged.
                isAddStdCommand = this.ComRadObject.AddStandardCommand(CmdID, CmdCLSID, IsActiveInPlace, (Valnovex.RAD2D.Interop.RAD2D.CommandTypeConstants)UIActiveType, argList, DLLName, null);
            }
            catch (Exception ex)
            {
                HandleRADError(ex, "Error Adding StandardCommand");
            }
            if (m_bIsLogging)
            {
                m_log.LogParameter("In", typeof(bool).ToString(), isAddStdCommand.ToString());
                m_log.LogFunctionEnd("Application.AddStandardCommand");
            }
            return isAddStdCommand;
        }

        /// <summary>
        /// This function overloaded add the standard command from the Underlying COM Object
        /// </summary>
        /// <param name="CmdID">command ID </param>
        /// <param name="CmdCLSID">command CLSID </param>
        /// <param name="IsActiveInPlace">IsActiveInPlace flag </param>
        /// <param name="UIActiveType">UIActiveType from Command Type Constants </param>
        /// <param name="argList"> argument list </param>
        /// <param name="DLLName"> dll name </param>
        /// <param name="HelpFile"> helpfile </param>
        /// <returns> returns true </returns>
        public bool AddStandardCommand(int CmdID, string CmdCLSID, bool IsActiveInPlace, CommandTypeConstants UIActiveType, string argList, string DLLName, string HelpFile)
        {
            if (m_bIsLogging)
            {
                m_log.LogFunctionStart("Application.AddManagedMacroCommand", this, 7);
                m_log.LogParameter("In", typeof(int).ToString(), CmdID.ToString());
                m_log.LogParameter("In", typeof(string).ToString(), CmdCLSID.ToString());
                m_log.LogParameter("In", typeof(bool).ToString(), IsActiveInPlace.ToString());
                m_log.LogParameter("In", UIActiveType.GetType().ToString(), UIActiveType.ToString());
                m_log.LogParameter("In", typeof(string).ToString(), argList.ToString());
                m_log.LogParameter("In", typeof(string).ToString(), DLLName.ToString());
                m_log.LogParameter("In", typeof(string).ToString(), HelpFile.ToString());
            }
            bool isAddStdCommand = false;
            try
            {
                // Same call with the caller's help file in place of null.
                isAddStdCommand = this.ComRadObject.AddStandardCommand(CmdID, CmdCLSID, IsActiveInPlace, (Valnovex.RAD2D.Interop.RAD2D.CommandTypeConstants)UIActiveType, argList, DLLName, HelpFile);
            }
            catch (Exception ex)
            {
                HandleRADError(ex, "Error Adding StandardCommand");
            }
            if (m_bIsLogging)
            {
                m_log.LogParameter("In", typeof(bool).ToString(), isAddStdCommand.ToString());
                m_log.LogFunctionEnd("Application.AddManagedMacroCommand");
            }
            return isAddStdCommand;
        }

        /// <summary>
        /// This function enables and disables command from the Underlying COM Object.
        /// </summary>
        /// <param name="CmdID"> Command ID. </param>
        /// <param name="EnableFlag"> Enable flag. </param>
        public void EnableCommand(int CmdID, bool EnableFlag)
        {
            if (m_bIsLogging)
            {
                m_log.LogFunctionStart("Application.EnableCommand", this, 2);
                m_log.LogParameter("In", typeof(int).ToString(), CmdID.ToString());
                m_log.LogParameter("In", typeof(bool).ToString(), EnableFlag.ToString());
            }
            // Not wrapped in try, so a COM failure or the stale-pointer exception goes straight to
            // the caller instead of to HandleRADError.
            this.ComRadObject.EnableCommand(CmdID, EnableFlag);
            if (m_bIsLogging) m_log.LogFunctionEnd("Application.EnableCommand");
        }

        /// <summary>
        /// This function adds the category from the Underlying COM Object
        /// </summary>
        /// <param name="Name"> name of the category </param>
        /// <param name="SmallMonoID"> small mono ID </param>
        /// <param name="SmallColorID"> small colour ID </param>
        /// <param name="LargeMonoID"> large mono ID </param>
        /// <param name="LargeColorID"> large color ID </param>
        /// <param name="cmdIDs"> command ID's </param>
        /// <param name="CmdCount"> comand count </param>
        /// <returns> boolen value </returns>
        public bool AddCategory(string Name, int SmallMonoID, int SmallColorID, int LargeMonoID,
           int LargeColorID, int[] cmdIDs, short CmdCount)
        {
            if (m_bIsLogging)
            {
                m_log.LogFunctionStart("Application.AddCategory", this, 7);
                m_log.LogParameter("In", typeof(string).ToString(), Name.ToString());
                m_log.LogParameter("In", typeof(int).ToString(), SmallMonoID.ToString());
                m_log.LogParameter("In", typeof(int).ToString(), SmallColorID.ToString());
                m_log.LogParameter("In", typeof(int).ToString(), LargeMonoID.ToString());
                m_log.LogParameter("In", typeof(int).ToString(), LargeColorID.ToString());
                m_log.LogParameter("In", typeof(int).ToString(), cmdIDs.ToString());
                m_log.LogParameter("In", typeof(short).ToString(), CmdCount.ToString());
            }
            bool isAddCat = false;
            try
            {
                // The two trailing nulls fill the command-name list and resource library
                // arguments. cmdIDs and CmdCount are passed as given, and their lengths are not
                // compared.
                isAddCat = this.ComRadObject.AddCategory(Name, SmallMonoID, SmallColorID, LargeMonoID, LargeColorID, cmdIDs, CmdCount, null, null);
            }
            catch (Exception ex)
            {
                HandleRADError(ex, "Error Addding Category");
            }
            if (m_bIsLogging)
            {
                m_log.LogParameter("Return", typeof(bool).ToString(), isAddCat.ToString());
                m_log.LogFunctionEnd("Application.AddCategory");
            }

            return isAddCat;
        }

        /// <summary>
        /// This function overloaded add the category from the Underlying COM Object
        /// </summary>
        /// <param name="Name"> name of the category </param>
        /// <param name="SmallMonoID"> small mono ID </param>
        /// <param name="SmallColorID"> small colour ID </param>
        /// <param name="LargeMonoID"> large mono ID </param>
        /// <param name="LargeColorID"> large color ID </param>
        /// <param name="cmdIDs"> command ID's </param>
        /// <param name="CmdCount"> comand count </param>
        /// <param name="CmdNames"> command names </param>
        /// <returns> boolen value </returns>
        public bool AddCategory(string Name, int SmallMonoID, int SmallColorID, int LargeMonoID,
           int LargeColorID, int[] cmdIDs, short CmdCount, string[] CmdNames)
        {
            if (m_bIsLogging)
            {
                m_log.LogFunctionStart("Application.AddCategory", this, 8);
                m_log.LogParameter("In", typeof(string).ToString(), Name.ToString());
                m_log.LogParameter("In", typeof(int).ToString(), SmallMonoID.ToString());
                m_log.LogParameter("In", typeof(int).ToString(), SmallColorID.ToString());
                m_log.LogParameter("In", typeof(int).ToString(), LargeMonoID.ToString());
                m_log.LogParameter("In", typeof(int).ToString(), LargeColorID.ToString());
                m_log.LogParameter("In", typeof(int).ToString(), cmdIDs.ToString());
                m_log.LogParameter("In", typeof(short).ToString(), CmdCount.ToString());
                m_log.LogParameter("In", typeof(string).ToString(), CmdNames.ToString());
            }
            bool isAddCat = false;
            try
            {
                // Passes the command names, with null in the resource library argument.
                isAddCat = this.ComRadObject.AddCategory(Name, SmallMonoID, SmallColorID, LargeMonoID, LargeColorID, cmdIDs, CmdCount, CmdNames, null);
            }
            catch (Exception ex)
            {
                HandleRADError(ex, "Error Addding Category");
            }
            if (m_bIsLogging)
            {
                m_log.LogParameter("Return", typeof(bool).ToString(), isAddCat.ToString());
                m_log.LogFunctionEnd("Application.AddCategory");
            }

            return isAddCat;
        }

        /// <summary>
        /// This function overloaded add the category from the Underlying COM Object
        /// </summary>
        /// <param name="Name"> name of the category </param>
        /// <param name="SmallMonoID"> small mono ID </param>
        /// <param name="SmallColorID"> small colour ID </param>
        /// <param name="LargeMonoID"> large mono ID </param>
        /// <param name="LargeColorID"> large color ID </param>
        /// <param name="cmdIDs"> command ID's </param>
        /// <param name="CmdCount"> comand count </param>
        /// <param name="CmdNames"> command names </param>
        /// <param name="ResourceDllName"> resource dll name </param>
        /// <returns> boolen value </returns>
        public bool AddCategory(string Name, int SmallMonoID, int SmallColorID, int LargeMonoID,
           int LargeColorID, int[] cmdIDs, short CmdCount, string[] CmdNames, string ResourceDllName)
        {
            if (m_bIsLogging)
            {
                m_log.LogFunctionStart("Application.AddCategory", this, 9);
                m_log.LogParameter("In", typeof(string).ToString(), Name.ToString());
                m_log.LogParameter("In", typeof(int).ToString(), SmallMonoID.ToString());
                m_log.LogParameter("In", typeof(int).ToString(), SmallColorID.ToString());
                m_log.LogParameter("In", typeof(int).ToString(), LargeMonoID.ToString());
                m_log.LogParameter("In", typeof(int).ToString(), LargeColorID.ToString());
                // This overload logs the arrays element by element through the generic
                // LogParameter, where the shorter ones log only the array's type name via
                // ToString.
                m_log.LogParameter<int>("In", cmdIDs);
                m_log.LogParameter("In", typeof(short).ToString(), CmdCount.ToString());
                m_log.LogParameter<string>("In", CmdNames);
                m_log.LogParameter("In", typeof(string).ToString(), ResourceDllName.ToString());
            }
            bool isAddCat = false;
            try
            {
                // All nine arguments go to the COM method with no nulls filled in.
                isAddCat = this.ComRadObject.AddCategory(Name, SmallMonoID, SmallColorID, LargeMonoID, LargeColorID, cmdIDs, CmdCount, CmdNames, ResourceDllName);
            }
            catch (Exception ex)
            {
                HandleRADError(ex, "Error Addding Category");
            }
            if (m_bIsLogging)
            {
                m_log.LogParameter("Return", typeof(bool).ToString(), isAddCat.ToString());
                m_log.LogFunctionEnd("Application.AddCategory");
            }

            return isAddCat;
        }

        /// <summary>
        /// This function returns the string from resource from the Underlying COM Object
        /// </summary>
        /// <param name="StringID"> string ID </param>
        /// <returns> returns the string </returns>
        public string LoadStringFromResource(int StringID)
        {
            if (m_bIsLogging)
            {
                m_log.LogFunctionStart("Application.LoadStringFromResource", this, 2);
                m_log.LogParameter("In", typeof(int).ToString(), StringID.ToString());
            }
            // Returns an empty string, not null, when the COM call fails and HandleRADError
            // returns.
            string str = "";
            try
            {
                // The string ID is forwarded unchanged; an unknown ID is handled entirely by the
                // COM object.
                str = this.ComRadObject.LoadStringFromResource(StringID);
            }
            catch (Exception ex)
            {
                HandleRADError(ex, "Error loading StringFromResource");
            }
            if (m_bIsLogging)
            {
                m_log.LogParameter("Return", typeof(string).ToString(), str.ToString());
                m_log.LogFunctionEnd("Application.LoadStringFromResource");
            }
            return str;
        }

        /// <summary>
        /// This function returns whether the application runs as the RAD Control from the Underlying COM Object
        /// </summary>
        /// <returns> returns the Running status of the control </returns>
        public bool RunningAsRADControl
        {
            get
            {
                if (m_bIsLogging) m_log.LogFunctionStart("Application.RunningAsRADControl", this, 1);
                // Read-only flag; false after a handled failure.
                bool isRADCtrl = false;
                try
                {
                    isRADCtrl = this.ComRadObject.RunningAsRADControl;
                }
                catch (Exception ex)
                {
                    HandleRADError(ex, "Error  Running AsRADControl");
                }

                if (m_bIsLogging)
                {
                    m_log.LogParameter("Return", "System.Boolean", isRADCtrl.ToString());
                    m_log.LogFunctionEnd("Application.RunningAsRADControl");
                }

                return isRADCtrl;

            }
        }

        /// <summary>
        /// These functions get and set the Environment of an application from the underlying COM Object
        /// </summary>
        /// <value> environment value is string. </value>
        public string Environment
        {
            get
            {
                if (m_bIsLogging) m_log.LogFunctionStart("Application.Environment", this, 1);
                // Empty string fallback when the read fails and HandleRADError returns.
                string env = "";
                try
                {
                    env = this.ComRadObject.Environment;
                }
                catch (Exception ex)
                {
                    HandleRADError(ex, "Error getting Environment");
                }

                if (m_bIsLogging)
                {
                    m_log.LogParameter("Return", "System.String", env.ToString());
                    m_log.LogFunctionEnd("Application.Environment");
                }

                return env;
            }
            set
            {
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("Application.Environment", this, 1);
                    m_log.LogParameter("In", "System.String", value.ToString());
                }
                try
                {
                    // Forwarded unchanged; the wrapper does not check the value against the
                    // Environments collection.
                    this.ComRadObject.Environment = value;
                }
                catch (Exception ex)
                {
                    HandleRADError(ex, "Error Setting Environment");
                }

                if (m_bIsLogging) m_log.LogFunctionEnd("Application.Environment");
            }
        }

        /// <summary>
        /// This function returns the list of RAD wrapper Environment object from the
        /// underlying COM  Object. To free the underlying memory, please call
        /// <b> Close() </b> function after the object usage is done.
        /// </summary>
        /// <returns> Environments Object. </returns>
        public Valnovex.RAD2D.Environments Environments
        {
            get
            {
                // Built anew on every read, unlike the cached collections, and not released by
                // Dispose.
                Valnovex.RAD2D.Environments environments = null;
                Valnovex.RAD2D.Interop.RAD2D.Environments comEnvironments;
                if (m_bIsLogging) m_log.LogFunctionStart("Application.Environments", this, 1);
                try
                {
                    comEnvironments = this.ComRadObject.Environments;
                    // Wraps whatever the COM object returned; a null or failed fetch leaves
                    // environments null.
                    environments = new Valnovex.RAD2D.Environments(comEnvironments);
                }
                catch (Exception ex)
                {
                    HandleRADError(ex, "Error getting Environments");
                }

                if (m_bIsLogging)
                {
                    // Log the current content of the collection. These evaluations are lazy.
                    m_log.LogParameter<Valnovex.RAD2D.Environment>("Return", environments);
                    m_log.LogFunctionEnd("Application.Environments");
                }
                // Checked after logging, so a failed fetch is logged as a null return before the
                // exception is thrown.
                if (environments == null)
                {
                    throw new Rad2dExpectedObjectIsNullException("Environments is null", m_log);
                }
                return environments;
            }
        }

        /// <summary>
        /// This function returns the value of UseDocumentUnitsInWeightDropDown from the underlying COM Object.
        /// </summary>
        public bool UseDocumentUnitsInWeightDropDown
        {
            get
            {
                if (m_bIsLogging) m_log.LogFunctionStart("Application.UseDocumentUnitsInWeightDropDown ", this, 1);
                // Boolean read with false as the fallback.
                bool isDocUnitsDropDown = false;
                try
                {
                    isDocUnitsDropDown = this.ComRadObject.UseDocumentUnitsInWeightDropDown;
                }
                catch (Exception ex)
                {
                    HandleRADError(ex, "Error getting  UseDocumentUnitsInWeightDropDown");
                }
                if (m_bIsLogging)
                {
                    m_log.LogParameter("Return", "System.Boolean", isDocUnitsDropDown.ToString());
                    m_log.LogFunctionEnd("Application.UseDocumentUnitsInWeightDropDown");
                }
                return isDocUnitsDropDown;

            }
            set
            {
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("Application.UseDocumentUnitsInWeightDropDown", this, 1);
                    m_log.LogParameter("In", "System.Boolean", value.ToString());
                }
                try
                {
                    // Forwarded unchanged to the COM property.
                    this.ComRadObject.UseDocumentUnitsInWeightDropDown = value;
                }
                catch (Exception ex)
                {
                    HandleRADError(ex, "Error Setting UseDocumentUnitsInWeightDropDown");
                }

                if (m_bIsLogging) m_log.LogFunctionEnd("Application.UseDocumentUnitsInWeightDropDown");
            }
        }

        /// <summary>
        /// This function returns the value from OptionsGeneralUndoSteps from the underlying COM Object. If set, saves the value to
        /// the underlying object.
        /// </summary>
        /// <returns> OptionsGeneralUndoSteps value is short type. </returns>
        public short OptionsGeneralUndoSteps
        {
            get
            {
                if (m_bIsLogging) m_log.LogFunctionStart("Application.OptionsGeneralUndoSteps", this, 1);
                // Short read with 0 as the fallback after a handled failure.
                short ogus = 0;
                try
                {
                    ogus = this.ComRadObject.OptionsGeneralUndoSteps;
                }
                catch (Exception ex)
                {
                    HandleRADError(ex, "Error getting OptionsGeneralUndoSteps");
                }

                if (m_bIsLogging)
                {
                    m_log.LogParameter("Return", "System.Int16", ogus.ToString());
                    m_log.LogFunctionEnd("Application.OptionsGeneralUndoSteps");
                }

                return ogus;

            }
            set
            {
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("Application.OptionsGeneralUndoSteps", this, 1);
                    m_log.LogParameter("In", "System.Int16", value.ToString());
                }
                try
                {
                    // Any short is forwarded without a range check.
                    this.ComRadObject.OptionsGeneralUndoSteps = value;
                }
                catch (Exception ex)
                {
                    HandleRADError(ex, "Error Setting OptionsGeneralUndoSteps");
                }

                if (m_bIsLogging) m_log.LogFunctionEnd("Application.OptionsGeneralUndoSteps");
            }
        }

        /// <summary>
        /// This function Sets the  Event Action from the underlying COM Object.
        /// </summary>
        /// <param name="ObjectType"> object type. </param>
        /// <param name="EventType"> event type. </param>
        /// <param name="ActionType"> action type. </param>
        /// <param name="ActionID"> action ID. </param>
        public void SetEventAction(ObjectType ObjectType, EventType EventType, ActionType ActionType, string ActionID)
        {
            if (m_bIsLogging)
            {
                m_log.LogFunctionStart("Application.SetEventAction", this, 4);
                m_log.LogParameter("In", typeof(ObjectType).ToString(), ObjectType.ToString());
                m_log.LogParameter("In", typeof(EventType).ToString(), EventType.ToString());
                m_log.LogParameter("In", typeof(ActionType).ToString(), ActionType.ToString());
                m_log.LogParameter("In", typeof(string).ToString(), ActionID.ToString());
            }
            try
            {
                // System.Reflection.Missing.Value marks the code-base and library arguments as
                // omitted optional COM parameters instead of passing null values. The enum
                // arguments convert implicitly to the interop types.
                this.ComRadObject.SetEventAction((Valnovex.RAD2D.Interop.RAD2D.ObjectType)ObjectType, (Valnovex.RAD2D.Interop.RAD2D.EventType)EventType, (Valnovex.RAD2D.Interop.RAD2D.ActionType)ActionType, ActionID, System.Reflection.Missing.Value, System.Reflection.Missing.Value);
            }
            catch (Exception ex)
            {
                HandleRADError(ex, "Error Setting Event Action");
            }
            if (m_bIsLogging)
            {
                m_log.LogFunctionEnd("Application.SetEventAction");
            }
        }

        /// <summary>
        /// This function overloaded adds the event action from the underlying COM Object.
        /// </summary>
        /// <param name="ObjectType"> object type. </param>
        /// <param name="EventType"> event type. </param>
        /// <param name="ActionType"> action type. </param>
        /// <param name="ActionID"> action ID. </param>
        /// <param name="CodeBase"> code base. </param>
        public void SetEventAction(ObjectType ObjectType, EventType EventType, ActionType ActionType, string ActionID, string CodeBase)
        {
            if (m_bIsLogging)
            {
                m_log.LogFunctionStart("Application.SetEventAction", this, 5);
                m_log.LogParameter("In", typeof(ObjectType).ToString(), ObjectType.ToString());
                m_log.LogParameter("In", typeof(EventType).ToString(), EventType.ToString());
                m_log.LogParameter("In", typeof(ActionType).ToString(), ActionType.ToString());
                m_log.LogParameter("In", typeof(string).ToString(), ActionID.ToString());
                m_log.LogParameter("In", typeof(string).ToString(), CodeBase.ToString());
            }
            try
            {
                // Only the library argument is marked as omitted with Missing.Value here.
                this.ComRadObject.SetEventAction((Valnovex.RAD2D.Interop.RAD2D.ObjectType)ObjectType, (Valnovex.RAD2D.Interop.RAD2D.EventType)EventType, (Valnovex.RAD2D.Interop.RAD2D.ActionType)ActionType, ActionID, CodeBase, System.Reflection.Missing.Value);
            }
            catch (Exception ex)
            {
                HandleRADError(ex, "Error Settin EventAction");
            }
            if (m_bIsLogging) m_log.LogFunctionEnd("Application.SetEventAction");

        }

        /// <summary>
        /// This function overloaded adds the event action from the underlying COM Object.
        /// </summary>
        /// <param name="ObjectType"> object type. </param>
        /// <param name="EventType"> event type. </param>
        /// <param name="ActionType"> action type. </param>
        /// <param name="ActionID"> action ID. </param>
        /// <param name="CodeBase"> code base. </param>
        /// <param name="DLLName"> dll name. </param>
        public void SetEventAction(ObjectType ObjectType, EventType EventType, ActionType ActionType, string ActionID, string CodeBase, string DLLName)
        {
            if (m_bIsLogging)
            {
                m_log.LogFunctionStart("Application.SetEventAction", this, 6);
                m_log.LogParameter("In", typeof(ObjectType).ToString(), ObjectType.ToString());
                m_log.LogParameter("In", typeof(EventType).ToString(), EventType.ToString());
                m_log.LogParameter("In", typeof(ActionType).ToString(), ActionType.ToString());
                m_log.LogParameter("In", typeof(string).ToString(), ActionID.ToString());
                m_log.LogParameter("In", typeof(string).ToString(), CodeBase.ToString());
                m_log.LogParameter("In", typeof(string).ToString(), DLLName.ToString());
            }
            try
            {
                // All six arguments are supplied, so nothing is marked as omitted.
                this.ComRadObject.SetEventAction((Valnovex.RAD2D.Interop.RAD2D.ObjectType)ObjectType, (Valnovex.RAD2D.Interop.RAD2D.EventType)EventType, (Valnovex.RAD2D.Interop.RAD2D.ActionType)ActionType, ActionID, CodeBase, DLLName);
            }
            catch (Exception ex)
            {
                HandleRADError(ex, "Error Settin EventAction");
            }
            if (m_bIsLogging) m_log.LogFunctionEnd("Application.SetEventAction");
        }

        /// <summary>
        /// This function Sets the managed event action from the underlying COM Object.
        /// </summary>
        /// <param name="ObjectType"> object type for Rad ServiceBridge . </param>
        /// <param name="EventType"> event type for Rad ServiceBridge. </param>
        /// <param name="fileName"> file name of the dll. </param>
        /// <param name="commandName"> commandname of the macro to run. </param>
        /// <param name="argList"> any arguments to be passed. </param>
        public void SetManagedEventAction(ObjectType ObjectType, EventType EventType, string fileName, string commandName, string argList)
        {
            if (m_bIsLogging)
            {
                m_log.LogFunctionStart("Application.SetManagedEventAction", this, 5);
                m_log.LogParameter("In", typeof(ObjectType).ToString(), ObjectType.ToString());
                m_log.LogParameter("In", typeof(EventType).ToString(), EventType.ToString());
                m_log.LogParameter("In", typeof(string).ToString(), fileName.ToString());
                // A null command name or argument list is logged as a null entry, and the value is
                // still passed to the COM call unchanged.
                if (commandName != null)
                {
                    m_log.LogParameter("In", typeof(string).ToString(), commandName.ToString());
                }
                else
                {
                    m_log.LogParameter("In", "null", null);
                }
                if (argList != null)
                {
                    m_log.LogParameter("In", typeof(string).ToString(), argList.ToString());
                }
                else
                {
                    m_log.LogParameter("In", "null", null);
                }

            }
            try
            {
                // The enum arguments convert implicitly to the interop types; the strings go
                // through as given.
                this.ComRadObject.SetManagedEventAction((Valnovex.RAD2D.Interop.RAD2D.ObjectType)ObjectType, (Valnovex.RAD2D.Interop.RAD2D.EventType)EventType, fileName, commandName, argList);
            }
            catch (Exception ex)
            {
                HandleRADError(ex, "Error Setting ManagedEventAction");
            }
            if (m_bIsLogging) m_log.LogFunctionEnd("Application.SetManagedEventAction");
        }

        /// <summary>
        /// This function returns the value from ShowAlignmentIndicator from the underlying COM Object. If set, saves the value to
        /// the underlying object.
        /// </summary>
        /// <returns> Boolean value. </returns>
        public bool ShowAlignmentIndicator
        {
            get
            {
                if (m_bIsLogging) m_log.LogFunctionStart("Application.ShowAlignmentIndicator", this, 1);
                // Boolean read with false as the fallback.
                bool sai = false;
                try
                {
                    sai = this.ComRadObject.ShowAlignmentIndicator;
                }
                catch (Exception ex)
                {
                    HandleRADError(ex, "Error getting ShowAlignmentIndicator");
                }

                if (m_bIsLogging)
                {
                    m_log.LogParameter("Return", "System.Boolean", sai.ToString());
                    m_log.LogFunctionEnd("Application.ShowAlignmentIndicator");
                }

                return sai;
            }
            set
            {
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("Application.ShowAlignmentIndicator", this, 1);
                    m_log.LogParameter("In", "System.Boolean", value.ToString());
                }
                try
                {
                    // Forwarded unchanged to the COM property.
                    this.ComRadObject.ShowAlignmentIndicator = value;
                }
                catch (Exception ex)
                {
                    HandleRADError(ex, "Error Setting ShowAlignmentIndicator");
                }

                if (m_bIsLogging) m_log.LogFunctionEnd("Application.ShowAlignmentIndicator");

            }
        }

        /// <summary>
        /// This function returns the value from ShowRelationHandle from the underlying COM Object. If set, saves the value to
        /// the underlying object.
        /// </summary>
        /// <returns> Boolean value. </returns>
        public bool ShowRelationHandle
        {
            get
            {
                if (m_bIsLogging) m_log.LogFunctionStart("Application.ShowRelationHandle", this, 1);
                // Boolean read with false as the fallback.
                bool srh = false;
                try
                {
                    srh = this.ComRadObject.ShowRelationHandle;
                }
                catch (Exception ex)
                {
                    HandleRADError(ex, "Error getting ShowRelationHandle");
                }

                if (m_bIsLogging)
                {
                    m_log.LogParameter("Return", "System.Boolean", srh.ToString());
                    m_log.LogFunctionEnd("Application.ShowRelationHandle");
                }

                return srh;
            }
            set
            {
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("Application.ShowRelationHandle", this, 1);
                    m_log.LogParameter("In", "System.Boolean", value.ToString());
                }
                try
                {
                    // Forwarded unchanged to the COM property.
                    this.ComRadObject.ShowRelationHandle = value;
                }
                catch (Exception ex)
                {
                    HandleRADError(ex, "Error Setting ShowRelationHandle");
                }

                if (m_bIsLogging) m_log.LogFunctionEnd("Application.ShowRelationHandle");
            }
        }

        /// <summary>
        /// This function returns the name from the underlying COM Object.
        /// </summary>
        /// <returns> Name string value. </returns>
        public string Name
        {
            get
            {
                if (m_bIsLogging) m_log.LogFunctionStart("Application.Name", this, 1);
                // Empty string fallback after a handled failure.
                string n = "";
                try
                {
                    n = this.ComRadObject.Name;
                }
                catch (Exception ex)
                {
                    HandleRADError(ex, "Error getting Name");
                }

                if (m_bIsLogging)
                {
                    m_log.LogParameter("Return", "System.String", n.ToString());
                    m_log.LogFunctionEnd("Application.Name");
                }

                return n;
            }
        }

        /// <summary>
        /// This function returns the value from CreateLocateFilter from the underlying COM Object.
        /// </summary>
        /// <returns> the locate filter value. </returns>
        public LocateFilter CreateLocateFilter()
        {
            // Never returns null: a failed or missing filter ends in
            // Rad2dExpectedObjectIsNullException.
            LocateFilter fil = null;
            Valnovex.RAD2D.Interop.RAD2D.LocateFilter locFilter;
            try
            {
                // Logging starts inside the try block here, and the end entry is written only when
                // the wrapper was built without an exception.
                if (m_bIsLogging) m_log.LogFunctionStart("Application.CreateLocateFilter", this, 0);
                // CreateLocateFilter is read as a COM property, and each call wraps the result in
                // a new LocateFilter.
                locFilter = this.ComRadObject.CreateLocateFilter;
                fil = new LocateFilter(locFilter);
                if (m_bIsLogging)
                {
                    m_log.LogParameter<object>("Return", fil);
                    m_log.LogFunctionEnd("Application.CreateLocateFilter");
                }
            }
            catch (Exception ex)
            {
                HandleRADError(ex, "Error Creating Locate Filter");
            }
            // Reached with null only after a failure that HandleRADError returned from.
            if (fil == null)
            {
                throw new Rad2dExpectedObjectIsNullException("LocateFilter is null", m_log);
            }
            return fil;
        }

        /// <summary>
        /// Adds a highlight list of the given type to the application and returns its wrapper.
        /// </summary>
        public HighlightList AddHighlightList(HighlightTypeConstants Type)
        {
            HighlightList oHighlightList = null;
            if (m_bIsLogging)
            {
                m_log.LogFunctionStart("Application.AddHighlightList", this, 1);
                m_log.LogParameter("In", Type);
            }
            try
            {
                oHighlightList = new HighlightList(this.ComRadObject.AddHighlightList((Interop.RAD2D.HighlightTypeConstants)Type));
            }
            catch (Exception ex)
            {
                HandleRADError(ex, "Error in Application.AddHighlightList");
            }
            if (m_bIsLogging)
            {
                m_log.LogParameter("Return", oHighlightList);
                m_log.LogFunctionEnd("Application.AddHighlightList");
            }
            return oHighlightList;
        }

        /// <summary>
        /// This function appends to AssemblySearchPath from the underlying COM Object.
        /// </summary>
        /// <param name="PathToAssemblies"> string PathToAssemblies. </param>
        public void AppendAssemblySearchPath(string PathToAssemblies)
        {
            // The logging calls are inside the try block, so a logging failure is also handed to
            // HandleRADError.
            try
            {
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("Application.AppendAssemblySearchPath", this, 1);
                    m_log.LogParameter("In", "System.String", PathToAssemblies);
                }
                // The path string is forwarded as given; it is not checked for existence or for
                // duplicates.
                this.ComRadObject.AppendAssemblySearchPath(PathToAssemblies);
                if (m_bIsLogging) m_log.LogFunctionEnd("Application.AppendAssemblySearchPath");
            }
            catch (Exception ex)
            {
                HandleRADError(ex, "Error Adding Assembly Search Path");
            }

        }

        /// <summary>
        /// This function removes the AssemblySearchPath from the underlying COM Object.
        /// </summary>
        /// <param name="PathToAssemblies"> string PathToAssemblies. </param>
        public void RemoveAssemblySearchPath(string PathToAssemblies)
        {
            try
            {
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("Application.RemoveAssemblySearchPath", this, 1);
                    m_log.LogParameter("In", "System.String", PathToAssemblies);
                }
                // Forwarded as given; the wrapper does not check whether the path was previously
                // appended.
                this.ComRadObject.RemoveAssemblySearchPath(PathToAssemblies);
                if (m_bIsLogging) m_log.LogFunctionEnd("Application.RemoveAssemblySearchPath");
            }
            catch (Exception ex)
            {
                HandleRADError(ex, "Error Removing Assembly Search Path");
            }
        }

        /// <summary>
        /// This function gets the AssemblySearchPaths from the underlying COM Object.
        /// </summary>
        /// <param name="AssemblySearchPaths"> assemblysearchpaths. </param>
        public void GetAssemblySearchPaths(out System.Collections.ObjectModel.ReadOnlyCollection<string> AssemblySearchPaths)
        {
            // Pre-set to null, which is what the caller sees after any handled failure.
            AssemblySearchPaths = null;
            try
            {
                object assemblyPaths = null;
                if (m_bIsLogging) m_log.LogFunctionStart("Application.GetAssemblySearchPaths", this, 1);
                // The COM method fills a general object by ref.
                this.ComRadObject.GetAssemblySearchPaths(ref assemblyPaths);
                // Expected to be a string array; another runtime type makes the cast throw, and a
                // null result makes Array.AsReadOnly throw ArgumentNullException, both handed to
                // HandleRADError. The read-only collection wraps the array itself rather than
                // copying it.
                AssemblySearchPaths = Array.AsReadOnly((string[])assemblyPaths);
                if (m_bIsLogging)
                {
                    m_log.LogParameter<string>("Out", AssemblySearchPaths);
                    m_log.LogFunctionEnd("Application.GetAssemblySearchPaths");
                }
            }
            catch (Exception ex)
            {
                HandleRADError(ex, "Error Retrieving Assembly Search Paths");
            }
        }

        /// <summary>
        /// This function returns the Value of RunningCommand from the underlying COM Object.It cannot be set.
        /// </summary>
        /// <returns> RunningCommand integer value. </returns>
        public int RunningCommand
        {
            get
            {
                if (m_bIsLogging) m_log.LogFunctionStart("Application.RunningCommand", this, 1);
                // Read-only integer; 0 after a handled failure.
                int rc = 0;
                try
                {
                    rc = this.ComRadObject.RunningCommand;
                }
                catch (Exception ex)
                {
                    HandleRADError(ex, "Error getting  RunningCommand");
                }

                if (m_bIsLogging)
                {
                    m_log.LogParameter("Return", "System.Int32", rc.ToString());
                    m_log.LogFunctionEnd("Application.RunningCommand");
                }

                return rc;
            }
        }

        /// <summary>
        /// This function returns the SkipExternalStyles from the underlying COM Object. If set,
        /// saves the input value with the underlying object.
        /// </summary>
        /// <returns> Boolean. </returns>
        public bool SkipExternalStyles
        {
            get
            {
                if (m_bIsLogging) m_log.LogFunctionStart("Appliation.SkipExternalStyles", this, 0);
                // Boolean read with false as the fallback.
                bool ses = false;
                try
                {
                    ses = this.ComRadObject.SkipExternalStyles;
                }
                catch (Exception ex)
                {
                    HandleRADError(ex, "Error getting SkipExternalStyles");
                }

                if (m_bIsLogging)
                {
                    m_log.LogParameter("Return", "System.Boolean", ses.ToString());
                    m_log.LogFunctionEnd("Application.SkipExternalStyles");
                }


                return ses;
            }
            set
            {
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("Application.SkipExternalStyles", this, 1);
                    m_log.LogParameter("In", "System.Boolean", value.ToString());
                }
                try
                {
                    // Forwarded unchanged to the COM property.
                    this.ComRadObject.SkipExternalStyles = value;
                }
                catch (Exception ex)
                {
                    HandleRADError(ex, "Error setting SkipExternalStyles");
                }

                if (m_bIsLogging) m_log.LogFunctionEnd("Application.SkipExternalStyles");
            }
        }

        /// <summary>
        /// This function returns the value from DisplaySymbolFilesInRecentFiles from the underlying COM Object. If set, saves the value to
        /// the underlying object.
        /// </summary>
        /// <returns> Boolean value. </returns>
        public bool DisplaySymbolFilesInRecentFiles
        {
            get
            {
                if (m_bIsLogging) m_log.LogFunctionStart("Appliation.DisplaySymbolFilesInRecentFiles", this, 0);
                // Boolean read with false as the fallback.
                bool dsr = false;
                try
                {
                    dsr = this.ComRadObject.DisplaySymbolFilesInRecentFiles;
                }
                catch (Exception ex)
                {
                    HandleRADError(ex, "Error getting DisplaySymbolFilesInRecentFiles");
                }

                if (m_bIsLogging)
                {
                    m_log.LogParameter("Return", "System.Boolean", dsr.ToString());
                    m_log.LogFunctionEnd("Application.DisplaySymbolFilesInRecentFiles");
                }

                return dsr;
            }
            set
            {
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("Application.DisplaySymbolFilesInRecentFiles", this, 1);
                    m_log.LogParameter("In", "System.Boolean", value.ToString());
                }
                try
                {
                    // Forwarded unchanged to the COM property.
                    this.ComRadObject.DisplaySymbolFilesInRecentFiles = value;
                }
                catch (Exception ex)
                {
                    HandleRADError(ex, "Error setting DisplaySymbolFilesInRecentFiles");
                }

                if (m_bIsLogging) m_log.LogFunctionEnd("Application.DisplaySymbolFilesInRecentFiles");

            }
        }

        /// <summary>
        /// This function returns the value from DimensionCreateVisualCueMode from the underlying COM Object. If set, saves the value to
        /// the underlying object.
        /// </summary>
        /// <returns> Boolean value. </returns>
        public bool DimensionCreateVisualCueMode
        {
            get
            {
                if (m_bIsLogging) m_log.LogFunctionStart("Appliation.DimensionCreateVisualCueMode", this, 1);
                // Boolean read with false as the fallback.
                bool dcm = false;
                try
                {
                    dcm = this.ComRadObject.DimensionCreateVisualCueMode;
                }
                catch (Exception ex)
                {
                    HandleRADError(ex, "Error getting DimensionCreateVisualCueMode");
                }

                if (m_bIsLogging)
                {
                    m_log.LogParameter("Return", "System.Boolean", dcm.ToString());
                    m_log.LogFunctionEnd("Application.DimensionCreateVisualCueMode");
                }

                return dcm;
            }
            set
            {
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("Application.DimensionCreateVisualCueMode", this, 1);

                    m_log.LogParameter("In", "System.Boolean", value.ToString());
                }
                try
                {
                    // Forwarded unchanged to the COM property.
                    this.ComRadObject.DimensionCreateVisualCueMode = value;
                }
                catch (Exception ex)
                {
                    HandleRADError(ex, "Error Setting DimensionCreateVisualCueMode");
                }

                if (m_bIsLogging) m_log.LogFunctionEnd("Application.DimensionCreateVisualCueMode");
            }

        }

        /// <summary>
        /// This function removes the Category from the underlying COM Object.
        /// </summary>
        /// <param name="Name"> string Name of category. </param>
        public void RemoveCategory(string Name)
        {
            if (m_bIsLogging)
            {
                m_log.LogFunctionStart("Application.RemoveCategory", this, 1);
                // A null name is logged as the text null and still passed to the COM call.
                if (Name != null)
                {
                    m_log.LogParameter("In", "System.String", Name);
                }
                else
                {
                    m_log.LogParameter("In", "System.String", "null");
                }
            }
            try
            {
                // No check is made here that the category exists; the result of the removal is
                // visible only through HandleRADError on failure.
                this.ComRadObject.RemoveCategory(Name);
            }
            catch (Exception ex)
            {
                HandleRADError(ex, "Error removing the category from category list");
            }
            if (m_bIsLogging) m_log.LogFunctionEnd("Application.RemoveCategory");
        }

        /// <summary>
        /// This function sets TaggedTxtFileName from underlying COM Object.
        /// </summary>
        public void SetTaggedTxtFileName(string strRADFileName)
        {
            //Check if input strRADFileName is valid
            try
            {
                bool file;
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("Application.SetTaggedTxtFileName", this, 1);
                    m_log.LogParameter("In", "System.String", strRADFileName);
                }
                // An empty string means the tagged text storage of the active document is used, so
                // a document must be open. A non-empty string must name a file that exists on
                // disk.
                if (strRADFileName == "")
                {
                    // Reads the ActiveDocument property, which writes its own nested log entries
                    // and returns null when no document is active.
                    if (ActiveDocument == null)
                    {
                        // Thrown inside the try block, so this exception, like the missing-file
                        // one below, is handed to HandleRADError rather than straight to the
                        // caller.
                        throw new RAD2dNoActiveDocument("There is No Active Document. Please provide valid file with Active Document", m_log);
                    }
                }
                else
                {
                    // A null name skips the empty-string branch and reaches File.Exists, which
                    // returns false for null, so it is reported as a missing file.
                    file = System.IO.File.Exists(strRADFileName);
                    if (!file)
                    {
                        throw new RAD2dFileNotExist("File Does not Exist. Please Enter Valid FilePath or Check FileName.", m_log);
                    }
                }
                // The empty string itself is forwarded to the COM object in the active-document
                // case.
                this.ComRadObject.SetTaggedTxtFileName(strRADFileName);
                if (m_bIsLogging) m_log.LogFunctionEnd("Application.SetTaggedTXTFileName");
            }
            catch (Exception ex)
            {
                HandleRADError(ex, "Error Not a valid file Name");
            }
        }

        /// <summary>
        /// This function gets TaggedTxtStreamNames from underlying COM Object.
        /// </summary>
        /// <returns> out int and the string array in which all TaggedTxtStreamNames are stored. </returns>
        public void GetTaggedTxtStreamNames(string strStgName, out int intNumStreams, out string[] strStreamNamesArray)
        {
            // Both outputs are set before the try block, so after any handled failure the caller
            // gets a count of 0 and an empty array.
            intNumStreams = 0;
            object StreamNamesArray = null;
            object storageName = null;
            strStreamNamesArray = new string[0];
            try
            {
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("Application.GetTaggedTxtStreamNames", this, 1);
                    if (strStgName != null)
                    {
                        m_log.LogParameter("In", "System.String", strStgName);
                    }
                    else
                    {
                        m_log.LogParameter("In", "System.String", "null");
                    }
                }
                // This validation exception is thrown inside the try block and so ends up in
                // HandleRADError.
                if (strStgName == "" || strStgName == null)
                {
                    throw new RAD2dInvalidInput("Application.GetTaggedTxtStreamNames Failed. Please provide vaid Storage Name", m_log);
                }
                // The count travels as a boxed object passed by ref, and the COM call replaces it
                // with the number of streams.
                storageName = intNumStreams;
                StreamNamesArray = strStreamNamesArray;
                // The return value is the array of names, typed as object.
                StreamNamesArray = this.ComRadObject.GetTaggedTxtStreamNames(strStgName, ref storageName);
                // Unboxing with (int) throws InvalidCastException if the COM call returned a boxed
                // value of another type.
                intNumStreams = (int)storageName;
                // When the COM array is null the empty output array stays, even if the count is
                // not zero.
                if (StreamNamesArray != null)
                {
                    // Treating the result as a general Array lets Array.Copy convert each element
                    // into the string array.
                    Array StreamNamesArray1 = (Array)StreamNamesArray;
                    // The output is sized by the reported count. For a COM array of 5 names and a
                    // count of 3, the result holds the first three; a count larger than the source
                    // makes Array.Copy throw.
                    strStreamNamesArray = new string[intNumStreams];
                    Array.Copy(StreamNamesArray1, strStreamNamesArray, intNumStreams);//contents copied to target array with starting  index position as 0, ending at intNumStreams .
                }
                if (m_bIsLogging)
                {
                    m_log.LogParameter("Out", "System.Int32", intNumStreams.ToString());
                    m_log.LogParameter<string>("Out", strStreamNamesArray);
                    m_log.LogFunctionEnd("Application.GetTaggedTxtStreamNames");
                }
            }
            catch (Exception ex)
            {
                HandleRADError(ex, "Error in Application.GetTaggedTxtStreamNames method.");
            }
        }

        /// <summary>
        /// This function gets TaggedText data  from underlying COM Object.
        /// </summary>
        /// <returns> out strVarData contains the data of the stream. </returns>
        public void GetTaggedTxtData(string strStgName, string strStreamName, ref string strVarData)
        {
            try
            {
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("Application.GetTaggedTxtData", this, 2);
                    m_log.LogParameter("In", "System.String", strStgName.ToString());
                    m_log.LogParameter("In", "System.String", strStreamName.ToString());
                }
                // Only the storage name is validated; a null or empty stream name goes to the COM
                // call unchanged.
                if (strStgName == "" || strStgName == null)
                {
                    throw new RAD2dInvalidInput("Application.GetTaggedTxtData Failed. Please provide valid Storage Name", m_log);
                }
                // strVarData is assigned only on success, so after a handled failure it keeps the
                // caller's original value.
                strVarData = this.ComRadObject.GetTaggedTxtData(strStgName, strStreamName);
                if (m_bIsLogging)
                {
                    // A null result is logged as the text null.
                    if (strVarData != null)
                    {
                        m_log.LogParameter("Ref", "System.String", strVarData);
                    }
                    else
                    {
                        m_log.LogParameter("Ref", "System.String", "null");
                    }
                    m_log.LogFunctionEnd("Application.GetTaggedTxtData");
                }
            }
            catch (Exception ex)
            {
                HandleRADError(ex, "Error in Application.GetTaggedTxtData method.");
            }
        }

        /// <summary>
        /// This function sets TaggedTxtData from underlying COM Object.
        /// </summary>
        public void SetTaggedTxtData(string strStgName, string strStreamName, string strData)
        {
            try
            {
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("Application.SetTaggedTxtData", this, 3);
                    m_log.LogParameter("In", "System.String", strStgName);
                    m_log.LogParameter("In", "System.String", strStreamName);
                    m_log.LogParameter("In", "System.String", strData);
                }
                // Both names must be non-empty; the data itself may be null or empty.
                if (strStgName == "" || strStgName == null || strStreamName == "" || strStreamName == null)
                {
                    throw new RAD2dInvalidInput("Application.SetTaggedTxtDat Failed. Please provide valid StorageName or Stream Name", m_log);
                }
                // The three strings go to the COM object unchanged after validation.
                this.ComRadObject.SetTaggedTxtData(strStgName, strStreamName, strData);
                if (m_bIsLogging) m_log.LogFunctionEnd("Application.SetTaggedTxtData");

            }

            catch (Exception ex)
            {
                HandleRADError(ex, "Error in Application.SetTaggedTxtData method.");
            }
        }

        /// <summary>
        /// This functionRemovesTaggedText from underlying COM Object.
        /// </summary>
        public void RemoveTaggedTxtData(string strStgName, string strStreamName)
        {
            try
            {
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("Application.RemoveTaggedTxtData", this, 2);
                    m_log.LogParameter("In", "System.String", strStgName);
                    m_log.LogParameter("In", "System.String", strStreamName);
                }
                // Both names must be non-empty, and the check runs inside the try block.
                if (strStgName == "" || strStgName == null || strStreamName == "" || strStreamName == null)
                {
                    throw new RAD2dInvalidInput("Application.RemoveTaggedTxtData Failed. Please provide valid StorageName or StrStreamName", m_log);
                }
                // Forwarded after validation; the wrapper does not check that the stream exists.
                this.ComRadObject.RemoveTaggedTxtData(strStgName, strStreamName);
                if (m_bIsLogging) m_log.LogFunctionEnd("Application.RemoveTaggedTxtData");
            }
            catch (Exception ex)
            {
                HandleRADError(ex, "Error in Application.RemoveTaggedTxtData method.");
            }
        }

        /// <summary>
        /// This function Completes TaggredText in  underlying COM Object.
        /// </summary>
        public void CompleteTaggedTxt(int blnSaveChanges)
        {
            try
            {

                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("Application.CompleteTaggedTxt", this, 1);
                    m_log.LogParameter("In", "System.Int32", blnSaveChanges.ToString());
                }
                // The int flag is forwarded without interpretation.
                this.ComRadObject.CompleteTaggedTxt(blnSaveChanges);
                if (m_bIsLogging)
                {
                    m_log.LogFunctionEnd("Application.CompleteTaggedTxt");
                }
            }
            catch (Exception ex)
            {
                HandleRADError(ex, "Error in Application.CompleteTaggedTxt method.");
            }
        }

        /// <summary>
        /// This function returns the CTRLDragOverride from the underlying COM Object. If set,
        /// saves the input value with the underlying object.
        /// </summary>
        /// <returns> Boolean. </returns>
        public bool CTRLDragOverride
        {
            get
            {
                if (m_bIsLogging) m_log.LogFunctionStart("Application.CTRLDragOverride", this, 1);
                // Boolean read with false as the fallback.
                bool ctrl = false;
                try
                {
                    ctrl = this.ComRadObject.CTRLDragOverride;
                }
                catch (Exception ex)
                {
                    HandleRADError(ex, "Error getting CTRLDragOverride");
                }

                if (m_bIsLogging)
                {
                    m_log.LogParameter("Out", "System.Boolean", ctrl.ToString());
                    m_log.LogFunctionEnd("Application.CTRLDragOverride");
                }

                return ctrl;
            }
            set
            {
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("Application.CTRLDragOverride", this, 1);
                    m_log.LogParameter("In", "System.Boolean", value.ToString());
                }
                try
                {
                    // Forwarded unchanged to the COM property.
                    this.ComRadObject.CTRLDragOverride = value;
                }
                catch (Exception ex)
                {
                    HandleRADError(ex, "Error setting CTRLDragOverride");
                }

                if (m_bIsLogging) m_log.LogFunctionEnd("Application.CTRLDragOverride");
            }
        }
        #endregion

        #region Internal Methods

        /// <summary>
        /// Explicit release path, internal to the assembly.
        /// </summary>
        internal void Dispose()
        {
            Dispose(true);

            // Suppressing finalization stops the finalizer from running Dispose(false) later.
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Shared release logic for the explicit and finalizer paths; bDisposing tells the two
        /// apart.
        /// </summary>
        private void Dispose(Boolean bDisposing)
        {
            // The flag makes repeated calls do nothing.
            if (m_bDisposed == false)
            {
                // On the explicit path only, the cached child wrappers are disposed and cleared in
                // a fixed order: add-ins, documents, windows, events, toolbars, menus, dialog
                // bars, geometry services.
                if (bDisposing)
                {
                    if (m_oAddIns != null)
                    {
                        m_oAddIns.Dispose();
                        m_oAddIns = null;
                    }

                    if (m_oDocuments != null)
                    {
                        m_oDocuments.Dispose();
                        m_oDocuments = null;
                    }
                    if (m_oWindows != null)
                    {
                        m_oWindows.Dispose();
                        m_oWindows = null;
                    }

                    if (m_oApplicationEvents != null)
                    {
                        m_oApplicationEvents.Dispose();
                        m_oApplicationEvents = null;
                    }

                    if (m_oToolBars != null)
                    {
                        m_oToolBars.Dispose();
                        m_oToolBars = null;
                    }
                    if (m_oMenus != null)
                    {
                        m_oMenus.Dispose();
                        m_oMenus = null;
                    }
                    if (m_oDialogBars != null)
                    {
                        m_oDialogBars.Dispose();
                        m_oDialogBars = null;
                    }
                    if (m_oGeometryServices != null)
                    {
                        m_oGeometryServices.Dispose();
                        m_oGeometryServices = null;
                    }
                   
                }
                // Runs on both paths; the cache item is disposed with false and then cleared.
                if (m_oCacheItem != null)
                {
                    m_oCacheItem.Dispose(false);
                    m_oCacheItem = null;
                }
                // FinalReleaseComObject sets the runtime callable wrapper's reference count to
                // zero in one step, releasing the COM object even if the reference was obtained
                // several times. Clearing the field makes later ComRadObject access throw the
                // stale-pointer exception.
                if (m_oComRADApplication != null)
                {
                    int isaceess=Marshal.FinalReleaseComObject(m_oComRADApplication);
                    m_oComRADApplication = null;
                }
                // Set last, so the release steps above run at most once.
                m_bDisposed = true;
            }
        }

        #endregion
    }
}
