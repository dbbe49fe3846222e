/*
 * Wraps a COM variable list so .NET callers get input checks, optional call tracing, 0-based
 * positions and Variable wrappers. Each public member logs its start, validates input before
 * touching COM, calls the COM list through ComRadObject inside a try, hands any failure to
 * HandleRADError, then logs its end. Integer positions are shifted up by one before reaching COM.
 * Enumeration walks positions through the integer indexer with a remotable enumerator that rereads
 * Count on every step. Dispose fully releases the COM reference and nulls it, after which every
 * COM access raises the stale-pointer exception.
 */
using System;
using System.Runtime.InteropServices;
using ComRAD2D = Valnovex.RAD2D.Interop.RAD2D;

namespace Valnovex.RAD2D
{
    /// <summary>
    /// Exposes the COM list as an IEnumerable of Variable wrappers, so foreach and LINQ work over
    /// it.
    /// </summary>
    public class VariableList : RADObject, System.Collections.Generic.IEnumerable<Variable>
    {
        #region PRIVATE_DECLARATIONS

        /// <summary>
        /// The single COM reference this wrapper owns. It is set once in the constructor and
        /// released and nulled only by Dispose(bool).
        /// </summary>
        private ComRAD2D.VariableList m_oComRadVariableList = null;
        /// <summary>
        /// Guards Dispose(bool) so the COM release runs at most once, whether it is reached from
        /// Dispose() or from the finalizer.
        /// </summary>
        private bool m_bDisposed = false;

        #endregion PRIVATE_DECLARATIONS

        #region CONSTRUCTOR

        internal VariableList(ComRAD2D.VariableList oComRadVariableList)
        {
            // A null COM list is rejected here, so ComRadObject can only find null after disposal.
            if (oComRadVariableList == null)
            {
                throw new Exceptions.RAD2dInvalidInput("VariableList.VariableList: Improper VariableList Initialization!!", m_log);
            }

            m_oComRadVariableList = oComRadVariableList;
        }

        /// <summary>
        /// Runs only when Dispose() was never called, because Dispose() suppresses finalization.
        /// </summary>
        ~VariableList()
        {
            Dispose(false);
        }

        #endregion CONSTRUCTOR

        /// <summary>
        /// All COM access goes through here. After Dispose has nulled the field it throws the
        /// stale-pointer exception; inside the try blocks below that exception reaches
        /// HandleRADError like any COM failure.
        /// </summary>
        private ComRAD2D.VariableList ComRadObject
        {
            get
            {
                if (m_oComRadVariableList == null)
                {
                    throw new Exceptions.Rad2dStalePointerException("VariableList is invalid/stale.", m_log);
                }

                return m_oComRadVariableList;
            }
        }

        #region INTERNAL_METHODS

        /// <summary>
        /// NET Objects always have a Com wrapper and the Com wrapper's Reference must be
        /// released before the NET objects Dispose() method can be called.
        /// So this "special" overriding method that returns a ComObject from a NET Object
        /// must be defined for all NET Objects.
        /// </summary>
        /// <returns></returns>
        internal override object ComfromNet()
        {
            // Goes through ComRadObject, so calling this after disposal throws instead of
            // returning null.
            return ComRadObject;
        }

        #endregion INTERNAL_METHODS

        public void Add(Variable objVariable)
        {
            if (m_bIsLogging)
            {
                m_log.LogFunctionStart("VariableList.Add", this);
            }

            // Validation throws before the try, so it bypasses HandleRADError, and no end-of-call
            // log is written for that call.
            if (objVariable == null)
            {
                throw new Exceptions.RAD2dInvalidInput("VariableList.Add, Null Variable Passed in as input!!", m_log);
            }

            if (m_bIsLogging)
            {
                m_log.LogParameter("In", objVariable);
            }

            try
            {
                this.ComRadObject.Add(objVariable);
            }
            catch (System.Exception err)
            {
                string stErrMsg = "Variable.Add Property Failed" + err.Message.ToString();
                // If HandleRADError returns instead of throwing, execution continues to the
                // end-of-call log as for a successful call.
                HandleRADError(err, stErrMsg);
            }

            if (m_bIsLogging)
            {
                m_log.LogFunctionEnd("VariableList.Add");
            }

        }

        public void Add(string VariableName)
        {
            if (m_bIsLogging)
            {
                m_log.LogFunctionStart("VariableList.Add", this);
            }

            if (VariableName == null)
            {
                throw new Exceptions.RAD2dInvalidInput("VariableList.Add: Null String is Passed in", m_log);
            }

            if (m_bIsLogging)
            {
                m_log.LogParameter("In", typeof(System.String).ToString(), VariableName);
            }

            try
            {
                this.ComRadObject.Add(VariableName);

            }
            catch (System.Exception err)
            {
                string stErrMsg = "Variable.Add Property Failed" + err.Message.ToString();
                HandleRADError(err, stErrMsg);
            }

            if (m_bIsLogging)
            {
                m_log.LogFunctionEnd("VariableList.Add");
            }

        }

        public int Count
        {
            get
            {
                // Stays 0 when the COM call fails and HandleRADError returns, so callers and the
                // enumerator then see an empty list.
                int iRetVal = 0;

                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("VariableList.Count", this);
                }

                try
                {
                    iRetVal = this.ComRadObject.Count;
                }
                catch (System.Exception err)
                {
                    string stErrMsg = "Variable.Count Property Failed" + err.Message.ToString();
                    HandleRADError(err, stErrMsg);
                }

                if (m_bIsLogging)
                {
                    m_log.LogParameter("Return", typeof(System.Int32).ToString(), iRetVal.ToString());
                    m_log.LogFunctionEnd("VariableList.Count");
                }

                return iRetVal;
            }
        }

        public void Remove(int index)
        {
            if (m_bIsLogging)
            {
                m_log.LogFunctionStart("VariableList.Remove", this);
            }

            // Only negative positions are rejected here; the upper bound is left to the COM call,
            // and its failure goes through HandleRADError.
            if (index < 0)
            {
                throw new Exceptions.RAD2dInvalidInput("VariableList.Remove: Index should be >= 0", m_log);
            }

            if (m_bIsLogging)
            {
                m_log.LogParameter("In", typeof(System.Int32).ToString(), index.ToString());
            }

            try
            {
                // COM positions start at 1, so the 0-based index is incremented first: Remove(0)
                // removes COM item 1, the first variable.
                this.ComRadObject.Remove(++index);
            }
            catch (System.Exception err)
            {
                string stErrMsg = "Variable.Remove Property Failed" + err.Message.ToString();
                HandleRADError(err, stErrMsg);
            }

            if (m_bIsLogging)
            {
                m_log.LogFunctionEnd("VariableList.Remove");
            }

        }

        public void Remove(string VariableName)
        {
            if (m_bIsLogging)
            {
                m_log.LogFunctionStart("VariableList.Remove", this);
            }

            if (null == VariableName)
            {
                throw new Exceptions.RAD2dInvalidInput("VariableList.Remove: Null VariableName is passed in.", m_log);
            }

            if (m_bIsLogging)
            {
                m_log.LogParameter("In", typeof(System.String).ToString(), VariableName);
            }

            try
            {
                // Whether an unknown name is an error is decided by the COM list; any exception it
                // raises goes to HandleRADError.
                this.ComRadObject.Remove(VariableName);
            }
            catch (System.Exception err)
            {
                string stErrMsg = "Variable.Remove Property Failed" + err.Message.ToString();
                HandleRADError(err, stErrMsg);
            }

            if (m_bIsLogging)
            {
                m_log.LogFunctionEnd("VariableList.Remove");
            }
        }

        public override ObjectType Type
        {
            get
            {
                // Stays igUnknownType if reading the COM type fails and HandleRADError returns.
                ObjectType iRetVal = ObjectType.igUnknownType;

                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("VariableList.Type", this);
                }

                try
                {
                    iRetVal = (Valnovex.RAD2D.ObjectType)this.ComRadObject.Type;
                }
                catch (System.Exception err)
                {
                    string stErrMsg = "Variable.Type Property Failed" + err.Message.ToString();
                    HandleRADError(err, stErrMsg);
                }

                if (m_bIsLogging)
                {
                    m_log.LogParameter("Return", iRetVal.GetType().ToString(), iRetVal.ToString());
                    m_log.LogFunctionEnd("VariableList.Type");
                }

                return iRetVal;
            }
        }

        public Variable this[int index]
        {
            get
            {
                Variable oWrapperObject = null;

                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("VariableList.this", this, 2);
                }

                if (index < 0)
                {
                    throw new Exceptions.RAD2dInvalidInput("VariableList.Remove: Index should be >= 0", m_log);
                }

                if (m_bIsLogging)
                {
                    m_log.LogParameter("In", typeof(System.Int32).ToString(), index.ToString());
                }

                try
                {
                    // The index gets the same 1-based shift as in Remove, so this[0] asks COM for
                    // item 1. The returned COM object is then mapped to its Variable wrapper by
                    // WrapperCacheManager.
                    object oMarshalledObj = this.ComRadObject.get__Item(++index);
                    oWrapperObject = (Variable)ApplicationStarter.WrapperCacheManager.GetWrappedObject(oMarshalledObj);

                    // This throw happens inside the try, so it is also routed to HandleRADError.
                    // If that returns, the getter yields null.
                    if (oWrapperObject == null)
                    {
                        throw new Exceptions.RAD2dNullReturned("Null oWrappedObject returned.", m_log);
                    }


                }
                catch (System.Exception err)
                {
                    string stErrMsg = "Variable.this Property Failed" + err.Message.ToString();
                    HandleRADError(err, stErrMsg);
                }

                if (m_bIsLogging)
                {
                    m_log.LogParameter("Return", oWrapperObject);
                    m_log.LogFunctionEnd("VariableList.this");
                }

                return oWrapperObject;
            }
        }

        public Variable this[string VariableName]
        {
            get
            {
                Variable oWrapperObject = null;

                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("VariableList.this", this, 2);
                }

                if (null == VariableName)
                {
                    throw new Exceptions.RAD2dInvalidInput("VariableList:this, Null VariableName is given as input", m_log);
                }

                if (m_bIsLogging)
                {
                    m_log.LogParameter("In", typeof(System.String).ToString(), VariableName);
                }

                try
                {
                    // A name lookup needs no index shift. The result is wrapped and checked the
                    // same way as in the integer indexer.
                    object oMarshalledObj = this.ComRadObject.get__Item(VariableName);
                    oWrapperObject = (Variable)ApplicationStarter.WrapperCacheManager.GetWrappedObject(oMarshalledObj);

                    if (oWrapperObject == null)
                    {
                        throw new Exceptions.RAD2dNullReturned("Null oWrappedObject object returned.", m_log);
                    }
                }
                catch (System.Exception err)
                {
                    string stErrMsg = "Variable.this Property Failed" + err.Message.ToString();
                    HandleRADError(err, stErrMsg);
                }

                if (m_bIsLogging)
                {
                    m_log.LogParameter("Return", oWrapperObject);
                    m_log.LogFunctionEnd("VariableList.this");
                }

                return oWrapperObject;
            }
        }


        #region IEnumerable_Implementation
        public System.Collections.Generic.IEnumerator<Variable> GetEnumerator()
        {
            // Passing false turns off null-element skipping, so MoveNext only compares the
            // position with Count.
            return new RemotableEnumerator<Variable, VariableList>(this, false);
        }

        System.Collections.IEnumerator
        System.Collections.IEnumerable.GetEnumerator()
        {
            // Non-generic callers get the same enumerator as generic ones.
            return GetEnumerator();
        }

        #endregion IEnumerable_Implementation

        #region RemotableEnumerator_Class

        /// <summary>
        /// Walks the list by position through the integer indexer rather than holding a COM
        /// enumerator. It derives from MarshalByRefObject so it can be used by reference across a
        /// remoting boundary.
        /// </summary>
        private class RemotableEnumerator<TItemClass, TItemCollectionClass> : System.MarshalByRefObject,
        System.Collections.Generic.IEnumerator<TItemClass>
            where TItemClass : Variable
            where TItemCollectionClass : VariableList
        {
            bool m_bCheckForNullElement;
            int m_Index;
            TItemCollectionClass m_CollectionInstance;

            /// <summary>
            /// Infinite lease for this Marshal-by-Reference class.
            /// </summary>
            /// <returns></returns>
            public override object InitializeLifetimeService()
            {
                // Because the lease never expires, a remote enumerator held through a long or
                // paused loop stays valid.
                return null;   //Returning null means, InitializeLeaseSettings.Infinite
            }

            public RemotableEnumerator(TItemCollectionClass studColl, bool bCheckForNullEntity = false)
            {
                // A value of -1 means before the first element; the first MoveNext moves it to 0.
                m_Index = -1;
                m_CollectionInstance = studColl;
                m_bCheckForNullElement = bCheckForNullEntity;
            }

            public TItemClass Current
            {
                get
                {
                    // Fetches through the indexer on every read. Before the first MoveNext,
                    // m_Index is -1, and the indexer throws RAD2dInvalidInput outside its try.
                    return (TItemClass)(object)((VariableList)m_CollectionInstance)[m_Index];
                }
            }

            public void Dispose()
            {
                // Drops the collection reference and rewinds the position, so the enumerator must
                // not be used after this.
                m_Index = -1;
                m_CollectionInstance = default(TItemCollectionClass);
            }

            object System.Collections.IEnumerator.Current
            {
                get
                {
                    try
                    {
                        return (TItemClass)(object)((VariableList)m_CollectionInstance)[m_Index];
                    }
                    catch (IndexOutOfRangeException)
                    {
                        // Maps an out-of-range failure to the InvalidOperationException that the
                        // IEnumerator contract uses for a position outside the collection.
                        throw new System.InvalidOperationException();
                    }
                }
            }

            public bool MoveNext()
            {
                bool retVal = false;

                // empty collection, nothing to enumerate.
                if (m_CollectionInstance.Count == 0)
                {
                    return retVal;
                }

                if (m_bCheckForNullElement)
                {
                    TItemClass comElement = default(TItemClass);
                    // Advances at least once and keeps advancing past null elements until it finds
                    // one that is not null or the position leaves 0..Count-1.
                    do
                    {
                        m_Index++;
                        comElement = (TItemClass)(object)((VariableList)m_CollectionInstance)[m_Index];
                        if ((object)comElement != (object)default(TItemClass))
                        {
                            break;
                        }
                    }
                    while ((m_Index >= 0) && (m_Index < m_CollectionInstance.Count));

                    // True only when the loop stopped on an element that is not null.
                    if ((object)comElement != (object)default(TItemClass))
                    {
                        retVal = true;
                    }
                }
                else
                {
                    m_Index++;

                    // Count is reread from COM on each call, so adding or removing variables
                    // during a loop moves the end. With 3 items, successive calls set m_Index to
                    // 0, 1 and 2 (true), then 3 (false).
                    if ((m_Index >= 0) && (m_Index < m_CollectionInstance.Count))
                    {
                        retVal = true;
                    }
                }

                return retVal;
            }

            public void Reset()
            {
                // To restart enumeration, call GetEnumerator again.
                throw new System.NotSupportedException();
            }

            TItemClass System.Collections.Generic.IEnumerator<TItemClass>.Current
            {
                get { return this.Current; }
            }

            void System.IDisposable.Dispose()
            {
                this.Dispose();
            }

            bool System.Collections.IEnumerator.MoveNext()
            {
                return MoveNext();
            }

            void System.Collections.IEnumerator.Reset()
            {
                this.Reset();
            }
        }

        #endregion RemotableEnumerator_Class

        #region DISPOSE AND FINALIZE METHODS

        /// <summary>
        /// Releases the COM list now. Finalization is then suppressed because nothing is left for
        /// the finalizer to free.
        /// </summary>
        internal void Dispose()
        {
            Dispose(true);

            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// The COM list is released only when bDisposing is true; from the finalizer the runtime
        /// callable wrapper is left to the runtime.
        /// </summary>
        internal void Dispose(bool bDisposing)
        {
            if (!m_bDisposed)
            {
                if (bDisposing && m_oComRadVariableList != null)
                {
                    // FinalReleaseComObject drops the runtime callable wrapper's whole reference
                    // count at once. Any other .NET holder of the same COM object loses access to
                    // it too.
                    int count = System.Runtime.InteropServices.Marshal.FinalReleaseComObject(m_oComRadVariableList);
                    // Nulling the field makes every later ComRadObject access throw the
                    // stale-pointer exception.
                    m_oComRadVariableList = null;
                }

                m_bDisposed = true;
            }
        }

        #endregion DISPOSE AND FINALIZE METHODS
    }
}
