/*
 * Wraps one section COM object so .NET code can activate, rename, move, delete and inspect it, and
 * reach its sheets. Every public member follows the same path: it reads the logging flag once,
 * logs the call, calls the COM object through ComRadObject inside a try, passes any exception to
 * HandleRADError, and then logs the result. Sheets are turned into wrappers by the wrapper cache
 * manager. The nested enumerator walks the sheets through the section's own Count and integer
 * indexer. Once Dispose or Delete has run, the COM reference is released and nulled, so every
 * later call through ComRadObject throws a stale pointer exception.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using Valnovex.RAD2D.Exceptions;
using Valnovex.RAD2D.Internal;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

namespace Valnovex.RAD2D
{
    // Section object
    public class Section : RADObject, IEnumerable<Sheet>
    {
        #region Variable(s)

        /// <summary>
        /// Holds the wrapped COM section. Only the constructor sets it and only Dispose(bool)
        /// clears it, so null here means the wrapper is stale.
        /// </summary>
        private Interop.RAD2D.Section m_oComRadSection = null;
        /// <summary>
        /// Holds this wrapper's cache entry, assigned through CacheItem. Dispose(bool) disposes it
        /// and clears it, so the wrapper leaves the cache only once.
        /// </summary>
        private CacheItem m_oCacheItem = null;
        /// <summary>
        /// Guards Dispose(bool) so that cache removal and COM release happen at most once, whether
        /// Dispose, Delete or the finalizer triggers them.
        /// </summary>
        private bool m_bDisposed = false;

        #endregion

        #region Constructor/Destructor

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="section">The COM section object to wrap.</param>
        internal Section(Interop.RAD2D.Section section)
        {
            // The constructor rejects a null COM object here, so a non-null m_oComRadSection
            // always means a wrapper that has not yet been disposed.
            if (section == null)
                throw new System.ArgumentNullException("section");

            // Keep the wrapped object.
            m_oComRadSection = section;
        }

        /// <summary>
        /// Destructor.
        /// </summary>
        ~Section()
        {
            // Runs only if Dispose() was not called, because Dispose() suppresses finalization.
            // Delete calls Dispose(true) directly without suppressing it, so the finalizer may
            // still run afterwards, but it then finds m_bDisposed set and does nothing.
            this.Dispose(false);
        }

        #endregion

        #region Internal Method(s)

        /// <summary>
        /// This returns the wrapped COM object RAD2D.Section.
        ///     NOTE: We are not doing Exception handling here.
        ///           Whoever calls ComFromNet is expected to do Exception handling.
        /// </summary>
        internal override object ComfromNet()
        {
            // Goes through ComRadObject, so after disposal this throws Rad2dStalePointerException
            // rather than returning null.
            return this.ComRadObject;
        }

        #endregion

        #region Properties

        /// <summary>
        /// Returns the wrapped RAD2D Section object, or throws a pointer invalid exception
        /// if the RAD2D object is no longer valid.
        /// </summary>
        private Interop.RAD2D.Section ComRadObject
        {
            get
            {
                // Every COM call in this class passes through this check, which turns any use
                // after Dispose or Delete into an explicit exception.
                if (m_oComRadSection == null)
                {
                    throw new Exceptions.Rad2dStalePointerException("The underlying COM Sheet object is invalid/stale.");
                }

                return m_oComRadSection;
            }
        }

        /// <summary>
        /// Allow assignment of cache item.
        /// </summary>
        internal CacheItem CacheItem
        {
            get
            {
                return m_oCacheItem;
            }

            set
            {
                // The value is only stored here; Dispose(bool) is the single place that consumes
                // it.
                m_oCacheItem = value;
            }
        }

        #endregion

        #region Internal Method(s)

        /// <summary>
        /// create required object from comObject.
        /// </summary>
        /// <param name="oComRadObject">The COM sheet object.</param>
        /// <returns>The wrapped sheet.</returns>
        internal Sheet GetObject(object oComRadObject)
        {
            // create required object from comObject.
            Sheet oSheet = (Sheet)ApplicationStarter.WrapperCacheManager.GetWrappedObject(oComRadObject);
            // The cache manager hands back the wrapper for this COM object, and the cast above
            // throws InvalidCastException if that wrapper is not a Sheet.
            return oSheet;
        }

        /// <summary>
        /// Returns the wrapped COM section.
        /// </summary>
        internal Interop.RAD2D.Section GetComSection()
        {
            // Applies the same staleness check as ComRadObject and exposes it to other classes in
            // the assembly.
            return this.ComRadObject;
        }

        #endregion

        #region Interface Method(s)

        /// <summary>
        /// Activates the section.
        /// </summary>
        public void Activate()
        {
            // The logging flag is read once so that the start and end log entries stay paired even
            // if logging is switched on or off during the call; every member below follows this
            // pattern.
            bool bIsLoggingX = m_bIsLogging;
            if (bIsLoggingX)
            {
                m_log.LogFunctionStart("Section.Activate", this, 0);
            }

            try
            {
                // If HandleRADError returns instead of throwing, execution continues to the end
                // log entry as if the call had succeeded.
                this.ComRadObject.Activate();
            }
            catch (System.Exception excep)
            {
                this.HandleRADError(excep, "Error in Section.Activate");
            }

            if (bIsLoggingX)
            {
                m_log.LogFunctionEnd("Section.Activate");
            }
        }

        /// <summary>
        /// Returns the parent application of the section.
        /// </summary>
        public WrapperApplication Application
        {
            get
            {
                bool bIsLoggingX = m_bIsLogging;
                if (bIsLoggingX)
                {
                    m_log.LogFunctionStart("Section.Application", this, 1);
                }

                object oComReturn = null;
                WrapperApplication oReturnVal = null;

                try
                {
                    // The application COM object is mapped to its wrapper by the cache manager
                    // rather than being wrapped anew here.
                    oComReturn = this.ComRadObject.Application;
                    oReturnVal = (WrapperApplication)ApplicationStarter.WrapperCacheManager.GetWrappedObject(oComReturn);
                }
                catch (System.Exception excep)
                {
                    this.HandleRADError(excep, "Error in Section.Application");
                }

                if (bIsLoggingX)
                {
                    m_log.LogParameter("Return", oReturnVal);
                    m_log.LogFunctionEnd("Section.Application");
                }

                // The value is null here only when the try block failed and HandleRADError
                // returned, so a failed lookup surfaces as Rad2dExpectedObjectIsNullException
                // after the log entries are written.
                if (oReturnVal == null)
                {
                    throw new Exceptions.Rad2dExpectedObjectIsNullException("WrapperApplication is null", m_log);
                }

                return oReturnVal;
            }
        }

        /// <summary>
        /// Deletes the object.
        /// </summary>
        public void Delete()
        {
            bool bIsLoggingX = m_bIsLogging;
            if (bIsLoggingX)
            {
                m_log.LogFunctionStart("Section.Delete", this, 0);
            }

            try
            {
                // The inner try routes COM failures to HandleRADError, and the outer finally makes
                // sure disposal runs even if HandleRADError throws.
                try
                {
                    this.ComRadObject.Delete();
                }
                catch (System.Exception excep)
                {
                    this.HandleRADError(excep, "Error in Section.Application");
                }
            }
            finally
            {
                // Releases the COM reference and the cache entry whether or not the deletion
                // succeeded, so the wrapper is unusable afterwards and any further member call
                // throws Rad2dStalePointerException.
                this.Dispose(true);
            }

            if (bIsLoggingX)
            {
                m_log.LogFunctionEnd("Section.Delete");
            }
        }

        /// <summary>
        /// Gets/Sets the name of the section.
        /// </summary>
        public string Name
        {
            get
            {
                bool bIsLoggingX = m_bIsLogging;
                if (bIsLoggingX)
                {
                    m_log.LogFunctionStart("Section.Name", this, 1);
                }

                string strReturnVal = null;

                try
                {
                    // A null string from COM is returned unchanged; nothing here converts it to an
                    // empty string.
                    strReturnVal = this.ComRadObject.Name;
                }
                catch (System.Exception excep)
                {
                    this.HandleRADError(excep, "Error in Section.Name");
                }

                if (bIsLoggingX)
                {
                    m_log.LogParameter("Return", "System.String", strReturnVal);
                    m_log.LogFunctionEnd("Section.Name");
                }

                return strReturnVal;
            }

            set
            {
                bool bIsLoggingX = m_bIsLogging;
                if (bIsLoggingX)
                {
                    m_log.LogFunctionStart("Section.Name", this, 1);
                    m_log.LogParameter("In", "System.String", value.ToString());
                }

                try
                {
                    this.ComRadObject.Name = value;
                }
                catch (System.Exception excep)
                {
                    this.HandleRADError(excep, "Error in Section.Name");
                }

                if (bIsLoggingX)
                {
                    m_log.LogFunctionEnd("Section.Name");
                }
            }
        }

        /// <summary>
        /// return the parent document of the section.
        /// </summary>
        public override RADObject Parent
        {
            get
            {
                // create required object from WrapperDocument and return.
                Document oDocument = null;

                bool bIsLoggingX = m_bIsLogging;
                if (bIsLoggingX)
                {
                    m_log.LogFunctionStart("Section.Parent", this, 1);
                }

                try
                {
                    // The COM parent is typed as a document, and its wrapper is cast to Document,
                    // then returned as the base RADObject to satisfy the override.
                    Interop.RAD2D.Document oComDocument = this.ComRadObject.Parent;
                    oDocument = (Document)ApplicationStarter.WrapperCacheManager.GetWrappedObject(oComDocument);
                }
                catch (System.Exception excep)
                {
                    this.HandleRADError(excep, "Error in Section.Parent");
                }

                if (bIsLoggingX)
                {
                    m_log.LogParameter("Return", oDocument);
                    m_log.LogFunctionEnd("Section.Parent");
                }

                // As in Application, null here means the COM call or the cache lookup failed and
                // HandleRADError did not throw.
                if (oDocument == null)
                {
                    throw new Exceptions.Rad2dExpectedObjectIsNullException("Document is null", m_log);
                }

                return oDocument;
            }
        }

        /// <summary>
        /// return collection of WrapperSheets
        /// </summary>
        /// <param name="objSectionSheets">Receives the sheets of the section.</param>
        public void SectionSheets(out Collection<Sheet> objSectionSheets)
        {
            int iSheetsCount = 0;
            Interop.RAD2D.SectionSheets objSheets = null;

            // Sheets and Count are read before the try, so errors from these two calls reach the
            // caller directly instead of going through HandleRADError.
            objSheets = this.ComRadObject.Sheets;
            iSheetsCount = objSheets.Count;
            // A new collection is created on each call, so the out parameter never shares a list
            // with an earlier result.
            objSectionSheets = new Collection<Sheet>();

            bool bIsLoggingX = m_bIsLogging;
            if (bIsLoggingX)
            {
                m_log.LogFunctionStart("Section.SectionSheets", this, objSectionSheets.Count);
            }

            try
            {
                // The loop bound is the count read before the try, so it stays fixed even if the
                // section changes while the loop runs.
                for (int i = 0; i < iSheetsCount; i++)
                {
                    // The COM collection here is 1-based, so loop index i maps to Item(i + 1);
                    // with three sheets the calls are Item(1), Item(2) and Item(3).
                    Interop.RAD2D.Sheet objSheet = (Interop.RAD2D.Sheet)objSheets[i + 1];
                    // This overload also passes igSheet as the object type, unlike GetObject,
                    // which passes only the COM object.
                    Sheet oWrp_Sheet = (Sheet)ApplicationStarter.WrapperCacheManager.GetWrappedObject(objSheet, Interop.RAD2D.ObjectType.igSheet);

                    if (bIsLoggingX)
                    {
                        m_log.LogParameter("In", oWrp_Sheet);
                    }

                    // The list keeps the COM order. If an exception stops the loop and
                    // HandleRADError returns, the caller receives only the sheets added before the
                    // failure.
                    objSectionSheets.Add(oWrp_Sheet);
                }
            }
            catch (System.Exception excep)
            {
                this.HandleRADError(excep, "Error in Section.SectionSheets");
            }

            if (bIsLoggingX)
            {
                m_log.LogFunctionEnd("Section.SectionSheets");
            }
        }

        /// <summary>
        /// return sheet object from Index or name
        /// </summary>
        public Sheet this[int index]
        {
            get
            {
                bool bIsLoggingX = m_bIsLogging;
                if (bIsLoggingX)
                {
                    m_log.LogFunctionStart("Section.this", this, 2);
                    m_log.LogParameter("In", "System.Int32", index.ToString());
                }

                // This check sits outside the try, so a negative index throws RAD2dInvalidInput
                // straight to the caller; reading the enumerator's Current before MoveNext arrives
                // here with -1.
                if (index < 0)
                {
                    throw new Exceptions.RAD2dInvalidInput("Section.this, Index should be >= 0", m_log);
                }

                object oComResult = null;
                Sheet oSheet = null;

                try
                {
                    // Callers use 0-based positions while the COM collection is 1-based, so index
                    // 0 requests Item(1) and index 2 requests Item(3).
                    oComResult = this.ComRadObject.Sheets[index + 1];

                    if (oComResult == null)
                    {
                        // This check and the next one throw inside the try, so HandleRADError
                        // receives them just as it receives COM errors.
                        throw new Exceptions.RAD2dNullReturned("Section.this[" + index.ToString() + "] failed to return a sheet Object.", m_log);
                    }

                    // GetObject maps the COM sheet to its wrapper through the cache manager.
                    oSheet = this.GetObject(oComResult);

                    if (oSheet == null)
                    {
                        throw new Exceptions.RAD2dNullReturned("Section.this[" + index.ToString() + "] failed to return a sheet Object.", m_log);
                    }
                }
                catch (System.Exception excep)
                {
                    this.HandleRADError(excep, "Error in Section.this");
                }

                if (bIsLoggingX)
                {
                    m_log.LogParameter("Return", oSheet);
                    m_log.LogFunctionEnd("Section.this");
                }

                return oSheet;
            }
        }

        /// <summary>
        /// return sheet object from name
        /// </summary>
        /// <param name="strName">The name of the sheet.</param>
        public Sheet this[string strName]
        {
            get
            {
                // The name is checked before logging starts, so a null or empty name throws
                // without writing any log entries.
                if (string.IsNullOrEmpty(strName))
                {
                    throw new Exceptions.RAD2dInvalidInput("Section.this, Sheet Name provided is NULL or Empty.", m_log);
                }

                bool bIsLoggingX = m_bIsLogging;
                if (bIsLoggingX)
                {
                    m_log.LogFunctionStart("Section.this", this, 2);
                    m_log.LogParameter("In", "System.String", strName);
                }

                object oComResult = null;
                Sheet oSheet = null;

                try
                {
                    // get object from wrapperSheets
                    oComResult = this.ComRadObject.Sheets[strName];

                    // Item receives the name instead of a position, so matching follows the rules
                    // of the COM collection, and a null result is turned into RAD2dNullReturned.
                    if (oComResult == null)
                    {
                        throw new Exceptions.RAD2dNullReturned("Section.this[" + strName + "] failed to return a sheet Object.", m_log);
                    }

                    oSheet = this.GetObject(oComResult);

                    if (oSheet == null)
                    {
                        throw new Exceptions.RAD2dNullReturned("Section.this[" + strName + "] failed to return a sheet Object.", m_log);
                    }
                }
                catch (System.Exception excep)
                {
                    this.HandleRADError(excep, "Error in Section.this");
                }

                if (bIsLoggingX)
                {
                    m_log.LogParameter("Return", oSheet);
                    m_log.LogFunctionEnd("Section.this");
                }

                return oSheet;
            }
        }

        /// <summary>
        /// Returns the number of sheets in a section.
        /// </summary>
        public int Count
        {
            get
            {
                bool bIsLoggingX = m_bIsLogging;
                if (bIsLoggingX)
                {
                    m_log.LogFunctionStart("Section.Count", this, 1);
                }

                int iReturnVal = 0;

                try
                {
                    // Count is read from COM on every access. The enumerator calls it in each
                    // MoveNext, so sheets added or removed during enumeration change where
                    // enumeration stops.
                    iReturnVal = this.ComRadObject.Sheets.Count;
                }
                catch (System.Exception excep)
                {
                    this.HandleRADError(excep, "Error in Section.Count");
                }

                if (bIsLoggingX)
                {
                    m_log.LogParameter("Return", "System.Int32", iReturnVal.ToString());
                    m_log.LogFunctionEnd("Section.Count");
                }

                return iReturnVal;
            }
        }

        /// <summary>
        /// Returns the type of the object as a member of the ObjectType enumeration.
        /// </summary>
        public override ObjectType Type
        {
            get
            {
                bool bIsLoggingX = m_bIsLogging;
                if (bIsLoggingX)
                {
                    m_log.LogFunctionStart("Section.Type", this, 1);
                }

                // This initial value is returned only if the COM call fails and HandleRADError
                // does not throw.
                ObjectType degReturn = ObjectType.igCircle2d;

                try
                {
                    Valnovex.RAD2D.Interop.RAD2D.ObjectType degTemp = this.ComRadObject.Type;
                    // Converts between the interop enumeration and the wrapper enumeration by
                    // numeric value, so both must keep the same member values.
                    degReturn = (Valnovex.RAD2D.ObjectType)degTemp;
                }
                catch (System.Exception excep)
                {
                    this.HandleRADError(excep, "Error in Section.Type");
                }

                if (bIsLoggingX)
                {
                    m_log.LogParameter("Return", degReturn.GetType().ToString(), degReturn.ToString());
                    m_log.LogFunctionEnd("Section.Type");
                }

                return degReturn;
            }
        }

        /// <summary>
        /// Moves the section before or after another section.
        /// </summary>
        /// <param name="InsertBefore">The section to insert before.</param>
        /// <param name="InsertAfter">The section to insert after.</param>
        public void Move(object InsertBefore, object InsertAfter)
        {
            bool bIsLoggingX = m_bIsLogging;
            if (bIsLoggingX)
            {
                m_log.LogFunctionStart("Section.Move", this, 2);
                m_log.LogParameter("In", "System.String", Convert.ToString(InsertBefore));
                m_log.LogParameter("In", "System.String", Convert.ToString(InsertAfter));
            }

            try
            {
                // Both arguments are passed to COM unchanged; the COM Move method decides what
                // they mean.
                this.ComRadObject.Move(InsertBefore, InsertAfter);
            }
            catch (System.Exception excep)
            {
                this.HandleRADError(excep, "Error in Section.Move");
            }

            if (bIsLoggingX)
            {
                m_log.LogFunctionEnd("Section.Move");
            }
        }

        /// <summary>
        /// Returns the index of the section.
        /// </summary>
        public int Index
        {
            get
            {
                bool bIsLoggingX = m_bIsLogging;
                if (bIsLoggingX)
                {
                    m_log.LogFunctionStart("Section.Index", this, 1);
                }

                int iReturnVal = 0;

                try
                {
                    // No offset is applied here, unlike the integer indexer, which adds one before
                    // calling Item.
                    iReturnVal = this.ComRadObject.index;
                }
                catch (System.Exception excep)
                {
                    this.HandleRADError(excep, "Error in Section.Move");
                }

                if (bIsLoggingX)
                {
                    m_log.LogParameter("Return", "System.Int32", iReturnVal.ToString());
                    m_log.LogFunctionEnd("Section.Index");
                }

                return iReturnVal;
            }
        }

        #endregion

        #region Override(s)

        /// <summary>
        /// Return enumerator
        /// </summary>
        public IEnumerator<Sheet> GetEnumerator()
        {
            // Enumeration is built on this section's own Count and integer indexer, with
            // null-element skipping left off.
            return new RemotableEnumerator<Sheet, Section>(this);
        }

        /// <summary>
        /// Return enumerator
        /// </summary>
        IEnumerator IEnumerable.GetEnumerator()
        {
            // Non-generic callers get the same remotable enumerator.
            return this.GetEnumerator();
        }

        #endregion

        #region ** IDisposable Support ** class additions **

        /// <summary>
        /// IDisposable-pattern
        /// </summary>
        internal void Dispose()
        {
            // Suppressing finalization after cleanup stops the finalizer from running
            // Dispose(false) later.
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Internal COM object cleanup.
        /// </summary>
        /// <param name="bDisposing">True when called from Dispose, false from the finalizer.</param>
        private void Dispose(bool bDisposing)
        {
            // This body runs once. It disposes the cache entry before it releases the COM
            // reference, and it does the same work whether it is called for disposal or from the
            // finalizer.
            if (!m_bDisposed)
            {
                // remove from cache
                if (m_oCacheItem != null)
                {
                    m_oCacheItem.Dispose(false);
                    m_oCacheItem = null;
                }

                // Section
                if (m_oComRadSection != null)
                {
                    // release com reference
                    int iRefCounter = Marshal.FinalReleaseComObject(m_oComRadSection);
                    // After FinalReleaseComObject has set the runtime callable wrapper's reference
                    // count to zero, the object cannot be used; clearing the field makes
                    // ComRadObject throw Rad2dStalePointerException on any later call.
                    m_oComRadSection = null;
                }

                // set state to disposed
                m_bDisposed = true;
            }
        }

        #endregion

        /// <summary>
        /// List object - for remoting problem
        /// NOTE: This allows NULL element within the list,
        ///       Indexer, and extra checks are performed to
        ///       compensate for the NULL entry.
        /// </summary>
        private class RemotableEnumerator<TItemClass, TItemCollectionClass> : MarshalByRefObject, IEnumerator<TItemClass> where TItemClass : Sheet where TItemCollectionClass : Section
        {
            #region ** Constructor/Destructor **

            /// <summary>
            /// overriding the intializelifetime service for .net remoting object
            /// </summary>
            public override object InitializeLifetimeService()
            {
                // Returning null gives this remoting object an infinite lease, so the remoting
                // lease manager never releases the enumerator while a client holds it.
                return null;
            }

            #endregion

            #region ** Method(s) **

            /// <summary>
            /// Constructor
            /// </summary>
            /// <param name="studColl">The collection to enumerate.</param>
            /// <param name="bCheckForNullEntity">Check for Null entity in list and skip them - required only in listObjects</param>
            public RemotableEnumerator(TItemCollectionClass studColl, bool bCheckForNullEntity = false)
            {
                // Starting at -1 places the enumerator before the first sheet, so the first
                // MoveNext moves to index 0.
                m_Index = -1;
                m_CollectionInstance = studColl;
                m_bCheckForNullElement = bCheckForNullEntity;
            }

            #endregion

            #region ** Variable **

            // Placeholder for Null check - required only in collection of Elements
            private bool m_bCheckForNullElement = false;

            // Integer profiding or holding Index
            private int m_Index;
            /// <summary>
            /// Holds the section itself, not a snapshot, so every MoveNext and Current reads Count
            /// and the indexer live from COM.
            /// </summary>
            private TItemCollectionClass m_CollectionInstance;

            #endregion

            #region ** Properties **

            /// <summary>
            /// return object by index
            /// </summary>
            public TItemClass Current
            {
                // Goes through the section's integer indexer, so each read fetches the sheet from
                // COM again; before the first MoveNext the index is -1 and the indexer throws
                // RAD2dInvalidInput.
                get { return (TItemClass)m_CollectionInstance[m_Index]; }
            }

            /// <summary>
            /// Dispose
            /// </summary>
            public void Dispose()
            {
                // Clears the position and the reference to the section; the section itself is not
                // disposed.
                m_Index = -1;
                m_CollectionInstance = default(TItemCollectionClass);
            }

            /// <summary>
            /// return object by index
            /// cell have to cast to object before returning
            /// </summary>
            object IEnumerator.Current
            {
                get
                {
                    try
                    {
                        // Only IndexOutOfRangeException is mapped to InvalidOperationException;
                        // other exceptions from the indexer, such as RAD2dInvalidInput, pass
                        // through unchanged.
                        return (TItemClass)m_CollectionInstance[m_Index];
                    }
                    catch (System.IndexOutOfRangeException)
                    {
                        throw new System.InvalidOperationException();
                    }
                }
            }

            /// <summary>
            /// move next object
            /// </summary>
            public bool MoveNext()
            {
                bool bRet = false;

                // if no entries exists, return without doing anything.
                if (m_CollectionInstance.Count == 0)
                {
                    // An empty section ends enumeration without moving the index.
                    return bRet;
                }

                // With null skipping on, the loop keeps advancing until the indexer returns a
                // non-null sheet or the index leaves the range.
                if (m_bCheckForNullElement)
                {
                    TItemClass obj = default(TItemClass);
                    do
                    {
                        ++m_Index;
                        obj = (TItemClass)m_CollectionInstance[m_Index];

                        if (obj != default(TItemClass))
                            break;
                    } while (m_Index >= 0 && m_Index < m_CollectionInstance.Count);

                    // Returns true only if the last element read was non-null, so a trailing run
                    // of null entries ends enumeration.
                    if (obj != default(TItemClass))
                        bRet = true;
                }
                else
                {
                    // With Count 2, the first two calls move to indices 0 and 1 and return true,
                    // and the third call moves to 2 and returns false.
                    ++m_Index;

                    if ((m_Index >= 0) && (m_Index < m_CollectionInstance.Count))
                    {
                        bRet = true;
                    }
                }

                return bRet;
            }

            /// <summary>
            /// Throw not supported exception.
            /// </summary>
            public void Reset()
            {
                // Reset is not supported, so enumerating again needs a new enumerator from
                // GetEnumerator.
                throw new System.NotSupportedException();
            }

            #endregion

            #region IEnumerator<TItemClass> Members

            TItemClass IEnumerator<TItemClass>.Current
            {
                // These explicit interface members forward to the public ones, so foreach and
                // direct calls behave the same way.
                get { return this.Current; }
            }

            #endregion

            #region IDisposable Members

            void IDisposable.Dispose()
            {
                this.Dispose();
            }

            #endregion

            #region IEnumerator Members

            /// <summary>
            /// IEnumerator movenext
            /// </summary>
            bool IEnumerator.MoveNext()
            {
                return this.MoveNext();
            }

            /// <summary>
            /// IEnumerator Reset
            /// </summary>
            void IEnumerator.Reset()
            {
                this.Reset();
            }

            #endregion
        }
    }
}
