/*
 * Wraps the application's COM chamfer object so .NET callers can read and set its angle and two
 * setbacks, reshape it, and fetch its two connected lines. Every member reaches the COM object
 * through the ComRadChamperGeometry2d property, which throws when the held reference is null. Each
 * member runs its COM call inside a try block, and any exception goes to HandleRADError. When
 * m_bIsLogging is set, each member writes its start, inputs, return or out values and end through
 * m_log. Connected lines are turned into Line2d wrappers by the shared wrapper cache, and disposal
 * reaches the base class at most once.
 */
using System;
using Valnovex.RAD2D.Interop.RAD2D;
using System.Windows.Forms;
using Valnovex.RAD2D.Exceptions;

namespace Valnovex.RAD2D
{
    /// <summary>
    /// Wrapper class for ChamferGeometry2d
    /// For documentation of functions in this class please refer to the IDL file documentation
    /// </summary>
    public class ChamferGeometry2d : GeometryBase, IDisposable
    {
        /// <summary>
        /// Set after the first disposal, so later calls from user code or from the finalizer do
        /// nothing more.
        /// </summary>
        private bool m_bDisposed = false;

        /// <summary>
        /// Constructor for ChamferGeometry2d wrapper object
        /// </summary>
        internal ChamferGeometry2d(Valnovex.RAD2D.Interop.RAD2D.ChamferGeometry2d chamferGeometry2d)
            : base(chamferGeometry2d)
        {
            // The base constructor has already received the argument when this runs, but a null
            // argument still fails here, so a constructed wrapper always starts with a COM object.
            if (chamferGeometry2d == null)
                throw new ArgumentNullException("ChamferGeometry2d");
        }

        /// <summary>
        /// Passes false to mark that the call comes from finalization rather than from Dispose().
        /// </summary>
        ~ChamferGeometry2d()
        {
            Dispose(false);
        }

        internal override object ComfromNet()
        {
            // Hands back the held COM object as a plain object, with no null check.
            return ComRadObject;
        }

        internal Valnovex.RAD2D.Interop.RAD2D.ChamferGeometry2d GetInternalComRadChamferGeometry2d()
        {
            // A plain cast: unlike ComRadChamperGeometry2d, this returns null when no COM object
            // is held, and throws InvalidCastException if the held object is of another type.
            Valnovex.RAD2D.Interop.RAD2D.ChamferGeometry2d internalObj = (Valnovex.RAD2D.Interop.RAD2D.ChamferGeometry2d)ComRadObject;
            return internalObj;
        }

        internal Valnovex.RAD2D.Interop.RAD2D.ChamferGeometry2d ComRadChamperGeometry2d
        {
            get
            {
                Valnovex.RAD2D.Interop.RAD2D.ChamferGeometry2d comRadChamperGeometry2d = (Valnovex.RAD2D.Interop.RAD2D.ChamferGeometry2d)ComRadObject;
                // A null held reference is reported as a stale-pointer exception. Every public
                // member reads this property inside its try block, so that exception reaches
                // HandleRADError.
                if (comRadChamperGeometry2d == null)
                {
                    throw new Valnovex.RAD2D.Exceptions.Rad2dStalePointerException("ChamferGeometry2d is invalid/stale.");
                }
                return comRadChamperGeometry2d;
            }
        }


        //Now add wrapper methods for each public method of the ComVisible interface
        // ChamferGeometry2d.Angle
        public double Angle
        {
            get
            {
                // Stays 0 if the COM read fails and HandleRADError returns instead of throwing, so
                // the caller then sees 0.
                double returnVal = 0;
                if (m_bIsLogging == true)
                {
                    m_log.LogFunctionStart("ChamferGeometry2d.Angle", this, 1);
                }

                try
                {
                    // The value is read from the COM object on every call and is never cached in
                    // the wrapper.
                    returnVal = ComRadChamperGeometry2d.Angle;
                }
                catch (System.Exception rADerror)
                {
                    HandleRADError(rADerror, "Error in ChamferGeometry2d.Angle wrapper get method");
                }

                // Runs after the catch, so a failed read is still closed in the log, with 0 as the
                // return value.
                if (m_bIsLogging == true)
                {
                    m_log.LogParameter("Return", "System.Double", returnVal.ToString());
                    m_log.LogFunctionEnd("ChamferGeometry2d.Angle");
                }

                return returnVal;
            }

            set
            {
                if (m_bIsLogging == true)
                {
                    m_log.LogFunctionStart("ChamferGeometry2d.Angle", this, 1);
                    // The incoming value is logged before the COM write, so it is recorded even
                    // when the write fails.
                    m_log.LogParameter("In", "System.Double", value.ToString());
                }
                try
                {
                    ComRadChamperGeometry2d.Angle = value;
                }
                catch (System.Exception rADerror)
                {
                    HandleRADError(rADerror, "Error in ChamferGeometry2d.Angle wrapper set method");
                }

                if (m_bIsLogging == true)
                {
                    m_log.LogFunctionEnd("ChamferGeometry2d.Angle");
                }
            }
        }

        // ChamferGeometry2d.GetConnectedObjects
        public void GetConnectedObjects(out Line2d lineObj1, out Line2d lineObj2)
        {
            // Out parameters must be assigned on every path. Starting both at null means that on
            // any failure, the caller gets null for each line not yet wrapped.
            lineObj1 = null;
            lineObj2 = null;

            if (m_bIsLogging == true)
            {
                m_log.LogFunctionStart("ChamferGeometry2d.GetConnectedObjects", this, 2);
            }

            try
            {
                object com_line2dObj1 = null;
                object com_line2dObj2 = null;

                // Read once into a local. The property already throws a stale-pointer exception
                // when the held reference is null.
                Valnovex.RAD2D.Interop.RAD2D.ChamferGeometry2d chamferGeometry2d = ComRadChamperGeometry2d;

                if (chamferGeometry2d == null)
                {
                    throw new Valnovex.RAD2D.Exceptions.Rad2dInvalidComObject("this.ChamferGeometry2d returned null COM object", m_log);
                }

                // The COM method fills both objects by reference, and each one is checked for null
                // before it is wrapped.
                chamferGeometry2d.GetConnectedObjects(ref com_line2dObj1, ref com_line2dObj2);

                // A missing first line raises the exception before either out parameter is set, so
                // both stay null.
                if (com_line2dObj1 == null)
                {
                    throw new Valnovex.RAD2D.Exceptions.RAD2dNullReturned("GetWrappedObject returned null com line2d object", m_log);
                }

                // The shared cache gives the Line2d wrapper for this COM line. The cast throws
                // InvalidCastException if the cache returns another type.
                lineObj1 = (Line2d)ApplicationStarter.WrapperCacheManager.GetWrappedObject(com_line2dObj1);

                // Checked only after lineObj1 is set, so a missing second line leaves the caller
                // with the first line and a null second one.
                if (com_line2dObj2 == null)
                {
                    throw new Valnovex.RAD2D.Exceptions.RAD2dNullReturned("GetWrappedObject returned null com line2d object", m_log);
                }
                lineObj2 = (Line2d)ApplicationStarter.WrapperCacheManager.GetWrappedObject(com_line2dObj2);

            }
            catch (System.Exception rADerror)
            {
                HandleRADError(rADerror, "Error in ChamferGeometry2d.GetConnectedObjects wrapper method");
            }

            // Out values are logged even after a handled failure, so the log shows which lines, if
            // any, were produced.
            if (m_bIsLogging == true)
            {
                m_log.LogParameter("Out", lineObj1);
                m_log.LogParameter("Out", lineObj2);
                m_log.LogFunctionEnd("ChamferGeometry2d.GetConnectedObjects");
            }
        }

        // ChamferGeometry2d.ModifyByPointAndAngle
        public void ModifyByPointAndAngle(double x, double y, double angle)
        {
            if (m_bIsLogging == true)
            {
                m_log.LogFunctionStart("ChamferGeometry2d.ModifyByPointAndAngle", this, 1);
                m_log.LogParameter("In", "System.Double", x.ToString());
                m_log.LogParameter("In", "System.Double", y.ToString());
                m_log.LogParameter("In", "System.Double", angle.ToString());
            }

            try
            {
                // The point and angle go straight to the COM object, with no range or NaN check
                // here. Any rejection arrives as an exception that is passed to HandleRADError.
                ComRadChamperGeometry2d.ModifyByPointAndAngle(x, y, angle);

            }
            catch (System.Exception rADerror)
            {
                HandleRADError(rADerror, "Error in ChamferGeometry2d.ModifyByPointAndAngle wrapper method");
            }

            if (m_bIsLogging == true)
            {
                m_log.LogFunctionEnd("ChamferGeometry2d.ModifyByPointAndAngle");
            }
        }

        // ChamferGeometry2d.ModifyBySetBacks
        public void ModifyBySetBacks(double setBackA, double setBackB)
        {
            if (m_bIsLogging == true)
            {
                m_log.LogFunctionStart("ChamferGeometry2d.ModifyBySetBacks", this, 1);
                m_log.LogParameter("In", "System.Double", setBackA.ToString());
                m_log.LogParameter("In", "System.Double", setBackB.ToString());
            }
            try
            {
                // Both setbacks go to the COM object in one call instead of through the SetBackA
                // and SetBackB setters one at a time.
                ComRadChamperGeometry2d.ModifyBySetBacks(setBackA, setBackB);
            }
            catch (System.Exception rADerror)
            {
                HandleRADError(rADerror, "Error in ChamferGeometry2d.ModifyBySetBacks wrapper method");
            }

            if (m_bIsLogging == true)
            {
                m_log.LogFunctionEnd("ChamferGeometry2d.ModifyBySetBacks");
            }
        }

        // ChamferGeometry2d.SetBackA
        public double SetBackA
        {
            get
            {
                // Same pattern as Angle: 0 is returned when the COM read fails and HandleRADError
                // returns.
                double returnVal = 0;
                if (m_bIsLogging == true)
                {
                    m_log.LogFunctionStart("ChamferGeometry2d.SetBackA", this, 1);
                }
                try
                {
                    returnVal = ComRadChamperGeometry2d.SetBackA;
                }
                catch (System.Exception rADerror)
                {
                    HandleRADError(rADerror, "Error in ChamferGeometry2d.SetBackA wrapper get method");
                }

                if (m_bIsLogging == true)
                {
                    m_log.LogParameter("Return", "System.Double", returnVal.ToString());
                    m_log.LogFunctionEnd("ChamferGeometry2d.SetBackA");
                }

                return returnVal;
            }

            set
            {
                if (m_bIsLogging == true)
                {
                    m_log.LogFunctionStart("ChamferGeometry2d.SetBackA", this, 1);
                    m_log.LogParameter("In", "System.Double", value.ToString());
                }
                try
                {
                    // Written straight to the COM object. The new value is logged above even if
                    // this write fails.
                    ComRadChamperGeometry2d.SetBackA = value;
                }
                catch (System.Exception rADerror)
                {
                    HandleRADError(rADerror, "Error in ChamferGeometry2d.SetBackA wrapper set method");
                }

                if (m_bIsLogging == true)
                {
                    m_log.LogFunctionEnd("ChamferGeometry2d.SetBackA");
                }

            }
        }

        // ChamferGeometry2d.SetBackB
        public double SetBackB
        {
            get
            {
                // Same pattern as SetBackA: 0 is returned when the COM read fails and
                // HandleRADError returns.
                double returnVal = 0;
                if (m_bIsLogging == true)
                {
                    m_log.LogFunctionStart("ChamferGeometry2d.SetBackB", this, 1);
                }
                try
                {
                    returnVal = ComRadChamperGeometry2d.SetBackB;
                }
                catch (System.Exception rADerror)
                {
                    HandleRADError(rADerror, "Error in ChamferGeometry2d.SetBackB wrapper get method");
                }

                if (m_bIsLogging == true)
                {
                    m_log.LogParameter("Return", "System.Double", returnVal.ToString());
                    m_log.LogFunctionEnd("ChamferGeometry2d.SetBackB");
                }

                return returnVal;
            }

            set
            {
                if (m_bIsLogging == true)
                {
                    m_log.LogFunctionStart("ChamferGeometry2d.SetBackB", this, 1);
                    m_log.LogParameter("In", "System.Double", value.ToString());
                }
                try
                {
                    // Written straight to the COM object. A failure goes to HandleRADError, and
                    // the end of the call is still logged.
                    ComRadChamperGeometry2d.SetBackB = value;
                }
                catch (System.Exception rADerror)
                {
                    HandleRADError(rADerror, "Error in ChamferGeometry2d.SetBackB wrapper set method");
                }

                if (m_bIsLogging == true)
                {
                    m_log.LogFunctionEnd("ChamferGeometry2d.SetBackB");
                }

            }
        }

        // IDisposable implementation 
        public void Dispose()
        {
            // Runs the shared cleanup, then tells the garbage collector to skip the finalizer,
            // which would otherwise call Dispose(false) later.
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }

        //The dispose method if not implemented properly can lead to memory leak issues in finalization of Proxies
        protected override void Dispose(bool bDisposing)
        {
            // With this guard, repeated calls do nothing, so base.Dispose runs at most once for
            // each wrapper.
            if (m_bDisposed == false)
            {
                if (bDisposing == true)
                {
                }
                base.Dispose(bDisposing);
                // Set only after the base call, so if base.Dispose throws, a later call tries
                // again.
                m_bDisposed = true;
            }
        }
    }
}
