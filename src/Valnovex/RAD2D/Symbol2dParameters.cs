/*
 * Wraps the engine's COM collection of symbol parameters as a disposable .NET collection of
 * Symbol2dParameter items. The collection can be counted, read by zero-based position or by name,
 * recalculated and enumerated. Every public member reaches the COM object only through the private
 * ComRadObject getter, which throws a stale-pointer exception once Dispose has released and
 * cleared the reference, so disposal must come last. Each member logs its start, inputs and result
 * when the inherited logging flag is on, and sends any failure to HandleRADError. A nested
 * remotable enumerator walks positions 0 to Count-1 through the integer indexer and builds a new
 * item wrapper on each read.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Valnovex.RAD2D.Exceptions;
using InteropRAD2D = Valnovex.RAD2D.Interop.RAD2D;
using System.Runtime.Remoting;

namespace Valnovex.RAD2D
{
    /// <summary>
    /// This class represents an Collection of Symbol2dParameter objects.
    /// </summary>
    public class Symbol2dParameters : RADObject, IDisposable, IEnumerable<Symbol2dParameter>
    {
        /// <summary>
        /// The COM collection this wrapper owns. The constructor sets it once, and only Dispose
        /// clears it to null; after that, every access through ComRadObject fails.
        /// </summary>
        private InteropRAD2D.Symbol2dParameters m_oComRadSymbol2dParameters = null;
        /// <summary>
        /// Guards Dispose(bool) so the COM release runs at most once, whether it is reached from
        /// Dispose() or from the finalizer.
        /// </summary>
        private bool m_bDisposed = false;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="oComRadSymbol2dParameters">COM Symbol2dParameters object</param>
        internal Symbol2dParameters(InteropRAD2D.Symbol2dParameters oComRadSymbol2dParameters)
        {
            // A null COM object is refused up front. A live wrapper therefore always starts with a
            // usable reference, and a null field later can only mean the wrapper was disposed.
            if (oComRadSymbol2dParameters == null) throw new System.ArgumentNullException("oComRadSymbol2dParameters");
            m_oComRadSymbol2dParameters = oComRadSymbol2dParameters;
        }

        /// <summary>
        /// Destructor
        /// </summary>
        ~Symbol2dParameters()
        {
            // The finalizer passes false, yet the COM reference is still released, because
            // Dispose(bool) frees it on both paths; if Dispose() ran first, this call is
            // suppressed.
            Dispose(false);
        }

        /// <summary>
        /// Gets the m_oComRadSymbol2dParameters.
        /// </summary>
        /// <exception cref="Valnovex.RAD2D.Rad2dStalePointerException"></exception>
        private InteropRAD2D.Symbol2dParameters ComRadObject
        {
            get
            {
                // The field is null only after Dispose, so this check turns use-after-dispose into
                // a Rad2dStalePointerException instead of a null dereference inside a COM call.
                if (m_oComRadSymbol2dParameters == null)
                {
                    throw new Valnovex.RAD2D.Exceptions.Rad2dStalePointerException("The underlying COM Symbol2dParameters object is invalid/stale.");
                }

                return m_oComRadSymbol2dParameters;
            }
        }

        /// <summary>
        /// Converts the .NET object to a COM object
        /// </summary>
        /// <returns>m_oComRadObject</returns>
        internal override object ComfromNet()
        {
            // Returns the raw COM collection through the stale check, so a disposed wrapper cannot
            // hand a null reference to code that needs the COM form.
            return ComRadObject;
        }

        /// <summary>
        ///  This method executes the Symbol2dParameters.Calculate method.
        /// </summary>
        /// <exception cref="Valnovex.RAD2D.RAD2dDataFlow"></exception>
        public void Calculate()
        {

            if (m_bIsLogging) 
            { m_log.LogFunctionStart("Symbol2dParameters.Calculate", this, 0); }

            try
            {
                // Forwards to the engine's Calculate inside the try, so any COM failure is passed
                // to HandleRADError instead of escaping directly.
                ComRadObject.Calculate();
            }
            catch (System.Exception ex)
            {
                HandleRADError(ex, "Error in Symbol2dParameters.Calculate.");
            }

            if (m_bIsLogging) 
            { m_log.LogFunctionEnd("Symbol2dParameters.Calculate"); }
        }

        /// <summary>
        /// This property returns the Symbol2dParameters.Parent property.
        /// </summary>
        /// <exception cref="Valnovex.RAD2D.RAD2dDataFlow"></exception>
        public override RADObject Parent
        {
            get
            {
                if (m_bIsLogging) 
                { m_log.LogFunctionStart("Symbol2dParameters.Count", this, 1); }

                System.Object paramComObject = null;
                Symbol2d returnValue = null;
                try
                {
                    // The COM parent is mapped back to its existing .NET wrapper through the
                    // shared wrapper cache rather than by constructing a new one, and the result
                    // is cast to Symbol2d; an object of another type fails the cast inside this
                    // try.
                    paramComObject = ComRadObject.Parent;
                    returnValue = (Symbol2d)ApplicationStarter.WrapperCacheManager.GetWrappedObject(paramComObject);
                    // A null from the cache is turned into RAD2dNullReturned, so it follows the
                    // same HandleRADError path as a COM failure.
                    if (null == returnValue)
                    {
                        throw new RAD2dNullReturned("Symbol2dParameters.Parent failed to get the valid Parent object", m_log);
                    }                
                }
                catch (System.Exception ex)
                {
                    HandleRADError(ex, "Error in getting Symbol2dParameters.Count value.");
                }

                if (m_bIsLogging) 
                { 
                    m_log.LogParameter("Return", returnValue);
                    m_log.LogFunctionEnd("Symbol2dParameters.Count");
                }
                return returnValue;
            }
        }

        /// <summary>
        /// This property returns the Symbol2dParameters.Count property.
        /// </summary>
        /// <exception cref="Valnovex.RAD2D.RAD2dDataFlow"></exception>
        public int Count
        {
            get
            {
                if (m_bIsLogging) 
                { m_log.LogFunctionStart("Symbol2dParameters.Count", this, 1); }

                // Stays 0 unless the COM read completes, so 0 is what the getter returns when the
                // read fails and HandleRADError does not throw.
                System.Int32 returnValue = 0;
                try
                {
                    returnValue = ComRadObject.Count;
                }
                catch (System.Exception ex)
                {
                    HandleRADError(ex, "Error in getting Symbol2dParameters.Count value.");
                }

                if (m_bIsLogging) 
                { 
                    m_log.LogParameter("Return", "System.Int32", returnValue.ToString());
                    m_log.LogFunctionEnd("Symbol2dParameters.Count");
                }
                return returnValue;
            }
        }

        /// <summary>
        /// This property returns the Symbol2dParameters.Item property.
        /// </summary>
        /// <exception cref="Valnovex.RAD2D.RAD2dInvalidInput"></exception>
        /// <exception cref="Valnovex.RAD2D.RAD2dDataFlow"></exception>
        public Symbol2dParameter this[int index]
        {
            get
            {
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("Symbol2dParameters.this", this, 1);
                    m_log.LogParameter("In", "System.Int32", index.ToString());
                }

                // Negative positions are rejected before the try, so RAD2dInvalidInput reaches the
                // caller directly without passing through HandleRADError.
                if (index < 0)
                {
                    throw new RAD2dInvalidInput("Symbol2dParameters.this, Index should be >= 0", m_log);
                }

                Symbol2dParameter returnValue = null;
                InteropRAD2D.Symbol2dParameter paramItem = null;
                try
                {
                    // Callers use zero-based positions while the COM collection is one-based, so
                    // position 0 reads COM item 1. With Count 3, the valid positions are 0, 1 and
                    // 2.
                    paramItem = ComRadObject[index + 1];
                    if (null != paramItem)
                    {
                        // Each read wraps the COM item in a new Symbol2dParameter, so two reads of
                        // the same position give two separate wrapper objects.
                        returnValue = new Symbol2dParameter(paramItem);
                    }
                    else
                    {
                        // A null item from the engine becomes RAD2dNullReturned, which the catch
                        // below hands to HandleRADError.
                        throw new RAD2dNullReturned("Symbol2dParameters.this[" + index.ToString() + "] failed to return a Symbol2dParameters Object.", m_log);
                    }

                    if (null == returnValue)
                    {
                        throw new RAD2dNullReturned("Null Symbol2dParameter returned.", m_log);
                    }
                }
                catch (System.Exception ex)
                {
                    HandleRADError(ex, "Symbol2dParameters.this[" + index.ToString() + "] failed to return a Symbol2dParameters Object.");
                }

                if (m_bIsLogging)
                {
                    m_log.LogParameter("Return", returnValue);
                    m_log.LogFunctionEnd("Symbol2dParameters.this");
                }
                return returnValue;
            }
        }

        /// <summary>
        /// This property returns the Symbol2dParameters.Item property.
        /// </summary>
        /// <exception cref="Valnovex.RAD2D.RAD2dInvalidInput"></exception>
        /// <exception cref="Valnovex.RAD2D.RAD2dDataFlow"></exception>
        public Symbol2dParameter this[string index]
        {
            get
            {
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("Symbol2dParameters.this", this, 1);
                    m_log.LogParameter("In", "System.String", index);
                }

                // Only a null name is rejected here, before the try; any other string, including
                // an unknown name, is left for the engine to resolve.
                if (null == index)
                {
                    throw new RAD2dInvalidInput("Symbol2dParameters.this, Index should not be null", m_log);
                }

                Symbol2dParameter returnValue = null;
                InteropRAD2D.Symbol2dParameter paramItem = null;
                try
                {
                    // The string overload of the COM indexer looks the item up by name with no
                    // position offset. A name that does not resolve surfaces either as a COM
                    // exception or through the null check below.
                    paramItem = ComRadObject[index];
                    if (null != paramItem)
                    {
                        returnValue = new Symbol2dParameter(paramItem);
                    }
                    else
                    {
                        throw new RAD2dNullReturned("Symbol2dParameters.this[" + index.ToString() + "] failed to return a Symbol2dParameters Object.", m_log);
                    }

                    if (null == returnValue)
                    {
                        throw new RAD2dNullReturned("Null Symbol2dParameter returned.", m_log);
                    }
                }
                catch (System.Exception ex)
                {
                    HandleRADError(ex, "Symbol2dParameters.this[" + index.ToString() + "] failed to return a Symbol2dParameters Object.");
                }

                if (m_bIsLogging)
                {
                    m_log.LogParameter("Return", returnValue);
                    m_log.LogFunctionEnd("Symbol2dParameters.this");
                }
                return returnValue;
            }
        }

        #region IEnumerable members
        public IEnumerator<Symbol2dParameter> GetEnumerator()
        {
            // Every call returns a fresh enumerator positioned before the first item; this is the
            // only way to start a new pass, since Reset is not supported.
            return new Symbol2dParameters.RemotableEnumerator<Symbol2dParameter, Symbol2dParameters>(this);
        }

        System.Collections.IEnumerator IEnumerable.GetEnumerator()
        {
            // The non-generic form returns the same remotable enumerator, so foreach over either
            // interface walks the collection the same way.
            return GetEnumerator();
        }
        #endregion

        /// <summary>
        /// Implements the IDisposable interface
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            // Suppressing finalization after a completed Dispose keeps the finalizer from running
            // Dispose(false) later on an already released object.
            System.GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Implements the IDisposable interface
        /// </summary>
        /// <param name="bDisposing">true to dispose of the object resources. </param>
        protected void Dispose(bool bDisposing)
        {
            if (!m_bDisposed)
            {
                if (bDisposing)
                {
                }

                // FinalReleaseComObject drops the runtime callable wrapper's reference count to
                // zero. Clearing the field afterwards is what makes ComRadObject report the object
                // as stale.
                if (null != m_oComRadSymbol2dParameters)
                {
                    int refcount = System.Runtime.InteropServices.Marshal.FinalReleaseComObject(m_oComRadSymbol2dParameters);
                    m_oComRadSymbol2dParameters = null;
                }

                m_bDisposed = true;
            }
        }

        /// <summary>
        /// Enumerates the collection by position through its integer indexer. Because it derives
        /// from MarshalByRefObject, a remoting client receives a proxy, and each MoveNext or
        /// Current call goes back to the process that holds the collection.
        /// </summary>
        private class RemotableEnumerator<TItemClass, TItemCollectionClass> : MarshalByRefObject, IEnumerator<TItemClass>
            where TItemClass : Symbol2dParameter
            where TItemCollectionClass : Symbol2dParameters
        {
            #region Private Members
            bool m_bCheckForNullElement;
            /// <summary>
            /// Current position. The value -1 means "before the first item", because MoveNext
            /// increments before it tests the bound.
            /// </summary>
            int m_Index;
            TItemCollectionClass m_CollectionInstance;
            #endregion
            #region Overrides
            /// <summary>
            /// Used to maintain object alive always on a class that is remoted marshalling
            /// http://msdn.microsoft.com/en-us/library/system.marshalbyrefobject.initializelifetimeservice.aspx
            /// When a client application activates a remote object, the object is now given a finite lifetime
            /// lease. For an object to survive past its lease expiry time, another client must renew the object's lease.
            /// Control is returned to the client along with a finite lifetime lease. The lease will expire
            /// if the lease timeout elapses with no object calls. The lease is renewed on every successful
            /// method call from any client lifetime sponsor when the lease time expires.
            /// </summary>
            /// <returns>Null</returns>
            public override object InitializeLifetimeService()
            {
                // Returning null gives the remoted enumerator no lease, so its lifetime does not
                // expire while a client still holds the proxy.
                return null;
            }
            #endregion
            #region Constructor Method
            /// <summary>
            /// Constructor of the RemotableEnumerator class.
            /// </summary>
            /// <param name="studColl">Collection object.</param>
            /// <param name="bCheckForNullEntity">Implements null entity enumeration</param>
            public RemotableEnumerator(TItemCollectionClass studColl, bool bCheckForNullEntity = false)
            {
                // Starting at -1 lets the first MoveNext land on position 0.
                m_Index = -1;
                m_CollectionInstance = studColl;
                m_bCheckForNullElement = bCheckForNullEntity;
            }

            #endregion
            #region Concrete Methods

            #region IEnumerator<TItemClass> Members
            TItemClass System.Collections.Generic.IEnumerator<TItemClass>.Current
            {
                get { return Current; }
            }

            public TItemClass Current
            {
                get
                {
                    // Each access goes through the collection's integer indexer, so it calls the
                    // engine and returns a new item wrapper. Before the first MoveNext the index
                    // is -1, which the indexer rejects with RAD2dInvalidInput.
                    return (TItemClass)m_CollectionInstance[m_Index];
                }
            }

            public void Dispose()
            {
                // Clearing the collection reference ends the enumerator's use: MoveNext and
                // Current both dereference it, so neither can be called afterwards.
                m_Index = -1;
                m_CollectionInstance = null;
            }
            #endregion

            #region IEnumerator Members
            void IDisposable.Dispose()
            {
                Dispose();
            }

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
                        // An IndexOutOfRangeException from the indexer is rethrown as
                        // InvalidOperationException, the exception IEnumerator users expect when
                        // Current is read out of position. The generic Current has no such
                        // translation.
                        throw new InvalidOperationException();
                    }
                }
            }

            bool IEnumerator.MoveNext()
            {
                return MoveNext();
            }

            void IEnumerator.Reset()
            {
                Reset();
            }

            public bool MoveNext()
            {
                bool ret = false;
                // Count is read from the engine on every step. An empty collection returns false
                // without advancing, and items added or removed while enumerating move the end
                // bound.
                if (!(this.m_CollectionInstance.Count == 0))
                {
                    // Example with Count 2: successive calls move the index to 0 and then 1,
                    // returning true each time, then to 2, returning false.
                    this.m_Index++;
                    if ((this.m_Index >= 0) && (this.m_Index < this.m_CollectionInstance.Count))
                    {
                        ret = true;
                    }
                }
                
                return ret;
            }

            public void Reset()
            {
                // Always throws NotSupportedException; a new pass needs a new enumerator from
                // GetEnumerator.
                throw new System.NotSupportedException();
            }

            #endregion

            #endregion
        }
    }
}
