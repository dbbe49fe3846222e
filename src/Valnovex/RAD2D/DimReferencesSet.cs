/*
 * Wraps the engine's set of dimension-reference collections: it reports how many collections there
 * are, fetches one by zero-based position or by name, and enumerates them with a remotable
 * enumerator. Ordinal lookups convert to the COM collection's one-based numbering before calling
 * get__Item. Every item fetched is wrapped in a new DimReferences object, which owns its COM
 * pointer and releases it when disposed, independently of this set. Dispose is internal to the
 * assembly, so outside code releases the COM set only through the finalizer, which calls
 * FinalReleaseComObject once.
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
    /// DimReferencesSet/DimReferencesSetNode wrapper Class.
    /// </summary>
    public class DimReferencesSet : RADObject, IEnumerable<DimReferences>, IEnumerable
    {
        /// <summary>
        /// Null here, whether passed to the constructor or cleared by Dispose, makes every public
        /// member throw Rad2dStalePointerException through ComRadObject.
        /// </summary>
        private Interop.RAD2D.DimReferencesSet m_oComRadDimReferencesSet = null;
        /// <summary>
        /// Ensures the COM set is released at most once.
        /// </summary>
        private bool m_bDisposed = false;

        #region "Constructor and Deconstructors"
        internal DimReferencesSet(Interop.RAD2D.DimReferencesSet oComRadDimReferencesSet)
        {
            m_oComRadDimReferencesSet = oComRadDimReferencesSet;
        }

        /// <summary>
        /// The public surface has no Dispose, so for outside code this finalizer is the path that
        /// releases the COM set.
        /// </summary>
        ~DimReferencesSet()
        {
            Dispose(false);
        }
        #endregion

        #region "Internal Interfaces"

        /// <summary>
        /// Private gate for all public members. It throws Rad2dStalePointerException when the COM
        /// set is null.
        /// </summary>
        private Interop.RAD2D.DimReferencesSet ComRadObject
        {
            get
            {
                if (m_oComRadDimReferencesSet == null)
                {
                    throw new Rad2dStalePointerException("The underlying COM DimReferencesSet object is invalid/stale.", m_log);
                }
                return m_oComRadDimReferencesSet;
            }
        }

        
        internal override object ComfromNet()
        {
            return this.ComRadObject;
        }
        /// <summary>
        /// Performs the same check as ComRadObject but is internal, so other code in the assembly
        /// can get the raw COM set.
        /// </summary>
        internal Interop.RAD2D.DimReferencesSet GetComDimReferencesSet()
        {
            if (m_oComRadDimReferencesSet == null)
            {
                throw new Rad2dStalePointerException("The underlying COM DimReferencesSet object is invalid/stale.", m_log);
            }
            return m_oComRadDimReferencesSet;
        }

        /// <summary>
        /// Always builds a new DimReferences. That constructor accepts null, so a null argument
        /// would only surface as a stale-pointer exception on first use.
        /// </summary>
        internal DimReferences GetDimReferences(Interop.RAD2D.DimReferences oComRadDimReferences)
        {
            DimReferences oDimRefs = new DimReferences(oComRadDimReferences);
            return oDimRefs;
        }

        #endregion "Internal Interfaces"

        #region "Public Interfaces"
        /// <summary>
        /// Get the # DimReferencess in the collection
        /// </summary>
        /// <value>The number of DimReferences Objects</value>
        public new int Count
        {
            get
            {
                // Stays 0 if the engine call fails and HandleRADError returns, which makes the
                // enumerator treat the set as empty.
                int iRetVal = 0;
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("DimReferencesSet.Count", this);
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
                    m_log.LogFunctionEnd("DimReferencesSet.Count");
                }
                return iRetVal;
            }
        }

        /// <summary>
        /// Get the DimReferences at the specified ordinal index
        /// </summary>
        /// <param name="index">ordinal index in the collection whose Object is desired</param>
        /// <returns>DimReferences at the specified ordinal index</returns>
        public DimReferences this[int index]
        {
            get
            {
                DimReferences oDimRefs = null;
                Interop.RAD2D.DimReferences oComRadDimRefs;

                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("DimReferencesSet.this", this);
                    m_log.LogParameter("In", "System.Int32", index.ToString());
                }

                // Rejected before the try, so the one-based conversion below never receives a
                // negative value, and this exception bypasses HandleRADError.
                if (index < 0)
                {
                    throw new RAD2dInvalidInput("DimReferencesSet.this, Index should be >= 0", m_log);
                }

                // Example: index 0 asks the engine for item 1, and index Count - 1 asks for item
                // Count, so the enumerator's walk from 0 to Count - 1 covers every item.
                try
                {
                    // Collection in COM is a 1 based, so increase by 1.
                    oComRadDimRefs = this.ComRadObject.get__Item(index + 1);
                    // A null result is raised inside the try, so it reaches HandleRADError along
                    // with engine errors.
                    if (oComRadDimRefs == null)
                    {
                        throw new RAD2dNullReturned("DimReferencesSet.this[" + index.ToString() + "] failed to return a DimReferences Object."
                            , m_log);
                    }

                    oDimRefs = GetDimReferences(oComRadDimRefs);
                    if (oDimRefs == null)
                    {
                        throw new RAD2dNullReturned("DimReferencesSet.this[" + index.ToString() + "] failed to return a DimReferences Object."
                            , m_log);
                    }
                }
                catch (Exception ex)
                {
                    // If HandleRADError returns, the getter returns null.
                    HandleRADError(ex, "Error in DimReferencesSet.this");
                }
                if (m_bIsLogging)
                {
                    m_log.LogParameter("Return", oDimRefs);
                    m_log.LogFunctionEnd("DimReferencesSet.this");
                }
                return oDimRefs;
            }
        }

        /// <summary>
        /// Gets the DimReferences having the specified name.
        /// </summary>
        /// <param name="strName">The name of the DimReferences  whose Object is desired.</param>
        /// <returns>DimReferences having the specified Name</returns>
        public DimReferences this[string strName]
        {
            get
            {
                DimReferences oDimRefs = null;
                Interop.RAD2D.DimReferences oComRadDimRefs;

                // Checked before logging, so a null or empty name is rejected without a
                // function-start log entry.
                if (string.IsNullOrEmpty(strName))
                {
                    throw new RAD2dInvalidInput("DimReferencesSet.this, DimReferences Name provided is NULL or Empty.", m_log);
                }
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("DimReferencesSet.this", this);
                    m_log.LogParameter("In", "System.String", strName);
                }

                try
                {
                    // Name matching is left to the engine's get__Item.
                    oComRadDimRefs = this.ComRadObject.get__Item(strName);
                    if (oComRadDimRefs == null)
                    {
                        throw new RAD2dNullReturned("DimReferencesSet.this[" + strName + "] failed to return a DimReferences Object.", m_log);
                    }

                    oDimRefs = GetDimReferences(oComRadDimRefs);
                    if (oDimRefs == null)
                    {
                        throw new RAD2dNullReturned("DimReferencesSet.this[" + strName + "] failed to return a DimReferences Object.", m_log);
                    }
                }
                catch (Exception ex)
                {
                    HandleRADError(ex, "Error in DimReferencesSet.this");
                }
                if (m_bIsLogging)
                {
                    m_log.LogParameter("Return", oDimRefs);
                    m_log.LogFunctionEnd("DimReferencesSet.this");
                }


                return oDimRefs;
            }

        }

        /// <summary>
        /// Get the DimReferences Enumerator
        /// </summary>
        /// <returns>The Enumerator for the DimReferencesSet objects in the collection</returns>
        public IEnumerator<DimReferences> GetEnumerator()
        {
            // Returns a new enumerator on each call. It starts before the first item and reads
            // this set's Count and integer indexer live.
            return new RemotableEnumerator<DimReferences, DimReferencesSet>(this);
        }
        System.Collections.IEnumerator IEnumerable.GetEnumerator()
        {
            return this.GetEnumerator();
        }
        #endregion "Public Interfaces"

        #region "Dispose"
        /// <summary>
        /// This method is internal and the class does not implement IDisposable, so only code in
        /// this assembly can release the COM set early.
        /// </summary>
        internal void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected void Dispose(bool bDisposing)
        {
            int hr;
            if (m_bDisposed == false)
            {
                if (bDisposing)
                {
                }
                if (m_oComRadDimReferencesSet != null)
                {
                    // Drops the runtime callable wrapper's reference count to zero at once, so
                    // other references to the same wrapper can no longer reach the COM object.
                    hr = Marshal.FinalReleaseComObject(m_oComRadDimReferencesSet);
                    m_oComRadDimReferencesSet = null;
                }
                m_bDisposed = true;
            }
        }
        #endregion "Dispose"


        /// <summary>
        /// Follows the same remotable enumerator design as in DimReferences, constrained here to
        /// DimReferences items and a DimReferencesSet. When used through a proxy, each step runs in
        /// the owning process.
        /// </summary>
        private class RemotableEnumerator<TItemClass, TItemCollectionClass> : MarshalByRefObject, IEnumerator<TItemClass>, IDisposable
            where TItemClass : DimReferences
            where TItemCollectionClass : DimReferencesSet
        {
            private bool m_bCheckForNullElement;
            private Int32 m_Index;
            private TItemCollectionClass m_CollectionInstance;

            /// <summary>
            /// A null lease keeps the remoting proxy valid however long the client pauses between
            /// steps.
            /// </summary>
            public override object InitializeLifetimeService()
            {
                return null;
            }

            public RemotableEnumerator(TItemCollectionClass studColl, bool bCheckForNullEntity = false)
            {
                // -1 places the enumerator before the first item, so MoveNext must be called
                // before Current.
                this.m_Index = -1;
                this.m_CollectionInstance = studColl;
                this.m_bCheckForNullElement = bCheckForNullEntity;
            }

            public TItemClass Current
            {
                // Goes through the zero-based indexer, which adds one for the engine, and builds a
                // new DimReferences wrapper on each read.
                get { return (TItemClass)this.m_CollectionInstance[this.m_Index]; }
            }

            public void Dispose()
            {
                // Clears only the reference; the set is not disposed here.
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
                        // Only IndexOutOfRangeException is mapped. Other indexer exceptions, such
                        // as RAD2dInvalidInput for index -1, pass through.
                        throw new InvalidOperationException();
                    }
                }
            }

            public bool MoveNext()
            {
                bool b = false;

                // An empty set ends enumeration without moving the index.
                if (this.m_CollectionInstance.Count == 0)
                {
                    return b;
                }

                // Example with Count 2: the index goes to 0 and 1 and returns true, then to 2 and
                // returns false. Calls after the end keep incrementing and keep returning false.
                this.m_Index++;
                if ((this.m_Index >= 0) && (this.m_Index < this.m_CollectionInstance.Count))
                {
                    b = true;
                }
                return b;
            }

            public void Reset()
            {
                // Restarting requires a new enumerator from GetEnumerator.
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
            /// The explicit interface members forward to the public ones.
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
