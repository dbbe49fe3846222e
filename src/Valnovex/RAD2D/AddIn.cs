/*
 * Wraps one add-in object of the drafting application's COM API so that .NET callers can read its
 * details, install, uninstall and initialise it, and reach its server object. Every public member
 * follows the same path. It logs the call's start and parameters when m_bIsLogging is set, then
 * reaches the COM object through ComRadObject inside a try block, and passes any exception to
 * HandleRADError. It then logs the return value and the end of the call. After Dispose or Delete,
 * the COM reference is released and nulled, so every later member call fails in ComRadObject with
 * a stale-pointer exception.
 */
using System;
using System.Runtime.InteropServices;
using Valnovex.RAD2D.Interop.RAD2D;

namespace Valnovex.RAD2D
{
    /// <summary>
    /// A managed wrapper around one COM AddIn. Instances are created only inside the assembly,
    /// because the constructor is internal, and callers obtain them through the AddIns collection.
    /// </summary>
    public class AddIn : RADObject
    {
        #region Private Variables
        /// <summary>
        /// The wrapped COM add-in. It is set once by the constructor and set to null only by
        /// Dispose, after its runtime-callable wrapper has been released.
        /// </summary>
        private Interop.RAD2D.AddIn m_oComRadAddIn = null;
        /// <summary>
        /// The wrapper cache's entry for this object. It is assigned from outside through CacheItem
        /// and disposed together with this wrapper.
        /// </summary>
        private Valnovex.RAD2D.Internal.CacheItem m_oCacheItem = null;
        /// <summary>
        /// Guards Dispose(bool) so that the cache item and the COM reference are released at most
        /// once, even when both Dispose and the finalizer run.
        /// </summary>
        private bool m_bDisposed = false;
        #endregion Private Variables

        #region Constructor/Destructor

        /// <summary>
        /// Rejects a null COM object up front. Because of this check, a null field later can only
        /// mean that the wrapper was disposed.
        /// </summary>
        internal AddIn(Interop.RAD2D.AddIn addIn)
        {
            if (addIn == null)
                throw new ArgumentNullException("addIn");

            this.m_oComRadAddIn = addIn;
        }

        /// <summary>
        /// Runs the same release steps as Dispose(true), because the bDisposing branch holds no
        /// work of its own.
        /// </summary>
        ~AddIn()
        {
            Dispose(false);
        }

        #endregion Constructor/Destructor

        #region Internal Functions

        /// <summary>
        /// Hands the wrapper cache the raw COM object. Because it goes through ComRadObject, it
        /// throws the stale-pointer exception once this wrapper has been disposed.
        /// </summary>
        internal override Object ComfromNet()
        {
            return this.ComRadObject;
        }

        #endregion Internal Functions

        #region Private Properties

            #region ComRadObject property
        /// <summary>
        /// The single gate to the COM object. Every member reads it inside its try block, so a
        /// disposed wrapper's stale-pointer exception also reaches HandleRADError.
        /// </summary>
        private Interop.RAD2D.AddIn ComRadObject
            {
                get
                {
                    if (m_oComRadAddIn == null)
                    {
                        throw new Valnovex.RAD2D.Exceptions.Rad2dStalePointerException("The underlying COM AddIn object is invalid/stale.", m_log);
                    }

                    return m_oComRadAddIn;
                }
            }
            #endregion ComRadObject property
            #region Cache Item Property

            /// <summary>
            /// Read and written by the wrapper cache. Dispose(bool) is the only code here that uses
            /// it, to dispose the entry and clear the link.
            /// </summary>
            internal Internal.CacheItem CacheItem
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
            #endregion Cache Item Property
        #endregion Private Properties

        #region Public RAD2D Wrapper Interface

        #region AddInID Property
        /// <summary>
        /// Reads the add-in's identifier from COM. If HandleRADError returns instead of throwing,
        /// the getter falls through and returns the null it started with.
        /// </summary>
        public string AddInID
        {
            get
            {
                if (m_bIsLogging)
                {
                    // The last argument matches the number of LogParameter calls the member makes.
                    // Here that is 1, for the return value only, while Delete passes 0 and Install
                    // passes 1 for its single In parameter.
                    m_log.LogFunctionStart("AddIn.AddInID", this, 1);
                }
                string retType = null;
                try
                {
                    retType = ComRadObject.AddInID;
                }
                catch (Exception oException)
                {
                    HandleRADError(oException, "Error in AddIn.AddInID");
                }

                if (m_bIsLogging)
                {
                    m_log.LogParameter("Return", "System.String", retType ?? String.Empty);
                    m_log.LogFunctionEnd("AddIn.AddInID");
                }

                return retType;
            }
        }
        #endregion AddInID Property
        #region CodeBase Property
        /// <summary>
        /// Reads the add-in's code base string from COM, following the same log, try and
        /// HandleRADError path as AddInID.
        /// </summary>
        public string CodeBase
        {
            get
            {
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("AddIn.CodeBase", this, 1);
                }
                string retType = null;
                try
                {
                    retType = ComRadObject.CodeBase;
                }
                catch (Exception oException)
                {
                    HandleRADError(oException, "Error in AddIn.CodeBase");
                }

                if (m_bIsLogging)
                {
                    m_log.LogParameter("Return", "System.String", retType ?? String.Empty);
                    m_log.LogFunctionEnd("AddIn.CodeBase");
                }

                return retType;
            }
        }
        #endregion CodeBase Property
        #region Delete Method
        /// <summary>
        /// Deletes the add-in on the COM side and then releases this wrapper. Any later call on
        /// this object therefore throws the stale-pointer exception.
        /// </summary>
        public void Delete()
        {
            if (m_bIsLogging)
            {
                m_log.LogFunctionStart("AddIn.Delete", this, 0);
            }

            try
            {
                ComRadObject.Delete();
                // Runs only if the COM Delete succeeded. If Delete throws, the wrapper and its COM
                // reference stay intact and the error goes to HandleRADError.
                Dispose(true);
            }
            catch (Exception oException)
            {
                HandleRADError(oException, "Error in AddIn.Delete");
            }

            if (m_bIsLogging)
            {
                m_log.LogFunctionEnd("AddIn.Delete");
            }
        }
        #endregion Delete Method
        #region  Description Property
        /// <summary>
        /// Reads the add-in's description from COM, following the same pattern as AddInID.
        /// </summary>
        public string Description
        {
            get
            {
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("AddIn.Description", this, 1);
                }
                string retType = null;
                try
                {
                    retType = ComRadObject.Description;
                }
                catch (Exception oException)
                {
                    HandleRADError(oException, "Error in AddIn.Description");
                }

                if (m_bIsLogging)
                {
                    m_log.LogParameter("Return", "System.String", retType ?? String.Empty);
                    m_log.LogFunctionEnd("AddIn.Description");
                }

                return retType;
            }
        }
        #endregion Description Property
        #region Hidden Property
        /// <summary>
        /// Returns false when HandleRADError returns after a failure, because that is the initial
        /// value of retType.
        /// </summary>
        public bool Hidden
        {
            get
            {
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("AddIn.Hidden", this, 1);
                }
                bool retType = false;
                try
                {
                    retType = ComRadObject.Hidden;
                }
                catch (Exception oException)
                {
                    HandleRADError(oException, "Error in AddIn.Hidden");
                }

                if (m_bIsLogging)
                {
                    m_log.LogParameter("Return", "System.Boolean", retType.ToString());
                    m_log.LogFunctionEnd("AddIn.Hidden");
                }

                return retType;
            }
        }
        #endregion Hidden Property
        #region InitializeApplication Method
        /// <summary>
        /// Forwards to the COM InitializeApplication with no arguments. Only its start and end are
        /// logged.
        /// </summary>
        public void InitializeApplication()
        {
            if (m_bIsLogging)
            {
                m_log.LogFunctionStart("AddIn.InitializeApplication", this, 0);
            }

            try
            {
                ComRadObject.InitializeApplication();
            }
            catch (Exception oException)
            {
                HandleRADError(oException, "Error in AddIn.InitializeApplication");
            }

            if (m_bIsLogging)
            {
                m_log.LogFunctionEnd("AddIn.InitializeApplication");
            }
        }
        #endregion InitializeApplication Method
        #region Install Method
        /// <summary>
        /// Installs the add-in, optionally for one document.
        /// </summary>
        public void Install(Document objDocument = null)
        {
            Interop.RAD2D.Document oComDoc;

            if (m_bIsLogging)
            {
                m_log.LogFunctionStart("AddIn.Install", this, 1);
                m_log.LogParameter("In", objDocument);
            }

            oComDoc = null;
            try
            {
                // A null document is passed to COM as null. Otherwise, the document wrapper's
                // internal COM document is passed, so the COM API never receives a managed
                // wrapper.
                if (objDocument != null)
                {
                    oComDoc = objDocument.GetInternalComDocument();
                }
                
                ComRadObject.Install(oComDoc);
;
            }
            catch (Exception oException)
            {
                HandleRADError(oException, "Error in AddIn.Install");
            }

            if (m_bIsLogging)
            {
                m_log.LogFunctionEnd("AddIn.Install");
            }
        }
#endregion Install Method
        #region IsInstalled Property
        /// <summary>
        /// Returns false both when the add-in is not installed and when HandleRADError returns
        /// after a failure.
        /// </summary>
        public bool IsInstalled
        {
            get
            {
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("AddIn.IsInstalled", this, 1);
                }
                bool retType = false;
                try
                {
                    retType = ComRadObject.IsInstalled;
                }
                catch (Exception oException)
                {
                    HandleRADError(oException, "Error in AddIn.IsInstalled");
                }

                if (m_bIsLogging)
                {
                    m_log.LogParameter("Return", "System.Boolean", retType.ToString());
                    m_log.LogFunctionEnd("AddIn.IsInstalled");
                }

                return retType;
            }
        }
        #endregion IsInstalled Property
        #region  Name Property
        /// <summary>
        /// Reads the add-in's name from COM, following the same pattern as AddInID.
        /// </summary>
        public string Name
        {
            get
            {
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("AddIn.Name", this, 1);
                }
                string retType = null;
                try
                {
                    retType = ComRadObject.Name;
                }
                catch (Exception oException)
                {
                    HandleRADError(oException, "Error in AddIn.Name");
                }

                if (m_bIsLogging)
                {
                    m_log.LogParameter("Return", "System.String", retType ?? String.Empty);
                    m_log.LogFunctionEnd("AddIn.Name");
                }

                return retType;
            }
        }
        #endregion Name Property
        #region ServerObject Property
        /// <summary>
        /// Returns the add-in's server object, with the loader case unwrapped through reflection.
        /// </summary>
        public Object ServerObject
        {
            get
            {
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("AddIn.ServerObject", this, 1);
                }

                Object oRetVal = null;
                try
                {
                    // If COM returns null here, no type is read and oRetVal is returned as null.
                    Object oServerObject = ComRadObject.ServerObject;

                    // See what type of object it is before
                    // we try to pass back the managed object when relevant.

                    Type oServerObjectType = (oServerObject != null) ? oServerObject.GetType() : null;
                    // The first branch leaves oRetVal null, so a COM-based server object is
                    // returned to the caller as null.
                    if (oServerObjectType == null || oServerObjectType.IsCOMObject)   
                    {
                        // A COM object is not passed back.
                    }
                    else if (oServerObjectType.FullName == "RADNetLoader413.RadAddInLoader") 
                    {
                        // An AddIn object type. There must be a hidden method on the .NET object to get 
                        // to the managed object.
                        if (oServerObjectType.GetMethod("GetManagedServer") != null)
                        {
                            // Calls GetManagedServer by reflection on the loader object, with no
                            // arguments, and returns its result. When the loader type has no
                            // public method of that name, oRetVal stays null.
                            oRetVal = oServerObjectType.InvokeMember(
                                "GetManagedServer", System.Reflection.BindingFlags.InvokeMethod,
                                null, oServerObject, null);
                        }
                    }
                    else
                    {
                        // Not an AddIn server object. 
                        oRetVal = oServerObject;
                    }
                }
                catch (Exception oException)
                {
                    HandleRADError(oException, "Error in AddIn.ServerObject");
                }

                if (m_bIsLogging)
                {
                    m_log.LogParameter("Return", oRetVal);
                    m_log.LogFunctionEnd("AddIn.ServerObject");
                }
                return oRetVal;
            }
        }
        #endregion ServerObject Property
        #region Type Property
        /// <summary>
        /// Translates the COM object type into the wrapper's ObjectType enum. It yields
        /// igUnknownType when the COM call fails and HandleRADError returns.
        /// </summary>
        public override ObjectType Type
        {
            get
            {
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("AddIn.Type", this, 1);
                }
                ObjectType retType = ObjectType.igUnknownType;
                try
                {
                    var type = ComRadObject.Type;
                    // The COM value is cast directly, so this relies on ObjectType using the same
                    // numeric values as the COM enumeration.
                    retType = (ObjectType)type; 
                }
                catch (Exception oException)
                {
                    HandleRADError(oException, "Error getting Type");
                }
                if (m_bIsLogging)
                {
                    m_log.LogParameter("Return", retType.GetType().ToString(), retType.ToString());
                    m_log.LogFunctionEnd("AddIn.Type");
                }
                return retType;
            }
        }
        #endregion Type Property
        #region UnInstall Method
        /// <summary>
        /// Uninstalls the add-in, optionally for one document. Unlike Install, it takes an Object,
        /// which must be a Document wrapper or null.
        /// </summary>
        public void UnInstall(Object objDocument = null)
        {
            Interop.RAD2D.Document oComDoc;

            if (m_bIsLogging)
            {
                m_log.LogFunctionStart("AddIn.UnInstall", this, 1);
                m_log.LogParameter("In", objDocument);
            }

            oComDoc = null;
            try
            {
                if (objDocument != null)
                {
                    // Any argument that is not a Document makes this cast throw
                    // InvalidCastException, which is passed to HandleRADError, and COM UnInstall
                    // is then never called.
                    oComDoc = ((Document)objDocument).GetInternalComDocument();
                }
                
                ComRadObject.UnInstall(oComDoc);
;
            }
            catch (Exception oException)
            {
                HandleRADError(oException, "Error in AddIn.UnInstall");
            }

            if (m_bIsLogging)
            {
                m_log.LogFunctionEnd("AddIn.UnInstall");
            }
        }
        #endregion UnInstall Method
        #region UIInitialize Method
        /// <summary>
        /// Initialises the add-in's user interface for the given document, or for none when it is
        /// null, using the same document conversion as Install.
        /// </summary>
        public void UIInitialize(Document document = null)
        {
            Interop.RAD2D.Document oComDoc;

            if (m_bIsLogging)
            {
                m_log.LogFunctionStart("AddIn.UIInitialize", this, 1);
                m_log.LogParameter("In", document);
            }

            oComDoc = null;
            try
            {
                if (document != null)
                {
                    oComDoc = document.GetInternalComDocument();
                }
                
                ComRadObject.UIInitialize(oComDoc);
;
            }
            catch (Exception oException)
            {
                HandleRADError(oException, "Error in AddIn.UIInitialize");
            }

            if (m_bIsLogging)
            {
                m_log.LogFunctionEnd("AddIn.UIInitialize");
            }
        }
        #endregion UIInitialize Method
        #region UIUnInitialize Method
        /// <summary>
        /// Undoes UIInitialize. By default, it tells COM that the application is shutting down.
        /// </summary>
        public void UIUnInitialize(Document document = null, bool bAppShutDown = true)
        {
            Interop.RAD2D.Document oComDoc;

            if (m_bIsLogging)
            {
                m_log.LogFunctionStart("AddIn.UIUnInitialize", this, 1);
                // Only the document is logged. The bAppShutDown flag is passed through to COM
                // without being recorded, even though the start count is 1.
                m_log.LogParameter("In", document);
            }

            oComDoc = null;
            try
            {
                if (document != null)
                {
                    oComDoc = document.GetInternalComDocument();
                }
                
                ComRadObject.UIUnInitialize(oComDoc, bAppShutDown);
;
            }
            catch (Exception oException)
            {
                HandleRADError(oException, "Error in AddIn.UIUnInitialize");
            }

            if (m_bIsLogging)
            {
                m_log.LogFunctionEnd("AddIn.UIUnInitialize");
            }
        }
        #endregion UIUnInitialize Method
        #endregion Public RAD2D Wrapper Interface

        #region IDisposible Members

        /// <summary>
        /// Releases the wrapper and removes it from finalization. It is internal, so only assembly
        /// code such as the wrapper cache can dispose an AddIn.
        /// </summary>
        internal void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// The actual release. The order is: first the cache entry, then the COM reference, then
        /// the flag, so a second call finds m_bDisposed set and does nothing.
        /// </summary>
        private void Dispose(bool bDisposing)
        {
            if (!m_bDisposed)
            {
                if (bDisposing)
                {
                    // Dispose managed resources.
                }
                
                if (m_oCacheItem != null)
                {
                    // The argument false is passed so that the cache entry does not dispose this
                    // wrapper in turn while it is already being disposed.
                    m_oCacheItem.Dispose(false);
                    m_oCacheItem = null;
                }

                if (m_oComRadAddIn != null)
                {
                    // FinalReleaseComObject drops every reference the runtime-callable wrapper
                    // holds, rather than just one. Other managed wrappers that share this COM
                    // object are therefore affected as well.
                    Int32 i = Marshal.FinalReleaseComObject(m_oComRadAddIn);
                    m_oComRadAddIn = null;
                }
                m_bDisposed = true;
            }
        }
        #endregion IDisposible Members

    }
}
