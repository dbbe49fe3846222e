/*
 * Wraps a COM ellipse object held by the base class as ComRadObject and exposes its geometry as
 * .NET properties and methods. Every member follows one pattern. When m_bIsLogging is set, it logs
 * the call start and the inputs. It then forwards to the COM object obtained through
 * GetInternalComRadEllipseGeometry2d or ComRadObject, sends any exception to HandleRADError, and
 * finally logs the outputs and the call end. Enum values are converted between wrapper and interop
 * enums by numeric cast, and COM results that are geometry objects are wrapped in new wrapper
 * instances before being returned.
 */
using System;
using System.Linq;
using Valnovex;
using Valnovex.RAD2D;
using Valnovex.RAD2D.Interop.RAD2D;
using Valnovex.RAD2D.Exceptions;
using Valnovex.RAD2D.Internal;


namespace Valnovex.RAD2D
{
    /// <summary>
    /// Derives from GeometryBaseEx, which holds the COM object and logging state used by every
    /// member here. IDisposable lets callers run the disposal path deterministically rather than
    /// through the finalizer.
    /// </summary>
    public class EllipseGeometry2d : GeometryBaseEx, IDisposable
    {
        /// <summary>
        /// Set after the first Dispose(bool) run, so later calls, including one from the finalizer,
        /// skip the base disposal.
        /// </summary>
        private bool m_bDisposed = false;
        #region Constructors

        /// <summary>
        /// Internal, so only code in this assembly that already holds a COM ellipse can create
        /// wrappers, as Transform does with the objects it receives.
        /// </summary>
        internal EllipseGeometry2d(Valnovex.RAD2D.Interop.RAD2D.EllipseGeometry2d ellipseGeometry2d)
            : base(ellipseGeometry2d)
        {
            // This check runs after the base constructor has already received the argument, so a
            // null still reaches base before the exception is thrown.
            if (ellipseGeometry2d == null)
                throw new System.ArgumentNullException("EllipseGeometry2d");
        }

        /// <summary>
        /// Runs only if Dispose() was not called, since Dispose() suppresses finalization. It
        /// passes false so the managed-resource branch is skipped.
        /// </summary>
        ~EllipseGeometry2d()
        {
            Dispose(false);
        }
        #endregion


        #region InternalMethods

        /// <summary>
        /// Returns the stored COM object unchanged, so code working with the base type can pass
        /// this wrapper on to COM calls.
        /// </summary>
        internal override object ComfromNet()
        {
            return ComRadObject;
        }


        /// <summary>
        /// Casts the stored object to the interop ellipse type on every call. A stored object of
        /// another type fails here with InvalidCastException, which every caller in this class
        /// catches and sends to HandleRADError.
        /// </summary>
        internal Valnovex.RAD2D.Interop.RAD2D.EllipseGeometry2d GetInternalComRadEllipseGeometry2d()
        {
            return ((Valnovex.RAD2D.Interop.RAD2D.EllipseGeometry2d)(ComRadObject));
        }

        #endregion
        #region Properties

        /// <summary>
        /// Read-only. The value is fetched from the COM object on each access, and nothing is
        /// cached in the wrapper.
        /// </summary>
        public double Area
        {
            get
            {
                // Stays 0.0 if the COM call throws and HandleRADError returns without throwing, so
                // callers then see a zero area rather than an exception.
                double returnVal = 0.0;

                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("EllipseGeometry2d.Area", this, 1);
                }
                try
                {

                    returnVal = this.GetInternalComRadEllipseGeometry2d().Area;


                }
                catch (System.Exception ex)
                {
                    HandleRADError(ex, "Error in EllipseGeometry2d.Area wrapper method");

                }
                if (m_bIsLogging)
                {
                    // Logged after the try block, so the log records whatever is returned,
                    // including the 0.0 fallback.
                    m_log.LogParameter("Return", "System.Double", returnVal.ToString());
                    m_log.LogFunctionEnd("EllipseGeometry2d.Area");
                }

                return returnVal;
            }
        }

        /// <summary>
        /// Both accessors forward directly to the COM property. The wrapper applies no range check,
        /// so negative or zero radii are passed through unchanged.
        /// </summary>
        public double MajorRadius
        {
            get
            {
                double returnVal = 0.0;

                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("EllipseGeometry2d.MajorRadius", this, 1);
                }
                try
                {

                    returnVal = this.GetInternalComRadEllipseGeometry2d().MajorRadius;


                }
                catch (System.Exception ex)
                {
                    HandleRADError(ex, "Error in EllipseGeometry2d.MajorRadius wrapper get method");

                }
                if (m_bIsLogging)
                {
                    m_log.LogParameter("Return", "System.Double", returnVal.ToString());
                    m_log.LogFunctionEnd("EllipseGeometry2d.MajorRadius");
                }

                return returnVal;
            }
            set
            {

                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("EllipseGeometry2d.MajorRadius", this, 1);
                    m_log.LogParameter("In", "System.Double", value.ToString());
                }

                try
                {
                    this.GetInternalComRadEllipseGeometry2d().MajorRadius = (double)value;

                }
                catch (System.Exception ex)
                {
                    HandleRADError(ex, "Error in EllipseGeometry2d.MajorRadius wrapper set method");

                }

                if (m_bIsLogging)
                {
                    m_log.LogFunctionEnd("EllipseGeometry2d.MajorRadius");
                }

            }
        }

        /// <summary>
        /// Read and written straight through to the COM object with no conversion or range check.
        /// How a new ratio affects MajorRadius and MinorRadius is decided by the COM object, not by
        /// this wrapper.
        /// </summary>
        public double MinorMajorRatio
        {
            get
            {
                double returnVal = 0.0;

                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("EllipseGeometry2d.MinorMajorRatio", this, 1);
                }
                try
                {

                    returnVal = this.GetInternalComRadEllipseGeometry2d().MinorMajorRatio;


                }
                catch (System.Exception ex)
                {
                    HandleRADError(ex, "Error in EllipseGeometry2d.MinorMajorRatio wrapper get method");

                }
                if (m_bIsLogging)
                {
                    m_log.LogParameter("Return", "System.Double", returnVal.ToString());
                    m_log.LogFunctionEnd("EllipseGeometry2d.MinorMajorRatio");
                }

                return returnVal;
            }
            set
            {

                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("EllipseGeometry2d.MinorMajorRatio", this, 1);
                    m_log.LogParameter("In", "System.Boolean", value.ToString());
                }

                try
                {
                    this.GetInternalComRadEllipseGeometry2d().MinorMajorRatio = (double)value;

                }
                catch (System.Exception ex)
                {
                    HandleRADError(ex, "Error in EllipseGeometry2d.MinorMajorRatio wrapper set method");

                }

                if (m_bIsLogging)
                {
                    m_log.LogFunctionEnd("EllipseGeometry2d.MinorMajorRatio");
                }

            }
        }

        /// <summary>
        /// Same pass-through pattern as MajorRadius. Setting it changes nothing else in the wrapper
        /// itself, since no other field or property is touched here.
        /// </summary>
        public double MinorRadius
        {
            get
            {
                double returnVal = 0.0;

                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("EllipseGeometry2d.MinorRadius", this, 1);
                }
                try
                {

                    returnVal = this.GetInternalComRadEllipseGeometry2d().MinorRadius;


                }
                catch (System.Exception ex)
                {
                    HandleRADError(ex, "Error in EllipseGeometry2d.MinorRadius wrapper get method");

                }
                if (m_bIsLogging)
                {
                    m_log.LogParameter("Return", "System.Double", returnVal.ToString());
                    m_log.LogFunctionEnd("EllipseGeometry2d.MinorRadius");
                }

                return returnVal;
            }
            set
            {

                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("EllipseGeometry2d.MinorRadius", this, 1);
                    m_log.LogParameter("In", "System.Double", value.ToString());
                }

                try
                {
                    this.GetInternalComRadEllipseGeometry2d().MinorRadius = (double)value;

                }
                catch (System.Exception ex)
                {
                    HandleRADError(ex, "Error in EllipseGeometry2d.MinorRadius wrapper set method");

                }

                if (m_bIsLogging)
                {
                    m_log.LogFunctionEnd("EllipseGeometry2d.MinorRadius");
                }

            }
        }

        public Geom2dOrientationConstants Orientation
        {
            get
            {
                // Initialised to 0, which is the value returned if the COM read fails and
                // HandleRADError returns.
                Valnovex.RAD2D.Interop.RAD2D.Geom2dOrientationConstants returnVal = 0;

                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("EllipseGeometry2d.Orientation", this, 1);
                }
                try
                {

                    returnVal = this.GetInternalComRadEllipseGeometry2d().Orientation;


                }
                catch (System.Exception ex)
                {
                    HandleRADError(ex, "Error in EllipseGeometry2d.Orientation wrapper get method");

                }
                if (m_bIsLogging)
                {
                    m_log.LogParameter("Return", "System.Int32", returnVal.ToString());
                    m_log.LogFunctionEnd("EllipseGeometry2d.Orientation");
                }

                return (Valnovex.RAD2D.Geom2dOrientationConstants)returnVal;
            }
            set
            {

                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("EllipseGeometry2d.Orientation", this, 1);
                    m_log.LogParameter("In", "System.Int32", value.ToString());
                }

                try
                {
                    // This setter reads ComRadObject directly and checks it for null. A missing
                    // COM object is therefore reported as Rad2dInvalidComObject with its own
                    // message before the assignment is tried.
                    Valnovex.RAD2D.Interop.RAD2D.EllipseGeometry2d ellipseGeometry2d = ComRadObject;
                    if (ellipseGeometry2d == null)
                    {
                        // Thrown inside the try, so it is caught below and passed to
                        // HandleRADError like any COM failure.
                        throw new Rad2dInvalidComObject("EllipseGeometry2d object returned from  COM is null", m_log);

                    }


                    // The explicit cast converts by numeric value, so whatever integer the enum
                    // holds reaches COM unchanged, including one that names no defined constant.
                    ellipseGeometry2d.Orientation = (Valnovex.RAD2D.Interop.RAD2D.Geom2dOrientationConstants)value;

                }
                catch (System.Exception ex)
                {
                    HandleRADError(ex, "Error in EllipseGeometry2d.Orientation wrapper set method");

                }

                if (m_bIsLogging)
                {
                    m_log.LogFunctionEnd("EllipseGeometry2d.Orientation");
                }

            }
        }

        /// <summary>
        /// Passed through as a raw double with no unit conversion or normalisation in the wrapper,
        /// so a value of 7.0 reaches COM as 7.0.
        /// </summary>
        public double RotationAngle
        {
            get
            {
                double returnVal = 0.0;

                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("EllipseGeometry2d.RotationAngle", this, 1);
                }
                try
                {

                    returnVal = this.GetInternalComRadEllipseGeometry2d().RotationAngle;


                }
                catch (System.Exception ex)
                {
                    HandleRADError(ex, "Error in EllipseGeometry2d.RotationAngle wrapper get method");

                }
                if (m_bIsLogging)
                {
                    m_log.LogParameter("Return", "System.Double", returnVal.ToString());
                    m_log.LogFunctionEnd("EllipseGeometry2d.Rotate");
                }

                return returnVal;
            }
            set
            {

                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("EllipseGeometry2d.Rotate", this, 1);
                    m_log.LogParameter("In", "System.Double", value.ToString());
                }

                try
                {
                    this.GetInternalComRadEllipseGeometry2d().RotationAngle = (double)value;

                }
                catch (System.Exception ex)
                {
                    HandleRADError(ex, "Error in EllipseGeometry2d.RotationAngle wrapper set method");

                }

                if (m_bIsLogging)
                {
                    m_log.LogFunctionEnd("EllipseGeometry2d.RotationAngle");
                }

            }
        }

        /// <summary>
        /// Overrides the base Type so the result is read from this COM ellipse and mapped to the
        /// wrapper's ObjectType.
        /// </summary>
        public override Valnovex.RAD2D.ObjectType Type
        {
            get
            {
                // Both start as igUnknownType, which is what is returned when the COM read fails
                // and HandleRADError returns.
                Valnovex.RAD2D.ObjectType returnVal = Valnovex.RAD2D.ObjectType.igUnknownType;
                Valnovex.RAD2D.Interop.RAD2D.ObjectType type = Valnovex.RAD2D.Interop.RAD2D.ObjectType.igUnknownType;
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("EllipseGeometry2d.Type", this, 1);
                }
                try
                {
                    type = this.GetInternalComRadEllipseGeometry2d().Type;
                    // Numeric cast between the interop and wrapper ObjectType enums. It relies on
                    // both enums using the same underlying value for each type.
                    returnVal = (Valnovex.RAD2D.ObjectType)type;

                }
                catch (System.Exception ex)
                {
                    HandleRADError(ex, "Error in EllipseGeometry2d.Type wrapper method");

                }
                if (m_bIsLogging)
                {
                    // Logs the wrapper enum's runtime type name and member name rather than a
                    // fixed type string.
                    m_log.LogParameter("Return", returnVal.GetType().ToString(), returnVal.ToString());
                    m_log.LogFunctionEnd("EllipseGeometry2d.Type");
                }

                return returnVal;
            }
        }


        #endregion
        #region Methods

        /// <summary>
        /// All six values are passed in a single COM call, so the COM object receives the centre,
        /// axis values, ratio and orientation together rather than through several separate
        /// property sets.
        /// </summary>
        public void DefineByCenter(double xCenter, double yCenter, double xMajorAxis, double yMajorAxis, double ratio, Geom2dOrientationConstants orientation)
        {

            if (m_bIsLogging)
            {
                m_log.LogFunctionStart("EllipseGeometry2d.DefineByCenter", this, 6);
                m_log.LogParameter("In", "System.Double", xCenter.ToString());
                m_log.LogParameter("In", "System.Double", yCenter.ToString());
                m_log.LogParameter("In", "System.Double", xMajorAxis.ToString());
                m_log.LogParameter("In", "System.Double", yMajorAxis.ToString());
                m_log.LogParameter("In", "System.Double", ratio.ToString());
                m_log.LogParameter("In", orientation.GetType().ToString(), orientation.ToString());
            }

            try
            {
                // Converts the orientation by numeric cast to the interop enum the COM method
                // expects.
                Valnovex.RAD2D.Interop.RAD2D.Geom2dOrientationConstants orientationConstants = (Valnovex.RAD2D.Interop.RAD2D.Geom2dOrientationConstants)orientation;
                this.GetInternalComRadEllipseGeometry2d().DefineByCenter(xCenter, yCenter, xMajorAxis, yMajorAxis, ratio, orientationConstants);

            }
            catch (System.Exception ex)
            {
                HandleRADError(ex, "Error in EllipseGeometry2d.DefineByCenter wrapper method");

            }

            if (m_bIsLogging)
            {
                m_log.LogFunctionEnd("EllipseGeometry2d.DefineByCenter");
            }

        }


        /// <summary>
        /// Asks COM for a B-spline geometry of this ellipse and wraps the result. Each call creates
        /// a new BSplineCurveGeometry2d wrapper.
        /// </summary>
        public BSplineCurveGeometry2d GetBSplineCurveGeometry2d()
        {
            // Holds the raw interop result. It stays null if the COM call fails, and the raw COM
            // object is what gets logged, before any wrapping.
            Valnovex.RAD2D.Interop.RAD2D.BSplineCurveGeometry2d returnVal = null;

            if (m_bIsLogging)
            {
                m_log.LogFunctionStart("EllipseGeometry2d.GetBSplineCurveGeometry2d", this, 1);
            }
            try
            {


                // Null-checked here so a missing COM object raises Rad2dInvalidComObject inside
                // the try instead of a NullReferenceException from the call.
                Valnovex.RAD2D.Interop.RAD2D.EllipseGeometry2d ellipseGeometry2d = ComRadObject;
                if (ellipseGeometry2d == null)
                {
                    throw new Rad2dInvalidComObject("this.ComRadObject returned null COM object", m_log);

                }


                returnVal = ellipseGeometry2d.GetBSplineCurveGeometry2d();


            }
            catch (System.Exception ex)
            {
                HandleRADError(ex, "Error in EllipseGeometry2d.GetBSplineCurveGeometry2d wrapper method");

            }
            if (m_bIsLogging)
            {
                m_log.LogParameter("Return", returnVal);
                m_log.LogFunctionEnd("EllipseGeometry2d.GetBSplineCurveGeometry2d");
            }

            // A null COM result, including one left by a handled failure, gives null rather than a
            // wrapper around null.
            return returnVal == null ? null : new BSplineCurveGeometry2d(returnVal);
        }

        /// <summary>
        /// Uses ref because the COM signature takes ref. Callers must pass initialised doubles, and
        /// the values COM writes back replace them.
        /// </summary>
        public void GetCenterPoint(ref double x, ref double y)
        {

            if (m_bIsLogging)
            {
                m_log.LogFunctionStart("EllipseGeometry2d.GetCenterPoint", this, 2);
            }

            try
            {
                this.GetInternalComRadEllipseGeometry2d().GetCenterPoint(ref x, ref y);

            }
            catch (System.Exception ex)
            {
                HandleRADError(ex, "Error in EllipseGeometry2d.GetCenterPoint wrapper method");

            }

            // Logged only after the call, so the log shows the values as they stand once COM has
            // written back.
            if (m_bIsLogging)
            {
                m_log.LogParameter("Ref", "System.Double", x.ToString());
                m_log.LogParameter("Ref", "System.Double", y.ToString());
                m_log.LogFunctionEnd("EllipseGeometry2d.GetCenterPoint");
            }

        }

        /// <summary>
        /// Same ref pattern as GetCenterPoint, but it calls a separate COM method, and the wrapper
        /// does not compare or reuse the two results.
        /// </summary>
        public void GetCentroid(ref double x, ref double y)
        {

            if (m_bIsLogging)
            {
                m_log.LogFunctionStart("EllipseGeometry2d.GetCentroid", this, 2);
            }

            try
            {
                this.GetInternalComRadEllipseGeometry2d().GetCentroid(ref x, ref y);

            }
            catch (System.Exception ex)
            {
                HandleRADError(ex, "Error in EllipseGeometry2d.GetCentroid wrapper method");

            }

            if (m_bIsLogging)
            {
                m_log.LogParameter("Ref", "System.Double", x.ToString());
                m_log.LogParameter("Ref", "System.Double", y.ToString());
                m_log.LogFunctionEnd("EllipseGeometry2d.GetCentroid");
            }

        }

        /// <summary>
        /// Returns the major axis as an x and y pair through the ref arguments, in the same way as
        /// GetCenterPoint.
        /// </summary>
        public void GetMajorAxis(ref double x, ref double y)
        {

            if (m_bIsLogging)
            {
                m_log.LogFunctionStart("EllipseGeometry2d.GetMajorAxis", this, 2);
            }

            try
            {
                this.GetInternalComRadEllipseGeometry2d().GetMajorAxis(ref x, ref y);

            }
            catch (System.Exception ex)
            {
                HandleRADError(ex, "Error in EllipseGeometry2d.GetMajorAxis wrapper method");

            }

            if (m_bIsLogging)
            {
                m_log.LogParameter("Ref", "System.Double", x.ToString());
                m_log.LogParameter("Ref", "System.Double", y.ToString());
                m_log.LogFunctionEnd("EllipseGeometry2d.GetMajorAxis");
            }

        }

        /// <summary>
        /// Counterpart of GetMajorAxis for the minor axis, with the same ref and logging behaviour.
        /// </summary>
        public void GetMinorAxis(ref double x, ref double y)
        {

            if (m_bIsLogging)
            {
                m_log.LogFunctionStart("EllipseGeometry2d.GetMinorAxis", this, 2);
            }

            try
            {
                this.GetInternalComRadEllipseGeometry2d().GetMinorAxis(ref x, ref y);

            }
            catch (System.Exception ex)
            {
                HandleRADError(ex, "Error in EllipseGeometry2d.GetMinorAxiss wrapper method");

            }

            if (m_bIsLogging)
            {
                m_log.LogParameter("Ref", "System.Double", x.ToString());
                m_log.LogParameter("Ref", "System.Double", y.ToString());
                m_log.LogFunctionEnd("EllipseGeometry2d.GetMinorAxis");
            }

        }

        /// <summary>
        /// Intersects this ellipse with another through COM. The COM results are copied back into
        /// intNumPoints and the two caller arrays.
        /// </summary>
        public void Intersect(EllipseGeometry2d ObjEllipseGeometry2d, out int intNumPoints, ref double[] dblPointArray, ref bool[] blnIsOverlappedArray)
        {
            // Reads the logging flag from m_log once at entry, so both log blocks of this call use
            // that same value.
            bool bIsLogging = m_log.IsLogging();
            // An out parameter must be assigned on every path. Setting it first means the caller
            // gets 0 when the COM call fails and HandleRADError returns.
            intNumPoints = 0;

            if (bIsLogging)
            {
                m_log.LogFunctionStart("EllipseGeometry2d.Intersect", this, 4);
                m_log.LogParameter("In", ObjEllipseGeometry2d);
            }

            try
            {
                // Takes the other wrapper's COM object. A null ObjEllipseGeometry2d throws here,
                // inside the try, and so goes to HandleRADError.
                Valnovex.RAD2D.Interop.RAD2D.EllipseGeometry2d theObject1 = ObjEllipseGeometry2d.ComRadObject;

                // The COM method takes the arrays as ref object, so they are boxed into object
                // locals and the results cast back afterwards.
                object _dblPointArray = dblPointArray;
                object _blnIsOverlappedArray = blnIsOverlappedArray;
                this.GetInternalComRadEllipseGeometry2d().Intersect(theObject1, ref intNumPoints, ref _dblPointArray, ref _blnIsOverlappedArray);
                // Whatever arrays COM leaves in the locals are cast back and handed to the caller.
                // A value of another type throws InvalidCastException, which is caught below, and
                // the failing assignment does not happen.
                dblPointArray = (double[])_dblPointArray;
                blnIsOverlappedArray = (bool[])_blnIsOverlappedArray;
            }
            catch (System.Exception ex)
            {
                HandleRADError(ex, "Error in EllipseGeometry2d.Intersect wrapper method");

            }
            if (bIsLogging)
            {
                m_log.LogParameter("Out", "System.Int32", intNumPoints.ToString());
                m_log.LogParameter<double>("Ref", dblPointArray);
                m_log.LogParameter<bool>("Ref", blnIsOverlappedArray);

                m_log.LogFunctionEnd("EllipseGeometry2d.Intersect");
            }

        }

        /// <summary>
        /// Accepts any object, converts it to its COM geometry and asks COM whether it lies inside.
        /// The result is an int, returned exactly as COM gives it.
        /// </summary>
        public int IsObjectInside(Object Object)
        {
            // Returns 0 if the conversion or the COM call fails and HandleRADError returns.
            int returnVal = 0;

            if (m_bIsLogging)
            {
                m_log.LogFunctionStart("EllipseGeometry2d.IsObjectInside", this, 2);
                m_log.LogParameter("In", Object);
            }

            try
            {

                // The conversion step lets callers pass wrapper objects. A null result is turned
                // into Rad2dInvalidComObject, so COM is never called with null.
                Object geometryObj = RAD2dTransientObjectConverter.ConvertGeometryObjectToCOMGeometry(Object);
                if (geometryObj == null)
                {
                    throw new Rad2dInvalidComObject("ConvertGeometryObjectToCOMGeometry method returned null COM object", m_log);

                }

                returnVal = this.GetInternalComRadEllipseGeometry2d().IsObjectInside(geometryObj);


            }
            catch (System.Exception ex)
            {
                HandleRADError(ex, "Error in EllipseGeometry2d.IsEqual wrapper method");

            }
            if (m_bIsLogging)
            {
                m_log.LogParameter("Return", "System.Int32", returnVal.ToString());
                m_log.LogFunctionEnd("EllipseGeometry2d.IsObjectInside");
            }

            return returnVal;
        }

        /// <summary>
        /// Tests the single point (x, y) through COM. The wrapper adds no tolerance, so how
        /// boundary points are treated is decided by the COM call.
        /// </summary>
        public bool IsPointInside(double x, double y)
        {
            // False is also the result when the COM call fails and HandleRADError returns, so a
            // failure looks the same as an outside point.
            bool returnVal = false;

            if (m_bIsLogging)
            {
                m_log.LogFunctionStart("EllipseGeometry2d.IsPointInside", this, 2);
                m_log.LogParameter("In", "System.Double", x.ToString());
                m_log.LogParameter("In", "System.Double", y.ToString());
            }

            try
            {
                returnVal = this.GetInternalComRadEllipseGeometry2d().IsPointInside(x, y);

            }
            catch (System.Exception ex)
            {
                HandleRADError(ex, "Error in EllipseGeometry2d.IsPointInside wrapper method");

            }
            if (m_bIsLogging)
            {
                m_log.LogParameter("Out", "System.Boolean", returnVal.ToString());
                m_log.LogFunctionEnd("EllipseGeometry2d.IsPointInside");
            }

            return returnVal;
        }

        /// <summary>
        /// Moves the centre through COM in one call with both coordinates. The wrapper itself does
        /// not change the axes.
        /// </summary>
        public void SetCenterPoint(double x, double y)
        {

            if (m_bIsLogging)
            {
                m_log.LogFunctionStart("EllipseGeometry2d.SetCenterPoint", this, 2);
                m_log.LogParameter("In", "System.Double", x.ToString());
                m_log.LogParameter("In", "System.Double", y.ToString());
            }

            try
            {
                this.GetInternalComRadEllipseGeometry2d().SetCenterPoint(x, y);

            }
            catch (System.Exception ex)
            {
                HandleRADError(ex, "Error in EllipseGeometry2d.ScaleObject wrapper method");

            }

            if (m_bIsLogging)
            {
                m_log.LogFunctionEnd("EllipseGeometry2d.SetCenterPoint");
            }

        }

        /// <summary>
        /// Sets the major axis from an x and y pair, the same two-value form that GetMajorAxis
        /// writes back.
        /// </summary>
        public void SetMajorAxis(double x, double y)
        {

            if (m_bIsLogging)
            {
                m_log.LogFunctionStart("EllipseGeometry2d.SetMajorAxis", this, 2);
                m_log.LogParameter("In", "System.Double", x.ToString());
                m_log.LogParameter("In", "System.Double", y.ToString());
            }

            try
            {
                this.GetInternalComRadEllipseGeometry2d().SetMajorAxis(x, y);

            }
            catch (System.Exception ex)
            {
                HandleRADError(ex, "Error in EllipseGeometry2d.SetMajorAxis wrapper method");

            }

            if (m_bIsLogging)
            {
                m_log.LogFunctionEnd("EllipseGeometry2d.SetMajorAxis");
            }

        }

        /// <summary>
        /// Counterpart of SetMajorAxis for the minor axis. The wrapper does no check against the
        /// current major axis.
        /// </summary>
        public void SetMinorAxis(double x, double y)
        {

            if (m_bIsLogging)
            {
                m_log.LogFunctionStart("EllipseGeometry2d.SetMinorAxis", this, 2);
                m_log.LogParameter("In", "System.Double", x.ToString());
                m_log.LogParameter("In", "System.Double", y.ToString());
            }

            try
            {
                this.GetInternalComRadEllipseGeometry2d().SetMinorAxis(x, y);

            }
            catch (System.Exception ex)
            {
                HandleRADError(ex, "Error in EllipseGeometry2d.SetMinorAxis wrapper method");

            }

            if (m_bIsLogging)
            {
                m_log.LogFunctionEnd("EllipseGeometry2d.SetMinorAxis");
            }

        }

        /// <summary>
        /// Applies objTransform through COM and returns COM's success flag. The geometry COM
        /// produces comes back as an untyped object and is wrapped according to its reported type.
        /// </summary>
        public bool Transform(Transform objTransform, out object newObject)
        {
            bool returnVal = false;
            // Assigned first because out parameters must be set on every path, so callers get null
            // when COM returns no object or the call fails.
            newObject = null;
            if (m_bIsLogging)
            {
                m_log.LogFunctionStart("EllipseGeometry2d.Transform", this, 3);
                m_log.LogParameter("In", objTransform);
            }

            try
            {
                Valnovex.RAD2D.Interop.RAD2D.EllipseGeometry2d ellipseGeometry2d = ComRadObject;
                if (ellipseGeometry2d == null)
                {
                    throw new Rad2dInvalidComObject("EllipseGeometry2d method returned null COM object", m_log);

                }



                // A null objTransform throws NullReferenceException here, and a null COM transform
                // throws Rad2dInvalidComObject. Both are caught below.
                Valnovex.RAD2D.Interop.RAD2D.Transform internalComRadTransform = objTransform.GetInternalComRadTransform();
                if (internalComRadTransform == null)
                {
                    throw new Rad2dInvalidComObject("GetInternalComRadTransform method returned null COM object", m_log);

                }


                // COM fills obj by reference. If it stays null, newObject stays null while
                // returnVal still holds COM's result.
                object obj = null;
                returnVal = ellipseGeometry2d.Transform(internalComRadTransform, ref obj);
                if(obj != null)
                {
                    Valnovex.RAD2D.Interop.RAD2D.ObjectType objecttype = Valnovex.RAD2D.Interop.RAD2D.ObjectType.igUnknownType;
                    // The type is read from the COM object so that the matching wrapper class is
                    // chosen: ellipse, line or B-spline.
                    objecttype = ApplicationStarter.GetRADObjectType(obj);
                    if(objecttype == Valnovex.RAD2D.Interop.RAD2D.ObjectType.igEllipseGeometry2d)
                    {
                        newObject = new EllipseGeometry2d((Valnovex.RAD2D.Interop.RAD2D.EllipseGeometry2d)obj);
                    }
                    else if(objecttype == Valnovex.RAD2D.Interop.RAD2D.ObjectType.igLineGeometry2d)
                    {
                        newObject = new LineGeometry2d((Valnovex.RAD2D.Interop.RAD2D.LineGeometry2d)obj);
                    }
                    else if(objecttype == Valnovex.RAD2D.Interop.RAD2D.ObjectType.igBSplineCurveGeometry2d)
                    {
                        newObject = new BSplineCurveGeometry2d((Valnovex.RAD2D.Interop.RAD2D.BSplineCurveGeometry2d)obj);
                    }
                    else
                    {
                        // Any other type is rejected. The exception is caught by this method's own
                        // catch, so newObject stays null and returnVal keeps the value COM
                        // returned.
                        throw new Rad2dInvalidComObject("Error in EllipseGeometry2d.Transform wrapper method : Transform method returned invalid object", m_log);
                    }

                } 

            }
            catch (System.Exception ex)
            {
                HandleRADError(ex, "Error in EllipseGeometry2d.Transform wrapper method");

            }
            if (m_bIsLogging)
            {
                m_log.LogParameter("Out", newObject);
                m_log.LogParameter("Return", "System.Boolean", returnVal.ToString());
                m_log.LogFunctionEnd("EllipseGeometry2d.GetLayerGroupDisplay");
            }

            // The flag and newObject are independent. True with a null newObject happens when COM
            // returns true without filling obj.
            return returnVal;
        }



#endregion
#region IDisposable Members

        /// <summary>
        /// Runs the disposing path and then suppresses the finalizer, because the disposal it would
        /// perform has already run.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Called with true from Dispose() and with false from the finalizer. The m_bDisposed guard
        /// makes any second call do nothing.
        /// </summary>
        protected override void Dispose(bool bDisposing)
        {
            if (!m_bDisposed)
            {
                if (bDisposing)
                {
                    // free managed resources
                }

                // base.Dispose is called on both the disposing and finalizer paths, with the same
                // flag passed through.
                base.Dispose(bDisposing);
                // Set only after base.Dispose returns, so if it throws, a later call will run the
                // base disposal again.
                m_bDisposed = true;
            }

        }

        #endregion


    }
}
