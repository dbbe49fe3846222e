/*
 * Wraps an engine elliptical arc COM object so managed callers can define it, read and change its
 * points, radii and angles, extend it, intersect it with another arc and transform it. Every
 * public member follows the same sequence: optionally log the call and its inputs, forward the
 * call to the COM object inside a try block, pass any exception to HandleRADError, then optionally
 * log outputs and the end of the call. The wrapped COM object lives in the base class and is
 * reached through ComRadObject, usually by way of GetInternalComRadEllipticalArcGeometry2d. If
 * HandleRADError returns without throwing, each member carries on with the default value it set
 * before the call.
 */
using Valnovex.RAD2D.Exceptions;
using Valnovex.RAD2D.Interop.RAD2D;
using System;
using System.Linq;

namespace Valnovex.RAD2D
{
    /// <summary>
    /// Holds one COM elliptical arc, handed to it by internal code only, and takes part in the base
    /// class dispose pattern.
    /// </summary>
    public class EllipticalArcGeometry2d : GeometryBaseEx, IDisposable
    {
        #region #members

        /// <summary>
        /// Set once the first Dispose call has run, so later calls, including the finalizer's,
        /// return at once.
        /// </summary>
        private bool m_bDisposed = false;
        #endregion //members
        /// <summary>
        /// The base constructor receives the COM object before the null check runs, so a null
        /// argument reaches the base class first and only then causes ArgumentNullException.
        /// </summary>
        internal EllipticalArcGeometry2d(Interop.RAD2D.EllipticalArcGeometry2d ellipticalArcGeometry2d)
                                                                                        : base(ellipticalArcGeometry2d)
        {
            if (null == ellipticalArcGeometry2d)
                throw new ArgumentNullException("EllipticalArcGeometry2d");
        }

        /// <summary>
        /// Runs only if Dispose() was never called, because Dispose() suppresses finalization;
        /// passes false so the base class knows it is running from the finalizer.
        /// </summary>
        ~EllipticalArcGeometry2d()
        {
            Dispose(false);
        }

        /// <summary>
        /// Hands back the stored COM object unchanged.
        /// </summary>
        internal override object ComfromNet()
        {
            return this.ComRadObject;
        }

        /// <summary>
        /// The explicit cast throws InvalidCastException if the stored object is another COM type
        /// and returns null if nothing is stored; callers invoke it inside their try blocks, so
        /// either failure reaches HandleRADError.
        /// </summary>
        internal Interop.RAD2D.EllipticalArcGeometry2d GetInternalComRadEllipticalArcGeometry2d()
        {
            return (Interop.RAD2D.EllipticalArcGeometry2d)this.ComRadObject;
        }

        /// <summary>
        /// Redefines the arc in place from a center, a major axis vector, a ratio, an orientation
        /// and start and end angles; the values are passed to the engine unchanged apart from the
        /// orientation enum.
        /// </summary>
        public void DefineByCenter(double xCenter, double yCenter, double xMajorAxis, double yMajorAxis, double ratio, Geom2dOrientationConstants orientation,
            double startAngle, double endAngle)
        {
            // Each parameter is logged as text in argument order, so the log lines match the
            // signature from xCenter to endAngle.
            if (this.m_bIsLogging)
            {
                m_log.LogFunctionStart("EllipticalArcGeometry2d.DefineByCenter", this, 7);
                m_log.LogParameter("In", "System.Double", xCenter.ToString());
                m_log.LogParameter("In", "System.Double", yCenter.ToString());
                m_log.LogParameter("In", "System.Double", xMajorAxis.ToString());
                m_log.LogParameter("In", "System.Double", yMajorAxis.ToString());
                m_log.LogParameter("In", "System.Double", ratio.ToString());
                m_log.LogParameter("In", orientation.GetType().ToString(), orientation.ToString());
                m_log.LogParameter("In", "System.Double", startAngle.ToString());
                m_log.LogParameter("In", "System.Double", endAngle.ToString());
            }
            try
            {
                // The managed orientation is converted to the interop enum by a numeric cast, so
                // the two enums must keep the same underlying values.
                this.GetInternalComRadEllipticalArcGeometry2d().DefineByCenter(xCenter, yCenter, xMajorAxis, yMajorAxis, ratio, (Interop.RAD2D.Geom2dOrientationConstants)orientation, startAngle, endAngle);
            }
            catch (System.Exception ex)
            {
                // If HandleRADError returns without throwing, the arc keeps whatever state the
                // engine left it in and the end of the call is still logged.
                HandleRADError(ex, "Error in ArcGeometry2d.DefineByCenter wrapper method");
            }
            if (this.m_bIsLogging)
            {
                m_log.LogFunctionEnd("EllipticalArcGeometry2d.DefineByCenter");
            }
        }

        /// <summary>
        /// Redefines the arc as the part of an existing ellipse between two angles; the ellipse
        /// wrapper must still hold a live COM object.
        /// </summary>
        public void DefineByStartEndEllipse(EllipseGeometry2d ellipse, double startAngle, double endAngle)
        {
            // The logging flag is read once here, so the start and end entries are both written or
            // both skipped even if logging is switched during the call.
            bool bLogging = m_log.IsLogging();
            if (bLogging)
            {
                m_log.LogFunctionStart("EllipticalArcGeometry2d.DefineByStartEndEllipse", this);
                m_log.LogParameter("In", ellipse);
                m_log.LogParameter("In", "System.Double", startAngle.ToString());
                m_log.LogParameter("In", "System.Double", endAngle.ToString());
            }
            try
            {
                // A null ellipse throws NullReferenceException here, which the catch below sends
                // to HandleRADError like any engine failure.
                Interop.RAD2D.EllipseGeometry2d comEllipseGeometry2d = ellipse.GetInternalComRadEllipseGeometry2d();

                if (null == comEllipseGeometry2d)
                {
                    // This explicit throw sits inside the try block, so it also ends up in
                    // HandleRADError instead of reaching the caller directly.
                    throw new Rad2dInvalidComObject("GetInternalComRadEllipticalArcGeometry2d method returned null COM object", m_log);
                }
                this.GetInternalComRadEllipticalArcGeometry2d().DefineByStartEndEllipse(comEllipseGeometry2d, startAngle, endAngle);
            }
            catch (System.Exception ex)
            {
                HandleRADError(ex, "Error in EllipticalArcGeometry2d.DefineByStartEndEllipse wrapper method");
            }
            if (bLogging)
            {
                m_log.LogFunctionEnd("EllipticalArcGeometry2d.DefineByStartEndEllipse");
            }
        }

        /// <summary>
        /// Asks the engine to extend one end of the arc toward the point (x, y); start chooses the
        /// end and is passed through unchanged.
        /// </summary>
        public bool ExtendToPoint(double x, double y, bool start)
        {
            // Stays false if the engine call fails and HandleRADError returns, so callers cannot
            // tell a failure apart from the engine refusing the extension.
            bool returnValue = false;
            if (this.m_bIsLogging)
            {
                m_log.LogFunctionStart("EllipticalArcGeometry2d.SmartFrame2d", this, 4);
                m_log.LogParameter("In", "System.Double", x.ToString());
                m_log.LogParameter("In", "System.Double", y.ToString());
                m_log.LogParameter("In", "System.Double", start.ToString());
            }
            try
            {
                returnValue = this.GetInternalComRadEllipticalArcGeometry2d().ExtendToPoint(x, y, start);
            }
            catch (System.Exception ex)
            {
                HandleRADError(ex, "Error in EllipticalArcGeometry2d.ExtendToPoint wrapper method");
            }
            if (this.m_bIsLogging)
            {
                m_log.LogParameter("Return", "System.Boolean", returnValue.ToString());
                m_log.LogFunctionEnd("EllipticalArcGeometry2d.ExtendToPoint");
            }
            return returnValue;
        }

        /// <summary>
        /// Fills x and y with the arc's center; nothing is logged on entry because the values only
        /// matter after the call.
        /// </summary>
        public void GetCenterPoint(ref double x, ref double y)
        {
            if (this.m_bIsLogging)
            {
                m_log.LogFunctionStart("EllipticalArcGeometry2d.GetCenterPoint", this, 2);
                
            }
            try
            {
                this.GetInternalComRadEllipticalArcGeometry2d().GetCenterPoint(ref x, ref y);
            }
            catch (System.Exception ex)
            {
                HandleRADError(ex, "Error in EllipticalArcGeometry2d.GetCenterPoint wrapper method");
            }
            if (this.m_bIsLogging)
            {
                // Logged after the call, so the log records the coordinates as they stand on
                // return.
                m_log.LogParameter("Ref", "System.Double", x.ToString());
                m_log.LogParameter("Ref", "System.Double", y.ToString());
                m_log.LogFunctionEnd("EllipticalArcGeometry2d.GetCenterPoint");
            }
        }

        /// <summary>
        /// Fills x and y with the arc's end point through the engine's ref parameters.
        /// </summary>
        public void GetEndPoint(ref double x, ref double y)
        {
            if (this.m_bIsLogging)
            {
                m_log.LogFunctionStart("EllipticalArcGeometry2d.GetEndPoint", this, 2);
            }
            try
            {
                this.GetInternalComRadEllipticalArcGeometry2d().GetEndPoint(ref x, ref y);
            }
            catch (System.Exception ex)
            {
                HandleRADError(ex, "Error in EllipticalArcGeometry2d.GetEndPoint wrapper method");
            }
            if (this.m_bIsLogging)
            {
                // Values are logged after the engine has written them, matching the pattern in
                // GetCenterPoint.
                m_log.LogParameter("Ref", "System.Double", x.ToString());
                m_log.LogParameter("Ref", "System.Double", y.ToString());
                m_log.LogFunctionEnd("EllipticalArcGeometry2d.GetEndPoint");
            }
        }

        /// <summary>
        /// Fills both end points in one engine call: (x1, y1) and then (x2, y2), in the order the
        /// engine returns them.
        /// </summary>
        public void GetEndPoints(ref double x1, ref double y1, ref double x2, ref double y2)
        {
            if (this.m_bIsLogging)
            {
                m_log.LogFunctionStart("EllipticalArcGeometry2d.GetEndPoints", this, 4);
            }
            try
            {
                this.GetInternalComRadEllipticalArcGeometry2d().GetEndPoints(ref x1, ref y1, ref x2, ref y2);
            }
            catch (System.Exception ex)
            {
                HandleRADError(ex, "Error in EllipticalArcGeometry2d.GetEndPoints wrapper method");
            }
            if (this.m_bIsLogging)
            {
                m_log.LogParameter("Ref", "System.Double", x1.ToString());
                m_log.LogParameter("Ref", "System.Double", y1.ToString());
                m_log.LogParameter("Ref", "System.Double", x2.ToString());
                m_log.LogParameter("Ref", "System.Double", y2.ToString());
                m_log.LogFunctionEnd("EllipticalArcGeometry2d.GetEndPoints");
            }
        }

        /// <summary>
        /// Fills x and y with the arc's start point through the engine's ref parameters.
        /// </summary>
        public void GetStartPoint(ref double x, ref double y)
        {
            if (this.m_bIsLogging)
            {
                m_log.LogFunctionStart("EllipticalArcGeometry2d.GetStartPoint", this, 2);
            }
            try
            {
                this.GetInternalComRadEllipticalArcGeometry2d().GetStartPoint(ref x, ref y);
            }
            catch (System.Exception ex)
            {
                HandleRADError(ex, "Error in EllipticalArcGeometry2d.GetStartPoint wrapper method");
            }
            if (this.m_bIsLogging)
            {
                m_log.LogParameter("Ref", "System.Double", x.ToString());
                m_log.LogParameter("Ref", "System.Double", y.ToString());
                m_log.LogFunctionEnd("EllipticalArcGeometry2d.GetStartPoint");
            }
        }

        /// <summary>
        /// Intersects this arc with another elliptical arc; the engine reports the point count, a
        /// point array and an overlap flag array through the ref arrays.
        /// </summary>
        public void Intersect(EllipticalArcGeometry2d objEllipticalArcGeom2d, 
                                                        out int iNumPoints, ref double[] PointArray, ref bool[] IsOverlappedArray)
        {
            bool bLogging = m_log.IsLogging();
            // Set before anything else so the out parameter is assigned even when the engine call
            // fails and HandleRADError returns.
            iNumPoints = 0;
            if (bLogging)
            {
                m_log.LogFunctionStart("CircleGeometry2d.Intersect", this, 4);
                m_log.LogParameter("In", objEllipticalArcGeom2d);
            }
            try
            {
                // ComRadObject is assigned to the interop type without the helper used elsewhere,
                // on this wrapper and on the other arc alike; a null objEllipticalArcGeom2d throws
                // here, inside the try block.
                Interop.RAD2D.EllipticalArcGeometry2d comEllipticalArcGeom2d = this.ComRadObject;
                Interop.RAD2D.EllipticalArcGeometry2d comEllipticalArcGeom2dToIntersect = objEllipticalArcGeom2d.ComRadObject;
                // The arrays are boxed into object variables because the COM method takes them by
                // ref as untyped values and may hand back new arrays.
                object oPointArray = PointArray;
                object oIsOverlappedArray = IsOverlappedArray;
                comEllipticalArcGeom2d.Intersect(comEllipticalArcGeom2dToIntersect, ref iNumPoints, ref oPointArray, ref oIsOverlappedArray);
                // The returned arrays are cast back and replace the caller's arrays; if the engine
                // call throws, these lines are skipped and the caller keeps its original arrays.
                PointArray = (double[])oPointArray;
                IsOverlappedArray = (bool[])oIsOverlappedArray;
            }
            catch (System.Exception ex)
            {
                HandleRADError(ex, "Error in CircleGeometry2d.Intersect wrapper method");
            }
            if (bLogging)
            {
                m_log.LogParameter("In", "System.Int32", iNumPoints.ToString());
                m_log.LogParameter("In", PointArray);
                m_log.LogParameter("In", IsOverlappedArray);
                m_log.LogFunctionEnd("CircleGeometry2d.Intersect");
            }
        }

        /// <summary>
        /// Read-only flag taken from the engine; reads false if the call fails and HandleRADError
        /// returns.
        /// </summary>
        public bool IsClosed
        {
            get
            {
                bool returnValue = false;
                if (this.m_bIsLogging)
                {
                    m_log.LogFunctionStart("EllipticalArcGeometry2d.IsClosed", this, 1);                   
                }
                try
                {
                    returnValue = this.GetInternalComRadEllipticalArcGeometry2d().IsClosed;
                }
                catch (System.Exception ex)
                {
                    HandleRADError(ex, "Error in EllipticalArcGeometry2d.IsClosed wrapper method");
                }
                if (this.m_bIsLogging)
                {
                    m_log.LogParameter("Return", "System.Boolean", returnValue.ToString());
                    m_log.LogFunctionEnd("EllipticalArcGeometry2d.IsClosed");
                }
                return returnValue;
            }
        }

        /// <summary>
        /// Returns base.Length, with no logging or error handling of its own in this class.
        /// </summary>
        public double Length
        {
            get
            {
                return base.Length;
            }
        }

        /// <summary>
        /// Major radius read from and written to the engine; the getter returns 0 if the call fails
        /// and HandleRADError returns.
        /// </summary>
        public double MajorRadius
        {
            get
            {
                double returnValue = 0;
                if (this.m_bIsLogging)
                {
                    m_log.LogFunctionStart("EllipticalArcGeometry2d.MajorRadius", this, 1);
                }
                try
                {
                    returnValue = this.GetInternalComRadEllipticalArcGeometry2d().MajorRadius;
                }
                catch (System.Exception ex)
                {
                    HandleRADError(ex, "Error in EllipticalArcGeometry2d.MajorRadius wrapper get method");
                }
                if (this.m_bIsLogging)
                {
                    m_log.LogParameter("Return", "System.Double", returnValue.ToString());
                    m_log.LogFunctionEnd("EllipticalArcGeometry2d.MajorRadius");
                }
                return returnValue;
            }
            // The new radius is handed to the engine without any range check in the wrapper, so
            // invalid values are only caught if the engine rejects them.
            set
            {
                if (this.m_bIsLogging)
                {
                    m_log.LogFunctionStart("EllipticalArcGeometry2d.MajorRadius", this, 1);                   
                    m_log.LogParameter("In", "System.Double", value.ToString());
                }
                try
                {
                    this.GetInternalComRadEllipticalArcGeometry2d().MajorRadius = value;
                }
                catch (System.Exception ex)
                {
                    HandleRADError(ex, "Error in EllipticalArcGeometry2d.MajorRadius wrapper get method");
                }
                if (this.m_bIsLogging)
                {
                    m_log.LogFunctionEnd("EllipticalArcGeometry2d.MajorRadius");
                }
            }
        }

        /// <summary>
        /// Minor radius, handled the same way as MajorRadius: unchecked writes, and 0 on a failed
        /// read.
        /// </summary>
        public double MinorRadius
        {
            get
            {
                double returnValue = 0;
                if (this.m_bIsLogging)
                {
                    m_log.LogFunctionStart("EllipticalArcGeometry2d.MinorRadius", this, 1);
                }
                try
                {
                    returnValue = this.GetInternalComRadEllipticalArcGeometry2d().MinorRadius;
                }
                catch (System.Exception ex)
                {
                    HandleRADError(ex, "Error in EllipticalArcGeometry2d.MinorRadius wrapper get method");
                }
                if (this.m_bIsLogging)
                {
                    m_log.LogParameter("Return", "System.Double", returnValue.ToString());
                    m_log.LogFunctionEnd("EllipticalArcGeometry2d.MinorRadius");
                }
                return returnValue;
            }
            // No check against MajorRadius is made here; any consistency rule between the two
            // radii is left to the engine.
            set
            {
                if (this.m_bIsLogging)
                {
                    m_log.LogFunctionStart("EllipticalArcGeometry2d.MinorRadius", this, 1);
                    m_log.LogParameter("In", "System.Double", value.ToString());
                }
                try
                {
                    this.GetInternalComRadEllipticalArcGeometry2d().MinorRadius = value;
                }
                catch (System.Exception ex)
                {
                    HandleRADError(ex, "Error in EllipticalArcGeometry2d.MinorRadius wrapper get method");
                }
                if (this.m_bIsLogging)
                {
                    m_log.LogFunctionEnd("EllipticalArcGeometry2d.MinorRadius");
                }
            }
        }

        /// <summary>
        /// Orientation of the arc, converted by a numeric cast between the managed and interop
        /// enums in both directions.
        /// </summary>
        public Geom2dOrientationConstants Orientation
        {
            get
            {
                // The zero value of the enum is the fallback returned when the engine call fails
                // and HandleRADError returns.
                Geom2dOrientationConstants returnValue = (Geom2dOrientationConstants)0;
                if (this.m_bIsLogging)
                {
                    m_log.LogFunctionStart("EllipticalArcGeometry2d.Orientation", this, 1);
                }
                try
                {
                    returnValue = (Geom2dOrientationConstants)this.GetInternalComRadEllipticalArcGeometry2d().Orientation;
                }
                catch (System.Exception ex)
                {
                    HandleRADError(ex, "Error in EllipticalArcGeometry2d.Orientation wrapper get method");
                }
                if (this.m_bIsLogging)
                {
                    m_log.LogParameter("Return", "System.Int32", returnValue.ToString());
                    m_log.LogFunctionEnd("EllipticalArcGeometry2d.Orientation");
                }
                return returnValue;
            }
            set
            {
                if (this.m_bIsLogging)
                {
                    m_log.LogFunctionStart("EllipticalArcGeometry2d.Orientation", this, 1);                    
                    m_log.LogParameter("In", "System.Int32", value.ToString());
                }
                try
                {
                    // Casts ComRadObject directly and checks for null itself; the explicit throw
                    // below is caught by the same catch block and goes to HandleRADError.
                    Interop.RAD2D.EllipticalArcGeometry2d comEllipticalArcGeom2d = (Interop.RAD2D.EllipticalArcGeometry2d)this.ComRadObject;
                    if (null == comEllipticalArcGeom2d)
                    {                        
                        throw new Rad2dInvalidComObject("EllipticalArcGeometry2d object returned from  COM is null", m_log);
                    }
                    // Numeric cast to the interop enum, so the managed value must match an interop
                    // member by number.
                    comEllipticalArcGeom2d.Orientation = (Interop.RAD2D.Geom2dOrientationConstants)value;
                }
                catch (System.Exception ex)
                {
                    HandleRADError(ex, "Error in EllipticalArcGeometry2d.Orientation wrapper set method");
                }
                if (this.m_bIsLogging)
                {
                    m_log.LogFunctionEnd("EllipticalArcGeometry2d.Orientation");
                }
            }
        }

        /// <summary>
        /// Rotation angle of the arc, read from and written to the engine without conversion.
        /// </summary>
        public double RotationAngle
        {
            get
            {
                // Returned as 0 if the engine read fails and HandleRADError returns.
                double returnValue = 0;
                if (this.m_bIsLogging)
                {
                    m_log.LogFunctionStart("EllipticalArcGeometry2d.RotationAngle", this, 1);
                }
                try
                {
                    returnValue = this.GetInternalComRadEllipticalArcGeometry2d().RotationAngle;
                }
                catch (System.Exception ex)
                {
                    HandleRADError(ex, "Error in EllipticalArcGeometry2d.Range wrapper method");
                }
                if (this.m_bIsLogging)
                {
                    m_log.LogParameter("Return", "System.Double", returnValue.ToString());
                    m_log.LogFunctionEnd("EllipticalArcGeometry2d.RotationAngle");
                }
                return returnValue;
            }
            set
            {
                if (this.m_bIsLogging)
                {
                    m_log.LogFunctionStart("EllipticalArcGeometry2d.RotationAngle", this, 1);
                    m_log.LogParameter("In", "System.Double", value.ToString());
                }
                try
                {
                    // The value is passed unchanged; the wrapper makes no normalization or unit
                    // conversion.
                    this.GetInternalComRadEllipticalArcGeometry2d().RotationAngle = value;
                }
                catch (System.Exception ex)
                {
                    HandleRADError(ex, "Error in EllipticalArcGeometry2d.Range wrapper method");
                }
                if (this.m_bIsLogging)
                {
                    m_log.LogFunctionEnd("EllipticalArcGeometry2d.RotationAngle");
                }
            }
        }

        /// <summary>
        /// Moves the arc's center to (x, y) through a single engine call.
        /// </summary>
        public void SetCenterPoint(double x, double y)
        {
            if (this.m_bIsLogging)
            {
                m_log.LogFunctionStart("EllipticalArcGeometry2d.SetCenterPoint", this, 2);
                m_log.LogParameter("In", "System.Double", x.ToString());
                m_log.LogParameter("In", "System.Double", y.ToString());
            }
            try
            {
                this.GetInternalComRadEllipticalArcGeometry2d().SetCenterPoint(x, y);
            }
            catch (System.Exception ex)
            {
                HandleRADError(ex, "Error in EllipticalArcGeometry2d.SetCenterPoint wrapper method");
            }
            if (this.m_bIsLogging)
            {
                m_log.LogFunctionEnd("EllipticalArcGeometry2d.SetCenterPoint");
            }
        }

        /// <summary>
        /// Sets the arc's end point to (x, y) through the engine; how the rest of the arc adapts is
        /// decided by the engine.
        /// </summary>
        public void SetEndPoint(double x, double y)
        {
            if (this.m_bIsLogging)
            {
                m_log.LogFunctionStart("EllipticalArcGeometry2d.SetEndPoint", this, 2);
                m_log.LogParameter("In", "System.Double", x.ToString());
                m_log.LogParameter("In", "System.Double", y.ToString());
            }
            try
            {
                this.GetInternalComRadEllipticalArcGeometry2d().SetEndPoint(x, y);
            }
            catch (System.Exception ex)
            {
                HandleRADError(ex, "Error in EllipticalArcGeometry2d.SetEndPoint wrapper method");
            }
            if (this.m_bIsLogging)
            {
                m_log.LogFunctionEnd("EllipticalArcGeometry2d.SetEndPoint");
            }
        }

        /// <summary>
        /// Sets the arc's start point to (x, y) through the engine; how the rest of the arc adapts
        /// is decided by the engine.
        /// </summary>
        public void SetStartPoint(double x, double y)
        {
            if (this.m_bIsLogging)
            {
                m_log.LogFunctionStart("EllipticalArcGeometry2d.SetStartPoint", this, 2);
                m_log.LogParameter("In", "System.Double", x.ToString());
                m_log.LogParameter("In", "System.Double", y.ToString());
            }
            try
            {
                this.GetInternalComRadEllipticalArcGeometry2d().SetStartPoint(x, y);
            }
            catch (System.Exception ex)
            {
                HandleRADError(ex, "Error in EllipticalArcGeometry2d.SetStartPoint wrapper method");
            }
            if (this.m_bIsLogging)
            {
                m_log.LogFunctionEnd("EllipticalArcGeometry2d.SetStartPoint");
            }
        }

        /// <summary>
        /// Start angle of the arc, read from and written to the engine without conversion.
        /// </summary>
        public double StartAngle
        {
            get
            {
                // Returned as 0 if the engine read fails and HandleRADError returns.
                double returnValue = 0;
                if (this.m_bIsLogging)
                {
                    m_log.LogFunctionStart("EllipticalArcGeometry2d.StartAngle", this, 1);
                }
                try
                {
                    returnValue = this.GetInternalComRadEllipticalArcGeometry2d().StartAngle;
                }
                catch (System.Exception ex)
                {
                    HandleRADError(ex, "Error in EllipticalArcGeometry2d.StartAngle wrapper method");
                }
                if (this.m_bIsLogging)
                {
                    m_log.LogParameter("Return", "System.Double", returnValue.ToString());
                    m_log.LogFunctionEnd("EllipticalArcGeometry2d.StartAngle");
                }
                return returnValue;
            }
            set
            {
                if (this.m_bIsLogging)
                {
                    m_log.LogFunctionStart("EllipticalArcGeometry2d.SmartFrame2d", this, 1);
                    m_log.LogParameter("In", "System.Double", value.ToString());
                }
                try
                {
                    // The new start angle goes to the engine unchanged, with no range check in the
                    // wrapper.
                    this.GetInternalComRadEllipticalArcGeometry2d().StartAngle = value;
                }
                catch (System.Exception ex)
                {
                    HandleRADError(ex, "Error in EllipticalArcGeometry2d.StartAngle wrapper method");
                }
                if (this.m_bIsLogging)
                {
                    m_log.LogFunctionEnd("EllipticalArcGeometry2d.StartAngle");
                }
            }
        }

        /// <summary>
        /// Sweep angle of the arc, read from and written to the engine without conversion.
        /// </summary>
        public double SweepAngle
        {
            get
            {
                // Returned as 0 if the engine read fails and HandleRADError returns.
                double returnValue = 0;
                if (this.m_bIsLogging)
                {
                    m_log.LogFunctionStart("EllipticalArcGeometry2d.SweepAngle", this, 1);
                }
                try
                {
                    returnValue = this.GetInternalComRadEllipticalArcGeometry2d().SweepAngle;
                }
                catch (System.Exception ex)
                {
                    HandleRADError(ex, "Error in EllipticalArcGeometry2d.SweepAngle wrapper method");
                }
                if (this.m_bIsLogging)
                {
                    m_log.LogParameter("Return", "System.Double", returnValue.ToString());
                    m_log.LogFunctionEnd("EllipticalArcGeometry2d.SweepAngle");
                }
                return returnValue;
            }
            set
            {
                if (this.m_bIsLogging)
                {
                    m_log.LogFunctionStart("EllipticalArcGeometry2d.SweepAngle", this, 1);
                    m_log.LogParameter("In", "System.Double", value.ToString());
                }
                try
                {
                    // The new sweep angle goes to the engine unchanged, with no range check in the
                    // wrapper.
                    this.GetInternalComRadEllipticalArcGeometry2d().SweepAngle = value;
                }
                catch (System.Exception ex)
                {
                    HandleRADError(ex, "Error in EllipticalArcGeometry2d.SweepAngle wrapper method");
                }
                if (this.m_bIsLogging)
                {
                    m_log.LogFunctionEnd("EllipticalArcGeometry2d.SweepAngle");
                }
            }
        }

        /// <summary>
        /// Applies a transform and, when the engine returns a result object, wraps it in the
        /// managed type that matches its engine object type; the bool result is the engine's own.
        /// </summary>
        public bool Transform(Transform transform, out object newObject)
        {
            bool returnValue = false;
            // Assigned first so the out parameter is null whenever the engine returns no object or
            // the call fails.
            newObject = null;
            if (this.m_bIsLogging)
            {
                m_log.LogFunctionStart("EllipticalArcGeometry2d.SmartFrame2d", this, 3);
                m_log.LogParameter("In", transform);
            }
            try
            {
                // Both COM objects are checked for null before the engine call, and each explicit
                // throw goes through the catch below to HandleRADError.
                Interop.RAD2D.EllipticalArcGeometry2d comEllipticalArcGeom2d = (Interop.RAD2D.EllipticalArcGeometry2d)this.ComRadObject;

                if (null == comEllipticalArcGeom2d)
                {                    
                    throw new Rad2dInvalidComObject("EllipticalArcGeometry2d method returned null COM object", m_log);
                }
                Interop.RAD2D.Transform comTransform = transform.GetInternalComRadTransform();

                if (null == comTransform)
                {
                    throw new Rad2dInvalidComObject("GetInternalComRadTransform method returned null COM object", m_log);
                }

                // The engine fills this ref slot with the result object; it stays null if the
                // engine produces none.
                object comoutObj = null;
                returnValue = comEllipticalArcGeom2d.Transform(comTransform, ref comoutObj);

                // The result's engine type picks the wrapper: an elliptical arc, a line or a
                // B-spline curve; any other type is rejected with an exception.
                if (comoutObj != null)
                {
                    Interop.RAD2D.ObjectType comTypeCheck = 0;
                    comTypeCheck = ApplicationStarter.GetRADObjectType(comoutObj);
                    if (comTypeCheck == Interop.RAD2D.ObjectType.igEllipticalArc2d)
                    {
                        newObject = new EllipticalArcGeometry2d((Interop.RAD2D.EllipticalArcGeometry2d)comoutObj);
                    }
                    else if (comTypeCheck == Interop.RAD2D.ObjectType.igLine2d)
                    {
                        newObject = new LineGeometry2d((Interop.RAD2D.LineGeometry2d)comoutObj);
                    }
                    else if (comTypeCheck == Interop.RAD2D.ObjectType.igBsplineCurve2d)
                    {
                        newObject = new BSplineCurveGeometry2d((Interop.RAD2D.BSplineCurveGeometry2d)comoutObj);
                    }
                    else
                    {
                        // Thrown inside the try block, so it reaches HandleRADError; by then
                        // returnValue already holds the engine's result while newObject is still
                        // null.
                        throw new Rad2dInvalidComObject("Error in EllipticalArcGeometry2d.Transform wrapper method : Transform method returned invalid object", m_log);
                    }
                }
            }
            catch (System.Exception ex)
            {
                HandleRADError(ex, "Error in EllipticalArcGeometry2d.Transform wrapper method");
            }
            if (this.m_bIsLogging)
            {                
                m_log.LogParameter("Out", newObject);
                m_log.LogParameter("Return", "System.Boolean", returnValue.ToString());
                m_log.LogFunctionEnd("EllipticalArcs2d.GetLayerGroupDisplay");
            }
            return returnValue;
        }

        /// <summary>
        /// Reports the engine's object type, converted by a numeric cast from the interop enum to
        /// the managed one.
        /// </summary>
        public override ObjectType Type
        {
            get
            {
                // Stays igUnknownType if the engine call fails and HandleRADError returns.
                ObjectType returnValue = ObjectType.igUnknownType;
                if (this.m_bIsLogging)
                {
                    m_log.LogFunctionStart("EllipticalArcGeometry2d.Type", this, 1);
                }
                try
                {
                    Interop.RAD2D.ObjectType comType = this.GetInternalComRadEllipticalArcGeometry2d().Type;
                    returnValue = (ObjectType)comType;
                }
                catch (System.Exception ex)
                {
                    HandleRADError(ex, "Error in EllipticalArcGeometry2d.Type wrapper method");
                }
                if (this.m_bIsLogging)
                {
                    m_log.LogParameter("Return", returnValue.GetType().ToString(), returnValue.ToString());
                    m_log.LogFunctionEnd("EllipticalArcGeometry2d.Type");
                }
                return returnValue;
            }
        }

        /// <summary>
        /// Releases through the shared Dispose(bool) path, then stops the finalizer from running
        /// the same cleanup again.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        
        /// <summary>
        /// Guarded by m_bDisposed so base.Dispose runs at most once for this object, whether it is
        /// reached through Dispose() or the finalizer.
        /// </summary>
        protected override void Dispose(Boolean bDisposing)
        {
            if (m_bDisposed == true)
            {
                return;
            }

            base.Dispose(bDisposing);

            // Set after base.Dispose, so if the base call throws, a later Dispose call will try
            // again.
            m_bDisposed = true;
        }
    }
}
