/*
 * Wraps a COM point geometry object so managed callers can define a point from coordinates, read
 * and write x and y, compare two points, take their difference vector and apply a transform. Every
 * public member follows the same pattern. When m_bIsLogging is set it logs entry and inputs
 * through m_log, then it calls the COM object held in ComRadObject inside a try block. Any
 * exception goes to HandleRADError with a message naming the method, and the exit is logged.
 * Wrapper arguments are unwrapped to their COM objects first, and COM results are wrapped again
 * before they are returned. Disposal forwards once to the base class, whether it starts from
 * Dispose or from the finalizer.
 */
using System;
using System.Runtime.InteropServices;

using Valnovex.RAD2D.Exceptions;

namespace Valnovex.RAD2D
{
    /// <summary>
    /// Represents a point in 2D space.
    /// The PointGeometry2d class represents a point described by an x- and y-coordinate in 2D space. 
    /// The geometry is defined by providing the x and y coordinates of the point.
    /// </summary>
    public class PointGeometry2d : GeometryBaseEx, System.IDisposable
    {
        #region NET Only Methods

        /// <summary>
        /// This constructor is for .NET internal use only
        /// </summary>
        /// <param name="oPointGeometry2d">The underlying COM point geometry.</param>
        internal PointGeometry2d(Interop.RAD2D.PointGeometry2d oPointGeometry2d) : base(oPointGeometry2d)
        {
            // A null COM object is rejected with ArgumentNullException, so the caller never
            // receives a wrapper built around null.
            if (oPointGeometry2d == null)
                throw new ArgumentNullException("PointGeometry2d");
        }

        /// <summary>
        /// Destructor
        /// </summary>
        ~PointGeometry2d()
        {
            // Runs only if Dispose was not called, because Dispose suppresses finalization;
            // passing false marks the call as coming from the finalizer rather than from Dispose.
            Dispose(false);
        }

        /// <summary>
        /// Returns the underlying COM Object.
        /// </summary>
        /// <returns>COM object</returns>
        internal override object ComfromNet()
        {
            // Overrides the base accessor so callers working through GeometryBaseEx can get the
            // raw COM reference held in ComRadObject.
            return ComRadObject;
        }

        /// <summary>
        /// Returns the PointGeometry2d COM Object from the PointGeometry2d.NET object
        /// </summary>
        /// <returns>COM PointGeometry2d object</returns>
        internal Interop.RAD2D.PointGeometry2d GetInternalComRadPointGeometry2d()
        {
            // Casts the stored reference to the typed COM point interface; Difference and IsEqual
            // call this on the other point so it can be passed to the COM methods.
            return (Interop.RAD2D.PointGeometry2d)(ComRadObject);
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Defines the point geometry by a given x- and y-coordinate.
        /// <para>Note:</para>
        /// <para>This method has only 2 input parameters.</para>
        /// </summary>
        /// <param name="x">Identifies the x-coordinate of the point.</param>
        /// <param name="y">Identifies the y-coordinate of the point.</param>
        public void DefineByPoint(double x, double y)
        {
            // Logging is optional and guarded by m_bIsLogging, so a wrapper with logging off pays
            // only for the flag check.
            if (m_bIsLogging)
            {
                m_log.LogFunctionStart("PointGeometry2d.DefineByPoint", this, 1);
                // Each double parameter is logged as its runtime type name and its string form,
                // for example System.Double and the number as text.
                m_log.LogParameter("In", x.GetType().ToString(), x.ToString());
                m_log.LogParameter("In", y.GetType().ToString(), y.ToString());
            }
            try
            {
                // Both coordinates are forwarded unchanged; a failing COM call surfaces as an
                // exception that is caught below.
                ComRadObject.DefineByPoint(x, y);
            }
            catch (System.Exception ex)
            {
                // Errors go to the shared HandleRADError instead of being thrown from here; if it
                // returns, execution continues to the end-of-function log.
                HandleRADError(ex, "Error in Point2d.DefineByPoint wrapper method ");

            }
            if (m_bIsLogging)
            {
                m_log.LogFunctionEnd("PointGeometry2d.DefineByPoint");
            }
        }

        /// <summary> Computes the difference vector between the current PointGeometry2d object and another PointGeometry2d object pnt2.</summary>
        /// <param name="pnt2">The PointGeometry2d object representing the point to be subtracted from the current PointGeometry2d object. This parameter is required.</param>
        /// <returns>A Vector object that represents the difference vector between the current PointGeometry2d object and the PointGeometry2d object pnt2.</returns>
        public Vector Difference(PointGeometry2d pnt2)
        {
            // Starts as null, so if an error is handled and HandleRADError returns, the method
            // returns null rather than a vector.
            Vector retVal = null;
            
            if (m_bIsLogging)
            {
                m_log.LogFunctionStart("PointGeometry2d.Difference", this, 1);
                // Passes the wrapper object itself to the logger, unlike the double inputs, which
                // are logged as type and text.
                m_log.LogParameter("In", pnt2);
            }
            try
            {
                // The argument is unwrapped to its COM object before the call; a null pnt2 throws
                // NullReferenceException here, which is caught and handled like any other error.
                Interop.RAD2D.PointGeometry2d oComPointGeometry2d = pnt2.GetInternalComRadPointGeometry2d();

                // A wrapper whose stored reference is null is reported as Rad2dInvalidComObject
                // instead of being passed on to COM.
                if (oComPointGeometry2d == null) 
                {
                    throw new Rad2dInvalidComObject("GetInternalComRadPointGeometry2d method returned null COM object", m_log);
                }
                Interop.RAD2D.Vector oComVector = ComRadObject.Difference(oComPointGeometry2d);
                // A null result from COM is treated as an error, so callers never get a Vector
                // wrapper around null.
                if (oComVector == null)
                {
                    throw new Rad2dInvalidComObject("Difference method returned null COM object", m_log);
                }
                // Wrapping happens only after both null checks pass, so retVal is either a wrapper
                // around a real COM vector or null.
                retVal = new Vector(oComVector);
            }
            catch (System.Exception ex)
            {
                string sMsg = "Error in PointGeometry2d.Difference wrapper method";
                HandleRADError(ex, sMsg);
            }

            if (m_bIsLogging)
            {
                // The logged return value may be null after a handled error.
                m_log.LogParameter("Return", retVal);
                m_log.LogFunctionEnd("PointGeometry2d.Difference");
            }
            return retVal;
        }

        /// <summary>
        /// Returns the result of comparing the specified object to this PointGeometry2d object.
        /// </summary>
        /// <param name="pnt2">The PointGeometry2d object that is to be compared with the current PointGeometry2d object.</param>
        /// <returns>True if the underlying COM object reports both points as equal; otherwise False.</returns>
        public bool IsEqual(PointGeometry2d pnt2)
        {
            // Defaults to false, which is also what the caller sees if an error is handled and
            // HandleRADError returns.
            bool retVal = false;
            if (m_bIsLogging)
            {
                m_log.LogFunctionStart("PointGeometry2d.IsEqual", this, 1);
                m_log.LogParameter("object", pnt2);
            }
            try
            {
                // Unlike Difference, this method also checks this instance's own COM reference
                // before using it.
                Interop.RAD2D.PointGeometry2d oComPointGeometry2d = this.ComRadObject;
                if (oComPointGeometry2d == null)
                {
                    throw new Rad2dInvalidComObject("this.ComRadObject method returned null COM object", m_log);
                }

                Interop.RAD2D.PointGeometry2d oComPointGeometry2dParam = pnt2.GetInternalComRadPointGeometry2d();
                if (oComPointGeometry2dParam == null)
                {
                    throw new Rad2dInvalidComObject("GetInternalComRadPointGeometry2d  method returned null COM object", m_log);

                }
                // Equality is decided entirely by the COM IsEqual method; the wrapper adds no
                // coordinate comparison or tolerance of its own.
                retVal = oComPointGeometry2d.IsEqual(oComPointGeometry2dParam);
            }
            catch (System.Exception ex)
            {
                HandleRADError(ex, "Error in PointGeometry2d.IsEqual wrapper method");
            }
            if (m_bIsLogging)
            {
                m_log.LogFunctionEnd("PointGeometry2d.IsEqual");
            }
            return retVal;
        }

        /// <summary>
        /// Applies the specified Transform object to the PointGeometry2d object.
        /// </summary>
        /// <param name="transform">A Transform object that represents the position transformation to perform.</param>
        /// <returns>
        /// The result reported by the underlying COM Transform method.
        /// </returns>
        public bool Transform(Transform transform)
        {
            // Defaults to false, which is returned when an error is handled and HandleRADError
            // returns.
            bool retVal = false;
            if (m_bIsLogging)
            {
                m_log.LogFunctionStart("PointGeometry2d.Transform", this, 2);
                m_log.LogParameter("In", transform);
            }
            try
            {
                Interop.RAD2D.PointGeometry2d oComPointGeometry2d = this.ComRadObject;
                if (oComPointGeometry2d == null)
                {
                    throw new Rad2dInvalidComObject("this.ComRadObject method returned null COM object", m_log);
                }

                // The transform wrapper is unwrapped through GetInternalComRadTransform; a null
                // transform argument throws NullReferenceException here and goes to
                // HandleRADError.
                Interop.RAD2D.Transform oComTransform = transform.GetInternalComRadTransform();
                if (oComTransform == null)
                {
                    throw new Rad2dInvalidComObject("GetInternalComRadTransform method returned null COM object", m_log);

                }

                // The flag returned by the COM Transform method is passed through unchanged.
                retVal = oComPointGeometry2d.Transform(oComTransform);
            }
            catch (System.Exception ex)
            {
                HandleRADError(ex, "Error in PointGeometry2d.Transform wrapper method");
            }
            if (m_bIsLogging)
            {
                // retVal is a bool, so it is logged as its type name and text form, in the same
                // way as the double inputs in DefineByPoint.
                m_log.LogParameter("Return", retVal.GetType().ToString(), retVal.ToString());
                m_log.LogFunctionEnd("PointGeometry.Transform");
            }
            return retVal;
        }

        #endregion

        #region Public Properties

        /// <summary>
        /// Gets or sets the x-coordinate of the Point2d PointGeometry2d object.
        /// This property is read/write.
        /// </summary>
        public double x
        {
            // Each read goes to the COM object, so the coordinate is not cached in the wrapper.
            get
            {
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("Point2d.x", this, 1);
                }
                // Returns 0 when the read fails and HandleRADError returns.
                double retVal = 0;
                try
                {
                    Interop.RAD2D.PointGeometry2d oComPointGeometry2d = ComRadObject;
                    if (oComPointGeometry2d == null)
                    {
                        throw new Rad2dInvalidComObject("this.ComRadObject method returned null object", m_log);
                    }
                    retVal = oComPointGeometry2d.x;
                }
                catch (System.Exception ex)
                {
                    string sMsg = "Error in PointGeometry2d.x wrapper method";
                    HandleRADError(ex, sMsg);
                }
                if (m_bIsLogging)
                {
                    m_log.LogFunctionEnd("PointGeometry2d.x");
                }
                return retVal;
            }
            // Writes straight through to the COM object; only entry and exit are logged, not the
            // new value.
            set
            {
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("Point2d.x", this, 1);
                }
                try
                {
                    Interop.RAD2D.PointGeometry2d oComPointGeometry2d = ComRadObject;
                    if (oComPointGeometry2d == null)
                    {
                        throw new Rad2dInvalidComObject("this.ComRadObject method returned null object", m_log);
                    }
                    oComPointGeometry2d.x = value;
                }
                catch (System.Exception ex)
                {
                    string sMsg = "Error in PointGeometry2d.x wrapper method";
                    HandleRADError(ex, sMsg);

                } 
                if (m_bIsLogging)
                {
                    m_log.LogFunctionEnd("PointGeometry2d.x");
                }
            }
        }


        /// <summary>
        /// Gets or sets the y-coordinate of the Point2d PointGeometry2d object.
        /// This property is read/write.
        /// </summary>
        public double y
        {
            get
            {
                // Reads y in the same way as the x getter and returns 0 if an error is handled.
                double retVal = 0;
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("Point2d.y", this, 1);
                }
                try
                {
                    Interop.RAD2D.PointGeometry2d oComPointGeometry2d = ComRadObject;
                    if (oComPointGeometry2d == null)
                    {
                        throw new Rad2dInvalidComObject("this.ComRadObject method returned null object", m_log);
                    }
                    retVal = oComPointGeometry2d.y;
                }
                catch (System.Exception ex)
                {
                    string sMsg = "Error in PointGeometry2d.y wrapper method";
                    HandleRADError(ex, sMsg);
                }
                if (m_bIsLogging)
                {
                    m_log.LogFunctionEnd("PointGeometry2d.y");
                }
                return retVal;
            }
            // Writes y through to the COM object with the same null check and error routing as the
            // x setter.
            set
            {
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("Point2d.x", this, 1);
                }
                try
                {
                    Interop.RAD2D.PointGeometry2d oComPointGeometry2d = ComRadObject;
                    if (oComPointGeometry2d == null)
                    {
                        throw new Rad2dInvalidComObject("this.ComRadObject method returned null object", m_log);
                    }
                    oComPointGeometry2d.y = value;
                }
                catch (System.Exception ex)
                {
                    string sMsg = "Error in PointGeometry2d.y wrapper method";
                    HandleRADError(ex, sMsg);                   
                }
                if (m_bIsLogging)
                {
                    m_log.LogFunctionEnd("PointGeometry2d.y");
                }
            }
        }

        #endregion

        #region destructors

        // Boolean to determine whether Dispose has been called 
        private bool m_bDisposed = false;

        /// <summary>
        /// Dispose method which should release the COM object in case this object
        /// is disposed explicitly in managed code.
        /// </summary>
        public void Dispose()
        {
            // Runs the cleanup with bDisposing true, then suppresses finalization so the
            // destructor does not repeat it.
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Releases the resources of this object; called from Dispose and from the destructor.
        /// </summary>
        /// <param name="bDisposing">True when called from Dispose, false when called from the destructor.</param>
        protected override void Dispose(bool bDisposing)
        {
            // The m_bDisposed flag means that repeated Dispose calls, or Dispose followed by
            // finalization, release the base resources only once per instance.
            if (!m_bDisposed)
            {
                // Call the base class dispose method
                base.Dispose(bDisposing);
                // Indicate that the instance has been disposed.
                m_bDisposed = true;
            }
        }
        #endregion destructors
    }
}
