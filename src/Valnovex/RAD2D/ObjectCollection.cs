/*
 * Wraps a drawing application's general COM object collection for .NET callers. It exposes the
 * application, the document, the count, zero-based item lookup and enumeration. Each member logs
 * when logging is on and reaches COM only through ComRadObjectCollection. Failures go to
 * HandleRADError, which leaves the result null or 0 if it returns. Items come back typed as
 * object, as whatever wrapper WrapperCacheManager gives for the COM object. The nested enumerator
 * re-reads Count and each item through this class on every step. Dispose or the finalizer releases
 * the COM reference, after which every member throws a stale-pointer exception.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace Valnovex.RAD2D
{
    public class ObjectCollection : RADObject, IEnumerable, IDisposable
    {
        /// <summary>
        /// The wrapped COM collection. It is null only after Dispose(bool) has released it.
        /// </summary>
        private Interop.RAD2D.ObjectCollection m_oComRadObjectCol = null;
        /// <summary>
        /// Becomes true after the first Dispose(bool) call, so the release happens at most once.
        /// </summary>
        private bool m_bDisposed = false;
       

        /// <summary>
        /// Stores the COM reference without a null check, so a null argument shows up on first use
        /// as a stale-pointer exception.
        /// </summary>
        internal ObjectCollection(Interop.RAD2D.ObjectCollection objectCollection)
        {
            m_oComRadObjectCol = objectCollection;
        }

        /// <summary>
        /// Runs Dispose(false) when the wrapper is collected without an explicit Dispose, so the
        /// COM reference is still released.
        /// </summary>
        ~ObjectCollection()
        {
            // Clean up when finalized
            Dispose(false);
        }

        /// <summary>
        /// Every member goes through this guard, so use after Dispose throws
        /// Rad2dStalePointerException instead of calling a released object.
        /// </summary>
        internal Interop.RAD2D.ObjectCollection ComRadObjectCollection
        {
            get
            {
                if (m_oComRadObjectCol == null)
                {
                    throw new Exceptions.Rad2dStalePointerException("The underlying COM ObjectCollection object is invalid/stale.", m_log);
                }
                return m_oComRadObjectCol;
            }
        }


    #region Implement Interface
        /// <summary>
        /// Reads logging state from m_log once, so the start and end entries agree. The COM
        /// application goes to the cache without a null check, and the result is cast to
        /// WrapperApplication inside the try block.
        /// </summary>
        public WrapperApplication Application
        {
            get
            {
                bool bLog = m_log.IsLogging();
                if (bLog)
                {
                    m_log.LogFunctionStart("ObjectCollection.Application", this, 1);
                }
                WrapperApplication oApplication = null;
                try
                {
                    object oTempApp = ComRadObjectCollection.Application;
                    oApplication = (WrapperApplication)ApplicationStarter.WrapperCacheManager.GetWrappedObject(oTempApp);
                }
                catch (Exception ex)
                {
                    HandleRADError(ex, "Error in ObjectCollection.Application wrapper method.");
                }
                if (bLog)
                {
                    m_log.LogParameter("Return", oApplication);
                    m_log.LogFunctionEnd("ObjectCollection.Application");
                }
                return oApplication;
            }
        }

        /// <summary>
        /// Returns the COM count, or 0 if the call fails and HandleRADError returns. The enumerator
        /// reads this on every MoveNext.
        /// </summary>
        public int Count
        {
            get
            {
                bool bLog = m_bIsLogging;
                if (bLog)
                {
                    m_log.LogFunctionStart("ObjectCollection.Count", this, 1);
                }
                int nCount = 0;
                try
                {
                    nCount = ComRadObjectCollection.Count;
                }
                catch (Exception ex)
                {
                    HandleRADError(ex, "Error in ObjectCollection.Count wrapper method.");
                }
                if (bLog)
                {
                    m_log.LogParameter("Return", "System.Int32", nCount.ToString());
                    m_log.LogFunctionEnd("ObjectCollection.Count");
                }
                return nCount;
            }
        }

        /// <summary>
        /// The COM document is passed to WrapperCacheManager without a null check, and the result
        /// is cast to Document inside the try block.
        /// </summary>
        public Document Document
        {
            get
            {
                bool bLog = m_bIsLogging;
                if (bLog)
                {
                    m_log.LogFunctionStart("ObjectCollection.Document", this, 1);
                }

                Document oDocument = null;
                try
                {
                    Interop.RAD2D.Document oTempDoc = ComRadObjectCollection.Document;
                    oDocument = (Document)ApplicationStarter.WrapperCacheManager.GetWrappedObject(oTempDoc);
                }
                catch (Exception ex)
                {
                    HandleRADError(ex, "ObjectCollection.Document:Error getting Document.");
                }

                if (bLog)
                {
                    m_log.LogParameter("Return", oDocument);
                    m_log.LogFunctionEnd("ObjectCollection.Document");
                }

                return oDocument;
            }
        }

        /// <summary>
        /// Zero-based lookup: index 0 reads COM item 1. A negative index throws before the try
        /// block. A null item throws inside it and goes to HandleRADError, so a null result means
        /// HandleRADError returned.
        /// </summary>
        public object this[int intIndex]
        {
            get
            {

                bool bLog = m_bIsLogging;
                if (bLog)
                {
                    m_log.LogFunctionStart("ObjectCollection.this", this, 2);
                    m_log.LogParameter("In", "System.Int32", intIndex.ToString());
                }
                if (intIndex < 0)
                {
                    throw new Exceptions.RAD2dInvalidInput("ObjectCollection.this, Index should be >= 0", m_log);
                }

                object oReturn = null;
                try
                {
                    // COM items are one-based, hence the added one.
                    Object oTempRef = ComRadObjectCollection[intIndex + 1];
                    if (oTempRef == null)
                    {
                        throw new Exceptions.Rad2dExpectedObjectIsNullException("ObjectCollection.this[" + intIndex.ToString() + "] failed to return a Object.");
                    }
                    oReturn = (ApplicationStarter.WrapperCacheManager.GetWrappedObject(oTempRef));
                }
                catch (Exception ex)
                {
                    HandleRADError(ex, "Error in ObjectCollection.this wrapper method.");
                }
                if (bLog)
                {
                    m_log.LogParameter("Return", oReturn);
                    m_log.LogFunctionEnd("ObjectCollection.this");
                }
                return oReturn;
            }
        }
    #endregion

    #region IEnumerable Members

        public IEnumerator GetEnumerator()
        {
            // Created without null-skipping, so MoveNext stops as soon as the index reaches Count.
            return new RemotableEnumerator<ObjectCollection>(this); 
        }

        #endregion

    #region IDisposable methods

        /// <summary>
        /// Dispose method to release all unmanaged
        /// object
        /// </summary>
        public void Dispose()
        {
            // Implement IDisposable.
            // Do not make this method virtual.
            // A derived class should not be able to override this method.
            Dispose(true);
            // Therefore, you should call GC.SupressFinalize to
            // take this object off the finalization queue 
            // and prevent finalization code for this object
            // from executing a second time.
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Dispose(bool bDisposing) executes in two distinct scenarios.
        /// If bDisposing equals true, the method has been called directly
        /// or indirectly by a user's code. Managed and unmanaged resources
        /// can be disposed.
        /// If bDisposing equals false, the method has been called by the 
        /// runtime from inside the finalizer and you should not reference 
        /// other objects. Only unmanaged resources can be disposed.
        /// </summary>
        /// <param name="bDisposing">Check for managed objects</param>
        protected void Dispose(bool bDisposing)
        {
            // Check to see if Dispose has already been called.
            if (!m_bDisposed)
            {
                // If bDisposing equals true, dispose all managed 
                // and unmanaged resources.
                if (bDisposing)
                {
                    // Dispose managed resources.
                }

                // Dispose unmanaged object
                if (m_oComRadObjectCol != null)
                {
                    // Releases every reference the runtime wrapper holds and nulls the field, so
                    // later calls hit the stale-pointer guard.
                    int nRet = Marshal.FinalReleaseComObject(m_oComRadObjectCol);
                    m_oComRadObjectCol = null;
                }


                // Note that this is not thread safe.
                // Another thread could start disposing the object
                // after the managed resources are disposed,
                // but before the disposed flag is set to true.
                // If thread safety is necessary, it must be
                // implemented by the client.
            }
            // Set unconditionally, so a second call finds it true and skips the release.
            m_bDisposed = true;

        }

        /// <summary>
        /// Class ObjectCollection.RemotableEnumerator enumerates the collection for remote
        /// .NET clients used under COM interop, it inherits
        /// from System.MarshalByRefObject class where it overrides
        /// InitializeLifetimeService so the instance never expires.
        /// </summary>
        private class RemotableEnumerator<TItemCollectionClass> :
                                System.MarshalByRefObject,
                                System.Collections.Generic.IEnumerator<object> 
                                where TItemCollectionClass : ObjectCollection
        {
            /// <summary>
            /// False for enumerators made by GetEnumerator, which relies on the default.
            /// </summary>
            private bool m_bCheckForNullElement;
            /// <summary>
            /// Zero-based position, -1 until the first MoveNext.
            /// </summary>
            private int m_Index;
            /// <summary>
            /// The collection being walked; each step calls back into it.
            /// </summary>
            private TItemCollectionClass m_CollectionInstance;

            public override object InitializeLifetimeService()
            {
                // No lease, the instance lives as long as it is referenced.
                return null;
            }

            //If bCheckNullEntity = true for the class IEnumerator when FIndex has
            //the default(T) is considered the next element is the next with not
            //default(T), if bCheckNullEntity = false all entity is considered for iteration.
            public RemotableEnumerator(TItemCollectionClass studColl, bool bCheckForNullEntity = false)
            {
                m_Index = -1;
                m_CollectionInstance = studColl;
                m_bCheckForNullElement = bCheckForNullEntity;
            }


            #region IEnumerator<TItemClass> implementation

            /// <summary>
            /// Each access calls the indexer again, which means one COM lookup per read.
            /// </summary>
            public object Current
            {
                get
                {
                    return this.m_CollectionInstance[m_Index];
                }
            }

            public void Dispose()
            {
                m_Index = -1;
                m_CollectionInstance = default(TItemCollectionClass);
            }
            #endregion

            #region IEnumerator implementation

            /// <summary>
            /// Turns an IndexOutOfRangeException from the indexer into InvalidOperationException,
            /// as IEnumerator expects for a position outside the collection.
            /// </summary>
            object System.Collections.IEnumerator.Current
            {
                get
                {
                    try
                    {
                        return this.m_CollectionInstance[m_Index];
                    }
                    catch (IndexOutOfRangeException)
                    {
                        throw new InvalidOperationException();
                    }
                }
            }

            /// <summary>
            /// Returns false at once for an empty collection, so neither path reads index 0 of
            /// nothing.
            /// </summary>
            public bool MoveNext()
            {
                bool bMoveOk = false;
                // Over count is not necesary to continue iteration, if this below two lines are
                // not present it thorwing exception, with default(T) we avoid this behavior
                // returning false, also default(T) is for these class always null.

                if (m_CollectionInstance.Count == 0)
                    return bMoveOk;

                // Null-skipping path. Example with Count 3 and item 1 null, index at 0: the loop
                // reads index 1, sees null with 1 < 3, then reads index 2 and returns true if it
                // is non-null.
                if (m_bCheckForNullElement)
                {
                    // The FIndex has the error prone to have to follow element as null
                    object currentElement = null;
                    do
                    {
                        m_Index++;
                        currentElement = (object)m_CollectionInstance[m_Index]; 
                        if (currentElement != null)
                            break;

                    } while ((m_Index >= 0) && (m_Index < this.m_CollectionInstance.Count));

                    if (currentElement != null)
                        bMoveOk = true;
                }
                else
                {
                    // The simplest case no checking null elements, a element in this collection
                    // never has the state null object instance.
                    m_Index++;
                    // With Count 2 the index moves to 0 and 1 returning true, then to 2 returning
                    // false. Count is re-read from COM each time.
                    if ((m_Index >= 0) && (m_Index < this.m_CollectionInstance.Count))
                        bMoveOk = true;
                }
                return bMoveOk;
            }


            public void Reset()
            {
                throw new NotImplementedException();
            }

            #endregion

            #region IEnumerator<TItemClass> Members
            /// <summary>
            /// The explicit members forward to the public ones, so both interface views share one
            /// position.
            /// </summary>
            object IEnumerator<object>.Current
            {
                get { return Current; }
            }

            void IDisposable.Dispose()
            {
                Dispose();
            }

            bool System.Collections.IEnumerator.MoveNext()
            {
                return MoveNext();
            }

            void System.Collections.IEnumerator.Reset()
            {
                Reset();
            }
            #endregion
        }

        #endregion
    }
}
