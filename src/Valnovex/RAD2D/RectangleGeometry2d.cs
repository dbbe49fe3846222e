/*
 * Wraps one rectangle geometry object from the drawing program's COM automation layer so that
 * scripts can define, measure, move, scale, test and transform it through managed calls. Every
 * public member follows the same path. When logging is on, it writes a start entry and its inputs.
 * It then makes one call on the wrapped COM object inside a try block and hands any exception to
 * HandleRADError with a message naming the member. Last, it logs the result and an end entry.
 * Getters start from a default value, so if HandleRADError lets control return, the caller gets
 * that default rather than a COM value. The wrapper stores no geometry of its own: every value is
 * read from or written to the COM object on each access.
 */
using System;

namespace Valnovex.RAD2D
{
    /// <summary>
    /// RectangleGeometry2d class is the 2D geometry for which information is stored as two pair of opposite corners of the rectangle.
    /// Points 1 and 3 are one pair of corners, while Points 2 and 4 are the other
    /// </summary>
    public class RectangleGeometry2d : GeometryBaseEx, IDisposable
    {
        /// <summary>
        /// Set once the first Dispose(bool) call at this level has finished, so later calls from
        /// Dispose or the finalizer skip the base cleanup.
        /// </summary>
        private bool m_bDisposed = false;

        /// <summary>
        /// Wraps an existing COM rectangle. Only this assembly can create instances, from a COM
        /// object it already holds.
        /// </summary>
        internal RectangleGeometry2d(Interop.RAD2D.RectangleGeometry2d RectangleGeometry2d)
            : base(RectangleGeometry2d)
        {
            // The base constructor runs before this body, so it receives the argument even when it
            // is null. This check then stops construction with ArgumentNullException.
            if (RectangleGeometry2d == null)
                throw new ArgumentNullException("RectangleGeometry2d");
        }

        /// <summary>
        /// Runs only if Dispose was never called, because Dispose suppresses finalization. It
        /// passes false, the flag that marks cleanup started from the finalizer.
        /// </summary>
        ~RectangleGeometry2d()
        {
            Dispose(false);
        }    

        /// <summary>
        /// Hands back the wrapped COM object untyped, for code that only needs to pass it on to
        /// other COM calls.
        /// </summary>
        internal override object ComfromNet()
        {
            return ComRadObject;

        }

        /// <summary>
        /// Returns the same wrapped COM object cast to its rectangle interface. IsObjectInside uses
        /// this to unwrap the rectangle it is given, and the cast throws InvalidCastException if
        /// the held object is not that interface.
        /// </summary>
        internal Interop.RAD2D.RectangleGeometry2d GetInternalComRadRectangleGeometry2d()
        {
            return (Interop.RAD2D.RectangleGeometry2d)this.ComRadObject;
        }

        /// <summary>
        /// Property to accept or return the angle (in radians) about a designated pivot point at which orientation will occur.
        /// </summary>
        public double Angle
        {
            // Reads the angle, in radians per the summary, from the COM object on every call;
            // nothing is cached in the wrapper.
            get
            {
                // Logging is checked on each call, so when it is off no log strings are built.
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("RectangleGeometry2d.Angle", this, 1);
                }

                // This default is returned when the COM read fails and HandleRADError lets control
                // return. A result of 0 can therefore mean either a zero angle or a failed read.
                double angle = 0;

                try
                {
                    angle =  ComRadObject.Angle;
                }
                catch( Exception ex ) 
                {
                    // HandleRADError receives the exception and a message naming the member and
                    // whether it was a get or a set. The lines after it run only if it returns.
                    HandleRADError(ex, "RectangleGeometry2d.Angle Get Failed");
                }

                // The value is logged after the try block, so the logged return always matches the
                // returned value, including the 0 default after a failure.
                if (m_bIsLogging)
                {
                    m_log.LogParameter("Return", "System.Double", angle.ToString());
                    m_log.LogFunctionEnd("RectangleGeometry2d.Angle");
                }

                return  angle;
            }
            // The value goes to the COM object unchanged. Any range check or normalizing of the
            // angle is left to the COM side, and a rejected value is reported through
            // HandleRADError.
            set
            {                
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("RectangleGeometry2d.Angle", this, 1);
                    m_log.LogParameter("In", "System.String", value.ToString());
                }

                try
                {
                    ComRadObject.Angle = value;
                }
                catch (Exception ex)
                {
                    HandleRADError(ex, "RectangleGeometry2d.Angle Set Failed.");
                }

                if (m_bIsLogging)
                {
                    m_log.LogFunctionEnd("RectangleGeometry2d.Angle");
                }
            }
        }

        /// <summary>
        /// Property to accept or return the area enclosed by the rectangle.
        /// </summary>
        public double Area
        {
            // The area is read from the COM object each time rather than computed here from Width
            // and Height.
            get
            {
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("RectangleGeometry2d.Area", this, 1);
                }

                // Stays 0 if the read fails and HandleRADError returns.
                double area = 0;

                try
                {
                    area =  ComRadObject.Area;
                }
                catch( Exception ex ) 
                {
                    HandleRADError(ex, "RectangleGeometry2d.Area Get Failed.");
                }

                if (m_bIsLogging)
                {
                    m_log.LogParameter("Return", "System.Double", area.ToString());
                    m_log.LogFunctionEnd("RectangleGeometry2d.Area");
                }

                return area;
            }
            // Area is writable. The new area goes to the COM object as given, and how that changes
            // width or height is decided there, so read Width and Height back afterwards to see
            // the result.
            set
            {
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("RectangleGeometry2d.Area", this, 1);
                    m_log.LogParameter("In", "System.Double", value.ToString());
                }

                try
                {
                    ComRadObject.Area = value;
                }
                catch (Exception ex)
                {
                    HandleRADError(ex, "RectangleGeometry2d.Area Set Failed.");
                }

                if (m_bIsLogging)
                {
                    m_log.LogFunctionEnd("RectangleGeometry2d.Area");
                }
            }
        }

        /// <summary>
        /// Sets up the RectangleGeometry2d with two opposite corners of the rectangle.
        /// </summary>
        /// <param name="X1">X coordinate of one corner of the rectangle.</param>
        /// <param name="Y1">Y coordinate of one corner of the rectangle.</param>
        /// <param name="X2">X coordinate of one of the two corners of the rectangle adjacent to the corner specified by X1 Y1.</param>
        /// <param name="Y2">Y coordinate of one of the two corners of the rectangle adjacent to the corner specified by X1 Y1.</param>
        public void DefineBy2Points(double X1, double Y1, double X2, double Y2)
        {
            // All four coordinates are logged before the call, so the log shows what was requested
            // even if the COM call then fails.
            if (m_bIsLogging)
            {
                m_log.LogFunctionStart("RectangleGeometry2d.DefineBy2Points", this, 4);
                m_log.LogParameter("In", "System.Double", X1.ToString());
                m_log.LogParameter("In", "System.Double", Y1.ToString());
                m_log.LogParameter("In", "System.Double", X2.ToString());
                m_log.LogParameter("In", "System.Double", Y2.ToString());
            }
            
            try
            {
                // The coordinates are passed in the order received. No check is made here that the
                // two points differ, so coincident or degenerate input is left to the COM object
                // to accept or reject.
                ComRadObject.DefineBy2Points(X1, Y1, X2, Y2);
            }
            catch (Exception ex)
            {
                HandleRADError(ex, "RectangleGeometry2d.DefineBy2Points Failed.");
            }

            if (m_bIsLogging)
            {
                m_log.LogFunctionEnd("RectangleGeometry2d.DefineBy2Points");
            }
        }

        /// <summary>
        /// Defines a rectangle by width, height, and an orientation
        /// </summary>
        /// <param name="x"> and </param> <param name="y">Input X and Y coordinates of a spatial object (a parent). Get
        /// the x and y value of the parent by using the GetCenterPoint method. x and y parameters are defined to set the
        /// x and y offset of the orientation anchor point relative to the geometry parent. The orientation anchor of a
        /// 3d spatial object is defined by four attributes-x and y offset values, x axis of rotation, y axis of rotation,
        /// and z axes of rotation</param> <param name="Width">Width of Rectangle.</param> <param name="Height">Height of
        /// Rectangle</param> <param name="Angle">Orientation angle of Rectangle</param> <param
        /// name="Geom2dOrientationConst">An IGRGeom2dOrientationConstants object constant that specifies whether
        /// orientation is applied radially (clockwise or counterclockwise), or along an orthogonal axis. Note: After
        /// applying an IGRGeom2dOrientationConstants object method to an object that already possesses rotation, the
        /// rotation value of the object becomes 0. To determine an object's rotation value, use one of the properties
        /// listed below. Geom2dOrientationConstants enumeration Possible values igGeom2dOrientClockwise, 0,
        /// igGeom2dOrientCounterClockwise, 1</param>
        public void DefineByWidthHeightAngle(double x, double y, double Width, double Height, double Angle, Geom2dOrientationConstants Geom2dOrientationConst)
        {
            // The orientation constant is logged with its type name and its enumeration name, for
            // example igGeom2dOrientCounterClockwise, rather than as a number.
            if (m_bIsLogging)
            {
                m_log.LogFunctionStart("RectangleGeometry2d.DefineByWidthHeightAngle", this, 6);
                m_log.LogParameter("In", "System.Double", x.ToString());
                m_log.LogParameter("In", "System.Double", y.ToString());
                m_log.LogParameter("In", "System.Double", Width.ToString());
                m_log.LogParameter("In", "System.Double", Height.ToString());
                m_log.LogParameter("In", "System.Double", Angle.ToString());
                m_log.LogParameter("In", Geom2dOrientationConst.GetType().ToString(), Geom2dOrientationConst.ToString());
            }
            
            try
            {
                // x, y, Width, Height, Angle and the constant go to the COM object in the same
                // order as the parameter list. The constant is passed as the wrapper's own
                // enumeration value.
                ComRadObject.DefineByWidthHeightAngle(x, y, Width, Height, Angle, Geom2dOrientationConst);
            }
            catch (Exception ex)
            {
                HandleRADError(ex, "RectangleGeometry2d.DefineByWidthHeightAngle Failed.");
            }

            if (m_bIsLogging)
            {
                m_log.LogFunctionEnd("RectangleGeometry2d.DefineByWidthHeightAngle");
            }
        }

        /// <summary>
        /// Returns the anchor point of the RectangleGeometry2d
        /// </summary>
        /// <param name="x"> X coordinate of the anchor point of the object. The Anchor Point is used to extend or connect
        /// child objects at a specific point relative to its location on the parent object.</param> <param name="y">Y
        /// coordinate of the anchor point of the object.</param>
        public void GetAnchorPoint(ref double x, ref double y)
        {
            // The ref values are logged before the COM call fills them, so the log records what
            // the caller passed in, not the anchor point returned. For example, a caller passing 0
            // and 0 sees 0 and 0 in the log whatever the anchor is.
            if (m_bIsLogging)
            {
                m_log.LogFunctionStart("RectangleGeometry2d.GetAnchorPoint", this, 2);
                m_log.LogParameter("Ref", "System.Double", x.ToString());
                m_log.LogParameter("Ref", "System.Double", y.ToString());
            }
            
            try
            {
                // The COM call writes the anchor coordinates into x and y. If it throws, this
                // wrapper assigns nothing to them.
                ComRadObject.GetAnchorPoint(ref x, ref y);
            }
            catch (Exception ex)
            {
                HandleRADError(ex, "RectangleGeometry2d.GetAnchorPoint Failed.");
            }

            if (m_bIsLogging)
            {
                m_log.LogFunctionEnd("RectangleGeometry2d.GetAnchorPoint");
            }
        }

        /// <summary>
        /// Retrieves the coordinates of the center of a 2D rectangle.
        /// </summary>
        /// <param name="x"> X coordinate of center point </param> <param name="y">Y coordinate of center point.</param>
        public void GetCenterPoint(ref double x, ref double y)
        {
            // Logging works as in GetAnchorPoint: the incoming ref values are logged, and no entry
            // is written for the computed center.
            if (m_bIsLogging)
            {
                m_log.LogFunctionStart("RectangleGeometry2d.GetCenterPoint", this, 2);
                m_log.LogParameter("Ref", "System.Double", x.ToString());
                m_log.LogParameter("Ref", "System.Double", y.ToString());
            }
            
            try
            {
                // On success x and y hold the center. On failure this wrapper leaves them as
                // passed, so if HandleRADError returns, the caller cannot tell a failure from the
                // values alone.
                ComRadObject.GetCenterPoint(ref x, ref y);
            }
            catch (Exception ex)
            {
                HandleRADError(ex, "RectangleGeometry2d.GetCenterPoint Failed.");
            }

            if (m_bIsLogging)
            {
                m_log.LogFunctionEnd("RectangleGeometry2d.GetCenterPoint");
            }
        }

        /// <summary>
        /// Retrieves the coordinates of the centroid of the rectangle.
        /// </summary>
        /// <param name="x"> X coordinate of centroid </param> <param name="y">Y coordinate of centroid.</param>
        public void GetCentroid(ref double x, ref double y)
        {
            // For a rectangle the centroid and the center are the same point, but this method
            // still asks the COM object rather than reusing GetCenterPoint.
            if (m_bIsLogging)
            {
                m_log.LogFunctionStart("RectangleGeometry2d.GetCentroid", this, 2);
                m_log.LogParameter("Ref", "System.Double", x.ToString());
                m_log.LogParameter("Ref", "System.Double", y.ToString());
            }
            
            try
            {
                // Fills x and y in place through the COM call.
                ComRadObject.GetCentroid(ref x, ref y);
            }
            catch (Exception ex)
            {
                HandleRADError(ex, "RectangleGeometry2d.GetCentroid Failed.");
            }

            if (m_bIsLogging)
            {
                m_log.LogFunctionEnd("RectangleGeometry2d.GetCentroid");
            }
        }

        /// <summary>
        /// Retrieves the geometry of a 2D rectangle as corner coordinates.
        /// </summary>
        /// <param name="X1"> X coordinate of the first corner of the rectangle. X2 X coordinate of the second corner of the
        /// rectangle (adjacent to X1, Y1). X3 X coordinate of the third corner of the rectangle (adjacent to X1,Y1 and
        /// opposite to X2, Y2). X4 X coordinate of the fourth corner of the rectangle.</param> <param name="Y1">Y
        /// coordinate of the first corner of the rectangle. Y2 Y coordinate of the second corner of the rectangle
        /// (adjacent to X1, Y1). Y3 Y coordinate of the third corner of the rectangle (adjacent to X1,Y1 and opposite to
        /// X2, Y2). Y4 Y coordinate of the fourth corner of the rectangle.</param> <param name="X2">X coordinate of the
        /// second corner of the rectangle (adjacent to X1, Y1). X3 X coordinate of the third corner of the rectangle
        /// (adjacent to X1,Y1 and opposite to X2, Y2). X4 X coordinate of the fourth corner of the rectangle.</param>
        /// <param name="Y2">Y coordinate of the second corner of the rectangle (adjacent to X1, Y1). Y3 Y coordinate of
        /// the third corner of the rectangle (adjacent to X1,Y1 and opposite to X2, Y2). Y4 Y coordinate of the fourth
        /// corner of the rectangle.</param> <param name="X3">X coordinate of the third corner of the rectangle (adjacent
        /// to X1,Y1 and opposite to X2, Y2). X4 X coordinate of the fourth corner of the rectangle.</param> <param
        /// name="Y3">Y coordinate of the third corner of the rectangle (adjacent to X1,Y1 and opposite to X2, Y2). Y4 Y
        /// coordinate of the fourth corner of the rectangle.</param> <param name="X4">X coordinate of the fourth corner
        /// of the rectangle.</param> <param name="Y4">Y coordinate of the fourth corner of the rectangle.</param>
        public void GetCorners(ref double X1, ref double Y1, ref double X2, ref double Y2, ref double X3, ref double Y3, ref double X4, ref double Y4)
        {
            // The eight incoming ref values are logged before the call; the corners returned are
            // not logged.
            if (m_bIsLogging)
            {
                m_log.LogFunctionStart("RectangleGeometry2d.GetCorners", this, 2);
                m_log.LogParameter("Ref", "System.Double", X1.ToString());
                m_log.LogParameter("Ref", "System.Double", Y1.ToString());
                m_log.LogParameter("Ref", "System.Double", X2.ToString());
                m_log.LogParameter("Ref", "System.Double", Y2.ToString());
                m_log.LogParameter("Ref", "System.Double", X3.ToString());
                m_log.LogParameter("Ref", "System.Double", Y3.ToString());
                m_log.LogParameter("Ref", "System.Double", X4.ToString());
                m_log.LogParameter("Ref", "System.Double", Y4.ToString());
            }
            
            try
            {
                // One COM call fills all eight values, so the four corners come from a single
                // state of the geometry rather than from separate reads.
                ComRadObject.GetCorners(ref X1, ref Y1, ref X2, ref Y2, ref X3, ref Y3, ref X4, ref Y4);
            }
            catch (Exception ex)
            {
                HandleRADError(ex, "RectangleGeometry2d.GetCorners Failed.");
            }

            if (m_bIsLogging)
            {
                m_log.LogFunctionEnd("RectangleGeometry2d.GetCorners");
            }
        }

        /// <summary>
        /// Height passed as input, when the rectangle has not been oriented
        /// </summary>
        public double Height
        {
            // Read from the COM object on each access. Per the summary this is the height before
            // any orientation, so it need not match the vertical extent of a rotated rectangle.
            get
            {
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("RectangleGeometry2d.Height", this, 1);
                }

                // Returned as 0 if the read fails and HandleRADError returns.
                double height = 0;

                try
                {
                    height =  ComRadObject.Height;
                }
                catch( Exception ex ) 
                {
                    HandleRADError(ex, "RectangleGeometry2d.Height Get Failed.");
                }

                if (m_bIsLogging)
                {
                    m_log.LogParameter("In", "System.Double", height.ToString());
                    m_log.LogFunctionEnd("RectangleGeometry2d.Height");
                }

                return  height;
            }
            // The new height goes to the COM object unchanged; zero or negative values are not
            // filtered here.
            set
            {                
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("RectangleGeometry2d.Height", this, 1);
                    m_log.LogParameter("In", "System.String", value.ToString());
                }

                try
                {
                    ComRadObject.Height = value;
                }
                catch (Exception ex)
                {
                    HandleRADError(ex, "RectangleGeometry2d.Height Set Failed.");
                }

                if (m_bIsLogging)
                {
                    m_log.LogFunctionEnd("RectangleGeometry2d.Height");
                }
            }
        }

        /// <summary>
        /// Checks if the specified point is inside or on this rectangle.
        /// </summary>
        /// <param name="x">X coordinate.</param>
        /// <param name="y">Y coordinate.</param>
        /// <returns> TRUE if the point is inside or on the object, or FALSE if it is not. </returns>
        public bool IsPointInside(double x, double y)
        {
            // Log entries for this method are written under the name
            // RectangleGeometry2d.IsParameterInRange, so search for that name when tracing point
            // tests in the log.
            if (m_bIsLogging)
            {
                m_log.LogFunctionStart("RectangleGeometry2d.IsParameterInRange", this, 3);
                m_log.LogParameter("In", "System.Double", x.ToString());
                m_log.LogParameter("In", "System.Double", y.ToString());
            }

            // Starts false, so a failed COM call yields "outside" if HandleRADError returns.
            bool parameterInRange = false;

            try
            {
                // Per the summary, a point on the edge counts as inside. For an axis-aligned
                // rectangle from (0,0) to (10,5), the point (10,2) gives true and (11,2) gives
                // false.
                parameterInRange =  ComRadObject.IsPointInside(x, y);
            }
            catch( Exception ex ) 
            {
                HandleRADError(ex, "RectangleGeometry2d.IsParameterInRange Failed.");
            }

            if (m_bIsLogging)
            {
                m_log.LogParameter("Return", "System.Boolean", parameterInRange.ToString());
                m_log.LogFunctionEnd("RectangleGeometry2d.IsParameterInRange");
            }

            return  parameterInRange;
        }

        /// <summary>
        /// Checks whether the first entity is inside, partially inside, or outside the RectangleGeometry2d.
        /// </summary>
        /// <param name="Object">The COM object that represents the geometry checked for spatial containment.</param>
        /// <returns> Containment as an integer value. </returns>
        public int IsObjectInside(object Object)
        {
            // Only the argument object itself is logged, before any null or type check.
            if (m_bIsLogging)
            {
                m_log.LogFunctionStart("RectangleGeometry2d.IsObjectInside", this, 1);
                m_log.LogParameter("In", Object);
            }

            // This default containment code is returned when the input is null, or when the cast
            // or the COM call fails and HandleRADError returns. The meaning of the other integer
            // codes is set by the COM object.
            int retInt = 0;
            Interop.RAD2D.RectangleGeometry2d RectangleGeometry2Dobj = null;

            try
            {
                // A null argument becomes a RAD2dInvalidInput exception inside the try block, so
                // it reaches HandleRADError like any COM failure instead of escaping directly.
                if (Object == null)
                {
                    throw new Exceptions.RAD2dInvalidInput("RectangleGeometry2d.IsObjectInside Failed. Got null object as input.", m_log);
                }

                // The argument must be a wrapper of this same rectangle class. It is unwrapped to
                // its COM object because the COM method takes COM geometry, not the managed
                // wrapper. Any other type throws InvalidCastException, which is caught below and
                // passed to HandleRADError.
                RectangleGeometry2Dobj = ((RectangleGeometry2d)Object).GetInternalComRadRectangleGeometry2d();
                // The COM object compares the other rectangle against this one and returns its
                // containment code, which is passed back unchanged.
                retInt =  ComRadObject.IsObjectInside(RectangleGeometry2Dobj);
            }
            catch (Exception ex)
            {
                HandleRADError(ex, "RectangleGeometry2d.IsObjectInside Failed.");
            }

            if (m_bIsLogging)
            {
                m_log.LogParameter("Return", "System.Boolean", retInt.ToString());
                m_log.LogFunctionEnd("RectangleGeometry2d.IsObjectInside");
            }

            return retInt;
        }

        /// <summary>
        /// Property that accepts or returns a constant to specify the direction in which the points that define the object
        /// are ordered.
        /// </summary>
        public Geom2dOrientationConstants Orientation
        {
            // Reads the direction in which the defining points are ordered from the COM object on
            // every access.
            get
            {
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("RectangleGeometry2d.Orientation", this, 1);
                }

                // This fallback is kept if the read fails and HandleRADError returns, so a
                // clockwise result does not by itself prove that the COM call succeeded.
                Geom2dOrientationConstants orientConsts = Geom2dOrientationConstants.igGeom2dOrientClockwise;

                try
                {
                    orientConsts =  ComRadObject.Orientation;
                }
                catch( Exception ex ) 
                {
                    HandleRADError(ex, "RectangleGeometry2d.Orientation Get Failed");
                }

                if (m_bIsLogging)
                {
                    m_log.LogParameter("Return", orientConsts.GetType().ToString(), orientConsts.ToString());
                    m_log.LogFunctionEnd("RectangleGeometry2d.Orientation");
                }

                return orientConsts;
            }
            // Only the enumeration name of the new value is logged, with no type name.
            set
            {                
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("RectangleGeometry2d.Orientation", this, 1);
                    m_log.LogParameter("In", value.ToString());
                }

                try
                {
                    // The wrapper's enumeration is converted to the interop one by numeric value,
                    // so the two must keep the same numbers. The DefineByWidthHeightAngle notes
                    // give clockwise as 0 and counterclockwise as 1.
                    ComRadObject.Orientation = (Interop.RAD2D.Geom2dOrientationConstants)value;
                }
                catch (Exception ex)
                {
                    HandleRADError(ex, "RectangleGeometry2d.Orientation set Failed");
                }

                if (m_bIsLogging)
                {
                    m_log.LogFunctionEnd("RectangleGeometry2d.Orientation");
                }
            }
        }

        /// <summary>
        /// Enlarges or reduces the size of an object while maintaining the center point of that object.
        /// </summary>
        /// <param name="Factor">Factor by which to scale up or down.</param>
        /// <param name="x"> X coordinates of the point about which to scale. x and y can be set to any value, however,
        /// only the distances between all control points in the object remain proportionally scaled after this method is
        /// invoked. The distance between the origin and all control points is not proportionally scaled because the
        /// center point of each object does not necessarily fall upon the origin. x and y will have no affect on the
        /// similarity relation and cannot be anchored Visible output value relative to the origin and the control points
        /// after this method is invoked. You must use either the SetAnchorPoint or SetCenterPoint methods to anchor the
        /// object after this method is invoked, with respect to the origin of the control points of the object. To
        /// anchor the object, x and y must be equal to the x and y parameters of either the SetAnchorPoint or
        /// SetCenterPoint methods.</param> <param name="y">Y coordinates of the point about which to scale. x and y can
        /// be set to any value, however, only the distances between all control points in the object remain
        /// proportionally scaled after this method is invoked. The distance between the origin and all control points is
        /// not proportionally scaled because the center point of each object does not necessarily fall upon the origin.
        /// x and y will have no affect on the similarity relation and cannot be anchored Visible output value relative
        /// to the origin and the control points after this method is invoked. You must use either the SetAnchorPoint or
        /// SetCenterPoint methods to anchor the object after this method is invoked, with respect to the origin of the
        /// control points of the object. To anchor the object, x and y must be equal to the x and y parameters of either
        /// the SetAnchorPoint or SetCenterPoint methods.</param>
        public void ScaleObject(double Factor, object x, object y)
        {
            // x and y are typed object rather than double, and they go to the COM object as given
            // together with Factor. The log writes x first, then Factor, then y.
            if (m_bIsLogging)
            {
                m_log.LogFunctionStart("RectangleGeometry2d.ScaleObject", this, 3);
                m_log.LogParameter("In", Convert.ToString(x));
                m_log.LogParameter("In", "System.Double", Factor.ToString());
                m_log.LogParameter("In", Convert.ToString(y));
            }
            
            try
            {
                // Per the summary the scale keeps the object's center point, and any conversion of
                // x and y happens on the COM side. For example, a factor of 2 doubles the
                // distances between control points and a factor of 0.5 halves them.
                ComRadObject.ScaleObject(Factor, x, y);
            }
            catch (Exception ex)
            {
                HandleRADError(ex, "RectangleGeometry2d.ScaleObject Failed.");
            }

            if (m_bIsLogging)
            {
                m_log.LogFunctionEnd("RectangleGeometry2d.ScaleObject");
            }
        }

        /// <summary>
        /// Modifies the anchor point of the RectangleGeometry2d
        /// </summary>
        /// <param name="x">X coordinate of the anchor point of the object. The Anchor Point is used to extend or connect child
        /// objects at a specific point relative to its location on the parent object.</param> <param name="y">Y
        /// coordinate of the anchor point of the object.</param>
        public void SetAnchorPoint(double x, double y)
        {
            // Both coordinates are logged before the call, so a failed call still shows what was
            // requested.
            if (m_bIsLogging)
            {
                m_log.LogFunctionStart("RectangleGeometry2d.SetAnchorPoint", this, 2);
                m_log.LogParameter("In", "System.Double", x.ToString());
                m_log.LogParameter("In", "System.Double", y.ToString());
            }
            
            try
            {
                // Moves the anchor on the COM object. Per the ScaleObject notes, calling this with
                // the same x and y used for scaling anchors a scaled object.
                ComRadObject.SetAnchorPoint(x, y);
            }
            catch (Exception ex)
            {
                HandleRADError(ex, "RectangleGeometry2d.SetAnchorPoint Failed.");
            }

            if (m_bIsLogging)
            {
                m_log.LogFunctionEnd("RectangleGeometry2d.SetAnchorPoint");
            }
        }

        /// <summary>
        /// Changes the existing center point of a rectangle to the newly specified coordinates given as arguments.
        /// </summary>
        /// <param name="x">X coordinate of the new center point.</param> <param name="y">Y coordinate of the new center point.</param>
        public void SetCenterPoint(double x, double y)
        {
            // Both coordinates are logged before the call.
            if (m_bIsLogging)
            {
                m_log.LogFunctionStart("RectangleGeometry2d.SetCenterPoint", this, 2);
                m_log.LogParameter("In", "System.Double", x.ToString());
                m_log.LogParameter("In", "System.Double", y.ToString());
            }
            
            try
            {
                // The new center goes straight to the COM object. No wrapper state needs updating,
                // because GetCenterPoint reads from the COM object each time.
                ComRadObject.SetCenterPoint(x, y);
            }
            catch (Exception ex)
            {
                HandleRADError(ex, "RectangleGeometry2d.SetCenterPoint Failed.");
            }

            if (m_bIsLogging)
            {
                m_log.LogFunctionEnd("RectangleGeometry2d.SetCenterPoint");
            }
        }

        /// <summary>
        /// Creates new 2D linestring geometry from the work object to match the specified Transform object.
        /// </summary>
        /// <param name="objTransform">Specifies a transform to use for the conversion.</param> <param
        /// name="NewObject">The COM object that contains the converted geometry.</param>
        /// <returns> System.Boolean defines if conversion was successful or not. </returns>
        public bool Transform(Transform objTransform, out object NewObject)
        {
            //bool to define if conversion was successful
            bool retBool = false;

            //reset the returned object to null
            NewObject = null;

            // NewObject has already been set to null, so it stays null on every path that does not
            // reach the line-string wrap below, including every failure.
            if (m_bIsLogging)
            {
                m_log.LogFunctionStart("RectangleGeometry2d.Transform", this, 1);
                m_log.LogParameter("In", objTransform);
            }

            // objTransform is unwrapped inside the try block, so a null transform shows up as an
            // exception handed to HandleRADError.
            try
            {
                //get the internal rad transform object
                Interop.RAD2D.Transform myRadTransform = objTransform.GetInternalComRadTransform();

                // A transform wrapper holding no COM object is turned into Rad2dInvalidComObject
                // here, before the rectangle is asked to transform.
                if (myRadTransform == null)
                {
                    throw new Exceptions.Rad2dInvalidComObject("GetInternalComRadTransform method returned null COM object", m_log);
                }

                // The COM result is stored before the output object is checked. If the COM call
                // reports true but hands back no object, the exception below goes to
                // HandleRADError, and if that returns, true is still returned with NewObject null.
                retBool = ComRadObject.Transform(myRadTransform, out Object NewRadObject);

                // A null result object stops processing before the type lookup, which needs a real
                // COM object.
                if (NewRadObject == null)
                {
                    throw new Exceptions.Rad2dInvalidComObject("Transform method returned null COM object .", m_log);
                }
                
                //get the object type for the new rad object
                Interop.RAD2D.ObjectType rad2dObjType = ApplicationStarter.GetRADObjectType(NewRadObject);

                // Only a line-string result is wrapped. Any other object type leaves NewObject
                // null, while the returned flag is whatever the COM call reported.
                if (rad2dObjType == Interop.RAD2D.ObjectType.igLineString2d)
                {
                    // The new managed wrapper takes over the COM line string that the transform
                    // produced and is handed to the caller through NewObject.
                    NewObject = new LineStringGeometry2d((Interop.RAD2D.LineStringGeometry2d)NewRadObject);
                }

            }
            catch (Exception ex)
            {
                HandleRADError(ex, "Error in RectangleGeometry2d.Transform method");
            }

            if (m_bIsLogging)
            {
                m_log.LogFunctionEnd("RectangleGeometry2d.Transform");
            }

            // Only the COM call's flag is returned, so callers should also check NewObject for
            // null before using it.
            return retBool;
        }

        /// <summary>
        /// Width passed as input, when the rectangle has not been oriented.
        /// </summary>
        public double Width
        {
            // Read from the COM object on each access. Per the summary this is the width before
            // any orientation is applied.
            get
            {
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("RectangleGeometry2d.Width", this, 1);
                }

                // Returned as 0 if the read fails and HandleRADError returns.
                double width = 0;

                try
                {
                    width =  ComRadObject.Width;
                }
                catch( Exception ex ) 
                {
                    HandleRADError(ex, "RectangleGeometry2d.Width Get Failed.");
                }

                if (m_bIsLogging)
                {
                    m_log.LogParameter("Return", "System.Double", width.ToString());
                    m_log.LogFunctionEnd("RectangleGeometry2d.Width");
                }

                return  width;
            }
            // The new width goes to the COM object unchanged; zero or negative values are not
            // filtered here.
            set
            {                
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("RectangleGeometry2d.Width", this, 1);
                    m_log.LogParameter("In", "System.Double", value.ToString());
                }

                try
                {
                    ComRadObject.Width = value;
                }
                catch (Exception ex)
                {
                    HandleRADError(ex, "RectangleGeometry2d.Width Set Failed.");
                }

                if (m_bIsLogging)
                {
                    m_log.LogFunctionEnd("RectangleGeometry2d.Width");
                }
            }
        }

        #region IDisposable Members

        /// <summary>
        /// To dispose the instance of this class
        /// </summary>
        public new void Dispose()
        {
            // Runs cleanup with true, then suppresses finalization so the finalizer does not
            // repeat it. Because this method is declared new, a call made through a base-class
            // reference runs the base Dispose instead of this one.
            Dispose(true);

            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// To dispose / clean COM objects and set references to null
        /// </summary>
        /// <param name="bDisposing">
        /// Bool value as true to free any managed resources
        /// </param>
        protected override void Dispose(bool bDisposing)
        {
            // This guard makes repeated Dispose calls, or Dispose followed by the finalizer, run
            // the base cleanup at most once from this class.
            if (!m_bDisposed)
            {
                //dispose the base object
                base.Dispose(bDisposing);

                // Set only after base.Dispose returns. If the base cleanup throws, the flag stays
                // false and a later call tries again.
                m_bDisposed = true;
            }
        }
        #endregion

    }
}
