/*
 * Wraps the drawing program's COM collection of text character styles in a managed collection.
 * Callers can add and remove styles, count them, and look them up by zero-based position or by
 * name. Every public member follows one pattern: log entry and parameters, validate input, get the
 * COM collection through ComRadObject and call it, then release that collection and any item COM
 * object in finally and log the result. The COM collection sits in a single field only for the
 * span of one call, so each get must be paired with ReleaseComRadTextCharStyles. Returned style
 * wrappers are built from the document cache key and the style name, so they hold no COM
 * reference. Enumeration uses a MarshalByRefObject enumerator that re-reads Count and the indexer
 * on every step.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Linq;
using Valnovex.RAD2D.Interop.RAD2D;

namespace Valnovex.RAD2D
{
    /// <summary>
    /// Collection of TextCharStyle objects.
    /// </summary>
    public class TextCharStyles : TransientObjectBase, IEnumerable<TextCharStyle>
    {
        #region "Fields and Constructor/Destructor"
        /// <summary>
        /// Holds the actual com object
        /// </summary>
        private RAD2D.Interop.RAD2D.TextCharStyles m_oComRadTextCharStyles = null;

        /// <summary>
        /// Track whether Dispose has been called.
        /// </summary>
        private bool m_bDisposed = false;

        /// <summary>
        /// Constructor 
        /// </summary>
        /// <param name="sParentCacheKey">
        /// Document GUID
        /// </param>
        /// <param name="oParentDocument">
        /// Document object
        /// </param>
        internal TextCharStyles(string sParentCacheKey, Document oParentDocument)
            : base(sParentCacheKey, oParentDocument) { }

        /// <summary>
        /// Constructor that can take all parameters
        /// </summary>
        /// <param name="sParentCacheKey">
        /// Document guid to identify the parent
        /// </param>
        /// <param name="iParentPersistKey">
        /// Parent persist key
        /// </param>
        /// <param name="oParentDocument">
        /// Document object that is the parent
        /// </param>
        /// <param name="parentType">
        /// Parent RAD type
        /// </param>
        internal TextCharStyles(string sParentCacheKey, int iParentPersistKey,
            Document oParentDocument, ObjectType parentType)
            : base(sParentCacheKey, iParentPersistKey, oParentDocument, (Interop.RAD2D.ObjectType)parentType)
        { }

        /// <summary>
        /// Destructor for class TextCharStyles.
        /// </summary>
        ~TextCharStyles()
        {
            //Cleanup function for unmanaged/managed resources
            Dispose(false);
        }
        #endregion
        #region "COM object getter/releaser"
        /// <summary>
        /// Gets the underlying native Rad exported interface:
        /// Valnovex.RAD2D.Interop.RAD2D.TextCharStyles
        /// </summary>
        private RAD2D.Interop.RAD2D.TextCharStyles ComRadObject
        {
            // Each read fetches a fresh COM collection from the parent document and stores it in
            // m_oComRadTextCharStyles as well as returning it. The caller owns that reference and
            // must call ReleaseComRadTextCharStyles before the next read.
            get
            {
                // A non-null field means an earlier get was never released. Reading again would
                // overwrite the held reference and leave it unreleased, so this throws instead.
                if (m_oComRadTextCharStyles != null)
                {
                    throw new Exceptions.RAD2dComObjNotReleased(
                        "Calling GetComRadTextCharStyles with COM object elevated.  " +
                        "oComTextCharStyle should be null.", m_log);
                }

                // The parent comes from the base class. Without a parent document there is no
                // source for the COM collection.
                Object oParent = this.ParentObject;
                if (oParent == null)
                {
                    throw new Exceptions.Rad2dTransientObjectInvalidParent(
                            "Missing parent for TextCharStyles", m_log);
                }
                // The parent of this collection is always a Document, so a direct cast is used.
                // Any other parent type throws InvalidCastException here.
                Document oParentObject = (Document)oParent;

                try
                {
                    // The collection is reached through the document's own COM object; there is no
                    // separate COM handle for it.
                    Valnovex.RAD2D.Interop.RAD2D.Document oRadDoc = oParentObject.GetInternalComDocument();
                    m_oComRadTextCharStyles = oRadDoc.TextCharStyles;
                }
                catch (System.Exception oEx)
                {
                    // Failures from the COM calls are routed to the shared error handler. If that
                    // handler returns instead of throwing, the null check below still stops a null
                    // object from being returned.
                    HandleRADError(oEx, "Error in getting TextCharStyles.Description");
                }

                // This catches both a failed fetch and a COM property that returned null, so
                // callers never get a null COM collection.
                if (m_oComRadTextCharStyles == null)
                {
                    throw new Exceptions.Rad2dInvalidComObject(
                        "GetComRadTextCharStyles failed", m_log);
                }

                // The same reference now sits in the field. The caller releases it through
                // ReleaseComRadTextCharStyles, which also clears the field.
                return m_oComRadTextCharStyles;
            }
        }

        /// <summary>
        /// Releases the com object.  
        /// </summary>
        /// <returns>
        /// The reference counter after release.
        /// </returns>
        private int ReleaseComRadTextCharStyles()
        {
            // A release is only valid after a matching ComRadObject get. A null field means there
            // is nothing to release, or it was released twice.
            if (m_oComRadTextCharStyles == null)
            {
                throw new Exceptions.RAD2dComObjNotReleased(
                    "Calling ReleaseComRadTextCharStyles with null COM object.  " +
                    "oComTextCharStyle should not be null.", m_log);
            }

            // ReleaseComObject decrements the runtime callable wrapper's count and returns the new
            // count; zero means the managed side no longer holds the COM object.
            int iRetRefCount = System.Runtime.InteropServices.Marshal.ReleaseComObject(
                m_oComRadTextCharStyles);
            // Clearing the field restores the precondition that ComRadObject checks, so the next
            // get succeeds.
            m_oComRadTextCharStyles = null;
            return iRetRefCount;
        }
        #endregion
        #region Helper Functions


        /// <summary>
        /// Creates the transient object for the Rad class.
        /// </summary>
        /// <param name="sName">
        /// Name of the text character style
        /// </param>
        /// <returns>
        /// TextCharStyle object.  Will never return null.  
        /// Exception is thrown if object cannot be created
        /// </returns>
        private TextCharStyle CreateTextCharStyleWrapper(String sName)
        {
            // The wrapper is keyed by the document cache key and the style name, not by a COM
            // pointer. The caller can therefore release the item COM object right after reading
            // its name.
            TextCharStyle oTextCharStyle = new TextCharStyle(ParentDocument.DocumentCacheKey,
                                                      ParentDocument, sName);
            return oTextCharStyle;
        }
        #endregion
        #region "Internal functions"
        /// <summary>
        /// Gets the underlying COM object for this wrapper
        /// </summary>
        /// <returns>Object COM instance</returns>
        internal override Object ComfromNet()
        {
            // The getter stores the COM collection in m_oComRadTextCharStyles. The field is cleared
            // here so the reference passes to the caller and later ComRadObject reads succeed.
            Object oComObject = ComRadObject;
            m_oComRadTextCharStyles = null;
            return oComObject;
        }
        #endregion
        #region "Public functions"

        /// <summary>
        /// Creates a text style.
        /// </summary>
        /// <param name="sNewStyleName">
        /// New style name
        /// </param>
        /// <param name="sBaseStyleName">
        /// New base style name
        /// </param>
        /// <returns>
        /// TextCharStyle object
        /// </returns>
        public TextCharStyle Add(String sNewStyleName, String sBaseStyleName)
        {
            // The new item's COM object is kept only long enough to be released in finally. The
            // returned wrapper is created from the name alone.
            Valnovex.RAD2D.Interop.RAD2D.TextCharStyle oComTextCharStyle = null;
            TextCharStyle oTextCharStyle = null;
            
            if (m_bIsLogging == true)
            {
                m_log.LogFunctionStart("TextCharStyles.Add", this, 3);
                m_log.LogParameter("In", "System.String", sNewStyleName);
                m_log.LogParameter("In", "System.String", sBaseStyleName);
            }

            // Both names are required. An empty string is rejected just like null, before any COM
            // object is acquired.
            if (String.IsNullOrEmpty(sNewStyleName) || String.IsNullOrEmpty(sBaseStyleName))
            {
                throw new Exceptions.RAD2dInvalidInput(
                        "New TextCharStyle name is null", m_log);
            }
            oTextCharStyle = null;
            RAD2D.Interop.RAD2D.TextCharStyles oTextCharStyles = null;
            try
            {
                oTextCharStyles = this.ComRadObject;
                // The COM Add creates the new style from the named base style. Its result is not
                // used beyond being released below.
                oComTextCharStyle = oTextCharStyles.Add(sNewStyleName, sBaseStyleName);
                // The wrapper is built from the caller's name, not from a name read back from the
                // COM item.
                oTextCharStyle = CreateTextCharStyleWrapper(sNewStyleName);
            }
            catch (System.Exception e)
            {
                HandleRADError(e, "Error in getting TextCharStyles.Add");
            }
            finally
            {
                // The item is released only if the COM Add succeeded. Setting it to null after
                // release prevents a double release.
                if (oComTextCharStyle != null)
                {
                    int refCount = System.Runtime.InteropServices.Marshal.ReleaseComObject(oComTextCharStyle);
                    oComTextCharStyle = null;
                }
                // The collection is released whenever it was fetched, so the field is null again
                // before the method returns or throws.
                if (m_oComRadTextCharStyles != null)
                {
                    ReleaseComRadTextCharStyles();
                }
                
                if (m_bIsLogging == true)
                {
                    m_log.LogParameter("Return", oTextCharStyle);
                    m_log.LogFunctionEnd("TextCharStyles.Add");
                }
            }
            // The wrapper stays null if the error handler returned without throwing. That case
            // becomes an explicit exception rather than a null result.
            if (oTextCharStyle == null)
            {
                throw new Exceptions.RAD2dNullReturned("Could not return a valid object",
                    m_log);
            }
            return oTextCharStyle;
        }

        /// <summary>
        /// Get the application object.  Note that this is not a transient object
        /// since it may not be known by the document persist manager.
        /// </summary>
        public WrapperApplication  Application
        {
            get
            {
                if (m_bIsLogging == true)
                {
                    m_log.LogFunctionStart("TextCharStyles.Application", this);
                }

                WrapperApplication oApplication = null;
                Valnovex.RAD2D.Interop.RAD2D.TextCharStyles oTextCharStyles = null;
                try
                {
                    // Only the collection COM object is acquired here; the application object
                    // comes from its Application property.
                    oTextCharStyles = ComRadObject;
                    Object oApp = oTextCharStyles.Application;
                    // The wrapper cache maps the raw COM application to its existing managed
                    // wrapper rather than creating a new one. A result of another type fails the
                    // cast and goes to the error handler.
                    oApplication = (WrapperApplication)
                        ApplicationStarter.WrapperCacheManager.GetWrappedObject(oApp);
                }
                catch (System.Exception e)
                {
                    HandleRADError(e, "Error in getting TextCharStyles.Application");
                }
                finally
                {
                    // Released whenever it was fetched, so this property leaves no COM reference
                    // held.
                    if (m_oComRadTextCharStyles != null)
                    {
                        ReleaseComRadTextCharStyles();
                    }
   
                    if (m_bIsLogging == true)
                    {
                        m_log.LogParameter("Return", oApplication);
                        m_log.LogFunctionEnd("TextCharStyles.Application");
                    }
                }

                // A null from the cache, or an error handler that returned, ends here as an
                // exception.
                if (oApplication == null)
                {
                    throw new Exceptions.RAD2dNullReturned("Could not return a valid object",
                        m_log);
                }

                return oApplication;
            }
        }
        
        /// <summary>
        /// Returns the number of entities in the collection.
        /// </summary>
        public int Count
        {
            get
            {
                if (m_bIsLogging == true)
                {
                    m_log.LogFunctionStart("TextCharStyles.Count", this);
                }

                // Starts at 0. If the error handler returns instead of throwing, 0 is what the
                // caller receives.
                int iRet = 0;
                Valnovex.RAD2D.Interop.RAD2D.TextCharStyles oTextCharStyles = null;
                try
                {
                    oTextCharStyles = ComRadObject;
                    // The count is read live from COM on each access, so it reflects additions and
                    // removals made since the last call.
                    iRet = oTextCharStyles.Count;
                }
                catch (System.Exception e)
                {
                    HandleRADError(e, "Error in getting TextCharStyles.Count");
                }
                finally
                {
                    // Released whenever it was fetched. The enumerator calls Count on each MoveNext,
                    // so a leaked reference here would make the next step throw.
                    if (m_oComRadTextCharStyles != null)
                    {
                        ReleaseComRadTextCharStyles();
                    }
                    
                    if (m_bIsLogging == true)
                    {
                        m_log.LogParameter("Return", "System.Int32",iRet.ToString());
                        m_log.LogFunctionEnd("TextCharStyles.Count");
                    }
                }

                return iRet;
            }
        }

        /// <summary>
        /// Returns the parent of the collection.
        /// </summary>
        public override RADObject Parent
        {
            get
            {
                if (m_bIsLogging == true)
                {
                    m_log.LogFunctionStart("TextCharStyles.Parent", this);
                }

                Document oParentDoc = null;
                try
                {
                    // Unlike the other members, this reads the cached parent and touches no COM
                    // object, so nothing needs releasing in finally.
                    oParentDoc = (Document)ParentObject;
                }
                catch (System.Exception e)
                {
                    HandleRADError(e, "Error in getting TextCharStyles.Parent");
                }
                finally
                {
                    if (m_bIsLogging == true)
                    {
                        m_log.LogParameter("Return", oParentDoc);
                        m_log.LogFunctionEnd("TextCharStyles.Parent");
                    }
                }

                // A missing parent, or a parent that failed the cast and was handled without
                // throwing, is reported as a null-return error.
                if (oParentDoc == null)
                {
                    throw new Exceptions.RAD2dNullReturned("Could not return a valid object",
                        m_log);
                }
                return oParentDoc;
            }
        }

        /// <summary>
        /// Allows deleting a <see cref="TextCharStyle"/> from the file.
        /// </summary>
        /// <param name="textCharStyleName">
        /// The name of the <see cref="TextCharStyle"/> to be removed from the file.
        /// </param>
        public void Remove(string textCharStyleName)
        {
            if (m_bIsLogging == true)
            {
                m_log.LogFunctionStart("TextCharStyles.Remove", this);
                m_log.LogParameter("In", "System.String", textCharStyleName);
            }

            // Null and empty names are rejected before the COM collection is acquired, so that
            // path holds nothing that needs releasing.
            if (string.IsNullOrEmpty(textCharStyleName))
            {
                throw new Exceptions.RAD2dInvalidInput(
                        "TextCharStyle name is null", m_log);
            }
            RAD2D.Interop.RAD2D.TextCharStyles textCharStyles = null;

            try
            {
                textCharStyles = ComRadObject;
                // Removal is by name on the COM side. A name that does not exist surfaces as a COM
                // exception sent to the error handler.
                textCharStyles.Remove(textCharStyleName);
            }
            catch (Exception e)
            {
                HandleRADError(e, "Error in getting TextCharStyles.Remove");
            }
            finally
            {
                // Released whenever it was fetched; this method returns nothing, so there is no
                // null-result check after it.
                if (m_oComRadTextCharStyles != null)
                {
                    ReleaseComRadTextCharStyles();
                }
                
                if (m_bIsLogging == true)
                {
                    m_log.LogFunctionEnd("TextCharStyles.Remove");
                }
            }
        }

        /// <summary>
        /// Provides a zero-based index <see cref="TextCharStyle"/> to the collection.
        /// </summary>
        /// <param name="intIndex">
        /// This number must be an number greater than or equal to Zero and less than the 
        /// number of styles in the collection.
        /// </param>
        /// <returns>
        /// Returns a <see cref="TextCharStyle"/> based upon the index provided.
        /// </returns>
        public TextCharStyle this[int intIndex]
        {
            get
            {
                if (m_bIsLogging == true)
                {
                    m_log.LogFunctionStart("TextCharStyles.this", this);
                    m_log.LogParameter("In", "System.Int32",intIndex.ToString());
                }

                // Only the lower bound is checked here. An index at or past Count goes to COM and
                // fails there, through the error handler.
                if (intIndex < 0)
                {
                    throw new Exceptions.RAD2dInvalidInput(
                        "TextCharStyles.this, Index should be >= 0", m_log);
                }

                Valnovex.RAD2D.Interop.RAD2D.TextCharStyle oComTextCharStyle = null;
                TextCharStyle oTextCharStyle = null;
                RAD2D.Interop.RAD2D.TextCharStyles oTextCharStyles = null;

                try
                {
                    oTextCharStyles = this.ComRadObject;
                    // The public index is zero-based and the COM collection is addressed from 1,
                    // so 1 is added. For example, index 0 reads COM item 1 and index 2 reads COM
                    // item 3.
                    oComTextCharStyle = oTextCharStyles[intIndex + 1];

                    // Only the name is needed to build the wrapper. The COM item is released right
                    // away and nulled so finally does not release it again.
                    string sName = oComTextCharStyle.Name;
                    int refCount = System.Runtime.InteropServices.Marshal.ReleaseComObject(oComTextCharStyle);
                    oComTextCharStyle = null;

                    oTextCharStyle = CreateTextCharStyleWrapper(sName);
                }
                catch (System.Exception e)
                {
                    HandleRADError(e, "Error in getting TextCharStyles this[int intIndex]");
                }
                finally
                {
                    // Releases the collection. If an exception struck after the item was fetched
                    // but before it was released, the check below releases the item too.
                    if (m_oComRadTextCharStyles != null)
                    {
                        ReleaseComRadTextCharStyles();
                    }
                    
                    if (oComTextCharStyle != null)
                    {
                        int refCount = System.Runtime.InteropServices.Marshal.ReleaseComObject(oComTextCharStyle);
                    }
                    
                    if (m_bIsLogging == true)
                    {
                        m_log.LogParameter("Return", oTextCharStyle);
                        m_log.LogFunctionEnd("TextCharStyles.this");
                    }
                }

                // A null wrapper here means the error handler returned instead of throwing; it
                // becomes a null-return exception.
                if (oTextCharStyle == null)
                {
                    throw new Exceptions.RAD2dNullReturned("Could not return a valid object",
                        m_log);
                }
                return oTextCharStyle;
            }
        }

        /// <summary>
        /// Provides access by name to a <see cref="TextCharStyle"/> of the collection.
        /// </summary>
        /// <param name="strIndex">
        /// Index cannot be null or empty.
        /// </param>
        /// <returns>
        /// Returns a <see cref="TextCharStyle"/> based upon the index provided.
        /// </returns>
        public TextCharStyle this[string strIndex]
        {
            get
            {
                if (m_bIsLogging == true)
                {
                    m_log.LogFunctionStart("TextCharStyles.this", this);
                    m_log.LogParameter("In", "System.String", strIndex);
                }

                // Only null is rejected here. An empty or unknown name is passed to COM and fails
                // there.
                if (strIndex == null)
                {
                    throw new Exceptions.RAD2dInvalidInput(
                        "TextCharStyles.this, Index should not be null", m_log);
                }

                Valnovex.RAD2D.Interop.RAD2D.TextCharStyle oComTextCharStyle = null;
                TextCharStyle oTextCharStyle = null;
                RAD2D.Interop.RAD2D.TextCharStyles oTextCharStyles = null;

                try
                {
                    oTextCharStyles = this.ComRadObject;
                    // COM looks up the style by name. The wrapper is then built from the name COM
                    // reports, not from the caller's string.
                    oComTextCharStyle = oTextCharStyles[strIndex];

                    string sName = oComTextCharStyle.Name;
                    // Released immediately after reading the name and nulled, so the finally block
                    // does not release it twice.
                    int refCount = System.Runtime.InteropServices.Marshal.ReleaseComObject(oComTextCharStyle);
                    oComTextCharStyle = null;
                    
                    oTextCharStyle = CreateTextCharStyleWrapper(sName);
                }
                catch(System.Exception e)
                {
                    HandleRADError(e, "Error in getting TextCharStyles this[string strIndex]");
                }
                finally
                {
                    // Same cleanup order as the integer indexer: release the collection, then any
                    // item still held because of an exception.
                    if (m_oComRadTextCharStyles != null)
                    {
                        ReleaseComRadTextCharStyles();
                    }
                    
                    if (oComTextCharStyle != null)
                    {
                        int refCount = System.Runtime.InteropServices.Marshal.ReleaseComObject(oComTextCharStyle);
                    }
                    
                    if (m_bIsLogging == true)
                    {
                        m_log.LogParameter("Return", oTextCharStyle);
                        m_log.LogFunctionEnd("TextCharStyles.this");
                    }
                }

                // A failed lookup whose error was handled without throwing still ends as an
                // exception, so callers never get null.
                if (oTextCharStyle == null)
                {
                    throw new Exceptions.RAD2dNullReturned("Could not return a valid object",
                        m_log);
                }
                return oTextCharStyle;
            }
        }


        /// <summary>
        /// Enumerator (needed for iEnumerable)
        /// </summary>
        /// <returns>
        /// Enumeration up to the count of objects
        /// </returns>
        public IEnumerator<TextCharStyle> GetEnumerator()
        {
            // The enumerator is a MarshalByRefObject, so a client in another process gets a proxy
            // and steps through the collection on the server side. It is created with null
            // checking off.
            return new RemotableEnumerator<TextCharStyle, TextCharStyles>(this);
        }
        
        /// <summary>
        /// Another Enumerator that is needed for IEnumerable
        /// </summary>
        /// <returns>
        /// Enumeration up to the count of objects
        /// </returns>
        IEnumerator IEnumerable.GetEnumerator()
        {
            // The non-generic form forwards to the generic one, so both enumerate the same way.
            return GetEnumerator();
        }

        #endregion

        #region "Dispose"

        /// <summary>
        /// Allows defined behaivor when the aggregated COM object is being released.
        /// Implemented by the WrapperObject subclasses.
        /// </summary>
        internal override void Dispose()
        {
            // SuppressFinalize runs after a successful dispose, so the finalizer does not run
            // Dispose(false) again.
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }

       
        /// <summary>
        /// Dispose(bool disposing) executes in two distinct scenarios.
        ///
        /// If disposing equals true, the method has been called directly
        /// or indirectly by a user's code. Managed and unmanaged resources.
        /// can be disposed.
        /// If disposing equals false, the method has been called by the
        /// runtime from inside the finalizer and you should not reference other
        /// objects. Only unmanaged resources can be disposed.
        ///
        /// </summary>
        /// <param name="bDisposing">
        /// Flag set to true if this function is called from user code, false if called from the destructor
        /// </param>
        protected override void Dispose(bool bDisposing)
        {
            //Ensure we are not releasing a valid COM object in the dispose method
            if (m_oComRadTextCharStyles != null)
            {
                // Disposing while a COM collection is held would leave that reference unreleased,
                // so this throws before any base cleanup.
                throw new Exceptions.RAD2dComObjNotReleased(
                    "TextCharStyles being disposed COM object elevated.  m_oComTextCharStyles should be null.",
                    m_log);
            }
            
            // The flag ensures base.Dispose runs at most once, even if Dispose is called again or
            // the finalizer also runs.
            if (m_bDisposed == false)
            {
                base.Dispose(bDisposing);
               
                //Have been disposed.
                m_bDisposed = true;
            }
        }
        #endregion

        #region "RemotableEnumerator"
        
        /// <summary>
        /// Special type of ISupportRemotableRADEnumeration that is specific to
        /// avoid returning null instances of objects which support soft-closure state.
        /// </summary>
        /// <typeparam name="TItemClass">RAD wrapper class used for the enumeration</typeparam>
        /// <typeparam name="TItemCollectionClass">RAD collection class</typeparam>
        private class RemotableEnumerator<TItemClass, TItemCollectionClass> :
            MarshalByRefObject, IEnumerator<TItemClass>
            where TItemClass : TextCharStyle
            where TItemCollectionClass : TextCharStyles
        {
            /// <summary>
            /// Flag determining if we are checking for null elements
            /// </summary>
            private bool m_bCheckForNullElement;
            
            /// <summary>
            /// Index we are currently on
            /// </summary>
            private int m_Index;
            
            /// <summary>
            /// Instance of the current collection
            /// </summary>
            private TItemCollectionClass m_CollectionInstance;

            /*
             * The default implementation of InitializeLifetimeService() returns a
             * 5 minute initial lease.  This says that this remote object will
             * expire from memory if not touched in 5 minutes.  That causes this
             * collection enumerator to disappear after 5 minutes, resulting in
             * Remoting Exceptions being thrown by the proxy on the client end.
             * Below we're specifying an infinite lifetime of the server object.
            */
            /// <summary>
            /// Specifying an infinite lifetime of the server object.  Returns null
            /// to indicate that the lease never expires.
            /// </summary>
            /// <returns>null to indicate the remote object is immortal</returns>
            public override Object InitializeLifetimeService()
            {
                // returning null specifies that the lease never expires
                return null;
            }


            /// <summary>
            /// Constructor.  Specify the instance of the collection class that
            /// this enumerator is enumerating.
            /// </summary>
            /// <param name="studColl">the collection instance</param>
            /// <param name="bCheckForNullEntity">Flag determining if we are checking for null objects</param>
            public RemotableEnumerator(TItemCollectionClass studColl, bool bCheckForNullEntity = false)
            {
                // Starting at -1 means the first MoveNext advances to 0, the first element.
                // Current is not valid before that first call.
                m_Index = -1;
                m_CollectionInstance = studColl;
                m_bCheckForNullElement = bCheckForNullEntity;
            }

            /// <summary>
            /// Returns the wrapper object referenced by the enumerator interface (optional)
            /// </summary>
            public TItemClass Current
            {
                get
                {
                    // Each read goes through the collection's integer indexer. That makes a COM
                    // round trip and returns a new wrapper built from the style's name.
                    return (TItemClass)((TextCharStyles)m_CollectionInstance)[m_Index];
                }
            }

            /// <summary>
            /// Zero out the enumerator (optional)
            /// </summary>
            public void Dispose()
            {
                // Clears the position and the collection reference so the enumerator no longer
                // keeps the collection alive.
                m_Index = -1;
                m_CollectionInstance = default (TItemCollectionClass);
            }

            /// <summary>
            /// Returns the wrapper object referenced by the enumerator
            /// object (which may itself be boxed by the invoker)
            /// </summary>
            object System.Collections.IEnumerator.Current
            {
                get
                {
                    try
                    {
                        // Same lookup as the generic Current. An IndexOutOfRangeException is
                        // rethrown as InvalidOperationException, the exception non-generic
                        // enumerator callers expect when Current is read out of position.
                        return (TItemClass)((TextCharStyles)m_CollectionInstance)[m_Index];
                    }
                    catch (IndexOutOfRangeException)
                    {
                        throw new InvalidOperationException();
                    }

                }
            }


            /// <summary>
            /// Move the enumeration to the next element.  The collection checks
            /// for boundaries etc before returning the next element
            /// </summary>
            /// <returns></returns>
            public bool MoveNext()
            {
               bool bRet = false;
                
                // The live Count is checked first. An empty collection ends the enumeration
                // without changing m_Index.
                if(this.m_CollectionInstance.Count == 0)
                {
                    return bRet;
                }
                
                // With null checking on, the loop keeps advancing until the indexer returns a
                // non-default item or the index leaves the range [0, Count).
                if (m_bCheckForNullElement)
                {
                    TItemClass item = default(TItemClass);
                    do
                    {
                        m_Index++;
                        item = (TItemClass)((TextCharStyles)m_CollectionInstance)[m_Index];
                        if (item != default(TItemClass)) break;
                    } while (m_Index >= 0 && m_Index < m_CollectionInstance.Count);
                    if (item != default(TItemClass))
                        bRet = true;
                }
                else
                {
                    // Without null checking, the index simply advances and is compared to a fresh
                    // Count. With Count 3, the calls land on 0, 1 and 2 and return true; the
                    // fourth lands on 3 and returns false.
                    m_Index++;
                    if (!(m_Index < 0 || m_Index >= m_CollectionInstance.Count))
                    {
                        bRet = true;
                    }
                }
                return bRet;
            }
            /// <summary>
            /// Reset isn't really used
            /// </summary>
            public void Reset()
            {
                // Rewinding is not supported; callers who need to start over must create a new
                // enumerator.
                throw new NotSupportedException();
            }

            /// <summary>
            /// The explicit interface member forwards to the public Current so both paths share one
            /// lookup.
            /// </summary>
            TItemClass IEnumerator<TItemClass>.Current
            {
                get
                {
                    return Current;
                }
            }

            /// <summary>
            /// The explicit interface member forwards to the public Dispose, which clears the index
            /// and the collection reference.
            /// </summary>
            void IDisposable.Dispose()
            {
                Dispose();
            }

            /// <summary>
            /// Forwards to the public MoveNext, so Count is re-read from COM on every step.
            /// </summary>
            bool System.Collections.IEnumerator.MoveNext()
            {
                return MoveNext();
            }

            /// <summary>
            /// Forwards to Reset, so both the interface call and the direct call throw
            /// NotSupportedException.
            /// </summary>
            void System.Collections.IEnumerator.Reset()
            {
                Reset();
            }
        }

        #endregion
    }
}
