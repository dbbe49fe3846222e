/*
 * Wraps a COM dimension data traits object so that its axis object can be read and set through
 * managed wrappers, using logging and error handling from the RADObject base. The getter passes
 * the returned COM axis object through the shared wrapper cache, and the setter unwraps a
 * DrawingObjectBase back to its COM object. Dispose or the finalizer releases the COM reference
 * once, after which every access throws Rad2dStalePointerException.
 */
using System;
using System.Linq;
using Valnovex.RAD2D.Internal;
using Valnovex.RAD2D.Exceptions;

namespace Valnovex.RAD2D
{
    /// <summary>
    /// DimDataTraits object
    /// </summary>
    public class DimDataTraits : RADObject, IDisposable
    {
        /// <summary>
        /// Set once in the constructor and cleared on dispose; a null value is the stale state that
        /// ComRadObject and GetComDimDataTraits test for.
        /// </summary>
        Interop.RAD2D.DimDataTraits m_oComRadDimDataTraits = null;
        /// <summary>
        /// Guards Dispose so that FinalReleaseComObject runs at most once.
        /// </summary>
        private bool m_bDisposed = false;

        /// <summary>
        /// Initializes a new instance of the DimDataTraits class.
        /// </summary>
        /// <param name="dataTraits"></param>
        internal DimDataTraits(Interop.RAD2D.DimDataTraits dataTraits)
        {
            // A null COM object is refused here, so a null field later can only mean the wrapper
            // was disposed.
            if (dataTraits == null) throw new ArgumentNullException("DimDataTraits");
            m_oComRadDimDataTraits = dataTraits;
        }
        
        /// <summary>
        /// Destructor
        /// </summary>
        ~DimDataTraits()
        {
            // The finalizer passes false, so only the COM release runs on that path.
            Dispose(false);
        }

        /// <summary>
        /// Gets the COM DimDataTraits object.
        /// </summary>
        private Interop.RAD2D.DimDataTraits ComRadObject
        {
            get
            {
                Interop.RAD2D.DimDataTraits comRadDimDataTraits = m_oComRadDimDataTraits;
                if (comRadDimDataTraits == null)
                {
                    throw new Rad2dStalePointerException("DimDataTraits is invalid/stale.", m_log);
                }

                return comRadDimDataTraits;
            }
        }

        /// <summary>
        /// Gives the base class the inner COM object and throws the stale-pointer exception once
        /// the wrapper is disposed.
        /// </summary>
        internal override Object ComfromNet()
        {
            return ComRadObject;
        }
        /// <summary>
        /// GetComDimDataTraits method used for internal purposes.  When we wrap the
        ///  "inner" COM DimDataTraits object in the RAD2D API DimDataTraits class, we need
        /// a way to look up the "inner" COM DimDataTraits object after it is wrapped.
        /// </summary>
        /// <returns>The COM DimDataTraits object wrapped in the RAD2D API DimDataTraits class.</returns>
        internal Interop.RAD2D.DimDataTraits GetComDimDataTraits()
        {
            if (m_oComRadDimDataTraits == null)
            {
                throw new Rad2dStalePointerException("The underlying COM DimDataTraits object is invalid/stale.", m_log);
            }

            return m_oComRadDimDataTraits;
        }

        /// <summary>
        /// Gets or sets the axis object.
        /// </summary>
        public object AxisObject
        {
            get
            {
                object objRtn = null;
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("DimDataTraits.AxisObject", this);
                }
                try
                {
                    Interop.RAD2D.DimDataTraits comRadDimDataTraits = ComRadObject;
                    object oAxisObject = comRadDimDataTraits.AxisObject;
                    // The one-argument GetWrappedObject returns the cached wrapper for the COM
                    // axis object or creates one according to the object's type.
                    objRtn = ApplicationStarter.WrapperCacheManager.GetWrappedObject(oAxisObject);
                    if (objRtn == null)
                    {
                        throw new RAD2dNullReturned("Null oAxisObject returned.", m_log);
                    }
                }
                catch (Exception ex)
                {
                    // Every exception, including the null-return one above, goes to
                    // HandleRADError, and whatever that method does decides whether the caller
                    // sees it.
                    HandleRADError(ex, "");
                }

                if (m_bIsLogging)
                {
                    m_log.LogParameter("Return", objRtn);
                    m_log.LogFunctionEnd("DimDataTraits.AxisObject");
                }

                return objRtn;
            }
            set
            {
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("DimDataTraits.AxisObject", this);
                    m_log.LogParameter("In", (DrawingObjectBase)value);
                }
                try
                {
                    Interop.RAD2D.DimDataTraits comRadDimDataTraits = ComRadObject;
                    // value must be a DrawingObjectBase; the COM property receives that object's
                    // inner COM object, not the wrapper.
                    Object oVal = ((DrawingObjectBase)value).ComRadObject;
                    comRadDimDataTraits.AxisObject = oVal;
                }
                catch (Exception ex)
                {
                    HandleRADError(ex, "");
                }
                if (m_bIsLogging)
                {
                    m_log.LogFunctionEnd("DimDataTraits.AxisObject");
                }
            }

        }

        /// <summary>
        /// Releases resources used by the DimDataTraits object.
        /// </summary>
        public void Dispose()
        {
            // Releases the COM reference now and suppresses finalization, since the finalizer
            // would have nothing left to release.
            Dispose(true);

            //Prevent finalize from executing.
            System.GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Releases resources used by the DimDataTraits object.
        /// </summary>
        /// <param name="bDisposing">Passing true will dispose mananged/unmanaged resources.
        ///                     Passing false will dispose only unmanaged resources.</param>
        private void Dispose(Boolean bDisposing)
        {
            int iComRetVal = 0;

            if (!m_bDisposed)
            {
                if (bDisposing)
                {
                    //Dispose mananged resources here.
                }

                //Call Marshal.FinalReleaseComObject on all COM RCWs (Runtime Callable Wrappers).
                if (m_oComRadDimDataTraits != null)
                {
                    // FinalReleaseComObject drops the runtime callable wrapper's reference count
                    // to zero in one call.
                    iComRetVal = System.Runtime.InteropServices.Marshal.FinalReleaseComObject(m_oComRadDimDataTraits);
                    // Nulling the field makes later access through ComRadObject or
                    // GetComDimDataTraits throw the stale-pointer exception.
                    m_oComRadDimDataTraits = null;
                }

                // Mark as disposed to indicate Dispose has been called.
                m_bDisposed = true;
            }
        }
    }
}
