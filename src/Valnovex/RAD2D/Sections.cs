/*
 * Wraps a document's COM section collection so callers can add sections, read the count, reach the
 * parent document and application, and fetch sections by zero-based position or by name. Every
 * public member follows the same path: optional logging through the inherited m_log, a call on the
 * COM object through ComRadObject, conversion of the returned COM object to its wrapper through
 * the shared wrapper cache, and routing of any exception to HandleRADError with a context message.
 * Enumeration goes through a nested MarshalByRefObject enumerator that calls back into Count and
 * the integer indexer. Once Dispose has released the COM object, every member throws a
 * stale-pointer exception.
 */
namespace Valnovex.RAD2D
{
    /// <summary>
    /// Sections Wrapper class.
    /// </summary>
    public class Sections : Valnovex.RAD2D.RADObject, System.Collections.Generic.IEnumerable<Valnovex.RAD2D.Section>
    {
        /// <summary>
        /// Set only by the constructor and cleared to null by Dispose(bool); ComRadObject reads it
        /// and treats null as stale.
        /// </summary>
        private Valnovex.RAD2D.Interop.RAD2D.Sections m_oComRadSections = null;
        /// <summary>
        /// Guards Dispose(bool) so the COM object is released at most once, whether disposal comes
        /// from Dispose() or from the finalizer.
        /// </summary>
        private bool m_bDisposed = false;

        /// <summary>
        /// Takes the COM collection without checking it; a null argument is accepted here and only
        /// surfaces later as a stale-pointer exception from ComRadObject.
        /// </summary>
        internal Sections(Valnovex.RAD2D.Interop.RAD2D.Sections oComRadSheets)
        {
            this.m_oComRadSections = oComRadSheets;
        }

        /// <summary>
        /// Runs only if Dispose() was never called, since Dispose() suppresses finalization;
        /// passing false limits the work to the COM release step.
        /// </summary>
        ~Sections()
        {
            Dispose(false);
        }

        /// <summary>
        /// Read Only property to hold the ComRadSections. 
        /// Will allways return a healthy value or throws an exception
        /// </summary>
        private Valnovex.RAD2D.Interop.RAD2D.Sections ComRadObject
        {
            get
            {
                // Null means either Dispose has run or null was passed to the constructor; every
                // member reaches COM through this getter, so after disposal each call fails here
                // instead of on a released object.
                if (null == this.m_oComRadSections)
                {
                    throw new Exceptions.Rad2dStalePointerException("The underlying COM Sheets object is invalid/stale.");
                }

                return this.m_oComRadSections;
            }
        }
        #region RADObject Members

        /// <summary>
        /// Overridden function for returning the COM object
        /// </summary>
        internal override object ComfromNet()
        {
            // Goes through ComRadObject, so a disposed wrapper throws rather than returning null.
            return this.ComRadObject;
        }

        #endregion

        /// <summary>
        /// Internal method to get the Section wrapper for a Section ComObject
        /// </summary>
        internal Section GetSection(Valnovex.RAD2D.Interop.RAD2D.Section oComRadSection)
        {
            // Asks the shared wrapper cache for the wrapper of this COM section, naming
            // RAD_SECTION as the object type; the cast throws InvalidCastException if the cache
            // hands back a different wrapper type.
            Valnovex.RAD2D.Section oSection = (Valnovex.RAD2D.Section)ApplicationStarter.WrapperCacheManager.GetWrappedObject(oComRadSection, Valnovex.RAD2D.Interop.RAD2D.ObjectType.igSection);
            return oSection;
        }

        /// <summary>
        /// Sections Methods
        /// Adds a new Section under Document.Sections Collection.
        /// </summary>
        /// <param name="sName">Name of the new Section. sName should be unique i.e not exsisting sheet names.</param>
        /// <returns>New Section object named sName</returns>
        public Valnovex.RAD2D.Section Add(string sName)
        {
            if (m_bIsLogging)
            {
                m_log.LogFunctionStart("Sections.Add", this);
                m_log.LogParameter("In", "System.String", sName ?? System.String.Empty);
            }

            Valnovex.RAD2D.Section retVal = null;

            try
            {
                // The COM call creates the section, and its COM object is then turned into a
                // wrapper through GetSection.
                Valnovex.RAD2D.Interop.RAD2D.Section oCom = this.ComRadObject.Add(sName);
                retVal = GetSection(oCom);
            }
            catch (System.Exception Ex)
            {
                // Exceptions from either the COM call or the wrapper lookup land here; if
                // HandleRADError returns instead of throwing, retVal is still null and the check
                // below raises Rad2dExpectedObjectIsNullException.
                HandleRADError(Ex, "Error in Sections.Add");
            }

            if (null == retVal)
                throw new Exceptions.Rad2dExpectedObjectIsNullException("Section is null", m_log);

            if (m_bIsLogging)
            {
                m_log.LogParameter("Return", retVal);
                m_log.LogFunctionEnd("Sections.Add");
            }

            return retVal;
        }

        /// <summary>
        /// Sections Properties
        /// Read-only Parent Application object reference.
        /// </summary>
        /// <value>Read-only</value>
        /// <returns>Parent Application.</returns>
        public WrapperApplication Application
        {
            get
            {
                Valnovex.RAD2D.WrapperApplication retVal = null;

                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("Sections.Application", this);
                }

                try
                {
                    // Application is read as a plain object and passed to the cache without a type
                    // hint, unlike GetSection; the cast then requires the cache to return a
                    // WrapperApplication.
                    object oComApp = this.ComRadObject.Application;

                    retVal = (Valnovex.RAD2D.WrapperApplication)ApplicationStarter.WrapperCacheManager.GetWrappedObject(oComApp);
                }
                catch (System.Exception Ex)
                {
                    HandleRADError(Ex, "Error in Sections.Application");
                }

                if (m_bIsLogging)
                {
                    m_log.LogParameter("Return", retVal);
                    m_log.LogFunctionEnd("Sections.Application");
                }

                // Checked after logging, so a null result is logged as the return value before the
                // exception is thrown.
                if (null == retVal)
                    throw new Exceptions.Rad2dExpectedObjectIsNullException("WrapperApplication is null", m_log);

                return retVal;
            }
        }

        /// <summary>
        /// Sections Properties
        /// Read-only Count of Sections.
        /// </summary>
        /// <value>Read-only</value>
        /// <returns>Count of sections.</returns>
        public int Count
        {
            get
            {
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("Sections.Count", this);
                }

                // Starts at 0, so a failed COM read that HandleRADError does not rethrow yields a
                // count of 0.
                int iRetVal = 0;
                try
                {
                    iRetVal = this.ComRadObject.Count;
                }
                catch (System.Exception Ex)
                {
                    HandleRADError(Ex, "Error in Sections.Count");
                }

                if (m_bIsLogging)
                {
                    m_log.LogParameter("Return", "System.Int32", iRetVal.ToString());
                    m_log.LogFunctionEnd("Sections.Count");
                }

                return iRetVal;
            }
        }

        /// <summary>
        /// Sections Properties
        /// Read-only Parent Document  object reference.
        /// </summary>
        /// <value>Read-only</value>
        /// <returns>Parent Document .</returns>
        public override RADObject Parent
        {
            get
            {
                Valnovex.RAD2D.Document retVal = null;

                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("Sections.Parent", this);
                }

                try
                {
                    // The COM Parent is typed as a Document, and its wrapper is cast to the
                    // Document wrapper even though the property is declared as RADObject.
                    Valnovex.RAD2D.Interop.RAD2D.Document oCom = this.ComRadObject.Parent;
                    retVal = (Valnovex.RAD2D.Document)ApplicationStarter.WrapperCacheManager.GetWrappedObject(oCom);
                }
                catch (System.Exception Ex)
                {
                    HandleRADError(Ex, "Error in Sections.Parent");
                }

                if (m_bIsLogging)
                {
                    m_log.LogParameter("Return", retVal);
                    m_log.LogFunctionEnd("Sections.Parent");
                }

                if (null == retVal)
                    throw new Exceptions.Rad2dExpectedObjectIsNullException("Document is null", m_log);

                return retVal;
            }
        }

        /// <summary>
        /// Sections Methods
        /// Retrieve a Section using index
        /// </summary>
        /// <param name="index">Zero based index. index is zero based.</param>
        /// <value>Read-only</value>
        /// <returns>Section at index.</returns>
        public Section this[int index]
        {
            get
            {
                Valnovex.RAD2D.Section retVal = null;

                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("Sections.this", this, 2);
                    m_log.LogParameter("In", "System.Int32", index.ToString());
                }

                // Validated before the try block, so a negative index throws RAD2dInvalidInput
                // directly and is never passed to HandleRADError; an index at or past Count is
                // left for the COM call to reject.
                if (index < 0)
                {
                    throw new Exceptions.RAD2dInvalidInput("Sections.this, Index should be >= 0", m_log);
                }

                try
                {
                    // The COM collection is one-based, so the zero-based index is shifted by one:
                    // index 0 reads COM item 1, and index 2 reads COM item 3.
                    Valnovex.RAD2D.Interop.RAD2D.Section oCom = this.ComRadObject[index + 1];

                    // Both null checks throw inside the try, so they are caught below and go to
                    // HandleRADError together with real COM failures.
                    if (null == oCom)
                    {
                        throw new Exceptions.RAD2dNullReturned("Sections.this[" + index.ToString() + "] failed to return a Section Object.", m_log);
                    }

                    retVal = GetSection(oCom);

                    if (null == retVal)
                    {
                        throw new Exceptions.RAD2dNullReturned("Sections.this[" + index.ToString() + "] failed to return a Section Object.", m_log);
                    }
                }
                catch (System.Exception Ex)
                {
                    HandleRADError(Ex, "Error in Sections.this");
                }

                if (m_bIsLogging)
                {
                    m_log.LogParameter("Return", retVal);
                    m_log.LogFunctionEnd("Sections.this");
                }

                return retVal;
            }
        }
        /// <summary>
        /// Sections Properties
        /// Retrieve a Section using its name
        /// </summary>
        /// <param name="strName">Name of the Section.</param>
        /// <value>Read-only</value>
        /// <returns>Section.</returns>
        public Section this[string strName]
        {
            get
            {
                Valnovex.RAD2D.Section retVal = null;

                // A null or empty name skips logging and the COM call, and throws
                // RAD2dInvalidInput from the else branch.
                if (!System.String.IsNullOrEmpty(strName))
                {
                    if (m_bIsLogging)
                    {
                        m_log.LogFunctionStart("Sections.this", this, 2);
                        m_log.LogParameter("In", "System.String", strName.ToString());
                    }

                    try
                    {
                        // The name lookup is done entirely by the COM collection, and a null
                        // result is treated as a failure rather than returned.
                        Valnovex.RAD2D.Interop.RAD2D.Section oCom = this.ComRadObject[strName];

                        if (null == oCom)
                        {
                            throw new Exceptions.RAD2dNullReturned("Sections.this[" + strName + "] failed to return a Section Object.", m_log);
                        }

                        retVal = GetSection(oCom);

                        if (null == retVal)
                        {
                            throw new Exceptions.RAD2dNullReturned("Sections.this[" + strName + "] failed to return a Section Object.", m_log);
                        }
                    }
                    catch (System.Exception Ex)
                    {
                        // The context message includes the requested name, so failures for
                        // different names can be told apart.
                        HandleRADError(Ex, "Error in getting Sections.this[" + strName + "] value.");
                    }

                    if (m_bIsLogging)
                    {
                        m_log.LogParameter("Return", retVal);
                        m_log.LogFunctionEnd("Sections.this");
                    }
                }
                else
                {
                    throw new Exceptions.RAD2dInvalidInput("Sections.this, Section Name provided is NULL or Empty.", m_log);
                }
                return retVal;
            }
        }

        public System.Collections.Generic.IEnumerator<Section> GetEnumerator()
        {
            // Each enumerator keeps a reference to this wrapper and reads items through its public
            // indexer and Count, so every step of a foreach makes COM calls and logs them.
            return new RemotableEnumerator<Section, Sections>(this);
        }

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return this.GetEnumerator();
        }

        #region Dispose related functions

        /// <summary>
        /// internal Destroy method
        /// </summary>
        internal void Dispose()
        {
            // Releases the COM object and then suppresses the finalizer, so the release does not
            // run a second time during finalization.
            Dispose(true);
            System.GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Releases all resources used by Sections object.
        /// </summary>
        /// <param name="bDisposing">Boolean representing whether called from finalize or not.</param>
        private void Dispose(System.Boolean bDisposing)
        {
            if (!m_bDisposed)
            {
                if (bDisposing)
                {
                    // Clean up any managed resources here.
                }

                // Clean up any unmanaged resources here.
                if (null != m_oComRadSections)
                {
                    // FinalReleaseComObject takes the runtime callable wrapper's reference count
                    // straight to zero, so any other managed reference to the same COM object is
                    // cut off as well.
                    int sRemains = System.Runtime.InteropServices.Marshal.FinalReleaseComObject(m_oComRadSections);
                    // Clearing the field makes ComRadObject throw Rad2dStalePointerException from
                    // now on.
                    m_oComRadSections = null;
                }

                m_bDisposed = true;
            }
        }

        #endregion
        #region Enumerator Implementation

        /// <summary>
        /// Derives from MarshalByRefObject so a caller in another application domain gets a proxy
        /// to this enumerator rather than a copy; the type constraints tie it to Section items read
        /// from a Sections collection.
        /// </summary>
        private class RemotableEnumerator<TItemClass, TItemCollectionClass> : System.MarshalByRefObject, System.Collections.Generic.IEnumerator<TItemClass>
           where TItemClass : Valnovex.RAD2D.Section
           where TItemCollectionClass : Valnovex.RAD2D.Sections
        {
            /// <summary>
            /// Fixed at construction; GetEnumerator leaves it at its default of false, so MoveNext
            /// takes the plain counting branch.
            /// </summary>
            private readonly bool m_bCheckForNullElement;

            /// <summary>
            /// Starts at -1, meaning before the first element; MoveNext advances it, and Current
            /// reads the item at that position.
            /// </summary>
            private int m_Index;
            private TItemCollectionClass m_CollectionInstance;

            public override object InitializeLifetimeService()
            {
                // A null lease under .NET Remoting means the remoted enumerator never expires
                // while a remote caller holds it.
                return null;
            }

            public RemotableEnumerator(TItemCollectionClass studColl, bool bCheckForNullEntity = false)
            {
                m_Index = -1;
                m_CollectionInstance = studColl;
                m_bCheckForNullElement = bCheckForNullEntity;
            }

            #region IEnumerator<TItemClass> Members

            public TItemClass Current
            {
                get
                {
                    // Reads through the collection's zero-based indexer on every access, so
                    // calling Current before MoveNext passes -1 and the indexer throws
                    // RAD2dInvalidInput.
                    return (TItemClass)(object)m_CollectionInstance[m_Index];
                }
            }

            public void Dispose()
            {
                // Returns the enumerator to its before-first position and releases its hold on the
                // collection wrapper.
                m_Index = -1;
                m_CollectionInstance = null;
            }
            #endregion

            #region IEnumerator Members

            object System.Collections.IEnumerator.Current
            {
                get
                {
                    try
                    {
                        // An IndexOutOfRangeException from the read is reported as
                        // InvalidOperationException, the exception the non-generic enumerator
                        // contract uses for a position outside the collection.
                        return (TItemClass)(object)m_CollectionInstance[m_Index];
                    }
                    catch (System.IndexOutOfRangeException)
                    {
                        throw new System.InvalidOperationException();
                    }
                }
            }

            public bool MoveNext()
            {
                bool bMore = false;

                // Count is re-read from COM on every call, so an empty collection always gives
                // false, and a collection that changes size during iteration is seen at its
                // current size.
                if (m_CollectionInstance.Count != 0)
                {
                    if (m_bCheckForNullElement)
                    {
                        TItemClass oElem = null;
                        do
                        {
                            ++m_Index;
                            oElem = (TItemClass)(object)m_CollectionInstance[m_Index]; ;

                            if (oElem != null)
                                break;
                        }
                        while (m_Index >= 0 && m_Index < m_CollectionInstance.Count);

                        if (oElem != null)
                            bMore = true;
                    }
                    else
                    {
                        // Example with Count 3: successive calls move the index to 0, 1 and 2 and
                        // return true, then move it to 3 and return false.
                        ++m_Index;

                        if (m_Index >= 0 && m_Index < m_CollectionInstance.Count)
                            bMore = true;
                    }
                }

                return bMore;
            }

            public void Reset()
            {
                // Rewinding is not offered; a new enumerator from GetEnumerator starts again at
                // -1.
                throw new System.NotSupportedException();
            }
            #endregion
        }
        #endregion
    }
}
