/*
 * Each member follows the same pattern. When m_bIsLogging is set, it logs entry and inputs through
 * m_log. It then makes one call on ComRadObject inside a try block and sends any exception to
 * HandleRADError. Finally it logs the result and exit, and returns either the engine's value or a
 * preset default. Geometry arguments typed as object are first turned into engine objects by
 * RAD2dTransientObjectConverter, and object results are wrapped in managed types (Vector, or
 * whatever ManagedObject builds) before they leave. The class declares no fields of its own and
 * keeps no state beyond what the base class holds.
 */
using Valnovex.RAD2D.Exceptions;
using Valnovex.RAD2D.Internal;

namespace Valnovex.RAD2D
{

    /// <summary>
    ///  GeometryBaseEx class, Provide access to Line geometry
    /// </summary> 
    public abstract class GeometryBaseEx : GeometryBase
    {
        #region "Constructor & Destructors"

        /// <summary>
        /// This is a constructor to support hosted wrapper classes 
        /// </summary>
        /// <param name="obj">COM object that will be encapsulated by the current instance of interop class</param> 
        internal GeometryBaseEx(object obj)
            : base(obj)
        {
        }


        /// <summary>
        /// Empty finalizer: it does no cleanup itself, and through C# finalizer chaining the
        /// GeometryBase finalizer still runs after it when an instance is finalized.
        /// </summary>
        ~GeometryBaseEx()
        {
        }
        #endregion

        #region "Methods"
        /// <summary>
        /// Duplicate a copy of object
        /// </summary>
        /// <returns>New duplicate object</returns>
        public GeometryBase Duplicate()
        {
            // Stays null unless the engine returns a non-null copy and wrapping succeeds, so a
            // handled failure hands null to the caller when HandleRADError returns instead of
            // throwing.
            GeometryBase temporaryResult = null;

            // Entry is logged before the try block, so the start record is written even when the
            // engine call then fails.
            if (m_bIsLogging) m_log.LogFunctionStart("GeometryBaseEx.Duplicate", this, 0);
            
            try
            {
                // The engine makes the copy; this wrapper only checks and wraps what comes back.
                object interopResult = ComRadObject.Duplicate();
                // A null copy becomes a Rad2dInvalidComObject thrown inside the try, so it reaches
                // HandleRADError by the same route as an exception raised by the engine itself.
                if (interopResult == null)
                {
                    throw new Rad2dInvalidComObject("Duplicate method returned null COM object", m_log);
                }
                // ManagedObject turns the raw COM object into the GeometryBase handed back, so the
                // caller receives a wrapper rather than the COM reference.
                temporaryResult =  ManagedObject(interopResult);
            }
            catch (System.Exception exc)
            {
                // Every member passes the exception and a member-specific message to
                // HandleRADError; whether the failure is then only recorded or rethrown is decided
                // there, not in this class.
                HandleRADError(exc, "Error in GeometryBaseEx.Duplicate wrapper method");
            }

            // Exit logging follows the catch block, so it runs after success and after any failure
            // that HandleRADError handles without rethrowing; in the latter case the logged return
            // is null.
            if (m_bIsLogging)
            {
                m_log.LogParameter("Return", (object)temporaryResult);
                m_log.LogFunctionEnd("GeometryBaseEx.Duplicate");
            }
            return temporaryResult;
        }


        /// <summary>
        /// Distance Along
        /// </summary>
        /// <param name="startX">Start X</param>
        /// <param name="startY">Start Y</param>
        /// <param name="endX">End X</param>
        /// <param name="endY">End Y</param>
        /// <returns>distance between given points, considering along the line geometry object.</returns>
        public double DistanceAlong(double startX, double startY, double endX, double endY)
        {
            // 0.0 is what the caller sees if the engine call or the double conversion fails and
            // HandleRADError returns.
            double temporaryResult = 0.0;

            if (m_bIsLogging)
            {
                m_log.LogFunctionStart("GeometryBaseEx.DistanceAlong", this, 5);
                // Each value is logged as text through ToString, which formats with the current
                // culture, so decimal separators in the log follow the machine's settings.
                m_log.LogParameter("In", "System.Double", startX.ToString());
                m_log.LogParameter("In", "System.Double", startY.ToString());
                m_log.LogParameter("In", "System.Double", endX.ToString());
                m_log.LogParameter("In", "System.Double", endY.ToString());
            }
            try
            {
                // The engine's untyped result is converted with a double cast; a result that
                // cannot be converted throws, and the catch below handles that like any engine
                // error.
                temporaryResult = (double)ComRadObject.DistanceAlong(startX, startY, endX, endY);
            }
            catch (System.Exception exc)
            {
                HandleRADError(exc, "Error in GeometryBaseEx.DistanceAlong wrapper method");
            }

            if (m_bIsLogging)
            {
                m_log.LogParameter("Return", "System.Double", temporaryResult.ToString());
                m_log.LogFunctionEnd("GeometryBaseEx.DistanceAlong");
            }
            return temporaryResult;
        }




        /// <summary>
        /// Extends this object to an intersection point with another object, which was passed in as a parameter.
        /// </summary>
        /// <param name="Object">The other object the current object will be extended to make an intersection with</param> 
        /// <returns>Result of the operation</returns>
        public Valnovex.RAD2D.Interop.RAD2D.ExtendResultsConstants ExtendToIntersection(object Object)
        {
            // Starts as the enum's default, the value whose underlying number is 0, which is what
            // comes back if conversion or the engine call fails and HandleRADError returns.
            Valnovex.RAD2D.Interop.RAD2D.ExtendResultsConstants temporaryResult = default(Valnovex.RAD2D.Interop.RAD2D.ExtendResultsConstants);

            if (m_bIsLogging)
            {
                m_log.LogFunctionStart("GeometryBaseEx.ExtendToIntersection", this, 1);
                m_log.LogParameter("In", Object);
            }

            try
            {
                // The argument is typed object so any geometry wrapper can be passed; the
                // converter produces the engine-side object the COM method expects.
                var localObject = Valnovex.RAD2D.Internal.RAD2dTransientObjectConverter.ConvertGeometryObjectToCOMGeometry(Object);
                // A null from the converter is turned into Rad2dInvalidComObject inside the try,
                // so the engine is never asked to extend toward a null geometry and the failure
                // still goes through HandleRADError.
                if (localObject == null)
                {
                    throw new Rad2dInvalidComObject("ConvertGeometryObjectToCOMGeometry method returned null COM object", m_log);
                }
                // The engine's untyped answer is cast to ExtendResultsConstants before being
                // returned to the caller.
                temporaryResult = (Valnovex.RAD2D.Interop.RAD2D.ExtendResultsConstants)ComRadObject.ExtendToIntersection(localObject);
            }
            catch (System.Exception exc)
            {
                HandleRADError(exc, "Error in GeometryBaseEx.ExtendToIntersection wrapper method");
            }

            if (m_bIsLogging)
            {
                // Boxing the enum lets GetType report the full enum type name and ToString report
                // the member name, or the plain number when no member matches, for example "0" if
                // no member has the value 0.
                m_log.LogParameter("Return", ((object)temporaryResult).GetType().ToString(), ((object)temporaryResult).ToString());
                m_log.LogFunctionEnd("GeometryBaseEx.ExtendToIntersection");
            }
            return temporaryResult;
        }




        /// <summary>
        /// Finds the normal direction, at the parameter on the geometry, and returns this vector as a unit vector.
        /// </summary>
        /// <param name="param">The parameter at which to find the normal unit vector</param> 
        /// <returns>Normal unit vector, at the parameter on the geometry</returns>
        public Vector GetNormal(double param)
        {
            // Null until a non-null engine vector has been wrapped, and still null after a handled
            // failure.
            Vector temporaryResult = null;

            if (m_bIsLogging)
            {
                m_log.LogFunctionStart("GeometryBaseEx.GetNormal", this, 1);
                m_log.LogParameter("In", "System.Double", param.ToString());
            }

            try
            {
                // A reference cast lets a null pass through unchanged, which is why the null test
                // comes after the cast; a result of some other COM type makes the cast itself
                // throw, and the catch handles it.
                var localVector = (Valnovex.RAD2D.Interop.RAD2D.Vector)ComRadObject.GetNormal(param);
                if (localVector == null)
                {
                    throw new Rad2dInvalidComObject("this.ComRadObject returned null COM object", m_log);
                }
                // The interop vector is wrapped in the managed Vector type, so callers never
                // receive the raw COM vector.
                temporaryResult = new Vector(localVector);
            }
            catch (System.Exception exc)
            {
                HandleRADError(exc, "Error in GeometryBaseEx.GetBSplineCurveGeometry2d wrapper method");
            }

            if (m_bIsLogging) m_log.LogFunctionEnd("GeometryBaseEx.GetNormal");
            return temporaryResult;
        }



        /// <summary>
        /// Find the parameter of the point on a geometry at the x, y location specified.
        /// </summary>
        /// <param name="x">X coordinate of the search point</param>
        /// <param name="y">Y coordinate of the search point</param>
        /// <param name="param">the returned parameter of the point on the geometry at input location (x, y). The parameter is in the range from 0 to 1, inclusively.</param> 
        public void GetParameterFromPoint(double x, double y, ref double param)
        {
            if (m_bIsLogging)
            {
                m_log.LogFunctionStart("GeometryBaseEx.GetParameterFromPoint", this, 3);
                m_log.LogParameter("In", "System.Double", x.ToString());
                m_log.LogParameter("In", "System.Double", y.ToString());
                // param is logged before the call, so the log records the caller's incoming value
                // rather than the parameter the engine writes back.
                m_log.LogParameter("Ref", "System.Double", param.ToString());
            }

            try
            {
                // The answer comes back only through the ref argument and the method returns
                // nothing, so callers read param after the call and learn of a failure only
                // through HandleRADError.
                ComRadObject.GetParameterFromPoint(x, y, ref param);
            }
            catch (System.Exception exc)
            {
                HandleRADError(exc, "Error in GeometryBaseEx.GetParameterFromPoint wrapper method");
            }

            if (m_bIsLogging) m_log.LogFunctionEnd("GeometryBaseEx.GetParameterFromPoint");
        }


        /// <summary>
        /// Returns the parameter range of the geometry.
        /// </summary>
        /// <param name="par1">Starting parameter value</param>
        /// <param name="par2">Ending parameter value</param> 

        public void GetParameterRange(ref double par1, ref double par2)
        {
            if (m_bIsLogging)
            {
                m_log.LogFunctionStart("GeometryBaseEx.GetParameterRange", this, 2);
                m_log.LogParameter("Ref", "System.Double", par1.ToString());
                m_log.LogParameter("Ref", "System.Double", par2.ToString());
            }

            try
            {
                // Both ends of the range are written back through the ref arguments; the pair has
                // the form that IsParameterInRange expects as par1 and par2.
                ComRadObject.GetParameterRange(ref par1, ref par2);
            }
            catch (System.Exception exc)
            {
                HandleRADError(exc, "Error in GeometryBaseEx.GetParameterRange wrapper method");
            }

            if (m_bIsLogging) m_log.LogFunctionEnd("GeometryBaseEx.GetParameterRange");
        }
        /// <summary>
        /// Find the point on a geometry at the specified parameter along the geometry
        /// </summary>
        /// <param name="param">Param along the geometry</param>
        /// <param name="x">X - coordinate of the point</param>
        /// <param name="y">Y - coordinate of the point</param> 
        public void GetPointFromParameter(double param, ref double x, ref double y)
        {
            if (m_bIsLogging)
            {
                m_log.LogFunctionStart("GeometryBaseEx.GetPointFromParameter", this, 3);
                m_log.LogParameter("In", "System.Double", param.ToString());
                m_log.LogParameter("Ref", "System.Double", x.ToString());
                m_log.LogParameter("Ref", "System.Double", y.ToString());
            }

            try
            {
                // x and y are outputs written by the engine through ref; together they are the
                // point at param, the reverse direction of GetParameterFromPoint.
                ComRadObject.GetPointFromParameter(param, ref x, ref y);
            }
            catch (System.Exception exc)
            {
                HandleRADError(exc, "Error in GeometryBaseEx.GetPointFromParameter wrapper method");
            }

            if (m_bIsLogging) m_log.LogFunctionEnd("GeometryBaseEx.GetPointFromParameter");
        }


        /// <summary>
        /// Finds the tangent direction, at the parameter on the geometry, and returns this vector as a unit vector.
        /// </summary>
        /// <param name="Param">The parameter at which to find the tangent unit vector</param> 
        /// <returns>Tangent unit vector, at the parameter on the geometry</returns>
        public Vector GetTangent(double Param)
        {
            // Null until a non-null engine tangent has been wrapped.
            Vector temporaryResult = null;

            if (m_bIsLogging)
            {
                m_log.LogFunctionStart("GeometryBaseEx.GetTangent", this, 1);
                m_log.LogParameter("In", "System.Double", Param.ToString());
            }

            try
            {
                // Same cast-then-test order as GetNormal: a null passes the cast and is caught by
                // the test below, while a result of the wrong COM type makes the cast throw.
                var localVector = (Valnovex.RAD2D.Interop.RAD2D.Vector)ComRadObject.GetTangent(Param);
                if (localVector == null)
                {
                    throw new Rad2dInvalidComObject("GetTangent method null COM object", m_log);
                }
                temporaryResult = new Vector(localVector);
            }
            catch (System.Exception exc)
            {
                HandleRADError(exc, "Error in GeometryBaseEx.GetTangent wrapper method");
            }

            if (m_bIsLogging)
            {
                // The wrapped Vector, or null after a handled failure, is written to the log as
                // the return value.
                m_log.LogParameter("Return", (object)temporaryResult);
                m_log.LogFunctionEnd("GeometryBaseEx.GetTangent");
            }
            return temporaryResult;
        }
        /// <summary>
        /// Intersect the object with another RADGeometry2d object, passed in as a parameter
        /// </summary>
        /// <param name="objGeometry2d">The other geometry object, with which this object finds all intersections</param>
        /// <param name="intNumPoints">The number of resulting intersections</param>
        /// <param name="dblPointArray">Passed by reference. The result 1-dimensional point array, of length intNumPoints X 2, sent back. Each pair of parameters form the X and Y values of an intersection.</param>
        /// <param name="blnIsOverlappedArray">Passed by reference. The result 1-dimensional Boolean array. For each intersection point found, Visible(Optionally) will indicate whether the point is overlapping or not, in array dblPointArray.</param> 
        public void Intersect(object objGeometry2d, out int intNumPoints, ref double[] dblPointArray, ref bool[] blnIsOverlappedArray)
        {
            // An out parameter must be assigned before it can be passed by ref and before any
            // return, so it starts at 0; that is also the count the caller sees if the call fails
            // and HandleRADError returns.
            intNumPoints = 0;

            if (m_bIsLogging)
            {
                m_log.LogFunctionStart("GeometryBaseEx.Intersect", this, 4);
                m_log.LogParameter("In", objGeometry2d);
            }

            try
            {
                // The other geometry is converted to its engine form before the intersection is
                // requested.
                var localObject = Valnovex.RAD2D.Internal.RAD2dTransientObjectConverter.ConvertGeometryObjectToCOMGeometry(objGeometry2d);                
                // The arrays are held in object locals because the engine takes them as ref
                // object, and whatever array the engine leaves in each local, possibly a new one
                // sized to the result, is what gets copied back.
                object pArrDouble = dblPointArray;
                object pArrBool = blnIsOverlappedArray;
                ComRadObject.Intersect(localObject, ref intNumPoints, ref pArrDouble, ref pArrBool);
                // Results are unboxed into the caller's arrays in this order. If the double[] cast
                // fails, neither ref array changes; if only the bool[] cast fails, the point array
                // is already updated. For intNumPoints = 2, point i occupies indices 2i and 2i+1,
                // so the second intersection is dblPointArray[2], dblPointArray[3], and its
                // overlap flag is blnIsOverlappedArray[1].
                dblPointArray = (double[])pArrDouble;
                blnIsOverlappedArray = (bool[])pArrBool;
            }
            catch (System.Exception exc)
            {
                HandleRADError(exc, "Error in GeometryBaseEx.Intersect wrapper method");
            }

            if (m_bIsLogging)
            {
                // Written after the call, so these entries record the count and arrays the engine
                // returned rather than what the caller passed in.
                m_log.LogParameter("In", "System.Int32", intNumPoints.ToString());
                m_log.LogParameter<double>("In", dblPointArray);
                m_log.LogParameter<bool>("In", blnIsOverlappedArray);
                m_log.LogFunctionEnd("GeometryBaseEx.Intersect");
            }
        }

        /// <summary>
        /// Determines if parameter is within the given range of parameters
        /// </summary>
        /// <param name="param">  The parameter that is to be tested to see if it is in the range par1 - par2</param>
        /// <param name="par1">   The start of the parameter range</param>
        /// <param name="par2">   The end of the parameter range</param> 
        /// <returns>True - if param lies within the range, par1 &lt;= param &lt;= par2. False - otherwise</returns>
        public bool IsParameterInRange(double param, double par1, double par2)
        {
            // False is returned when the engine call or the bool conversion fails and
            // HandleRADError returns, which a caller cannot tell apart from an out-of-range
            // answer.
            bool temporaryResult = false;

            if (m_bIsLogging)
            {
                m_log.LogFunctionStart("GeometryBaseEx.IsParameterInRange", this, 3);
                m_log.LogParameter("In", "System.Double", param.ToString());
                m_log.LogParameter("In", "System.Double", par1.ToString());
                m_log.LogParameter("In", "System.Double", par2.ToString());
            }

            try
            {
                // The comparison itself is made by the engine; this wrapper only converts the
                // answer to bool.
                temporaryResult = (bool)ComRadObject.IsParameterInRange(param, par1, par2);
            }
            catch (System.Exception exc)
            {
                HandleRADError(exc, "Error in GeometryBaseEx.IsParameterInRange wrapper method");
            }

            if (m_bIsLogging)
            {
                m_log.LogParameter("Return", "System.Boolean", temporaryResult.ToString());
                m_log.LogFunctionEnd("GeometryBaseEx.IsParameterInRange");
            }
            return temporaryResult;
        }
        /// <summary>
        /// To test if this object is perpendicular to another object.
        /// </summary>
        /// <param name="Object">The other object to test with for perpendicularity to this object</param> 
        /// <returns>True - this object is perpendicular to the other object</returns>
        public bool IsPerpendicular(object Object)
        {
            // Defaults to false, so a handled failure reads as not perpendicular.
            bool temporaryResult = false;

            if (m_bIsLogging)
            {
                m_log.LogFunctionStart("GeometryBaseEx.IsPerpendicular", this, 1);
                m_log.LogParameter("In", Object);
            }

            try
            {
                // Converted and null-checked the same way as in ExtendToIntersection; a null
                // conversion result becomes Rad2dInvalidComObject inside the try and the engine is
                // not called.
                var localObject = Valnovex.RAD2D.Internal.RAD2dTransientObjectConverter.ConvertGeometryObjectToCOMGeometry(Object);
                if(localObject == null)
                {
                    throw new Rad2dInvalidComObject("ConvertGeometryObjectToCOMGeometry method returned null COM object",m_log);
                }               
                // The engine decides perpendicularity, and its answer is cast to bool.
                temporaryResult = (bool)ComRadObject.IsPerpendicular(localObject);
            }
            catch (System.Exception exc)
            {
                HandleRADError(exc, "Error in GeometryBaseEx.IsPerpendicular wrapper method");
            }

            if (m_bIsLogging)
            {
                m_log.LogParameter("Return", "System.Boolean", temporaryResult.ToString());
                m_log.LogFunctionEnd("GeometryBaseEx.IsPerpendicular");
            }
            return temporaryResult;
        }

        /// <summary>
        /// To test if this object is tangent to another object.
        /// </summary>
        /// <param name="Object">The other RADGeometry2d object to test with for tangency to this object</param> 
        /// <returns>True - this object is tangent to the other object</returns>
        public bool IsTangent(object Object)
        {
            // Defaults to false, so a handled failure reads as not tangent.
            bool temporaryResult = false;

            if (m_bIsLogging)
            {
                m_log.LogFunctionStart("GeometryBaseEx.IsTangent", this, 1);
                m_log.LogParameter("In", Object);
            }

            try
            {
                // Same convert, null-check and throw-inside-try sequence as IsPerpendicular, so a
                // null conversion result goes to HandleRADError without reaching the engine.
                var localObject = Valnovex.RAD2D.Internal.RAD2dTransientObjectConverter.ConvertGeometryObjectToCOMGeometry(Object);
                if (localObject == null)
                {
                    throw new Rad2dInvalidComObject("ConvertGeometryObjectToCOMGeometry method returned null COM object", m_log);
                }
                temporaryResult = (bool)ComRadObject.IsTangent(localObject);
            }
            catch (System.Exception exc)
            {
                HandleRADError(exc, "Error in GeometryBaseEx.IsTangent wrapper method");
            }

            if (m_bIsLogging)
            {
                m_log.LogParameter("Return", "System.Boolean", temporaryResult.ToString());
                m_log.LogFunctionEnd("GeometryBaseEx.IsTangent");
            }
            return temporaryResult;
        }
        //Provides access to Property "Length"

        /// <summary>
        /// Returns the overall arc length of the geometry.
        /// </summary>
        public double Length
        {
            get
            {
                // 0.0 is returned when reading the length fails and HandleRADError returns.
                double temporaryResult = 0.0;

                if (m_bIsLogging) m_log.LogFunctionStart("GeometryBaseEx.Length", this, 1);
                try
                {
                    // Read from the engine on every access, with nothing cached here, so the value
                    // reflects changes made through Move, ScaleObject and the other edits.
                    temporaryResult = (double)ComRadObject.Length;
                }
                catch (System.Exception exc)
                {
                    HandleRADError(exc, "Error in GeometryBaseEx.Length wrapper get method");
                }

                if (m_bIsLogging)
                {
                    m_log.LogParameter("Return", "System.Double", temporaryResult.ToString());
                    m_log.LogFunctionEnd("GeometryBaseEx.Length");
                }
                return temporaryResult;
            }
            set
            {
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("GeometryBaseEx.Length", this, 1);
                    m_log.LogParameter("In", "System.Double", value.ToString());
                }

                try
                {
                    // The new value goes to the engine unchanged; no range check is made here, so
                    // zero or negative lengths reach the engine as given.
                    ComRadObject.Length = value;
                }
                catch (System.Exception exc)
                {
                    HandleRADError(exc, "Error in GeometryBaseEx.Length wrapper set method");
                }

                if (m_bIsLogging) m_log.LogFunctionEnd("GeometryBaseEx.Length");
            }
        }

        //Provides access to Property "ParameterTolerance"
        /// <summary>
        /// The parameter tolerance used in any wrapper functions requiring geometry parameters
        /// </summary>
        public double ParameterTolerance
        {
            get
            {
                // There is no setter, so the tolerance is whatever the engine reports, or 0.0
                // after a handled failure.
                double temporaryResult = 0.0;

                if (m_bIsLogging) m_log.LogFunctionStart("GeometryBaseEx.ParameterTolerance", this, 1);
                try
                {
                    temporaryResult = (double)ComRadObject.ParameterTolerance;
                }
                catch (System.Exception exc)
                {
                    HandleRADError(exc, "Error in GeometryBaseEx.ParameterTolerance wrapper method");
                }

                if (m_bIsLogging)
                {
                    m_log.LogParameter("Return", "System.Double", temporaryResult.ToString());
                    m_log.LogFunctionEnd("GeometryBaseEx.ParameterTolerance");
                }
                return temporaryResult;
            }
        }


        /// <summary>
        /// Gives the coordinates of a point that is defined by a distance from some other location, including the choice of direction
        /// </summary>
        /// <param name="startX">Start point of the search, X coordinate</param>
        /// <param name="startY">Start point of the search, Y coordinate</param>
        /// <param name="distance">Distance from the start point for which to find the related location</param>
        /// <param name="direction">Direction of the search from start point</param>
        /// <param name="resultX">X coordinate of the end point of the result</param>
        /// <param name="resultY">Y coordinate of the end point of the result</param> 
        /// <returns>Boolean return value which indicates if the function call was successful or not. True – successful.</returns>
        public bool PointAlong(double startX, double startY, double distance, bool direction, ref double resultX, ref double resultY)
        {
            // False serves both as the engine's no-point answer and as the result when the call
            // fails and HandleRADError returns.
            bool temporaryResult = false;

            if (m_bIsLogging)
            {
                m_log.LogFunctionStart("GeometryBaseEx.PointAlong", this, 6);
                m_log.LogParameter("In", "System.Double", startX.ToString());
                m_log.LogParameter("In", "System.Double", startY.ToString());
                m_log.LogParameter("In", "System.Double", distance.ToString());
                m_log.LogParameter("In", "System.Boolean", direction.ToString());
                // resultX and resultY are logged before the call, so the log shows the caller's
                // incoming values rather than the computed point.
                m_log.LogParameter("In", "System.Double", resultX.ToString());
                m_log.LogParameter("In", "System.Double", resultY.ToString());
            }

            try
            {
                // The engine writes resultX and resultY through ref and returns a success flag;
                // the coordinates are meaningful to a caller only when this returns true.
                temporaryResult = (bool)ComRadObject.PointAlong(startX, startY, distance, direction, ref resultX, ref resultY);
            }
            catch (System.Exception exc)
            {
                HandleRADError(exc, "Error in GeometryBaseEx.PointAlong wrapper method");
            }

            if (m_bIsLogging)
            {
                m_log.LogParameter("Return", "System.Boolean", temporaryResult.ToString());
                m_log.LogFunctionEnd("GeometryBaseEx.PointAlong");
            }
            return temporaryResult;
        }

        /// <summary>
        /// Project a point onto this geometry and get this point on the geometry and its parameter. The parameter is a number in the range from 0 to 1. Number 0 corresponds to the starting point on geometry and 1 corresponds to the end point.
        /// </summary>
        /// <param name="x">X coordinate of the point to be projected</param>
        /// <param name="y">Y coordinate of the point to be projected</param>
        /// <param name="xP">Returned projected point X coordinate</param>
        /// <param name="yP">Returned projected point Y coordinate</param>
        /// <param name="param">the returned parameter of the projected point</param> 
        public void ProjectPoint(double x, double y, ref double xP, ref double yP, ref double param)
        {
            if (m_bIsLogging)
            {
                // The inputs and the three ref outputs are logged on entry only, so the log holds
                // the caller's incoming values for xP, yP and param.
                m_log.LogFunctionStart("GeometryBaseEx.ProjectPoint", this, 5);
                m_log.LogParameter("In", "System.Double", x.ToString());
                m_log.LogParameter("In", "System.Double", y.ToString());
                m_log.LogParameter("Ref", "System.Double", xP.ToString());
                m_log.LogParameter("Ref", "System.Double", yP.ToString());
                m_log.LogParameter("Ref", "System.Double", param.ToString());
            }

            try
            {
                // The engine writes the projected point into xP and yP and its parameter into
                // param in a single call, so all three outputs come from the same projection.
                ComRadObject.ProjectPoint(x, y, ref xP, ref yP, ref param);
            }
            catch (System.Exception exc)
            {
                HandleRADError(exc, "Error in GeometryBaseEx.ProjectPoint wrapper method");
            }

            if (m_bIsLogging) m_log.LogFunctionEnd("GeometryBaseEx.ProjectPoint");
        }


        /// <summary>
        /// Reverse the direction of this object
        /// </summary>
        public void Reverse()
        {
            if (m_bIsLogging)
            {
                m_log.LogFunctionStart("GeometryBaseEx.Reverse", this, 0);
            }

            try
            {
                // The direction is changed on the engine object itself; the method returns
                // nothing, so callers learn of a failure only through HandleRADError.
                ComRadObject.Reverse();
            }
            catch (System.Exception exc)
            {
                HandleRADError(exc, "Error in GeometryBaseEx.Reverse wrapper method");
            }

            if (m_bIsLogging) m_log.LogFunctionEnd("GeometryBaseEx.Reverse");
        }



        /// <summary>
        ///  Checks to see if a RADGeometry2d object is equivalent to this object
        /// </summary>
        /// <param name="Object">The other object, of the same type as this, to test against for equivalency</param> 
        /// <returns>True if the objects are equivalent; False otherwise</returns>
        public bool IsEqual(object Object)
        {
            // False after a handled failure, which reads the same as not equal.
            bool temporaryResult = false;

            if (m_bIsLogging)
            {
                m_log.LogFunctionStart("GeometryBaseEx.IsClosed", this, 1);
                m_log.LogParameter("In", Object);
            }

            try
            {
                // The other object goes through the same converter and null check as the relation
                // tests above.
                var localObject = Valnovex.RAD2D.Internal.RAD2dTransientObjectConverter.ConvertGeometryObjectToCOMGeometry(Object);
                if (localObject == null)
                {
                    throw new Rad2dInvalidComObject("ConvertGeometryObjectToCOMGeometry method returned null COM object", m_log);
                }
                // Equivalence is decided by the engine, not by reference identity or by this
                // wrapper's Equals.
                temporaryResult = (bool)ComRadObject.IsEqual(localObject);
            }
            catch (System.Exception exc)
            {
                HandleRADError(exc, "Error in GeometryBaseEx.IsEqual wrapper method");
            }

            if (m_bIsLogging)
            {
                m_log.LogParameter("Return", "System.Boolean", temporaryResult.ToString());
                m_log.LogFunctionEnd("GeometryBaseEx.IsClosed");
            }
            return temporaryResult;
        }
        //Provides access to Property "IsValid"

        /// <summary>
        /// Determines if this geometry and its elements are in valid state. This function should be called after the geometry has been created with all its elements
        /// </summary>
        public bool IsValid
        {
            get
            {
                bool temporaryResult = false;

                if (m_bIsLogging) m_log.LogFunctionStart("GeometryBaseEx.IsValid", this, 1);
                try
                {
                    temporaryResult = (bool)ComRadObject.IsValid;
                }
                catch (System.Exception exc)
                {
                    HandleRADError(exc, "Error in GeometryBaseEx.IsValid wrapper method");
                }

                if (m_bIsLogging)
                {
                    m_log.LogParameter("Return", "System.Boolean", temporaryResult.ToString());
                    m_log.LogFunctionEnd("GeometryBaseEx.IsValid");
                }
                return temporaryResult;
            }
        }


        /// <summary>
        /// Finds the minimum distance between this object and the Object that is passed in as an argument.
        /// In addition to the minimum distance, the parameters on both objects, at the points of minimum distance, are returned.
        /// </summary>
        /// <param name="Object">The other object for which to find the minimum distance</param>
        /// <param name="param1">The parameter on this object, at the point of minimum distance</param>
        /// <param name="param2">The parameter on the other object, at the point of minimum distance</param>
        /// <returns>Minimum distance between this and the other object</returns>
        public double MinDistanceBetween(object Object, ref double param1, ref double param2)
        {
            // 0.0 is returned when conversion or the engine call fails and HandleRADError returns.
            double temporaryResult = 0.0;

            if (m_bIsLogging)
            {
                m_log.LogFunctionStart("GeometryBaseEx.MinDistanceBetween", this, 3);
                m_log.LogParameter("In", Object);
                m_log.LogParameter("Ref", "System.Double", param1.ToString());
                m_log.LogParameter("Ref", "System.Double", param2.ToString());
            }

            // As in the other members here, conversion and the engine call sit inside the try
            // block, so an exception from either goes to HandleRADError.
            try
            {
                var localObject = Valnovex.RAD2D.Internal.RAD2dTransientObjectConverter.ConvertGeometryObjectToCOMGeometry(Object);
                if (localObject == null)
                {
                    throw new Rad2dInvalidComObject("ConvertGeometryObjectToCOMGeometry method returned null COM object", m_log);
                }
                // param1 is the parameter on this geometry and param2 the one on the other geometry;
                // both come back through ref, and the distance itself is the return value.
                temporaryResult = (double)ComRadObject.MinDistanceBetween(localObject, ref param1, ref param2);
            }
            catch (System.Exception exc)
            {
                HandleRADError(exc, "Error in GeometryBaseEx.MinDistanceBetween wrapper method");
            }
            if (m_bIsLogging) m_log.LogFunctionEnd("GeometryBaseEx.MinDistanceBetween");
            return temporaryResult;
        }

        /// <summary>
        /// Finds the shortest distance from the given x,y point to this object.
        /// In addition to the shortest distance, the parameter on this object, at the point of shortest distance, is returned.
        /// </summary>
        /// <param name="x">Input x-coordinate of the point</param>
        /// <param name="y">Input y-coordinate of the point</param>
        /// <param name="param">The parameter on this object, at the point of minimum distance</param> 
        /// <returns> Returns shortest distance from the given x,y point to this object.</returns>
        public double MinDistanceFromPoint(double x, double y, ref double param)
        {
            // 0.0 after a handled failure, which a caller cannot tell apart from a point lying on
            // the geometry.
            double temporaryResult = 0.0;
            if (m_bIsLogging)
            {
                m_log.LogFunctionStart("GeometryBaseEx.MinDistanceFromPoint", this, 3);
                m_log.LogParameter("In", "System.Double", x.ToString());
                m_log.LogParameter("In", "System.Double", y.ToString());
                m_log.LogParameter("Ref", "System.Double", param.ToString());
            }

            try
            {
                // param receives the parameter of the nearest point on this geometry, written by
                // the engine through ref.
                temporaryResult = (double)ComRadObject.MinDistanceFromPoint(x, y, ref param);
            }
            catch (System.Exception exc)
            {
                HandleRADError(exc, "Error in GeometryBaseEx.MinDistanceBetween wrapper method");
            }
            if (m_bIsLogging) m_log.LogFunctionEnd("GeometryBaseEx.MinDistanceFromPoint");
            return temporaryResult;
        }

        /// <summary>
        /// Mirrors this object across the specified line geometry
        /// </summary>
        /// <param name="lineGeometry2d">The line geometry across which to Mirror the object</param>
        public void Mirror(LineGeometry2d lineGeometry2d)
        {
            Valnovex.RAD2D.Interop.RAD2D.LineGeometry2d localLineGeometry2d;

            if (m_bIsLogging)
            {
                m_log.LogFunctionStart("GeometryBaseEx.Mirror", this, 1);
                m_log.LogParameter("In", (object)lineGeometry2d);
            }

            try
            {
                // The mirror line must be a LineGeometry2d wrapper, and its COM line is taken from
                // it directly rather than through the converter. A null lineGeometry2d throws
                // NullReferenceException here, inside the try, so HandleRADError deals with it.
                localLineGeometry2d = lineGeometry2d.GetInternalComRadLineGeometry2d();
                // A wrapper with no COM line behind it is rejected before the engine is asked to
                // mirror.
                if(localLineGeometry2d == null)
                {
                    throw new Rad2dInvalidComObject("ConvertGeometryObjectToCOMGeometry method returned null COM object",m_log);
                }
                ComRadObject.Mirror(localLineGeometry2d);
            }
            catch (System.Exception exc)
            {
                HandleRADError(exc, "Error in GeometryBaseEx.Mirror wrapper method");
            }

            if (m_bIsLogging) m_log.LogFunctionEnd("GeometryBaseEx.Mirror");
        }

        /// <summary>
        /// Move this geometry from one point to another
        /// </summary>
        /// <param name="xFrom">Starting point's X coordinate</param>
        /// <param name="yFrom">Starting point's Y coordinate</param>
        /// <param name="xTo">Ending point's X coordinate</param>
        /// <param name="yTo">Ending point's Y coordinate</param>
        public void Move(double xFrom, double yFrom, double xTo, double yTo)
        {
            if (m_bIsLogging)
            {
                m_log.LogFunctionStart("GeometryBaseEx.Move", this, 4);
                m_log.LogParameter("In", "System.Double", xFrom.ToString());
                m_log.LogParameter("In", "System.Double", yFrom.ToString());
                m_log.LogParameter("In", "System.Double", xTo.ToString());
                m_log.LogParameter("In", "System.Double", yTo.ToString());
            }

            try
            {
                // The geometry is shifted by the offset from the first point to the second; for
                // example, moving from (1, 2) to (4, 6) shifts every point by (3, 4).
                ComRadObject.Move(xFrom, yFrom, xTo, yTo);
            }
            catch (System.Exception exc)
            {
                HandleRADError(exc, "Error in GeometryBaseEx.Move wrapper method");
            }

            if (m_bIsLogging) m_log.LogFunctionEnd("GeometryBaseEx.Move");
        }

        /// <summary>
        /// Finds the X-Y extents of the geometry
        /// </summary>
        /// <param name="xMinimum">Minimum X point</param>
        /// <param name="yMinimum">Minimum Y point</param>
        /// <param name="xMaximum">Maximum X point</param>
        /// <param name="yMaximum">Maximum Y point</param>
        public void Range(ref double xMinimum, ref double yMinimum, ref double xMaximum, ref double yMaximum)
        {
            if (m_bIsLogging)
            {
                m_log.LogFunctionStart("GeometryBaseEx.Range", this, 4);
                // The four extents are outputs, so what is logged here are only the values the
                // caller passed in.
                m_log.LogParameter("Ref", "System.Double", xMinimum.ToString());
                m_log.LogParameter("Ref", "System.Double", yMinimum.ToString());
                m_log.LogParameter("Ref", "System.Double", xMaximum.ToString());
                m_log.LogParameter("Ref", "System.Double", yMaximum.ToString());
            }

            try
            {
                // The engine fills all four extents through ref; the method returns nothing, so
                // callers learn of a failure only through HandleRADError.
                ComRadObject.Range(ref xMinimum, ref yMinimum, ref xMaximum, ref yMaximum);
            }
            catch (System.Exception exc)
            {
                HandleRADError(exc, "Error in GeometryBaseEx.Range wrapper method");
            }

            if (m_bIsLogging) m_log.LogFunctionEnd("GeometryBaseEx.Range");
        }

        /// <summary>
        /// Rotate the object by a certain angle
        /// </summary>
        /// <param name="angle">Angle to rotate</param>
        /// <param name="x">The X-coordinate of the reference center point of the object</param>
        /// <param name="y">The Y-coordinate of the reference center point of the object</param> 
        public void Rotate(double angle, double x, double y)
        {
            if (m_bIsLogging)
            {
                m_log.LogFunctionStart("GeometryBaseEx.Rotate", this, 3);
                m_log.LogParameter("In", "System.Double", angle.ToString());
                m_log.LogParameter("In", "System.Double", x.ToString());
                m_log.LogParameter("In", "System.Double", y.ToString());
            }

            try
            {
                // The angle is passed to the engine unchanged, with no unit conversion, around the
                // point (x, y).
                ComRadObject.Rotate(angle, x, y);
            }
            catch (System.Exception exc)
            {
                HandleRADError(exc, "Error in GeometryBaseEx.Rotate wrapper method");
            }

            if (m_bIsLogging) m_log.LogFunctionEnd("GeometryBaseEx.Rotate");
        }

        /// <summary>
        /// Scales this object by a factor
        /// </summary>
        /// <param name="dblFactor">Input factor by which this object is to be scaled</param>
        public void ScaleObject(double dblFactor)
        {
            if (m_bIsLogging)
            {
                m_log.LogFunctionStart("GeometryBaseEx.ScaleObject", this, 1);
                m_log.LogParameter("In", "System.Double", dblFactor.ToString());
            }

            try
            {
                // No reference point is passed, unlike the three-argument overload; a factor of 1
                // leaves the size unchanged.
                ComRadObject.ScaleObject(dblFactor);
            }
            catch (System.Exception exc)
            {
                HandleRADError(exc, "Error in GeometryBaseEx.ScaleObject wrapper method .");
            }

            if (m_bIsLogging) m_log.LogFunctionEnd("GeometryBaseEx.ScaleObject");
        }
        /// <summary>
        /// Scales this object by a factor
        /// </summary>
        /// <param name="factor">Input factor by which this object is to be scaled</param>
        /// <param name="x">The X-coordinate of the reference center point of the object</param>
        /// <param name="y">The y-coordinate of the reference center point of the object</param> 
        public void ScaleObject(double factor, double x, double y)
        {
            if (m_bIsLogging)
            {
                m_log.LogFunctionStart("GeometryBaseEx.ScaleObject", this, 3);
                m_log.LogParameter("In", "System.Double", factor.ToString());
                m_log.LogParameter("In", "System.Double", x.ToString());
                m_log.LogParameter("In", "System.Double", y.ToString());
            }

            try
            {
                // The factor is applied about (x, y); for example, scaling by 2 about (1, 1) sends
                // a point at (2, 3) to (1 + 2·1, 1 + 2·2) = (3, 5).
                ComRadObject.ScaleObject(factor, x, y);
            }
            catch (System.Exception exc)
            {
                HandleRADError(exc, "Error in GeometryBaseEx.ScaleObject wrapper method");
            }

            if (m_bIsLogging) m_log.LogFunctionEnd("GeometryBaseEx.ScaleObject");
        }
        #endregion
    }
}
