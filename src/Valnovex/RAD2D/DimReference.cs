/*
 * Wraps one engine dimension-reference COM object so managed callers can read or set its parameter
 * value, read or set the object it measures, and read its object type. Every public accessor
 * reaches the engine through ComRadObject, which throws Rad2dStalePointerException once the COM
 * pointer is gone. Each accessor wraps the engine call in optional logging and hands any exception
 * to HandleRADError. When HandleRADError returns instead of throwing, the getters return their
 * starting value: 0.0, null or igUnknownType. Dispose or the finalizer releases the COM object
 * with FinalReleaseComObject and nulls the field, after which every accessor reports a stale
 * pointer.
 */
using System;
using Valnovex.RAD2D.Exceptions;
using Valnovex.RAD2D.Interop.RAD2D;
using System.Runtime.InteropServices;

namespace Valnovex.RAD2D
{
    /// <summary>
    /// DimReference wrapper Class.
    /// </summary>
    public class DimReference : RADObject, IDisposable
    {
        /// <summary>
        /// This is the only link to the engine object. It is set once by the constructor and
        /// cleared only by Dispose(bool), so null here means the wrapper has been disposed.
        /// </summary>
        private Interop.RAD2D.DimReference m_oComRadDimReference = null;
        /// <summary>
        /// Guards Dispose(bool) so the COM release runs at most once, whether Dispose or the
        /// finalizer runs first.
        /// </summary>
        private bool m_bDisposed = false;

        #region "Constructor and Deconstructors"

        internal DimReference(Interop.RAD2D.DimReference dimRef)
        {
            // Unlike the collection wrappers, this constructor rejects a null COM object up front,
            // so a new wrapper always starts with a non-null pointer.
            if (null == dimRef)
                throw new ArgumentNullException("DimReference");

            m_oComRadDimReference = dimRef;
        }

        /// <summary>
        /// Runs only when Dispose was not called, because Dispose suppresses finalization. It still
        /// releases the COM object, passing false.
        /// </summary>
        ~DimReference()
        {
            Dispose(false);
        }

        #endregion

        #region "Internal Interfaces"
        private Interop.RAD2D.DimReference ComRadObject
        {
            get
            {
                // Copies the field into a local before the null check, so the check and the
                // returned value refer to the same reference.
                Interop.RAD2D.DimReference dim = m_oComRadDimReference;
                if (null == dim)
                {
                    throw new Rad2dStalePointerException("DimReference is invalid/stale.", m_log);
                }
                return dim;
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
        /// Returns the wrapped COM DimReference object.
        /// </summary>
        /// <returns>DimReference COM Object From the RAD2D.dll</returns>
        internal Interop.RAD2D.DimReference GetDimReference()
        {
            // Performs the same stale check as ComRadObject but is internal, so other code in the
            // assembly can get the raw COM object.
            if (null == m_oComRadDimReference)
            {
                throw new Rad2dStalePointerException("The underlying COM DimReference object is invalid/stale.", m_log);
            }
            return m_oComRadDimReference;
        }

        #endregion "Internal Interfaces"

        #region "Public Interfaces"
        /// <summary>
        /// Get\Set the DimReference parameter's value.
        /// </summary>
        /// <value>Parameter Value</value>
        public new double ParameterValue
        {
            get
            {
                // Stays 0.0 if the engine call fails and HandleRADError returns, so callers then
                // see zero rather than an exception.
                double dValue = 0.0;
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("DimReference.ParameterValue", this);
                }

                try
                {
                    dValue = this.ComRadObject.ParameterValue;
                }
                catch (Exception ex)
                {
                    HandleRADError(ex);
                }
                if (m_bIsLogging)
                {
                    m_log.LogParameter("Return", "System.Double", dValue.ToString());
                    m_log.LogFunctionEnd("DimReference.ParameterValue");
                }
                return dValue;
            }

            set
            {
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("DimReference.ParameterValue", this);
                    m_log.LogParameter("In", "System.Double", value.ToString());
                }

                try
                {
                    // The value goes straight to the engine with no range check here, so any rule
                    // on valid values is enforced only by the engine.
                    this.ComRadObject.ParameterValue = value;
                }
                catch (Exception ex)
                {
                    HandleRADError(ex);
                }
                if (m_bIsLogging)
                {
                    m_log.LogFunctionEnd("DimReference.ParameterValue");
                }
            }
        }

        /// <summary>
        /// Get\Set the Target object to which this dimension applies measures to.
        /// The object pointed to by this property must exist in the Model.
        /// </summary>
        /// <value>The target DrawingObjectBase</value>
        public DrawingObjectBase ReferencedObject1
        {
            get
            {
                DrawingObjectBase oDrwObjBase = null;

                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("DimReference.ReferencedObject1", this);
                }

                try
                {
                    // The engine returns a raw COM object, and the wrapper cache maps it to its
                    // managed wrapper. If that wrapper is not a DrawingObjectBase, the cast throws
                    // InvalidCastException, which also reaches HandleRADError.
                    oDrwObjBase = (DrawingObjectBase)ApplicationStarter.WrapperCacheManager.GetWrappedObject(this.ComRadObject.ReferencedObject1);
                    if (oDrwObjBase == null)
                    {
                        // Thrown inside the try, so a missing wrapper is reported through
                        // HandleRADError in the same way as an engine error.
                        throw new RAD2dNullReturned("Null DrawingObjectBase returned.", m_log);
                    }
                }
                catch (Exception ex)
                {
                    HandleRADError(ex);
                }
                if (m_bIsLogging)
                {
                    m_log.LogParameter("Return", oDrwObjBase);
                    m_log.LogFunctionEnd("DimReference.ReferencedObject1");
                }
                return oDrwObjBase;
            }

            set
            {
                // value must not be null. Its COM object is read before logging and outside the
                // try, so an error here does not reach HandleRADError.
                object oRefObj = value.ComRadObject;
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("DimReference.ReferencedObject1", this);
                    m_log.LogParameter("In", value);
                }

                try
                {
                    this.ComRadObject.ReferencedObject1 = oRefObj;
                }
                catch (Exception ex)
                {
                    HandleRADError(ex);
                }
                if (m_bIsLogging)
                {
                    m_log.LogFunctionEnd("DimReference.ReferencedObject1");
                }
            }
        }

        /// <summary>
        /// Get the DimReference's Type.
        /// </summary>
        /// <value>The DimReference's Type</value>
        public override ObjectType Type
        {
            get
            {
                // This default is returned when the engine call fails and HandleRADError returns.
                ObjectType iRetVal = ObjectType.igUnknownType;
                Interop.RAD2D.ObjectType iTemp;

                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("DimReference.Type", this);
                }

                try
                {
                    iTemp = this.ComRadObject.Type;
                    iRetVal = (ObjectType)iTemp;
                }
                catch (Exception ex)
                {
                    HandleRADError(ex);
                }
                if (m_bIsLogging)
                {
                    m_log.LogParameter("In", iRetVal.GetType().ToString(), iRetVal.ToString());
                    m_log.LogFunctionEnd("DimReference.Type");
                }
                return iRetVal;
            }
        }
        #endregion "Public Interfaces"

        #region "Dispose"
        /// <summary>
        /// Disposes the various references held on to by the wrapper object.
        /// </summary>
        public void Dispose()
        {
            // Dispose(true) releases the COM object, and SuppressFinalize then keeps the finalizer
            // from running a second pass.
            Dispose(true);
            GC.SuppressFinalize(this);
        }
        /// <summary>
        /// Dispose override
        /// </summary>
        protected void Dispose(bool bDisposing)
        {
            int hr;
            // Repeated calls do nothing, because the flag is set after the first release.
            if (m_bDisposed == false)
            {
                if (bDisposing)
                {
                }
                if (m_oComRadDimReference != null)
                {
                    // FinalReleaseComObject drops the runtime callable wrapper's reference count
                    // to zero in one step, so any other managed reference to the same wrapper can
                    // no longer reach the COM object.
                    hr = Marshal.FinalReleaseComObject(m_oComRadDimReference);
                    m_oComRadDimReference = null;
                }
                m_bDisposed = true;
            }
        }
        #endregion "Dispose"
    }
}
