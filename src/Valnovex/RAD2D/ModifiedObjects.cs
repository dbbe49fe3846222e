/*
 * Wraps a drawing application's COM list of modified objects for .NET callers. It exposes the
 * count, the document, whether an entry was inserted, zero-based item lookup and enumeration. Each
 * member logs inputs and result when logging is on, and reaches COM only through
 * ComRadModifiedObjects, which throws once Dispose has released the reference. Items come back
 * typed as object, as whatever wrapper WrapperCacheManager returns. The enumerator runs in
 * null-skipping mode, and the indexer returns null instead of throwing, so a failed lookup is
 * stepped over rather than stopping iteration with an error.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace Valnovex.RAD2D
{
    public class ModifiedObjects : RADObject, IEnumerable, IDisposable
    {
        /// <summary>
        /// The wrapped COM list. It is null only after Dispose(bool) has released it.
        /// </summary>
        private Interop.RAD2D.ModifiedObjects m_oComRadModifiedObjects = null;
        private bool m_bDisposed = false;

        /// <summary>
        /// Stores the COM reference without a null check, so a null argument shows up on first use
        /// as a stale-pointer exception.
        /// </summary>
        internal ModifiedObjects(Interop.RAD2D.ModifiedObjects modifiedObjects)
        {
            m_oComRadModifiedObjects = modifiedObjects;
        }

        /// <summary>
        /// Releases the COM reference when the wrapper is collected without an explicit Dispose.
        /// </summary>
        ~ModifiedObjects()
        {
            // Clean up when finalized
            Dispose(false);
        }

        /// <summary>
        /// Every member goes through this guard, so use after Dispose throws
        /// Rad2dStalePointerException instead of calling a released object.
        /// </summary>
        internal Interop.RAD2D.ModifiedObjects ComRadModifiedObjects
        {
            get
            {
                if (m_oComRadModifiedObjects == null)
                {
                    throw new Exceptions.Rad2dStalePointerException("The underlying COM ModifiedObjects object is invalid/stale.", m_log);
                }
                return m_oComRadModifiedObjects;
            }
        }

    #region Implement Interface
        /// <summary>
        /// Returns the COM count, or 0 if the call fails and HandleRADError returns.
        /// </summary>
        public int Count
        {
            get
            {
                bool bLog = m_bIsLogging;
                if (bLog)
                {
                    m_log.LogFunctionStart("ModifiedObjects.Count", this, 1);
                }
                int nCount = 0;
                try
                {
                    nCount = ComRadModifiedObjects.Count;
                }
                catch (Exception ex)
                {
                    HandleRADError(ex, "Error in ModifiedObjects.Count wrapper method.");
                }
                if (bLog)
                {
                    m_log.LogParameter("Return", "System.Int32", nCount.ToString());
                    m_log.LogFunctionEnd("ModifiedObjects.Count");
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
                    m_log.LogFunctionStart("ModifiedObjects.Document", this, 1);
                }

                Document oDocument = null;
                try
                {
                    Interop.RAD2D.Document oTempDoc = ComRadModifiedObjects.Document;
                    oDocument = (Document)ApplicationStarter.WrapperCacheManager.GetWrappedObject(oTempDoc);
                }
                catch (Exception ex)
                {
                    HandleRADError(ex, "Error in ModifiedObjects.Document wrapper method.");
                }
                if (bLog)
                {
                    m_log.LogParameter("Return", oDocument);
                    m_log.LogFunctionEnd("ModifiedObjects.Document");
                }
                return oDocument;
            }
        }

        /// <summary>
        /// The index goes to COM unchanged and there is no try block, so COM errors reach the
        /// caller directly and the end log is not written.
        /// </summary>
        public bool IsObjectInserted(int index)
        {
            bool bLog = m_bIsLogging;
            if (bLog)
            {
                m_log.LogFunctionStart("ModifiedObjects.IsObjectInserted", this, 1);
                m_log.LogParameter("In", "System.Int32", index.ToString());
            }
            bool bResult = ComRadModifiedObjects.get_IsObjectInserted(index);
            if (bLog)
            {
                m_log.LogParameter("Return", "System.Boolean", bResult.ToString());
                m_log.LogFunctionEnd("ModifiedObjects.IsObjectInserted");
            }
            return bResult;
        }

        /// <summary>
        /// Zero-based lookup: index 0 reads COM item 1. The result is whatever wrapper the cache
        /// gives for the item, typed as object.
        /// </summary>
        public object this[int intIndex]
        {
            get
            {
                bool bLog = m_bIsLogging;
                if (bLog)
                {
                    m_log.LogFunctionStart("ModifiedObjects.this", this, 2);
                    m_log.LogParameter("In", "System.Int32", intIndex.ToString());
                }

                // This check sits outside the try block, so a negative index throws to the caller
                // instead of producing null.
                if (intIndex < 0)
                {
                    throw new Exceptions.RAD2dInvalidInput("ModifiedObjects.this, Index should be >= 0.", m_log);
                }

                object oReturn = null;
                object oTempRef = null;
                try
                {
                    oTempRef = ComRadModifiedObjects[intIndex + 1];
                    if (oTempRef == null)
                    {
                        throw new Exceptions.Rad2dExpectedObjectIsNullException("ModifiedObjects.this[" + intIndex.ToString() + "] failed to return a Object.");
                    }
                    oReturn = (ApplicationStarter.WrapperCacheManager.GetWrappedObject(oTempRef));
                }
                catch (Exception ex)
                {
                    // Any failure, including a null item, returns null here without calling
                    // HandleRADError or writing the end log. The null-skipping enumerator treats
                    // that null as an entry to step past.
                    ex.ToString();
                    return null;
                }
                if (bLog)
                {
                    m_log.LogParameter("Return", oReturn);
                    m_log.LogFunctionEnd("ModifiedObjects.this");
                }
                return oReturn;
            }
        }

    #endregion

    #region IEnumerable Members

        /// <summary>
        /// Passes true for null-skipping, so entries whose lookup yields null are passed over and
        /// iteration continues to the next index.
        /// </summary>
        public IEnumerator GetEnumerator()
        {
            return new RemotableEnumerator<ModifiedObjects>(this, true);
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
                if (m_oComRadModifiedObjects != null)
                {
                    // Releases every reference the runtime wrapper holds and nulls the field, so
                    // later calls hit the stale-pointer guard.
                    int nRet = Marshal.FinalReleaseComObject(m_oComRadModifiedObjects);
                    m_oComRadModifiedObjects = null;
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

        private class RemotableEnumerator<TItemCollectionClass> :
                                System.MarshalByRefObject,
                                System.Collections.Generic.IEnumerator<object> 
                                where TItemCollectionClass : ModifiedObjects
        {
            /// <summary>
            /// GetEnumerator passes true here, so MoveNext steps past null items.
            /// </summary>
            private bool m_bCheckForNullElement;
            /// <summary>
            /// Zero-based position, -1 before the first MoveNext. The indexer adds one for COM.
            /// </summary>
            private int m_Index;
            /// <summary>
            /// The collection being walked; Count and each item are re-read through it on every
            /// step.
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
            /// Re-reads the item through the indexer on each access, so a failed lookup shows up
            /// here as null rather than as an exception.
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
            /// Returns false at once for an empty list, so the null-skipping loop never reads from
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

                // Example with Count 3 where the lookup of item 0 fails: index 0 reads null with 0
                // < 3, so the loop reads index 1. If that item exists, MoveNext returns true with
                // Current at 1. If every read is null, the loop ends once the index reaches Count
                // and returns false.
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
                    // Without null-skipping, only the bounds decide: with Count 2 the index goes
                    // to 0 and 1 returning true, then to 2 returning false.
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
            /// The explicit members forward to the public ones, so generic and non-generic callers
            /// share one position.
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
