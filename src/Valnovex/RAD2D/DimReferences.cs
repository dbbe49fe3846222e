/*
 * Wraps the engine's collection of dimension references: it reports the count, fetches items by
 * ordinal or by name, and enumerates them with an enumerator that can be used across remoting
 * boundaries. Each indexer call asks the COM collection for the item and builds a new DimReference
 * wrapper around it. Repeated reads of the same position therefore give distinct wrapper objects,
 * each owning the returned COM pointer. Enumeration calls Count and the integer indexer on this
 * collection, so every step of a foreach goes through the same logging and error handling as a
 * direct call. Disposal releases the COM collection once, and later calls raise
 * Rad2dStalePointerException.
 */
using System;
using Valnovex.RAD2D.Exceptions;
using System.Collections;
using System.Collections.Generic;
using Valnovex.RAD2D.Interop.RAD2D;
using System.Runtime.InteropServices;

namespace Valnovex.RAD2D
{
    /// <summary>
    /// DimReferences/DimReferenceNode wrapper Class.
    /// </summary>
    public class DimReferences : RADObject, IEnumerable<DimReference>, IEnumerable, IDisposable
    {
        /// <summary>
        /// May be null from the start, because the constructor does not check its argument.
        /// ComRadObject turns that into a stale-pointer exception on first use.
        /// </summary>
        private Interop.RAD2D.DimReferences m_oComRadDimReferences = null;
        private bool m_bDisposed = false;

        #region "Constructor and Deconstructors"

        internal DimReferences(Interop.RAD2D.DimReferences oComRadDimReferences)
        {
            m_oComRadDimReferences = oComRadDimReferences;
        }

        /// <summary>
        /// Runs only when Dispose was not called, and still releases the COM collection.
        /// </summary>
        ~DimReferences()
        {
            Dispose(false);
        }
        #endregion

        #region "Internal Interfaces"

        /// <summary>
        /// Every public member reaches the COM collection through this property. A disposed
        /// wrapper, or one built with null, therefore fails with Rad2dStalePointerException rather
        /// than a null reference error.
        /// </summary>
        internal Interop.RAD2D.DimReferences ComRadObject
        {
            get
            {
                if (m_oComRadDimReferences == null)
                {
                    throw new Rad2dStalePointerException("The underlying COM DimReferences object is invalid/stale.", m_log);
                }
                return m_oComRadDimReferences;
            }
        }

        /// <summary>
        /// Function For Internal Use Only.
        /// </summary>
        /// <returns>Function For Internal Use Only.</returns>
        /// <remarks>This is only for internal plugin usage.</remarks>
        internal override object ComfromNet()
        {
            return this.ComRadObject;
        }

        /// <summary>
        /// Builds a new wrapper on every call, with no cache lookup. The DimReference constructor
        /// throws ArgumentNullException if it is given null.
        /// </summary>
        internal DimReference GetDimReference(Interop.RAD2D.DimReference oComRadDimReference)
        {
            DimReference oDimRef = new DimReference(oComRadDimReference);
            return oDimRef;
        }

        #endregion "Internal Interfaces"

        #region "Public Interfaces"

        /// <summary>
        /// Get the # DimReferences in the collection
        /// </summary>
        /// <value>The number of DimReference Objects</value>
        public new int Count
        {
            get
            {
                // Left at 0 if the engine call fails and HandleRADError returns. In that case the
                // enumerator sees an empty collection.
                int iRetVal = 0;
  
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("DimReferences.Count", this);
                }

                try
                {
                    iRetVal = this.ComRadObject.Count;
                }
                catch (Exception ex)
                {
                    HandleRADError(ex);
                }
                if (m_bIsLogging)
                {
                    m_log.LogParameter("Return", "System.Int32", iRetVal.ToString());
                    m_log.LogFunctionEnd("DimReferences.Count");
                }
                return iRetVal;
            }
        }

        /// <summary>
        /// Get the DimReference at the specified ordinal index
        /// </summary>
        /// <param name="index">ordinal index in the collection whose Object is desired</param>
        /// <returns>DimReference at the specified ordinal index</returns>
        public DimReference this[int index]
        {
            get
            {
                DimReference oDimRef = null;
                Interop.RAD2D.DimReference oComRadDimRef;

                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("DimReferences.this", this);
                    m_log.LogParameter("In", "System.Int32", index.ToString());
                }

                // Checked before the try, so a negative index throws RAD2dInvalidInput directly
                // instead of passing through HandleRADError.
                if (index < 0)
                {
                    throw new RAD2dInvalidInput("DimReferences.this, Index should be >= 0", m_log);
                }

                try
                {
                    // The index is passed to _Item unchanged. The enumerator relies on this by
                    // asking for positions 0 through Count - 1.
                    oComRadDimRef = this.ComRadObject._Item(index);
                    if (oComRadDimRef == null)
                    {
                        // A null item is turned into an exception inside the try, so it reaches
                        // HandleRADError with the same context text as an engine failure.
                        throw new RAD2dNullReturned("DimReferences.this[" + index.ToString() + "] failed to return a DimReference Object.", m_log);
                    }

                    oDimRef = GetDimReference(oComRadDimRef);
                    if (oDimRef == null)
                    {
                        throw new RAD2dNullReturned("DimReferences.this[" + index.ToString() + "] failed to return a DimReference Object.", m_log);
                    }

                }
                catch (Exception ex)
                {
                    // The extra text names the indexer in the error report. If HandleRADError
                    // returns, the getter returns null.
                    HandleRADError(ex, "Error in DimReferences.this");
                }
                if (m_bIsLogging)
                {
                    m_log.LogParameter("Return", oDimRef);
                    m_log.LogFunctionEnd("DimReferences.this get end");
                }
                return oDimRef;
            }
        }

        /// <summary>
        /// Gets the DimReference having the specified name.
        /// </summary>
        /// <param name="strName">The name of the DimReference whose Object is desired.</param>
        /// <returns>DimReference having the specified Name</returns>
        public DimReference this[string strName]
        {
            get
            {
                DimReference oDR = null;
                Interop.RAD2D.DimReference oComRadDiment;

                // Validated before logging starts, so a rejected name leaves no function-start
                // entry in the log.
                if (string.IsNullOrEmpty(strName))
                {
                    throw new RAD2dInvalidInput("DimReferences.this, DimReference Name provided is NULL or Empty.", m_log);
                }
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("DimReferences.this", this);
                    m_log.LogParameter("In", "System.String", strName);
                }

                try
                {
                    // Name lookup is done by the engine, and no matching or case rules are applied
                    // here.
                    oComRadDiment = this.ComRadObject._Item(strName);
                    if (oComRadDiment == null)
                    {
                        throw new RAD2dNullReturned("DimReferences.this[" + strName + "] failed to return a DimReference Object.", m_log);
                    }

                    oDR = GetDimReference(oComRadDiment);
                    if (oDR == null)
                    {
                        throw new RAD2dNullReturned("DimReferences.this[" + strName + "] failed to return a DimReference Object.", m_log);
                    }

                }
                catch (Exception ex)
                {
                    HandleRADError(ex, "Error in DimReferences.this");
                }
                if (m_bIsLogging)
                {
                    m_log.LogParameter("Return", oDR);
                    m_log.LogFunctionEnd("DimReferences.this");
                }
                return oDR;
            }

        }

        /// <summary>
        /// Get the DimReference Enumerator
        /// </summary>
        /// <returns>The Enumerator for the DimReferences objects in the collection</returns>
        public IEnumerator<DimReference> GetEnumerator()
        {
            // Each call makes a new enumerator positioned before the first item. Calling this
            // again is the way to restart, because Reset is not supported.
            return new RemotableEnumerator<DimReference, DimReferences>(this);
        }
        System.Collections.IEnumerator IEnumerable.GetEnumerator()
        {
            return this.GetEnumerator();
        }
        #endregion "Public Interfaces"

        #region "Dispose"
        /// <summary>
        /// Disposes the various references held on to by the wrapper object.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
        /// <summary>
        /// Dispose override
        /// </summary>
        /// <param name="bDisposing">true for managed plus unmanaged dispose</param>
        protected void Dispose(bool bDisposing)
        {
            int hr;
            if (m_bDisposed == false)
            {
                if (bDisposing)
                {
                }
                if (m_oComRadDimReferences != null)
                {
                    hr = Marshal.FinalReleaseComObject(m_oComRadDimReferences);
                    m_oComRadDimReferences = null;
                }
                m_bDisposed = true;
            }
        }
        #endregion "Dispose"

        /// <summary>
        /// Derives from MarshalByRefObject, so a remoting client gets a proxy, and every MoveNext
        /// and Current runs in the process that owns the COM collection. The type parameters are
        /// constrained to DimReference and DimReferences, so it serves only this collection.
        /// </summary>
        private class RemotableEnumerator<TItemClass, TItemCollectionClass> : MarshalByRefObject, IEnumerator<TItemClass>, IDisposable
            where TItemClass : DimReference
            where TItemCollectionClass : DimReferences
        {
            private bool m_bCheckForNullElement;
            /// <summary>
            /// Position of the current item. -1 means before the first item; the value only grows
            /// until Dispose sets it back to -1.
            /// </summary>
            private Int32 m_Index;
            private TItemCollectionClass m_CollectionInstance;

            /// <summary>
            /// Returning null gives the remoting object an infinite lease, so a client's proxy is
            /// not collected while it sits idle between calls.
            /// </summary>
            public override object InitializeLifetimeService()
            {
                return null;
            }

            public RemotableEnumerator(TItemCollectionClass studColl, bool bCheckForNullEntity = false)
            {
                this.m_Index = -1;
                this.m_CollectionInstance = studColl;
                this.m_bCheckForNullElement = bCheckForNullEntity;
            }

            public TItemClass Current
            {
                // Calls the collection's integer indexer on every read, so each access makes a COM
                // call and builds a new DimReference wrapper. Before the first MoveNext the index
                // is -1, and the indexer throws RAD2dInvalidInput.
                get { return (TItemClass)this.m_CollectionInstance[this.m_Index]; }
            }

            public void Dispose()
            {
                // Drops only the collection reference; the collection itself is not disposed. Any
                // later MoveNext or Current on this enumerator throws NullReferenceException.
                this.m_Index = -1;
                this.m_CollectionInstance = null;
            }

            object System.Collections.IEnumerator.Current
            {
                get
                {
                    try
                    {
                        return (TItemClass)this.m_CollectionInstance[this.m_Index];
                    }
                    catch (IndexOutOfRangeException)
                    {
                        // Only IndexOutOfRangeException is mapped to the InvalidOperationException
                        // that IEnumerator callers expect. Other exceptions from the indexer pass
                        // through unchanged.
                        throw new InvalidOperationException();
                    }
                }
            }

            public bool MoveNext()
            {
                bool b = false;

                // An empty collection returns false without moving the index.
                if (this.m_CollectionInstance.Count == 0)
                {
                    return b;
                }

                // Example with Count 3: successive calls move the index to 0, 1 and 2 and return
                // true, then to 3 and return false. Count is read from the engine again on each
                // call, so a change in size during enumeration is seen at the next step.
                this.m_Index++;
                if ((this.m_Index >= 0) && (this.m_Index < this.m_CollectionInstance.Count))
                {
                    b = true;
                }
                return b;
            }

            public void Reset()
            {
                // A caller who needs to start over must call GetEnumerator again.
                throw new NotSupportedException();
            }

            #region IEnumerator<TItemClass> Members

            TItemClass IEnumerator<TItemClass>.Current
            {
                get
                {
                    return this.Current;
                }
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
            /// The explicit interface members forward to the public members above, so both paths
            /// behave the same.
            /// </summary>
            bool IEnumerator.MoveNext()
            {
                return this.MoveNext();
            }

            void IEnumerator.Reset()
            {
                this.Reset();
            }

            #endregion
        }

     }
}
