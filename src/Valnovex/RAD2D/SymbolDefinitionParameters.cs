/*
 * Wraps the engine's COM collection of symbol definition parameters as a disposable .NET
 * collection. It can be counted, read by zero-based position and enumerated, and it can be changed
 * by adding a dimension or variable at a position or by removing an item at a position. Every
 * positional member converts zero-based positions to the engine's one-based numbering. All members
 * reach the COM object only through ComRadObject, which throws a stale-pointer exception after
 * Dispose has released the reference. Calls log their inputs and results when logging is on, and
 * COM failures go to HandleRADError. A nested remotable enumerator walks positions 0 to Count-1
 * through the integer indexer.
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
    /// This class represents an Collection of SymbolDefinitionParameter objects.
    /// </summary>
    public class SymbolDefinitionParameters : RADObject, IDisposable, IEnumerable<SymbolDefinitionParameter>
    {
        /// <summary>
        /// The COM collection this wrapper owns. The constructor sets it, and only Dispose clears
        /// it to null.
        /// </summary>
        private InteropRAD2D.SymbolDefinitionParameters m_oComRadSymbolDefinitionParameters = null;
        /// <summary>
        /// Guards Dispose(bool) so the COM release runs only once.
        /// </summary>
        private bool m_bDisposed = false;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="oComRadSymbolDefinitionParameters">COM SymbolDefinitionParameters object</param>
        internal SymbolDefinitionParameters(InteropRAD2D.SymbolDefinitionParameters oComRadSymbolDefinitionParameters)
        {
            // A null COM object is refused at construction, so a null field later can only come
            // from Dispose.
            if (oComRadSymbolDefinitionParameters == null) throw new System.ArgumentNullException("oComRadSymbolDefinitionParameters");
            m_oComRadSymbolDefinitionParameters = oComRadSymbolDefinitionParameters;
        }

        /// <summary>
        /// Destructor
        /// </summary>
        ~SymbolDefinitionParameters()
        {
            // The finalizer path also releases the COM reference, because Dispose(bool) does the
            // release whatever the flag says.
            Dispose(false);
        }

        /// <summary>
        /// Gets the m_oComRadSymbolDefinitionParameters.
        /// </summary>
        /// <exception cref="Valnovex.RAD2D.Rad2dStalePointerException"></exception>
        private InteropRAD2D.SymbolDefinitionParameters ComRadObject
        {
            get
            {
                // Any use after Dispose fails here with Rad2dStalePointerException instead of
                // reaching the COM object.
                if (m_oComRadSymbolDefinitionParameters == null)
                {
                    throw new Valnovex.RAD2D.Exceptions.Rad2dStalePointerException("The underlying COM SymbolDefinitionParameters object is invalid/stale.");
                }

                return m_oComRadSymbolDefinitionParameters;
            }
        }

        /// <summary>
        /// Converts the .NET object to a COM object
        /// </summary>
        /// <returns>m_oComRadObject</returns>
        internal override object ComfromNet()
        {
            // Returns the raw COM collection through the stale check for internal callers that
            // need the COM form.
            return ComRadObject;
        }

        /// <summary>
        ///  This method executes the SymbolDefinitionParameters.Add method.
        /// </summary>
        /// <exception cref="Valnovex.RAD2D.RAD2dInvalidInput"></exception>
        /// <exception cref="Valnovex.RAD2D.RAD2dDataFlow"></exception>
        public void Add(string name, int index, Dimension pParam)
        {
            if (m_bIsLogging)
            {
                m_log.LogFunctionStart("SymbolDefinitionParameters.Add", this, 3);
                m_log.LogParameter("In", "System.String", name.ToString());
                m_log.LogParameter("In", "System.Int32", index.ToString());
                m_log.LogParameter("In", (Object)pParam);
            }

            InteropRAD2D.Dimension comDimensionParam = null;
            try
            {
                // Unwraps the .NET Dimension to its COM object so the engine receives its own
                // type. A null pParam, or a COM object of another type, fails here inside the try
                // and goes to HandleRADError.
                comDimensionParam = (InteropRAD2D.Dimension)pParam.ComRadObject;
                // The zero-based position is shifted for the one-based engine, so index 0 asks the
                // engine to add at position 1.
                ComRadObject.Add(name, index + 1, comDimensionParam);
            }
            catch (System.Exception ex)
            {
                HandleRADError(ex, "Error in SymbolDefinitionParameters.Add .");
            }

            if (m_bIsLogging)
            {
                m_log.LogFunctionEnd("SymbolDefinitionParameters.Add");
            }
        }

        /// <summary>
        ///  This method executes the SymbolDefinitionParameters.Add method.
        /// </summary>
        /// <exception cref="Valnovex.RAD2D.RAD2dInvalidInput"></exception>
        /// <exception cref="Valnovex.RAD2D.RAD2dDataFlow"></exception>
        public void Add(string name, int index, Variable pParam)
        {
            if (m_bIsLogging)
            {
                m_log.LogFunctionStart("SymbolDefinitionParameters.Add", this, 3);
                m_log.LogParameter("In", "System.String", name.ToString());
                m_log.LogParameter("In", "System.Int32", index.ToString());
                m_log.LogParameter("In", (Object)pParam);
            }

            InteropRAD2D.Variable objVariable = null;
            try
            {
                // Same unwrap as the Dimension overload, but the COM object is cast to the interop
                // Variable type.
                objVariable = (InteropRAD2D.Variable)pParam.ComRadObject;
                // The position is shifted by one as in the Dimension overload, so index 2 reaches
                // the engine as 3.
                ComRadObject.Add(name, index + 1, objVariable);
            }
            catch (System.Exception ex)
            {
                HandleRADError(ex, "Error in SymbolDefinitionParameters.Add.");
            }

            if (m_bIsLogging)
            {
                m_log.LogFunctionEnd("SymbolDefinitionParameters.Add");
            }
        }

        /// <summary>
        /// This property returns the SymbolDefinitionParameters.Count property.
        /// </summary>
        /// <exception cref="Valnovex.RAD2D.RAD2dDataFlow"></exception>
        public int Count
        {
            get
            {
                if (m_bIsLogging) 
                { m_log.LogFunctionStart("SymbolDefinitionParameters.Count", this, 1); }

                // Remains 0 unless the COM read completes, which is the value returned when
                // HandleRADError does not throw.
                System.Int32 returnValue = 0;
                try
                {
                    returnValue = ComRadObject.Count;
                }
                catch (System.Exception ex)
                {
                    HandleRADError(ex, "Error in getting SymbolDefinitionParameters.Count value.");
                }

                if (m_bIsLogging) 
                { 
                    m_log.LogParameter("Return", "System.Int32", returnValue.ToString());
                    m_log.LogFunctionEnd("SymbolDefinitionParameters.Count");
                }
                return returnValue;
            }
        }

        /// <summary>
        /// This property returns the SymbolDefinitionParameters.Parent property.
        /// </summary>
        /// <exception cref="Valnovex.RAD2D.RAD2dDataFlow"></exception>
        public override RADObject Parent
        {
            get
            {
                if (m_bIsLogging)
                { m_log.LogFunctionStart("SymbolDefinitionParameters.Parent", this, 1); }

                SymbolProperties returnValue = null;
                InteropRAD2D.SymbolProperties outputphyds = null;
                try
                {
                    // The engine already types the parent as SymbolProperties, so no cache lookup
                    // or cast is needed. A new SymbolProperties wrapper is built on every read.
                    outputphyds = ComRadObject.Parent;
                    returnValue = new SymbolProperties(outputphyds);
                    if (null == returnValue)
                    {
                        throw new RAD2dNullReturned("Could not return a valid SymbolProperties object", m_log);
                    }
                }
                catch (System.Exception ex)
                {
                    HandleRADError(ex, "Error in getting SymbolDefinitionParameters.Parent value.");
                }

                if (m_bIsLogging)
                {
                    m_log.LogParameter("Return", (Object)(SymbolProperties)returnValue);
                    m_log.LogFunctionEnd("SymbolDefinitionParameters.Parent");
                }
                return returnValue;
            }
        }

        /// <summary>
        /// This method executes the SymbolDefinitionParameters.Remove method.
        /// </summary>
        /// <exception cref="Valnovex.RAD2D.RAD2dDataFlow"></exception>
        public void Remove(int index)
        {
            if (m_bIsLogging) 
            { 
                m_log.LogFunctionStart("SymbolDefinitionParameters.Remove", this, 1);
                m_log.LogParameter("In", "System.Int32", index.ToString());
            }

            try
            {
                // Remove does not check for negative positions the way the indexer does; the
                // shifted value goes straight to the engine. Remove(0) deletes engine item 1, and
                // Remove(-1) sends 0.
                ComRadObject.Remove(index + 1);
            }
            catch (System.Exception ex)
            {
                HandleRADError(ex, "Error in SymbolDefinitionParameters.Remove.");
            }

            if (m_bIsLogging) 
            { m_log.LogFunctionEnd("SymbolDefinitionParameters.Remove"); }
        }

        /// <summary>
        /// This property returns the SymbolDefinitionParameters.Item property.
        /// </summary>
        /// <exception cref="Valnovex.RAD2D.RAD2dInvalidInput"></exception>
        /// <exception cref="Valnovex.RAD2D.RAD2dDataFlow"></exception>
        public SymbolDefinitionParameter this[int index]
        {
            get
            {
                // Logging state is read once through m_log here, so the start and end records are
                // written under the same decision even if logging changes during the call.
                bool bLog = m_log.IsLogging(); 

                if (bLog)
                {
                    m_log.LogFunctionStart("SymbolDefinitionParameters.this", this, 1);
                    m_log.LogParameter("In", "System.Int32", index.ToString());
                }

                // A negative position is rejected before the try, so the caller receives
                // RAD2dInvalidInput directly rather than through HandleRADError.
                if (index < 0)
                {
                    throw new RAD2dInvalidInput("SymbolDefinitionParameters.this, Index should be >= 0", m_log);
                }

                SymbolDefinitionParameter returnValue = null;
                InteropRAD2D.SymbolDefinitionParameter paramItem = null;
                try
                {
                    // Zero-based to one-based: position 0 reads engine item 1, and with Count 4
                    // the last valid position is 3.
                    paramItem = ComRadObject[index + 1];
                    if (null != paramItem)
                    {
                        // Each read builds a new SymbolDefinitionParameter around the COM item;
                        // repeated reads never return the same wrapper instance.
                        returnValue = new SymbolDefinitionParameter(paramItem);
                    }
                    else
                    {
                        // A null item raises Rad2dExpectedObjectIsNullException, which the catch
                        // below passes to HandleRADError like any COM failure.
                        throw new Rad2dExpectedObjectIsNullException("SymbolDefinitionParameters.this[" + index.ToString() + "] failed to return a SymbolDefinitionParameter Object.");
                    }

                    if (null == returnValue)
                    {
                        throw new RAD2dNullReturned("Could not return a valid SymbolDefinitionParameter object", m_log);
                    }
                }
                catch (System.Exception ex)
                {
                    HandleRADError(ex, "SymbolDefinitionParameters.this[" + index.ToString() + "] failed to return a SymbolDefinitionParameter Object.");
                }

                if (bLog)
                {
                    m_log.LogParameter("Return", returnValue);
                    m_log.LogFunctionEnd("SymbolDefinitionParameters.this");
                }
                return returnValue;
            }
        }

        #region IEnumerable members
        public IEnumerator<SymbolDefinitionParameter> GetEnumerator()
        {
            // Each call returns a new enumerator before the first item; starting a new pass
            // requires calling this again, because Reset is not supported.
            return new SymbolDefinitionParameters.RemotableEnumerator<SymbolDefinitionParameter, SymbolDefinitionParameters>(this);
        }

        System.Collections.IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
        #endregion

        /// <summary>
        /// Implements the IDisposable interface
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            // Keeps the finalizer from repeating the release after an explicit Dispose.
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

                if (null != m_oComRadSymbolDefinitionParameters)
                {
                    // Brings the runtime callable wrapper's reference count to zero. Setting the
                    // field to null afterwards makes later access report a stale object.
                    int refcount = System.Runtime.InteropServices.Marshal.FinalReleaseComObject(m_oComRadSymbolDefinitionParameters);
                    m_oComRadSymbolDefinitionParameters = null;
                }

                m_bDisposed = true;
            }
        }

        /// <summary>
        /// Walks the collection by position through its integer indexer. As a MarshalByRefObject it
        /// is passed to remoting clients as a proxy, so every step is a call back to the process
        /// that holds the collection.
        /// </summary>
        private class RemotableEnumerator<TItemClass, TItemCollectionClass> : MarshalByRefObject, IEnumerator<TItemClass>
            where TItemClass : SymbolDefinitionParameter
            where TItemCollectionClass : SymbolDefinitionParameters
        {
            #region Private Members
            bool m_bCheckForNullElement;
            /// <summary>
            /// Current position. It starts at -1 so the first MoveNext moves to position 0.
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
                // A null lease means a remoted enumerator does not expire while a client is still
                // using it.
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
                    // Each access asks the engine through the indexer and yields a new wrapper. At
                    // index -1, before the first MoveNext, the indexer throws RAD2dInvalidInput.
                    return (TItemClass)m_CollectionInstance[m_Index];
                }
            }

            public void Dispose()
            {
                // After this the collection reference is null, and MoveNext and Current both
                // dereference it, so the enumerator cannot be used again.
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
                        // Turns an IndexOutOfRangeException from the indexer into
                        // InvalidOperationException, matching what IEnumerator users expect for
                        // Current out of position.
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
                // Count is fetched from the engine on each step, so an empty collection stops at
                // once without moving the index, and changes made during enumeration shift the
                // end.
                if (!(this.m_CollectionInstance.Count == 0))
                {
                    // With Count 3, calls move the index to 0, 1 and 2, returning true each time;
                    // the fourth call moves it to 3 and returns false.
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
                // Always throws NotSupportedException; callers must obtain a new enumerator
                // instead.
                throw new System.NotSupportedException();
            }
            #endregion

            #endregion
        }
    }
}
