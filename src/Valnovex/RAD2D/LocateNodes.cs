/*
 * Wraps a native locate-node collection from the interop layer as an enumerable of wrapped
 * objects. Application, Count and the indexer each check that the native pointer is still held and
 * call into COM. Any COM object they get back goes through the global WrapperCacheManager, and
 * failures become the library's own exceptions, with entry, parameters and results logged. The
 * nested enumerator calls Count and the indexer on every step, so iterating makes one COM call per
 * element. Dispose releases the cache item and then the native object, after which every member
 * throws Rad2dStalePointerException.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Valnovex.RAD2D.Exceptions;
using Valnovex.RAD2D.Internal;
using Valnovex.RAD2D.Interop;
using Valnovex.RAD2D.Interop.RADNetBridge;

namespace Valnovex.RAD2D
{
    public class LocateNodes : RADObject, IEnumerable<object>
    {
        #region Construction/Destruction
        /// <summary>
        /// Only created from inside the assembly. A null native object is refused at once, so
        /// ComRadObject can rely on the field being set until Dispose clears it.
        /// </summary>
        internal LocateNodes(Valnovex.RAD2D.Interop.RAD2D.LocateNodes oComLocateNodes)
        {
            if (object.ReferenceEquals(oComLocateNodes, null)) throw new Rad2dStalePointerException("Locate Nodes is NULL", m_log);
            m_oComLocateNodes = oComLocateNodes;
        }
        /// <summary>
        /// Guard used by every member: once Dispose has set the field to null, access throws
        /// Rad2dStalePointerException. Each member's first catch rethrows that exception unchanged
        /// rather than wrapping it.
        /// </summary>
        private Valnovex.RAD2D.Interop.RAD2D.LocateNodes ComRadObject
        {
            get
            {
                if (object.ReferenceEquals(m_oComLocateNodes, null)) throw new Rad2dStalePointerException("Locate Nodes is NULL", m_log);
                return m_oComLocateNodes;
            }
        }
        /// <summary>
        /// Finalizer path: releases the same resources as Dispose() when the object was never
        /// disposed explicitly.
        /// </summary>
        ~LocateNodes()
        {
            Dispose(false);
        }

        /// <summary>
        /// Hands the raw native object to code that has to pass it into COM calls. It goes through
        /// the guard, so it throws once this wrapper is disposed.
        /// </summary>
        internal override object ComfromNet()
        {
            return ComRadObject;
        }

        /// <summary>
        /// Set by the cache that owns this wrapper; Dispose disposes it and clears it.
        /// </summary>
        internal CacheItem CacheItem
        {
            get { return m_oCacheItem; }
            set { m_oCacheItem = value; }
        }

        #endregion

        #region LocateNodes Members
        public Valnovex.RAD2D.WrapperApplication Application
        {
            get
            {
                bool bLog = false;
                Valnovex.RAD2D.WrapperApplication oRet = null;
                Interop.RAD2D.LocateNodes oNative;
                try
                {
                    bLog = m_log.IsLogging();
                    if (bLog) m_log.LogFunctionStart("LocateNodes.Application", this, 0);
                    oNative = this.ComRadObject;
                     // The native Application is passed through GetWrappedObject and cast. A
                     // failed cast or a COM error ends in RAD2dNullReturned from the general
                     // catch.
                     oRet = ((Valnovex.RAD2D.WrapperApplication)Valnovex.RAD2D.ApplicationStarter.WrapperCacheManager.GetWrappedObject(oNative.Application));
                    if (bLog) m_log.LogParameter("Return", oRet);
                    if (bLog) m_log.LogFunctionEnd("LocateNodes.Application");
                }
                catch (Rad2dStalePointerException e)
                {
                    if (bLog) m_log.LogException("The LocateNodes Object could not be accessed: " + e.Message.ToString());
                    throw e;
                }
                catch (Exception e)
                {
                    if (bLog) m_log.LogException("\t**Exception Caught - " + e.Message.ToString());
                    throw new RAD2dNullReturned("The LocateNodes.Application property failed!", m_log);
                }
                return oRet;
            }
        }
        public int Count
        {
            get
            {
                bool bLog = false;
                int iRet = 0;
                Interop.RAD2D.LocateNodes oNative;
                try
                {
                    bLog = m_log.IsLogging();
                    if (bLog) m_log.LogFunctionStart("LocateNodes.Count", this, 0);
                    oNative = this.ComRadObject;
                    iRet = oNative.Count;
                    if (m_log.IsLogging())
                    {
                        m_log.LogParameter("Return", "System.Int32", iRet.ToString());
                        m_log.LogFunctionEnd("LocateNodes.Count");
                    }
                }
                catch (Rad2dStalePointerException e)
                {
                    if (bLog) m_log.LogException("The LocateNodes Object could not be accessed: " + e.Message.ToString());
                    throw e;
                }
                catch (Exception e)
                {
                    if (bLog) m_log.LogException("\t**Exception Caught - " + e.Message.ToString());
                    // Count failures surface as Rad2dException, whereas the other members here
                    // throw RAD2dNullReturned.
                    throw new Rad2dException("The LocateNodes.Count property failed!", m_log);
                }
                return iRet;
            }
        }
        public object this[int index]
        {
            get
            {
                bool bLog = m_log.IsLogging();
                object oRet = null;
                Interop.RAD2D.LocateNodes oNative;
                object comObjetcRet;
                try
                {
                    if (bLog) m_log.LogFunctionStart("LocateNodes.this", this, 1);
                    if (bLog) m_log.LogParameter("In", "System.Int32", index.ToString());

                    // Rejects negative indexes. The thrown RAD2dInvalidInput is caught by the
                    // general handler below and rethrown as RAD2dNullReturned, like every failure
                    // other than Rad2dStalePointerException.
                    if (!(index >= 0)) throw new RAD2dInvalidInput("LocateNodes.this, Index should be >= 0", m_log);

                    oNative = this.ComRadObject;
                    //COM is not 0 based.
                    index++;
                    // Example: caller index 0 becomes native item 1, and index 4 becomes 5. The
                    // result is cast to short for the native call, so 32766 is the largest caller
                    // index that arrives unchanged.
                    comObjetcRet  = oNative[(short)index];
                    // The returned COM object is wrapped before it is handed back, so callers
                    // receive wrapper objects, not raw COM references.
                    oRet = ApplicationStarter.WrapperCacheManager.GetWrappedObject(comObjetcRet);
                    if (bLog) m_log.LogParameter("Return", oRet);
                    if (bLog) m_log.LogFunctionEnd("LocateNodes.this");
                }
                catch (Rad2dStalePointerException e)
                {
                    if (bLog) m_log.LogException("The LocateNodes Object could not be accessed: " + e.Message.ToString());
                    throw e;
                }
                catch (Exception e)
                {
                    if (bLog) m_log.LogException("\t**Exception Caught - " + e.Message.ToString());
                    throw new RAD2dNullReturned("The LocateNodes[] property failed!", m_log);
                }
                return oRet;
            }
        }
        public IEnumerator<object> GetEnumerator()
        {
            // Each call returns a new enumerator positioned before the first element, with the
            // null-element check left off.
            return new RemotableEnumerator<LocateNodes>(this);
        }
        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        #endregion

        #region Destruction

        internal void Dispose()
        {
            Dispose(true);
            // Everything the finalizer would release is already gone, so finalization is skipped.
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Releases the cache item first, then drops all runtime callable wrapper references to the
        /// native object with FinalReleaseComObject. The disposed flag makes repeated calls do
        /// nothing, and bDisposing does not change what is released.
        /// </summary>
        protected internal void Dispose(bool bDisposing)
        {
            if (!(m_bDisposed))
            {
                if (!(object.ReferenceEquals(m_oCacheItem, null)))
                {
                    m_oCacheItem.Dispose(false);
                    m_oCacheItem = null;
                }

                if (!(object.ReferenceEquals(m_oComLocateNodes, null)))
                {
                    System.Int32 x = System.Runtime.InteropServices.Marshal.FinalReleaseComObject(m_oComLocateNodes);
                    m_oComLocateNodes = null;
                }

                m_bDisposed = true;
            }
        }

  
        #endregion        

        #region Enumerator
        /// <summary>
        /// Derives from MarshalByRefObject so it can be used across remoting boundaries. It keeps
        /// only a position and a reference to the collection, and reads elements lazily.
        /// </summary>
        private class RemotableEnumerator<TItemCollectionClass> : MarshalByRefObject, IEnumerator<object> where TItemCollectionClass : LocateNodes
        {
            private bool m_bCheckForNullElement;
            private int m_Index;
            private TItemCollectionClass m_CollectionInstance;

            public RemotableEnumerator(TItemCollectionClass studColl, bool bCheckForNullEntity = false)
            {
                m_Index = -1;
                m_CollectionInstance = studColl;
                m_bCheckForNullElement = bCheckForNullEntity;
            }

            /// <summary>
            /// Returning null gives the remoted enumerator an unlimited lifetime lease, so it is
            /// not collected while a remote caller is still iterating.
            /// </summary>
            public override object InitializeLifetimeService()
            {
                return null;
            }

            public object Current
            {
                // Reads through the collection's indexer at the current position, so each access
                // is a fresh COM call. Before the first MoveNext the index is -1, which the
                // indexer rejects.
                get { return m_CollectionInstance[m_Index]; }
            }

            object System.Collections.IEnumerator.Current
            {
                get
                {
                    try
                    {
                        return m_CollectionInstance[m_Index];
                    }
                    catch (IndexOutOfRangeException)
                    {
                        throw new InvalidOperationException();
                    }
                }
            }

            /// <summary>
            /// Drops the collection reference, so the enumerator cannot be used afterwards.
            /// </summary>
            public void Dispose()
            {
                m_Index = -1;
                m_CollectionInstance = default(TItemCollectionClass);
            }

            public bool MoveNext()
            {
                if (m_CollectionInstance.Count == 0) return false;

                if (m_bCheckForNullElement)
                {
                    object oElement = null;
                    do
                    {
                        m_Index++;
                        oElement = m_CollectionInstance[m_Index];
                        if (oElement != null) break;
                    } while (m_Index >= 0 && m_Index < m_CollectionInstance.Count);
                    return oElement != null;
                }

                // Example: with Count 3, successive calls move the index to 0, 1 and 2 and return
                // true, then to 3 and return false. Count is re-read from COM on every call.
                m_Index++;
                return m_Index >= 0 && m_Index < m_CollectionInstance.Count;
            }

            public void Reset()
            {
                // Enumeration is forward-only and single-pass; call GetEnumerator again to start
                // over.
                throw new NotSupportedException();
            }
        }
        #endregion

        #region Private Variables
        private bool m_bDisposed = false;
        /// <summary>
        /// The native collection; it is null after Dispose, which ComRadObject turns into
        /// Rad2dStalePointerException.
        /// </summary>
        private Valnovex.RAD2D.Interop.RAD2D.LocateNodes m_oComLocateNodes = null;
        private CacheItem m_oCacheItem = null;
        #endregion
    }
}
