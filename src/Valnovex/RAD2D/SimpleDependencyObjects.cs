/*
 * Wraps a native COM collection of simple dependency objects so managed callers get cached wrapper
 * objects instead of raw interop references. Each public member logs on entry when logging is on,
 * calls through the ComRadObject guard, and turns returned COM objects into wrappers via the
 * wrapper cache manager. It then sends exceptions to HandleRADError and logs the result.
 * Positional lookups are zero-based for callers and shifted to the native one-based index. A
 * nested MarshalByRefObject enumerator walks the items through Count and that indexer. Dispose
 * releases the cache entry and COM object once.
 */
using Valnovex.RAD2D.Exceptions;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.Remoting.Lifetime;
using System.Security.Permissions;

namespace Valnovex.RAD2D
{
    public class SimpleDependencyObjects : Valnovex.RAD2D.RADObject, System.Collections.Generic.IEnumerable<Valnovex.RAD2D.SimpleDependencyObject>
    {
        /// <summary>
        /// The only link to the native collection; it is set by the constructor and cleared by
        /// Dispose, and every member reaches it through ComRadObject.
        /// </summary>
        Interop.RAD2D.SimpleDependencyObjects m_oComRadSimpleDependencyObjects = null;
        /// <summary>
        /// Guards Dispose so the cache item and the COM object are released at most once, whether
        /// through Dispose() or the finalizer.
        /// </summary>
        private bool m_bDisposed = false;
        /// <summary>
        /// Assigned from outside through the CacheItem property; Dispose disposes it with false and
        /// drops the reference before releasing the COM object.
        /// </summary>
        private Valnovex.RAD2D.Internal.CacheItem m_oCacheItem = null;

        internal SimpleDependencyObjects(Interop.RAD2D.SimpleDependencyObjects oComRadSimpleDependencyObjects)
        {
            m_oComRadSimpleDependencyObjects = oComRadSimpleDependencyObjects;
        }
        /// <summary>
        /// Runs only if Dispose() was never called, since Dispose() suppresses finalization; it
        /// performs the same release steps.
        /// </summary>
        ~SimpleDependencyObjects()
        {
            this.Dispose(false);
        }
        /// <summary>
        /// Throws Rad2dStalePointerException once the COM reference is null, for example after
        /// Dispose, instead of letting a null interop call fail later.
        /// </summary>
        private Interop.RAD2D.SimpleDependencyObjects ComRadObject
        {
            get
            {
                if (m_oComRadSimpleDependencyObjects == null)
                    throw new Rad2dStalePointerException("The underlying COM SimpleDependencyObjects object is invalid/stale.", m_log);
                return m_oComRadSimpleDependencyObjects;
            }
        }
        #region RADObject Overrides

        override internal object ComfromNet()
        {
            return ComRadObject;
        }
        #endregion //RADObject Overrides

        /// <summary>
        /// Asks the shared wrapper cache manager for the managed wrapper that matches this COM
        /// item, so repeated lookups can yield the same wrapper. The cast throws if the cache hands
        /// back a wrapper of another type.
        /// </summary>
        internal SimpleDependencyObject GetSimpleDependencyObject(Interop.RAD2D.SimpleDependencyObject oComRadSimpleDependencyObject)
        {
            SimpleDependencyObject oWrapperSimpleDependencyObject = (SimpleDependencyObject)ApplicationStarter.WrapperCacheManager.GetWrappedObject(oComRadSimpleDependencyObject);
            return oWrapperSimpleDependencyObject;
        }

        internal Valnovex.RAD2D.Internal.CacheItem CacheItem
        {
            get { return m_oCacheItem; }
            set { m_oCacheItem = value; }
        }

        /// <summary>
        /// Asks the native collection to create one item and returns its wrapper. If the native Add
        /// returns null, no exception is raised here and null is returned. A null wrapper for a
        /// non-null COM result raises RAD2dNullReturned, which the catch then passes to
        /// HandleRADError.
        /// </summary>
        public Valnovex.RAD2D.SimpleDependencyObject Add()
        {
            if (m_bIsLogging)
                m_log.LogFunctionStart("SimpleDependencyObjects.Add", this);

            Valnovex.RAD2D.SimpleDependencyObject oReturn = null;
            try
            {
                Interop.RAD2D.SimpleDependencyObject oComResult;
                oComResult = ComRadObject.Add();
                if (oComResult != null)
                {
                    oReturn = GetSimpleDependencyObject(oComResult);
                    if (oReturn == null)
                        throw new RAD2dNullReturned("SimpleDependencyObjects.Add failed", m_log);
                }
            }
            catch (System.Exception e)
            {
                // If HandleRADError returns instead of throwing, the method falls through and
                // returns whatever oReturn holds, possibly null.
                HandleRADError(e, "");
            }

            if (m_bIsLogging)
            {
                // The return value is logged only when one exists, unlike the other members, which
                // log it even when null.
                if (null != oReturn)
                    m_log.LogParameter("Return", oReturn);
                m_log.LogFunctionEnd("SimpleDependencyObjects.Add");
            }
            return oReturn;
        }

        public Valnovex.RAD2D.WrapperApplication Application
        {
            get
            {
                if (m_bIsLogging)
                    m_log.LogFunctionStart("SimpleDependencyObjects.Application", this, FunctionType.Property);

                WrapperApplication oWrapperApplication = null;
                try
                {
                    Interop.RAD2D.SimpleDependencyObjects oComRadSimpleDependencyObjects = ComRadObject;
                    // The native Application property is typed as object, so the wrapper cache
                    // manager decides which wrapper it maps to before the cast to
                    // WrapperApplication.
                    object oComResult = oComRadSimpleDependencyObjects.Application;
                    oWrapperApplication = (WrapperApplication)ApplicationStarter.WrapperCacheManager.GetWrappedObject(oComResult);
                    if (oWrapperApplication == null)
                        throw new RAD2dNullReturned("Null oWrapperApplication returned.", m_log);
                }
                catch (System.Exception e)
                {
                    HandleRADError(e, "");
                }

                if (m_bIsLogging)
                {
                    m_log.LogParameter("Return", oWrapperApplication);
                    m_log.LogFunctionEnd("SimpleDependencyObjects.Application");
                }
                return oWrapperApplication;
            }
        }
        public int Count
        {
            get
            {
                if (m_bIsLogging)
                    m_log.LogFunctionStart("SimpleDependencyObjects.Count", this, FunctionType.Property);

                int iReturn = 0;
                try
                {
                    // Read straight from the native collection on every call; nothing is cached,
                    // so the enumerator sees items added during enumeration.
                    iReturn = ComRadObject.Count;
                }
                catch (System.Exception e)
                {
                    HandleRADError(e, "");
                }

                if (m_bIsLogging)
                {
                    // Type.GetType("System.Int32").ToString() yields the type name "System.Int32",
                    // which the logger records next to the value.
                    m_log.LogParameter("Return", System.Type.GetType("System.Int32").ToString(), iReturn.ToString());
                    m_log.LogFunctionEnd("SimpleDependencyObjects.Count");
                }
                return iReturn;
            }
        }

        public Valnovex.RAD2D.SimpleDependencyObject this[int index]
        {
            get
            {
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("SimpleDependencyObjects.this", this, FunctionType.Indexer);
                    m_log.LogParameter("In", System.Type.GetType("System.Int32").ToString(), index.ToString());
                }

                Valnovex.RAD2D.SimpleDependencyObject oReturn = null;
                try
                {
                    // Callers index from zero while the native collection counts from one, so
                    // index 0 reads native item 1 and index 2 reads native item 3.
                    Interop.RAD2D.SimpleDependencyObject oComResult = ComRadObject[index + 1];
                    // A null native item and a null wrapper are both reported with the same
                    // RAD2dNullReturned message, which the catch below forwards to HandleRADError.
                    if (oComResult == null)
                        throw new RAD2dNullReturned("SimpleDependencyObjects.this [" + index.ToString() + "] failed to return a SimpleDependencyObject Object.", m_log);
                    oReturn = GetSimpleDependencyObject(oComResult);
                    if (oReturn == null)
                        throw new RAD2dNullReturned("SimpleDependencyObjects.this [" + index.ToString() + "] failed to return a SimpleDependencyObject Object.", m_log);
                }
                catch (System.Exception e)
                {
                    HandleRADError(e, "Error in SimpleDependencyObjects.this");
                }

                if (m_bIsLogging)
                {
                    m_log.LogParameter("Return", oReturn);
                    m_log.LogFunctionEnd("SimpleDependencyObjects.this");
                }
                return oReturn;
            }
        }

        public Valnovex.RAD2D.SimpleDependencyObject this[string strName]
        {
            get
            {
                // The name check runs before logging and outside the try, so RAD2dInvalidInput
                // reaches the caller directly rather than through HandleRADError.
                if (String.IsNullOrEmpty(strName))
                    throw new RAD2dInvalidInput("SimpleDependencyObjects.this, SimpleDependencyObject Name provided is NULL or Empty.", m_log);

                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("SimpleDependencyObjects.this", this, FunctionType.Indexer);
                    m_log.LogParameter("In", System.Type.GetType("System.String").ToString(), strName);
                }

                Valnovex.RAD2D.SimpleDependencyObject oReturn = null;
                try
                {
                    // The name is passed unchanged to the native collection, which performs the
                    // lookup.
                    Interop.RAD2D.SimpleDependencyObject oComResult = ComRadObject[strName];
                    if (oComResult == null)
                        throw new RAD2dNullReturned("SimpleDependencyObjects.this [" + strName + "] failed to return a SimpleDependencyObject Object.", m_log);
                    oReturn= GetSimpleDependencyObject(oComResult);
                    if (oReturn == null)
                        throw new RAD2dNullReturned("SimpleDependencyObjects.this [" + strName + "] failed to return a SimpleDependencyObject Object.", m_log);
                }
                catch (System.Exception e)
                {
                    HandleRADError(e, "Error in SimpleDependencyObjects.this");
                }

                if (m_bIsLogging)
                {
                    m_log.LogParameter("Return", oReturn);
                    m_log.LogFunctionEnd("SimpleDependencyObjects.this");
                }
                return oReturn;
            }
        }

        /// <summary>
        /// The native parent is a sheet; it is wrapped as Valnovex.RAD2D.Sheet but returned through
        /// the RADObject type required by the override.
        /// </summary>
        public override Valnovex.RAD2D.RADObject Parent
        {
            get
            {
                if (m_bIsLogging)
                    m_log.LogFunctionStart("SimpleDependencyObjects.Parent", this, FunctionType.Property);

                Valnovex.RAD2D.Sheet oSheet = null;
                try
                {
                    Interop.RAD2D.Sheet oComSheet = ComRadObject.Parent;
                    oSheet = (Valnovex.RAD2D.Sheet)ApplicationStarter.WrapperCacheManager.GetWrappedObject(oComSheet);
                    if (oSheet == null)
                        throw new RAD2dNullReturned("Null oSheet object returned.", m_log);
                }
                catch (System.Exception e)
                {
                    HandleRADError(e, "");
                }

                if (m_bIsLogging)
                {
                    // The cast to object selects the LogParameter overload that takes an object,
                    // the same one used for the other wrapper returns.
                    m_log.LogParameter("Return", (object)oSheet);
                    m_log.LogFunctionEnd("SimpleDependencyObjects.Parent");
                }
                return oSheet;
            }
        }
        /// <summary>
        /// The enumerator is built with the default bCheckForNullEntity of false, so MoveNext only
        /// advances the index and compares it with Count.
        /// </summary>
        public System.Collections.Generic.IEnumerator<Valnovex.RAD2D.SimpleDependencyObject> GetEnumerator()
        {
            return new RemotableEnumerator<Valnovex.RAD2D.SimpleDependencyObject, Valnovex.RAD2D.SimpleDependencyObjects>(this);
        }

        /// <summary>
        /// The non-generic enumerator is the same remotable enumerator returned by the generic
        /// GetEnumerator.
        /// </summary>
        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return this.GetEnumerator();
        }

        #region IDisposable Members

        internal void Dispose()
        {
            Dispose(true);

            // This object will be cleaned up by the Dispose method.
            // Therefore, you should call GC.SupressFinalize to
            // take this object off the finalization queue
            // and prevent finalization code for this object
            // from executing a second time.
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Releases the cache entry first, then force-releases the runtime callable wrapper with
        /// FinalReleaseComObject. Setting the field to null makes any later member access throw the
        /// stale-pointer exception.
        /// </summary>
        private void Dispose(bool bDisposing)
        {
            // Check to see if Dispose has already been called.
            if (!this.m_bDisposed)
            {
                if (m_oCacheItem != null)
                {
                    m_oCacheItem.Dispose(false);
                    m_oCacheItem = null;
                }
                if (m_oComRadSimpleDependencyObjects != null)
                {
                    int iRefCount = System.Runtime.InteropServices.Marshal.FinalReleaseComObject(m_oComRadSimpleDependencyObjects);
                    m_oComRadSimpleDependencyObjects = null;
                }
                m_bDisposed = true;
            }
        }

        #endregion // IDisposable Members

        #region Remotable Class For Foreach + Enumeration
        /// <summary>
        /// Derives from MarshalByRefObject so a foreach in another application domain or process
        /// drives this enumerator by reference, reading each item through the collection's integer
        /// indexer.
        /// </summary>
        private class RemotableEnumerator<TItemClass, TItemCollectionClass> : MarshalByRefObject, IEnumerator<TItemClass> where TItemClass : SimpleDependencyObject where TItemCollectionClass : SimpleDependencyObjects
        {
            /// <summary>
            /// A null lease keeps the remote enumerator from expiring during a long enumeration.
            /// </summary>
            public override object InitializeLifetimeService()
            {
                // Returning null designates an infinite non-expiring lease.
                return null;
            }

            /// <summary>
            /// Starts before the first item at -1, as IEnumerator requires, so the first MoveNext
            /// moves to index 0.
            /// </summary>
            public RemotableEnumerator(TItemCollectionClass studColl, bool bCheckForNullEntity = false)
            {
                m_Index = -1;
                m_CollectionInstance = studColl;
                m_bCheckForNullElement = bCheckForNullEntity;
            }

            /// <summary>
            /// Each read calls the collection's zero-based indexer again, so every access reaches
            /// the native collection and the wrapper cache.
            /// </summary>
            public TItemClass Current
            {
                get { return (TItemClass)m_CollectionInstance[m_Index]; }
            }

            public void Dispose()
            {
                m_Index = -1;
                m_CollectionInstance = null;
            }

            /// <summary>
            /// An IndexOutOfRangeException from the collection is turned into
            /// InvalidOperationException, the exception IEnumerator.Current uses for a position
            /// before the start or past the end.
            /// </summary>
            object IEnumerator.Current
            {
                get
                {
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

            /// <summary>
            /// Count is read on every call. With Count 2, successive calls move the index to 0 and
            /// 1, returning true, then to 2, returning false.
            /// </summary>
            public bool MoveNext()
            {
                bool bReturn = false;

                // An empty collection ends the enumeration without touching the index.
                if (m_CollectionInstance.Count == 0)
                    return bReturn;

                // When null checking is on, the loop keeps advancing until the indexer yields a
                // non-null item or the index leaves the range 0 to Count - 1.
                if (m_bCheckForNullElement)
                {
                    TItemClass obj = null;
                    do
                    {
                        m_Index++;
                        obj = (TItemClass)m_CollectionInstance[m_Index];
                        if (obj != null)
                            break;
                    }
                    while ((m_Index >= 0 && m_Index < m_CollectionInstance.Count));

                    if (obj != null)
                        bReturn = true;
                }
                else
                {
                    m_Index++;
                    if (m_Index >= 0 && m_Index < m_CollectionInstance.Count)
                        bReturn = true;
                }

                return bReturn;
            }

            /// <summary>
            /// Reset is not supported; a new enumeration needs a new call to GetEnumerator.
            /// </summary>
            public void Reset()
            {
                throw new NotSupportedException();
            }

            /// <summary>
            /// The explicit interface members below only forward to the public Current, MoveNext,
            /// Reset and Dispose.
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

            private bool m_bCheckForNullElement = false;
            private int m_Index = -1;
            private TItemCollectionClass m_CollectionInstance = null;
        }
        #endregion // Remotable Class For Foreach + Enumeration
    }
}
