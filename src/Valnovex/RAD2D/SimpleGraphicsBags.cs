/*
 * Exposes a COM collection of simple graphics bags to .NET code as a logged, enumerable wrapper
 * with zero-based access. Each public member follows one pattern: optional start logging, a call
 * on the live COM object through ComRadObject, mapping of any returned COM object to its .NET
 * wrapper via ApplicationStarter.WrapperCacheManager, errors passed to HandleRADError, then end
 * logging. Enumeration goes through a MarshalByRefObject enumerator that reads Count and the
 * integer indexer on each step, so it always sees the live collection. Dispose releases the COM
 * object and nulls the field, after which every member fails in ComRadObject with a stale-pointer
 * exception.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Valnovex.RAD2D.Exceptions;

namespace Valnovex.RAD2D
{
    /// <summary>
    /// A collection of Simple graphics Bag objects, each one corresponding to a Simple graphics Bag defined in the RAD Class library
    /// </summary>
    public class SimpleGraphicsBags : RADObject, IEnumerable<SimpleGraphicsBag>
    {
        /// <summary>
        /// private function to expose the corresponding COM object  SimpleGraphicsBagss
        /// </summary>
        private Interop.RAD2D.SimpleGraphicsBags ComRadObject
        {
            get
            {
                // A null field means the collection was never given a COM object or has been
                // disposed, so every member routed through here fails fast instead of calling into
                // a released object.
                if (m_oComRadSimpleGraphicsBags == null)
                {
                    throw new Exceptions.Rad2dStalePointerException("The underlying COM SimpleGraphicsBags object is invalid/stale.", m_log);
                }
                return m_oComRadSimpleGraphicsBags;
            }
        }
        
        /// <summary>for internal use only!!</summary> 
        internal override object ComfromNet()
        { 
            // Goes through ComRadObject rather than the field, so asking a disposed wrapper for
            // its COM object raises the stale-pointer exception.
            return ComRadObject; 
        }

        /// <summary> internal use for getting and storing a Simple graphics bag object using its COM equivalent</summary>
        internal SimpleGraphicsBag GetSimpleGraphicsBag(Interop.RAD2D.SimpleGraphicsBag oComRadSimpleGraphicsBag)
        {
            // Asks the shared wrapper cache for the .NET wrapper of the COM bag and casts it;
            // callers treat a null result as a failure.
            var oRADSimpleGraphicsBag = (SimpleGraphicsBag)ApplicationStarter.WrapperCacheManager.GetWrappedObject(oComRadSimpleGraphicsBag);
            return oRADSimpleGraphicsBag;
        }

        /// <summary>
        /// Owned COM reference; set once by the constructor and cleared only by Dispose.
        /// </summary>
        private Interop.RAD2D.SimpleGraphicsBags m_oComRadSimpleGraphicsBags = null;
        /// <summary>
        /// Constructor for the Objects
        /// </summary>
        internal SimpleGraphicsBags(Interop.RAD2D.SimpleGraphicsBags oComRadSimpleGraphicsBags)
            :base()
        {
            // The reference is stored without a null check, so a null argument surfaces only
            // later, as the stale-pointer exception.
            m_oComRadSimpleGraphicsBags = oComRadSimpleGraphicsBags;
        }

        /// <summary>
        /// Destructor to Dispose the object
        /// </summary>
        ~SimpleGraphicsBags()
        {
            // The finalizer runs the same release path as Dispose, so the COM object is still
            // released if Dispose was never called.
            Dispose(false);
        }

        public SimpleGraphicsBag Add()
        {
            if (m_bIsLogging)
                m_log.LogFunctionStart("SimpleGraphicsBags.Add", this, 0);
            SimpleGraphicsBag oObject = null;
            try
            {
                // A null from the COM Add is not treated as an error: oObject stays null and the
                // method returns null without throwing.
                var oComObject = this.ComRadObject.Add();
                if (null != oComObject)
                {
                    oObject = this.GetSimpleGraphicsBag(oComObject);
                    // A COM bag that the cache cannot map to a wrapper is an error, unlike a null
                    // COM result.
                    if (null == oObject)
                    {
                        throw new RAD2dNullReturned("SimpleGraphicsBags.Add failed", m_log);
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors from the COM call or the null checks all end here; if HandleRADError
                // returns instead of throwing, the method returns null.
                this.HandleRADError(ex);
            }
            if (m_bIsLogging)
            {
                // The return value is logged only when one exists, but the end of the call is
                // always logged.
                if (null != oObject)
                    m_log.LogParameter<DrawingObjectBase>("Return", oObject);
                m_log.LogFunctionEnd("SimpleGraphicsBags.Add");
            }
            return oObject;
        }

        /// <summary>
        /// Property to get the Wrapper application object
        /// </summary>
        public WrapperApplication Application
        {
            get
            {
                if (m_bIsLogging)
                    m_log.LogFunctionStart("SimpleGraphicsBag.Application", this, 1);
                WrapperApplication oApplication = null;
                try
                {
                    // Reading ComRadObject first makes a disposed wrapper fail with the
                    // stale-pointer exception before the COM Application property is touched.
                    Interop.RAD2D.SimpleGraphicsBags oTest = this.ComRadObject;
                    object oObj = oTest.Application;
                    // The COM property returns a plain object; the cache maps it to the
                    // WrapperApplication, and a null or failed lookup is reported as an error.
                    oApplication = (WrapperApplication)ApplicationStarter.WrapperCacheManager.GetWrappedObject(oObj);
                    if (null == oApplication)
                        throw new RAD2dNullReturned("SimpleGraphicsBags.Application failed", m_log);
                }
                catch (Exception ex)
                {
                    this.HandleRADError(ex);
                }
                if (m_bIsLogging)
                {
                    m_log.LogParameter("Return", oApplication);
                    m_log.LogFunctionEnd("SimpleGraphicsBag.Application");
                }
                return oApplication;
            }
        }

        /// <summary>Returns the number of objects in the collection.</summary>
        public int Count
        {
            get
            {
                if (m_bIsLogging)
                    m_log.LogFunctionStart("SimpleGraphicsBag.Count", this, 1);
                // Stays 0 if the COM call fails and HandleRADError returns, so callers and the
                // enumerator then see an empty collection.
                int iRval = 0;
                try
                {
                    iRval = this.ComRadObject.Count;
                }
                catch (Exception ex)
                {
                    this.HandleRADError(ex);
                }
                if (m_bIsLogging)
                {
                    m_log.LogParameter("Return", "System.Int32", iRval.ToString());
                    m_log.LogFunctionEnd("SimpleGraphicsBag.Count");
                }
                return iRval;
            }
        }

        /// <summary>
        /// Returns the collection member at the specified index
        /// </summary>
        public SimpleGraphicsBag this[int index]
        {
            get
            {
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("SimpleGraphicsBags.this", this, 2);
                    m_log.LogParameter("In", "System.Int32", index.ToString());
                }
                // Negative positions are rejected before any COM call; there is no upper-bound
                // check here, so too large an index is left to the COM indexer.
                if (index < 0)
                {
                    throw new RAD2dInvalidInput("SimpleGraphicsBags.this, Index should be >= 0", m_log);
                }
                SimpleGraphicsBag oObject = null;
                try
                {
                    // Positions are zero-based in .NET but shifted by one for the COM indexer:
                    // index 0 requests COM item 1, index 2 requests COM item 3.
                    var oComObject = this.ComRadObject[index + 1];
                   
                    // Unlike Add, a null COM item is an error here, so a lookup never returns null
                    // silently unless HandleRADError swallows the exception.
                    if (null != (object)(oComObject))
                    {
                        oObject = this.GetSimpleGraphicsBag(oComObject);

                        if(null == oObject)
                        {
                            throw new RAD2dNullReturned("SimpleGraphicsBags.this failed", m_log);
                        }
                    }
                    else
                    {
                        throw new RAD2dNullReturned("SimpleGraphicsBags.this failed", m_log);
                    }
                }
                catch (Exception ex)
                {
                    this.HandleRADError(ex);
                }
                if (m_bIsLogging)
                {
                    // Success and failure are written through LogException in both cases, so the
                    // trace shows the outcome even when no exception was thrown.
                    if (null != oObject)
                    {
                        m_log.LogException("\tOut : SimpleGraphicsBags.this");
                        m_log.LogException("\tSuccessfully obtained a object collection.");
                    }
                    else
                    {
                        m_log.LogException("\tFailed to obtain a object collection.");
                    }
                    m_log.LogParameter<DrawingObjectBase>("Return", oObject);
                    m_log.LogFunctionEnd("SimpleGraphicsBags.this");
                }
                return oObject;
            }
        }

        /// <summary>
        /// Returns the collection member with the specified key
        /// </summary>
        public SimpleGraphicsBag this[string index]
        {
            get
            {
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("SimpleGraphicsBags.this", this, 2);
                    // A null key is logged as an empty string so the log call gets a value before
                    // the null check below rejects it.
                    m_log.LogParameter("In", "System.String", index ?? string.Empty);
                }
                // Null and empty keys are both refused before reaching the COM collection.
                if (string.IsNullOrEmpty(index))
                {
                    throw new RAD2dInvalidInput("SimpleGraphicsBags.this, Index should not be null", m_log);
                }
                SimpleGraphicsBag oObject = null;
                try
                {
                    // The key is passed to the COM indexer unchanged, without the +1 shift used
                    // for integer positions.
                    var oComObject = this.ComRadObject[index];

                    if (null != (object)(oComObject))
                    {
                        oObject = this.GetSimpleGraphicsBag(oComObject);

                        if (null == oObject)
                        {
                            throw new RAD2dNullReturned("SimpleGraphicsBags.this failed", m_log);
                        }
                    }
                    else
                    {
                        throw new RAD2dNullReturned("SimpleGraphicsBags.this failed", m_log);
                    }
                }
                catch (Exception ex)
                {
                    this.HandleRADError(ex);
                }
                if (m_bIsLogging)
                {
                    if (null != oObject)
                    {
                        m_log.LogException("\tOut : SimpleGraphicsBags.this");
                        m_log.LogException("\tSuccessfully obtained a object collection.");
                    }
                    else
                    {
                        m_log.LogException("\tFailed to obtain a object collection.");
                    }
                    m_log.LogParameter<DrawingObjectBase>("Return", oObject);
                    m_log.LogFunctionEnd("SimpleGraphicsBags.this");
                }
                return oObject;
            }
        }

        /// <summary> Property gets the parent Sheet of this collection</summary>
        public override RADObject Parent
        {
            get
            {
                if (m_bIsLogging)
                    m_log.LogFunctionStart("SimpleGraphicsBags.Parent", this, 1);
                Sheet oSheet = null;
                try
                {
                    // The COM Parent is expected to be a sheet; the cast of the cached wrapper to
                    // Sheet throws if it is another wrapper type, and that error goes to
                    // HandleRADError.
                    var oComObject = this.ComRadObject.Parent;
                    oSheet = (Sheet)ApplicationStarter.WrapperCacheManager.GetWrappedObject(oComObject);
                    if (null == oSheet)
                        throw new RAD2dNullReturned("SimpleGraphicsBags.Parent failed Null oSheet", m_log);
                }
                catch (Exception ex)
                {
                    this.HandleRADError(ex);
                }
                if (m_bIsLogging)
                {
                    m_log.LogParameter("Return", oSheet);
                    m_log.LogFunctionEnd("SimpleGraphicsBags.Parent");
                }
                return oSheet;
            }
        }

        /// <summary>
        /// Remotable enumerator that walks the collection by index
        /// </summary>
        class RemotableEnumerator<TItemClass, TItemCollectionClass> : MarshalByRefObject,
            IEnumerator<TItemClass>,
            IEnumerator
            where TItemClass : SimpleGraphicsBag
            where TItemCollectionClass : SimpleGraphicsBags
        {
            /// <summary>
            /// When true, MoveNext skips positions whose lookup returns null; GetEnumerator creates
            /// the enumerator with this left false.
            /// </summary>
            private bool m_bCheckForNullElement;
            /// <summary>
            /// Zero-based position in the wrapped collection; -1 means before the first element.
            /// </summary>
            private int m_Index;
            private TItemCollectionClass m_CollectionInstance;
            /// <summary>
            /// Returning null gives the remoting lease no expiry, so a remote client can hold the
            /// enumerator as long as it likes.
            /// </summary>
            public override object InitializeLifetimeService()
            {
                return null; //live forever
            }

            public RemotableEnumerator(TItemCollectionClass studColl, bool bCheckForNullEntity = false)
            {
                m_Index = -1;
                this.m_CollectionInstance = studColl;
                this.m_bCheckForNullElement = bCheckForNullEntity;
            }
            public TItemClass Current
            {
                // Reads through the zero-based integer indexer, so each access makes a fresh COM
                // call and logs as a normal lookup.
                get { return (TItemClass)m_CollectionInstance[m_Index]; }
            }

            public void Dispose()
            {
                m_Index = -1;
                this.m_CollectionInstance = null;
            }

            object IEnumerator.Current
            {
                get
                {
                    // An IndexOutOfRangeException from the lookup is turned into
                    // InvalidOperationException, the exception IEnumerator documents for a bad
                    // Current.
                    try
                    {
                        return (TItemClass)m_CollectionInstance[m_Index];
                    }
                    catch (IndexOutOfRangeException)
                    {
                        throw new InvalidOperationException();
                    }
                }
            }

            public bool MoveNext()
            {
                bool foundNextElement = false;
                // Count is read from COM on every call, so an empty collection ends the walk at
                // once and items added or removed mid-walk change where it stops.
                if (m_CollectionInstance.Count == 0)
                {
                    return foundNextElement;
                }
                if (m_bCheckForNullElement)
                {
                    TItemClass oElement = null;
                    do
                    {
                        // Advances first and then looks up, so the first call examines position 0.
                        m_Index++;
                        oElement = (TItemClass)m_CollectionInstance[m_Index];
                        if (oElement != null)
                            break;
                    }
                    while (m_Index >= 0 && m_Index < m_CollectionInstance.Count);
                    if (oElement != null)
                        foundNextElement = true;
                }
                else
                {
                    // Without the null check only bounds are tested: with Count 2, MoveNext
                    // returns true for positions 0 and 1, then false once the index reaches 2.
                    m_Index++;
                    if (m_Index >= 0 && m_Index < m_CollectionInstance.Count)
                        foundNextElement = true;
                }
                return foundNextElement;
            }

            public void Reset()
            {
                throw new NotImplementedException();
            }


            /// <summary>
            /// Type-Safe Versions of the IEnumerator&lt;T&gt; interface
            /// </summary>
            TItemClass IEnumerator<TItemClass>.Current
            {
                get { return Current; }
            }

            void IDisposable.Dispose()
            {
                Dispose();
            }

            bool IEnumerator.MoveNext()
            {
                return MoveNext();
            }

            void IEnumerator.Reset()
            {
                Reset();
            }
        }


        #region IEnumerable Members

        /// <summary>
        /// Each call builds a new enumerator over this wrapper, starting before the first element
        /// with the null check off.
        /// </summary>
        public System.Collections.Generic.IEnumerator<SimpleGraphicsBag> GetEnumerator()
        {
            return new RemotableEnumerator<SimpleGraphicsBag, SimpleGraphicsBags>(this);
        }
        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
        #endregion

        /// <summary>
        /// Makes release happen once: later Dispose calls or the finalizer find the flag set and do
        /// nothing.
        /// </summary>
        bool m_bDisposed = false;
        internal void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }
        /// <summary>
        /// bDisposing is not consulted; both the explicit and the finalizer path release the COM
        /// object in the same way.
        /// </summary>
        void Dispose(bool bDisposing)
        {
            if (m_bDisposed == false)
            {
                if (m_oComRadSimpleGraphicsBags != null)
                {
                    // FinalReleaseComObject drops all runtime-callable-wrapper references at once;
                    // nulling the field afterwards makes later member calls fail through
                    // ComRadObject.
                    int rval = System.Runtime.InteropServices.Marshal.FinalReleaseComObject(m_oComRadSimpleGraphicsBags);
                    m_oComRadSimpleGraphicsBags = null;
                }
            }
            m_bDisposed = true;
        }
    }      
}
