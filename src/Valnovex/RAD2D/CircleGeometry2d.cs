/*
 * Adapts a COM circle geometry object to a managed class. Each public member reads the logging
 * flag, logs entry and inputs, forwards the call to the interop object from
 * GetInternalComRadCircleGeometry2d or ComRadObject, sends any exception to HandleRADError, then
 * logs outputs and exit. The catch blocks never rethrow, so if HandleRADError returns, a member
 * whose COM call failed returns the default it set up front. Intersect and Transform pass arrays
 * and result objects to COM through object-typed ref variables, then turn them back into managed
 * arrays or new wrapper instances. Disposal goes through the Dispose(bool) override, which a flag
 * guards so it runs once.
 */
using System;
using System.Linq;

using valnovex = Valnovex.RAD2D.Interop.RAD2D;

namespace Valnovex.RAD2D
{
    /// <summary>
    /// Apart from the disposed flag, this class holds no circle state of its own. Every value is
    /// read from or written to the COM object given to the base constructor.
    /// </summary>
    public class CircleGeometry2d : GeometryBaseEx, IDisposable
    {
        //constructors/destr
        #region "Constructors"
        internal CircleGeometry2d(valnovex.CircleGeometry2d circleGeometry2d)
            : base(circleGeometry2d)
        {
            // The base constructor has already received the argument when this check runs, because
            // the base call always precedes the body. A null argument still ends construction with
            // ArgumentNullException.
            if (circleGeometry2d == null)
                throw new ArgumentNullException("CircleGeometry2d");
        }

        //Destructor and implement IDISPOSE pattern here

        #region "IDisposable Support"
        private bool m_bDisposed = false;

        /// <summary>
        /// Runs only if Dispose() was never called, because Dispose() suppresses finalization. It
        /// passes false so the override knows it is on the finalizer path.
        /// </summary>
        ~CircleGeometry2d()
        {
            Dispose(false);
        }


        /// <summary>
        /// Returns ComRadObject unchanged as object, for callers that need the underlying COM
        /// object without its interop type.
        /// </summary>
        override internal object ComfromNet()
        {
            return ComRadObject;
        }


        internal valnovex.CircleGeometry2d GetInternalComRadCircleGeometry2d()
        {
            // The explicit cast throws InvalidCastException if ComRadObject is another type, and
            // yields null if ComRadObject is null. Callers make this call inside their try blocks,
            // so either case, and a later member access on null, ends in HandleRADError.
            return (valnovex.CircleGeometry2d)ComRadObject;
        }


        public double Area
        {
            get
            {
                // Stays 0.0 when the COM call throws and HandleRADError returns, so a failed read
                // cannot be told apart from a zero area.
                double dblCircleArea = 0.0;

                // Reading the flag once keeps the start and end log entries of one call paired,
                // even if the field changes during the call.
                bool blnLoggingOn = m_bIsLogging;

                if (blnLoggingOn)
                {
                    m_log.LogFunctionStart("CircleGeometry2d.Area", this, 1);
                }

                try
                {
                    dblCircleArea = GetInternalComRadCircleGeometry2d().Area;
                }
                catch (Exception e)
                {
                    // Nothing is rethrown here, so whether the caller sees an exception depends
                    // entirely on HandleRADError.
                    HandleRADError(e, "Error in CircleGeometry2d.Area wrapper method");
                }

                if (blnLoggingOn)
                {
                    m_log.LogParameter("Return", "System.Double", dblCircleArea.ToString());
                    m_log.LogFunctionEnd("CircleGeometry2d.Area");
                }

                return dblCircleArea;
            }
        }


        /// <summary>
        /// Forwards the six coordinates as three (x, y) pairs in argument order, with no
        /// managed-side checks. Coincident or collinear points therefore reach the COM object as
        /// given.
        /// </summary>
        public void DefineBy3Points(double x1, double y1, double x2, double y2, double x3, double y3)
        {
            {
                bool blnLoggingOn = m_bIsLogging;

                if (blnLoggingOn)
                {
                    m_log.LogFunctionStart("CircleGeometry2d.DefineByPoints", this, 6);
                    m_log.LogParameter("In", "System.Double", x1.ToString());
                    m_log.LogParameter("In", "System.Double", y1.ToString());
                    m_log.LogParameter("In", "System.Double", x2.ToString());
                    m_log.LogParameter("In", "System.Double", y2.ToString());
                    m_log.LogParameter("In", "System.Double", x3.ToString());
                    m_log.LogParameter("In", "System.Double", y3.ToString());
                }

                try
                {
                    GetInternalComRadCircleGeometry2d().DefineBy3Points(x1, y1, x2, y2, x3,
                    y3);
                }
                catch (Exception e)
                {
                    HandleRADError(e, "Error in CircleGeometry2d.DefineBy3Points wrapper method");
                }

                if (blnLoggingOn)
                {
                    m_log.LogFunctionEnd("CircleGeometry2d.DefineByPoints");
                }
            }
        }


        /// <summary>
        /// Center and radius go straight to COM with no range check, so a zero or negative radius
        /// reaches the COM object unchanged.
        /// </summary>
        public void DefineByCenterRadius(double x, double y, double radius)
        {
            bool blnLoggingOn = m_bIsLogging;

            if (blnLoggingOn)
            {
                m_log.LogFunctionStart("CircleGeometry2d.DefineByCenterRadius", this, 3);
                m_log.LogParameter("In", "System.Double", x.ToString());
                m_log.LogParameter("In", "System.Double", y.ToString());
                m_log.LogParameter("In", "System.Double", radius.ToString());

            }

            try
            {
                GetInternalComRadCircleGeometry2d().DefineByCenterRadius(x,
                y, radius);
            }
            catch (Exception e)
            {
                HandleRADError(e, "Error in CircleGeometry2d.DefineByCenterRadius wrapper method");
            }

            if (blnLoggingOn)
            {
                m_log.LogFunctionEnd("CircleGeometry2d.DefineByCenterRadius");
            }
        }

        /// <summary>
        /// The COM call fills in the ref pair. If that call throws, x and y keep whatever the
        /// caller passed in, and those are the values logged afterwards.
        /// </summary>
        public void GetCenterPoint(ref double x, ref double y)
        {
            bool blnLoggingOn = m_bIsLogging;

            if (blnLoggingOn)
            {
                m_log.LogFunctionStart("CircleGeometry2d.GetCenterPoint", this, 2);
            }

            try
            {
                GetInternalComRadCircleGeometry2d().GetCenterPoint(ref
                x, ref y);
            }
            catch (Exception e)
            {
                HandleRADError(e, "Error in CircleGeometry2d.GetCenterPoint wrapper method");
            }

            if (blnLoggingOn)
            {
                m_log.LogParameter("Ref", "System.Double", x.ToString());
                m_log.LogParameter("Ref", "System.Double", y.ToString());
                m_log.LogFunctionEnd("CircleGeometry2d.GetCenterPoint");
            }
        }



        /// <summary>
        /// Uses the same ref contract as GetCenterPoint, but asks the COM object for its centroid.
        /// </summary>
        public void GetCentroid(ref double x, ref double y)
        {
            bool blnLoggingOn = m_bIsLogging;

            if (blnLoggingOn)
            {
                m_log.LogFunctionStart("CircleGeometry2d.GetCentroid", this, 2);
            }

            try
            {
                GetInternalComRadCircleGeometry2d().GetCentroid(ref x,
                ref y);
            }
            catch (Exception e)
            {
                HandleRADError(e, "Error in CircleGeometry2d.GetCentroid wrapper method");
            }

            if (blnLoggingOn)
            {
                m_log.LogParameter("Ref", "System.Double", x.ToString());
                m_log.LogParameter("Ref", "System.Double", y.ToString());
                m_log.LogFunctionEnd("CircleGeometry2d.GetCentroid");
            }
        }


        /// <summary>
        /// On return, intNumPoints is the count reported by COM, or 0 if the call failed. The two
        /// arrays hold whatever COM handed back, and the logging below skips either one if it is
        /// null.
        /// </summary>
        public void Intersect(CircleGeometry2d objCircleGeometry2d, out int intNumPoints, ref double[] dblPointArray, ref bool[] blnIsOverlappedArray)
        {
            bool blnLoggingOn = m_log.IsLogging();

            // An out parameter must be assigned on every path, including the one where the COM
            // call throws, so it is zeroed before anything else.
            intNumPoints = 0;

            if (blnLoggingOn)
            {
                m_log.LogFunctionStart("CircleGeometry2d.Intersect", this, 4);
                m_log.LogParameter("In", objCircleGeometry2d);
            }

            try
            {
                // A null objCircleGeometry2d makes this line throw NullReferenceException, which
                // is caught below like any COM failure.
                valnovex.CircleGeometry2d circleGeometry2d = (valnovex.CircleGeometry2d)objCircleGeometry2d.ComRadObject;
                // The interop method takes these parameters as ref object, so the managed arrays
                // are first boxed into object locals that COM can replace.
                object dblArray = dblPointArray;
                object blnArray = blnIsOverlappedArray;
                GetInternalComRadCircleGeometry2d().Intersect(circleGeometry2d, ref intNumPoints, ref dblArray, ref blnArray);
                // Casting back throws InvalidCastException if COM returned a different array type.
                // If the first cast fails, both caller arrays are left unchanged. If the second
                // fails, only dblPointArray has been updated.
                dblPointArray = (double[])dblArray;
                blnIsOverlappedArray = (bool[])blnArray;
            }
            catch (Exception e)
            {
                HandleRADError(e, "Error in CircleGeometry2d.Intersect wrapper method");
            }

            if (blnLoggingOn)
            {
                m_log.LogParameter("In", "System.Int32", intNumPoints.ToString());

                if (dblPointArray != null)
                {
                    m_log.LogParameter(
                        "In", dblPointArray);
                }

                if (blnIsOverlappedArray != null)
                {
                    m_log.LogParameter(
                    "In", blnIsOverlappedArray);
                }

                m_log.LogFunctionEnd("CircleGeometry2d.Intersect");
            }
        }


        /// <summary>
        /// Returns the integer COM reports, or 0 if the conversion or the COM call failed and
        /// HandleRADError returned.
        /// </summary>
        public int IsObjectInside(object Object)
        {
            int lngRetVal = 0;

            if (m_bIsLogging)
            {
                m_log.LogFunctionStart("CircleGeometry2d.IsObjectInside", this, 1);
                m_log.LogParameter("In", Object);
            }

            try
            {
                // The COM method is given the converted objCOMGeometry, not Object itself, so the
                // argument is first turned into its COM geometry here.
                object objCOMGeometry = Internal.RAD2dTransientObjectConverter.ConvertGeometryObjectToCOMGeometry(Object);

                // Throwing inside the try means a null conversion result is reported through
                // HandleRADError and is never passed to COM.
                if (objCOMGeometry == null)
                {
                    throw new Exceptions.Rad2dInvalidComObject("ConvertGeometryObjectToCOMGeometry method returned null COM object", m_log);
                }

                lngRetVal = GetInternalComRadCircleGeometry2d().IsObjectInside(objCOMGeometry);
            }
            catch (Exception e)
            {
                HandleRADError(e, "Error in CircleGeometry2d.IsEqual wrapper method");
            }

            if (m_bIsLogging)
            {
                m_log.LogParameter("Return", "System.Boolean", lngRetVal.ToString());
                m_log.LogFunctionEnd("CircleGeometry2d.IsObjectInside");
            }

            return lngRetVal;
        }

        /// <summary>
        /// Returns false both when COM reports the point is not inside and when the call fails, so
        /// callers cannot tell these cases apart.
        /// </summary>
        public bool IsPointInside(double x, double y)
        {
            bool blnRetVal = false;

            if (m_bIsLogging)
            {
                m_log.LogFunctionStart("CircleGeometry2d.IsPointInside", this, 2);
                m_log.LogParameter("In", "System.Double", x.ToString());
                m_log.LogParameter("In", "System.Double", y.ToString());
            }

            try
            {
                blnRetVal = GetInternalComRadCircleGeometry2d().IsPointInside(x, y);
            }
            catch (Exception e)
            {
                HandleRADError(e, "Error in CircleGeometry2d.IsPointInside wrapper method");
            }


            if (m_bIsLogging)
            {
                m_log.LogParameter("Return", "System.Boolean", blnRetVal.ToString());
                m_log.LogFunctionEnd("CircleGeometry2d.IsPointInside");
            }

            return blnRetVal;
        }

        public Geom2dOrientationConstants Orientation
        {
            get
            {
                // The local uses the interop enum. It is cast to the managed
                // Geom2dOrientationConstants by underlying integer value, so the two enums must
                // keep matching numbers for the result to be meaningful.
                valnovex.Geom2dOrientationConstants intRetVal = default(valnovex.Geom2dOrientationConstants);

                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("CircleGeometry2d.Geom2dOrientationConstants", this, 1);
                }

                try
                {
                    intRetVal = GetInternalComRadCircleGeometry2d().Orientation;
                }
                catch (Exception e)
                {
                    HandleRADError(e, "Error in CircleGeometry2d.Orientation wrapper get method");
                }

                if (m_bIsLogging)
                {
                    m_log.LogParameter("Return", ((Geom2dOrientationConstants)intRetVal).GetType().ToString(),
                    ((Geom2dOrientationConstants)intRetVal).ToString());
                    m_log.LogFunctionEnd("CircleGeometry2d.Geom2dOrientationConstants");
                }

                return (Geom2dOrientationConstants)intRetVal;
            }
            set
            {
                // Unlike the getter, the setter casts ComRadObject itself and checks it for null.
                // A null object then raises Rad2dInvalidComObject instead of
                // NullReferenceException, and both paths end in HandleRADError.
                valnovex.CircleGeometry2d m_COMCircleGeometry2d;

                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("CircleGeometry2d.Geom2dOrientationConstants", this, 1);
                    m_log.LogParameter("In", "System.Int32", value.ToString());
                }

                try
                {
                    m_COMCircleGeometry2d =
                    (valnovex.CircleGeometry2d)ComRadObject;
                    if (m_COMCircleGeometry2d == null)
                    {
                        throw new Exceptions.Rad2dInvalidComObject("CircleGeometry2d object returned from  COM is null", m_log);
                    }

                    // The managed value is cast to the interop enum by integer value, so a number
                    // with no named member is passed through as it is.
                    m_COMCircleGeometry2d.Orientation = (valnovex.Geom2dOrientationConstants)value;
                }
                catch (Exception e)
                {
                    HandleRADError(e, "Error in CircleGeometry2d.Orientation wrapper set method");
                }

                if (m_bIsLogging)
                {
                    m_log.LogFunctionEnd("CircleGeometry2d.Geom2dOrientationConstants");
                }
            }
        }



        public double Radius
        {
            get
            {
                // Returned as 0.0 when the COM read throws and HandleRADError returns.
                double dblRadius = 0.0;

                bool blnLoggingOn = m_bIsLogging;

                if (blnLoggingOn)
                {
                    m_log.LogFunctionStart("CircleGeometry2d.Radius", this, 1);
                }

                try
                {
                    dblRadius = GetInternalComRadCircleGeometry2d().Radius;
                }
                catch (Exception e)
                {
                    HandleRADError(e, "Error in CircleGeometry2d.Radius wrapper get method");
                }

                if (blnLoggingOn)
                {
                    m_log.LogParameter("Return", "System.Double", dblRadius.ToString());
                    m_log.LogFunctionEnd("CircleGeometry2d.Radius");
                }

                return dblRadius;
            }
            set
            {
                bool blnLoggingOn = m_bIsLogging;

                if (blnLoggingOn)
                {
                    m_log.LogFunctionStart("CircleGeometry2d.Radius", this, 1);
                    m_log.LogParameter("In", "System.Double", value.ToString());
                }

                try
                {
                    // Any radius, including zero or negative, goes to COM with no managed check.
                    GetInternalComRadCircleGeometry2d().Radius = value;
                }
                catch (Exception e)
                {
                    HandleRADError(e, "Error in CircleGeometry2d.Radius wrapper set method");
                }

                if (blnLoggingOn)
                {
                    m_log.LogFunctionEnd("CircleGeometry2d.Radius");
                }
            }
        }



        /// <summary>
        /// The new center goes only to COM and nothing is cached here, so later reads such as
        /// GetCenterPoint query COM again.
        /// </summary>
        public void SetCenterPoint(double x, double y)
        {
            if (m_bIsLogging)
            {
                m_log.LogFunctionStart("CircleGeometry2d.SetCenterPoint", this, 2);
                m_log.LogParameter("In", "System.Double", x.ToString());
                m_log.LogParameter("In", "System.Double", y.ToString());
            }

            try
            {
                GetInternalComRadCircleGeometry2d().SetCenterPoint(x, y);
            }
            catch (Exception e)
            {
                HandleRADError(e, "Error in CircleGeometry2d.SetCenterPoint wrapper method");
            }

            if (m_bIsLogging)
            {
                m_log.LogFunctionEnd("CircleGeometry2d.SetCenterPoint");
            }
        }


        /// <summary>
        /// Returns the COM success flag and, through newObject, a new wrapper around the
        /// transformed geometry. newObject stays null if the call fails, or if COM returns a type
        /// other than ellipse or circle.
        /// </summary>
        public bool Transform(Transform objTransform, out object newObject)
        {
            bool blnRetVal = false;
            newObject = null;

            if (m_bIsLogging)
            {
                m_log.LogFunctionStart("CircleGeometry2d.Transform", this, 1);
                m_log.LogParameter("In", objTransform);
            }

            try
            {
                valnovex.CircleGeometry2d obj_Circle = (valnovex.CircleGeometry2d)ComRadObject;
                if (obj_Circle == null)
                {
                    throw new Exceptions.Rad2dInvalidComObject("CircleGeometry2d method returned null COM object", m_log);
                }

                // A null objTransform throws NullReferenceException here, and it is handled like
                // the other failures.
                valnovex.Transform objComTransform = objTransform.GetInternalComRadTransform();
                if (objComTransform == null)
                {
                    throw new Exceptions.Rad2dInvalidComObject("GetInternalComRadTransform method returned null COM object", m_log);
                }

                object objNewObject = null;
                // blnRetVal is set before the null check below. If COM returns true with no object
                // and HandleRADError returns, the method still returns true with newObject null.
                blnRetVal = obj_Circle.Transform(objComTransform, ref objNewObject);

                if (objNewObject == null)
                {
                    throw new Exceptions.Rad2dInvalidComObject("Transform method returned null COM object .", m_log);
                }

                // The result type is checked at run time because the transformed geometry may be
                // an ellipse rather than a circle, and each needs its own wrapper.
                valnovex.ObjectType eType = ApplicationStarter.GetRADObjectType(objNewObject);
                if (valnovex.ObjectType.igEllipseGeometry2d == eType)
                {
                    newObject = new EllipseGeometry2d((valnovex.EllipseGeometry2d)objNewObject);
                }
                else if (valnovex.ObjectType.igCircleGeometry2d == eType)
                {
                    newObject = new CircleGeometry2d((valnovex.CircleGeometry2d)objNewObject);
                }
            }
            catch (Exception e)
            {
                HandleRADError(e, "Error in CircleGeometry2d.Transform wrapper method");
            }

            if (m_bIsLogging)
            {
                m_log.LogFunctionEnd("CircleGeometry2d.Transform");
            }

            return blnRetVal;

        }


        #endregion

        #endregion

        #region "Property methods"

        /// <summary>
        /// Reads the type from COM and casts it to the managed ObjectType by integer value.
        /// igUnknownType is returned when the COM read fails.
        /// </summary>
        public override ObjectType Type
        {
            get
            {
                ObjectType enumObjectType = ObjectType.igUnknownType;
                valnovex.ObjectType eType;

                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("CircleGeometry2d.Type", this, 1);
                }

                try
                {
                    eType = GetInternalComRadCircleGeometry2d().Type;
                    enumObjectType = (ObjectType)eType;
                }
                catch (Exception e)
                {
                    HandleRADError(e, "Error in CircleGeometry2d.Type wrapper method");
                }

                if (m_bIsLogging)
                {
                    m_log.LogParameter("Return", enumObjectType.GetType().ToString(),
                    enumObjectType.ToString());
                    m_log.LogFunctionEnd("CircleGeometry2d.Type");
                }

                return enumObjectType;
            }
        }

        #endregion

        #region IDisposable Members

        public void Dispose()
        {
            Dispose(true);
            // Called after Dispose(true) so the finalizer does not repeat this cleanup with false.
            GC.SuppressFinalize(this);
        }

        protected override void Dispose(bool bDisposing)
        {
            // The flag makes repeated Dispose calls reach base.Dispose only once. It is set after
            // the base call, so if the base throws, the flag stays false.
            if (!m_bDisposed)
            {
                // Call the base class which will handle proper disposal of 
                // the base parts
                base.Dispose(bDisposing);

                m_bDisposed = true;
            }
        }

        #endregion
    }
}
