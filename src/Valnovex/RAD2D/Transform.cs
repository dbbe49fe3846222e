/*
 * Wraps a COM transform object so .NET callers can set it to a move, rotation, scale, mirror or
 * isometric view mapping, combine or compare it with another transform, and read or write its
 * 16-value matrix. Every public member follows the same path. It logs the call and its inputs when
 * logging is on, fetches the COM object through the ComRadObject getter, and converts wrapper
 * arguments to their COM counterparts. It then calls the COM method, passes any exception to
 * HandleRADError, and logs the exit and any result. Duplicate, GetInverse and Multiply return new
 * wrappers that each need their own Dispose. Dispose, or the finalizer, releases the COM object
 * once and leaves the wrapper unusable.
 */
using System;
using Valnovex.RAD2D.Internal;
using Valnovex.RAD2D.Exceptions;
using Valnovex.RAD2D.Interop.RAD2D;

namespace Valnovex.RAD2D
{
    /// <summary>
    /// Represents any linear or nonlinear transformation, including scaling, rotation, mirroring, and translation.
    /// </summary>
    public class Transform : RADObject, IDisposable
    {
        #region "Local Members"

        // Private data members
        private Valnovex.RAD2D.Interop.RAD2D.Transform m_oComRadTransform;
        /// <summary>
        /// Guards Dispose so the COM release runs at most once, whether an explicit Dispose call or
        /// the finalizer gets there first.
        /// </summary>
        private bool m_bDisposed = false;

        /// <summary>
        /// Takes over the given COM transform, which this wrapper's Dispose or finalizer will later
        /// release; a null argument is stored as is and makes every later member fail through the
        /// stale-pointer check in ComRadObject.
        /// </summary>
        internal Transform(Valnovex.RAD2D.Interop.RAD2D.Transform trans)
        {
            m_oComRadTransform = trans; // intialize COM object
        }

        /// <summary>
        /// finalize method
        /// </summary>
        ~Transform()
        {
            // Runs only when Dispose was never called, since Dispose suppresses finalization;
            // passes false because other managed objects may already have been finalized by this
            // point.
            Dispose(false);
        }
        /// private property to return transform com object
        private Valnovex.RAD2D.Interop.RAD2D.Transform ComRadObject
        {
            // Every member reaches the COM object through this getter, so once Dispose has nulled
            // the field any further call fails here instead of using a released object.
            get
            {
                // validating the pointer's state
                if (null == m_oComRadTransform)
                {
                    // Thrown both for a wrapper built around null and for one already disposed;
                    // the members read this getter inside their try blocks, so the exception
                    // reaches HandleRADError.
                    throw new Rad2dStalePointerException("Transform is invalid/stale.");
                }
                // Note: Do not invoke any generic log function here
                return m_oComRadTransform;
            }
        }

        /// <summary>
        /// This method returns the internal COM object for this class.
        /// </summary>
        /// <returns></returns>
        internal override Object ComfromNet()
        {
            // Gives code that only knows the RADObject base type access to the COM object; after
            // disposal it throws the same stale-pointer exception as every other member.
            return ComRadObject;
        }

        /// <summary>
        /// Internal method to return the m_oComRadTransform object
        /// </summary>
        /// <returns></returns>
        internal Valnovex.RAD2D.Interop.RAD2D.Transform GetInternalComRadTransform()
        {
            // Used by IsEqual and Multiply to unwrap the other transform; being typed, it spares
            // them a cast from the Object that ComfromNet returns.
            return ComRadObject;
        }

        #endregion "Local Members"

        #region "Transform Members"

        /// <summary>
        /// This method is used to create a new transform geometry object for a view mapping.
        /// </summary>
        /// <param name="view">
        /// Desired view transform.
        /// </param>
        public void DefineByIsometricView(IsometricViewConstants view)
        {
            Valnovex.RAD2D.Interop.RAD2D.Transform oComRADObj;

            // Logging is guarded so the parameter strings are only built when logging is on; the
            // flag is inherited and is checked again before the exit entry.
            if (true == m_bIsLogging)
            {
                m_log.LogFunctionStart("Transform.DefineByIsometricView", this, 1);
                // The enum is logged by its runtime type name and its member name rather than by
                // its number.
                m_log.LogParameter("In", view.GetType().ToString(), view.ToString());
            }

            try
            {
                // Reading the getter inside the try means a stale or disposed wrapper is reported
                // through HandleRADError like any COM failure.
                oComRADObj = ComRadObject;
                if (null == oComRADObj)
                {
                    // throw error
                    throw new Rad2dInvalidComObject("this.ComRadObject object is null", m_log);
                }

                // The wrapper and interop enums are converted by numeric value, so each wrapper
                // constant must keep the same number as its interop counterpart; a C# enum cast
                // does not check that the number is a defined member.
                Valnovex.RAD2D.Interop.RAD2D.IsometricViewConstants eInComType = (Valnovex.RAD2D.Interop.RAD2D.IsometricViewConstants)view;
                oComRADObj.DefineByIsometricView(eInComType);
            }
            catch (Exception err)
            {
                string strMessage = "Error in Transform.AddByGeometry wrapper method";
                // Every catch hands the exception to HandleRADError; if that call returns instead
                // of throwing, the method carries on to log its exit and return its default
                // result.
                HandleRADError(err, strMessage);
            }
            // The exit is logged even after a handled error, so a log showing both start and end
            // does not by itself mean the call succeeded.
            if (true == m_bIsLogging)
            {
                m_log.LogFunctionEnd("Transform.DefineByIsometricView");
            }
        }

        /// <summary>
        /// Method to creates a new transform geometry object that is a 3d mirror image of self through
        /// the plane defined by the specified point and normal.
        /// </summary>
        /// <param name="normal">
        /// Normal vector specifying plane on which reflection occurs.
        /// </param>
        /// <param name="x">
        ///  X coordinate of a point that is coplanar with the specified plane.
        /// </param>
        /// <param name="y">
        ///  Y coordinate of a point that is coplanar with the specified plane.
        /// </param>
        /// <param name="z">
        ///  Z coordinate of a point that is coplanar with the specified plane.
        /// </param>
        public void DefineByMirror(Vector normal, double x, double y, double z)
        {
            Valnovex.RAD2D.Interop.RAD2D.Transform oComRADObj;

            if (true == m_bIsLogging)
            {
                m_log.LogFunctionStart("Transform.DefineByMirror", this, 1);
                // The normal is logged as an object through the generic overload, while the
                // coordinates are logged as strings with their type name.
                m_log.LogParameter("In", normal);
                m_log.LogParameter("In", "System.Double", x.ToString());
                m_log.LogParameter("In", "System.Double", y.ToString());
                m_log.LogParameter("In", "System.Double", z.ToString());
            }
            try
            {
                oComRADObj = ComRadObject;
                if (null == oComRADObj)
                {
                    // throw error
                    throw new Rad2dInvalidComObject("this.ComRadObject object is null", m_log);
                }

                Valnovex.RAD2D.Interop.RAD2D.Vector comVector = null;

                // Unwraps the wrapper Vector to its COM counterpart; a null normal throws
                // NullReferenceException here, inside the try, so it too reaches HandleRADError.
                comVector = normal.ComRadObject;
                if (null == comVector)
                {
                    // throw error
                    throw new Rad2dInvalidComObject("Normal.ComRadVector returned null object", m_log);
                }

                // The point and the normal together fix the mirror plane; for example normal (0,
                // 0, 1) through (0, 0, 5) gives the plane z = 5, so (1, 1, 7) is mirrored to (1,
                // 1, 3).
                oComRADObj.DefineByMirror(comVector, x, y, z);
            }
            catch (Exception err)
            {
                HandleRADError(err, "Error in Transform.AddSegmentedStyleByParameter method");                
            }
            if (true == m_bIsLogging)
            {
                m_log.LogFunctionEnd("Transform.DefineByMirror");
            }
        }

        /// <summary>
        /// This method is used to create a new transform geometry object that is a 
        /// 2D mirror image of self through the specified 2d line geometry.
        /// </summary>
        /// <param name="line">
        /// 2D line geometry that represents the mirroring axis.
        /// </param>
        public void DefineByMirror2d(LineGeometry2d line)
        {
            Valnovex.RAD2D.Interop.RAD2D.Transform oComRADObj;

            if (true == m_bIsLogging)
            {
                m_log.LogFunctionStart("Transform.DefineByMirror2d", this, 1);
                m_log.LogParameter("In", line);
            }
            try
            {
                oComRADObj = ComRadObject;
                if (null == oComRADObj)
                {
                    // throw error
                    throw new Rad2dInvalidComObject("this.ComRadObject object is null", m_log);
                }

                // Geometry arguments are wrapper objects, so the shared converter obtains the
                // matching COM geometry; it returns a plain object, which is why the cast below is
                // needed.
                object comLineObj = RAD2dTransientObjectConverter.ConvertGeometryObjectToCOMGeometry(line);
                if (null == comLineObj)
                {
                    // throw error
                    throw new Rad2dInvalidComObject("ConvertGeometryObjectToCOMGeometry returned null object", m_log);
                }

                // If the converter hands back some other COM geometry type, this cast throws
                // InvalidCastException, which the catch routes to HandleRADError.
                oComRADObj.DefineByMirror2d((Valnovex.RAD2D.Interop.RAD2D.LineGeometry2d)comLineObj);                
            }
            catch (Exception err)
            {
                HandleRADError(err, "Error in Transform.DefineByMirror2d wrapper method");                               
            }
            if (true == m_bIsLogging)
            {
                m_log.LogFunctionEnd("Transform.DefineByMirror2d");
            }
        }

        /// <summary>
        /// This method is used to create a new transform geometry object that is a translation by the specified ( x, y, z ) vector
        /// </summary>
        /// <param name="dx">X amount to move.</param>
        /// <param name="dy">Y amount to move.</param>
        /// <param name="dz">Z amount to move.</param>
        public void DefineByMove(double dx, double dy, double dz)
        {
            Valnovex.RAD2D.Interop.RAD2D.Transform oComRADObj;

            if (true == m_bIsLogging)
            {
                m_log.LogFunctionStart("Transform.DefineByMove", this, 3);
                m_log.LogParameter("In", "System.Double", dx.ToString());
                m_log.LogParameter("In", "System.Double", dy.ToString());
                m_log.LogParameter("In", "System.Double", dz.ToString());
            }
            try
            {
                oComRADObj = ComRadObject;
                if (null == oComRADObj)
                {
                    // throw error
                    throw new Rad2dInvalidComObject("this.ComRadObject object is null", m_log);
                }

                // A move is a pure translation: dx = 2, dy = -1, dz = 0 sends the point (1, 1, 0)
                // to (3, 0, 0).
                oComRADObj.DefineByMove(dx, dy, dz);
            }
            catch (Exception err)
            {
                HandleRADError(err, "Error in Transform.DefineByMove method");
            }
            if (true == m_bIsLogging)
            {
                m_log.LogFunctionEnd("Transform.DefineByMove");
            }
        }

        /// <summary>
        /// This method is used to create a new transform geometry object that is a 2d translation by the specified ( x, y ) vector
        /// </summary>
        /// <param name="dx">X amount to move.</param>
        /// <param name="dy">Y amount to move.</param>
        public void DefineByMove2d(double dx, double dy)
        {
            Valnovex.RAD2D.Interop.RAD2D.Transform oComRADObj;

            if (true == m_bIsLogging)
            {
                m_log.LogFunctionStart("Transform.DefineByMove2d", this, 2);
                m_log.LogParameter("In", "System.Double", dx.ToString());
                m_log.LogParameter("In", "System.Double", dy.ToString());
            }
            try
            {
                oComRADObj = ComRadObject;
                if (null == oComRADObj)
                {
                    // throw error
                    throw new Rad2dInvalidComObject("this.ComRadObject object is null", m_log);
                }

                // The 2d variant takes no z displacement; dx = 5, dy = 0 moves the point (0, 3) to
                // (5, 3).
                oComRADObj.DefineByMove2d(dx, dy);
            }
            catch (Exception err)
            {
                HandleRADError(err, "Error in Transform.DefineByMove2d method");                
            }
            if (true == m_bIsLogging)
            {
                m_log.LogFunctionEnd("Transform.DefineByMove2d");
            }            
        }

        /// <summary>
        /// This method is used to create a new transform object that is a rotation by a given angle about the specified line.
        /// If the line is specified ( 0, 0, 0 ), (0, 1, 0) then the rotation will be 
        /// about the y-axis
        /// </summary>
        /// <param name="Angle">Angle of rotation in degrees.</param>
        /// <param name="Vector">Azimuth</param>
        /// <param name="x">x coordinate of a point at which Vector intersects.</param>
        /// <param name="y">y coordinate of a point at which Vector intersects.</param>
        /// <param name="z">z coordinate of a point at which Vector intersects.</param>
        public void DefineByRotate(double Angle, Vector Vector, double x, double y, double z)
        {
            Valnovex.RAD2D.Interop.RAD2D.Transform oComRADObj;

            if (true == m_bIsLogging)
            {
                m_log.LogFunctionStart("Transform.DefineByRotate", this, 5);
                m_log.LogParameter("In", "System.Double", Angle.ToString());
                m_log.LogParameter("In", Vector);
                m_log.LogParameter("In", "System.Double", x.ToString());
                m_log.LogParameter("In", "System.Double", y.ToString());
                m_log.LogParameter("In", "System.Double", z.ToString());
            }
            try
            {
                oComRADObj = ComRadObject;
                if (null == oComRADObj)
                {
                    // throw error
                    throw new Rad2dInvalidComObject("this.ComRadObject object is null", m_log);
                }

                Valnovex.RAD2D.Interop.RAD2D.Vector comVector = null;

                // Unwraps the axis direction; a null Vector throws NullReferenceException inside
                // the try and goes to HandleRADError.
                comVector = Vector.ComRadObject;
                if (null == comVector)
                {
                    // throw error
                    throw new Rad2dInvalidComObject("Normal.ComRadVector returned null object", m_log);
                }

                // The point (x, y, z) fixes where the axis sits, so the same direction through (1,
                // 0, 0) instead of the origin turns shapes about a parallel, offset axis.
                oComRADObj.DefineByRotate(Angle, comVector, x, y, z);
            }
            catch (Exception err)
            {
                HandleRADError(err, "Error in Transform.DefineByRotate method");                
            }
            if (true == m_bIsLogging)
            {
                m_log.LogFunctionEnd("Transform.DefineByRotate");
            }
        }

        /// <summary>
        /// This method is used to create a new transform object that is a 2d rotation by a
        /// give angle about the specified point
        /// </summary>
        /// <param name="Angle">Angle of rotation in degrees.</param>
        /// <param name="x">X Coordinate of the center of rotation.</param>
        /// <param name="y">Y coordinate of the center of rotation.</param>
        public void DefineByRotate2d(double Angle, double x, double y)
        {
            Valnovex.RAD2D.Interop.RAD2D.Transform oComRADObj;

            if (true == m_bIsLogging)
            {
                m_log.LogFunctionStart("Transform.DefineByRotate2d", this, 3);
                m_log.LogParameter("In", "System.Double", Angle.ToString());
                m_log.LogParameter("In", "System.Double", x.ToString());
                m_log.LogParameter("In", "System.Double", y.ToString());
            }
            try
            {
                oComRADObj = ComRadObject;
                if (null == oComRADObj)
                {
                    // throw error
                    throw new Rad2dInvalidComObject("this.ComRadObject object is null", m_log);
                }

                // Rotation is about the point (x, y) in the XY plane; the angle is passed on with
                // no range check, so values past a full turn reach COM unchanged.
                oComRADObj.DefineByRotate2d(Angle, x, y);
            }
            catch (Exception err)
            {
                HandleRADError(err, "Error in Transform.DefineByRotate method");                
            }
            if (true == m_bIsLogging)
            {
                m_log.LogFunctionEnd("Transform.DefineByRotate2d");
            }
        }

        /// <summary>
        /// This method is used to create a new transform object that is a scale by the specified factor about the specified point
        /// </summary>
        /// <param name="scale">scale factor.</param>
        /// <param name="x">X coordinate of a point about which to scale.</param>
        /// <param name="y">Y coordinate of a point about which to scale.</param>
        /// <param name="z">Z coordinate of a point about which to scale.</param>
        public void DefineByScale(double scale, double x, double y, double z)
        {
            Valnovex.RAD2D.Interop.RAD2D.Transform oComRADObj;

            if (true == m_bIsLogging)
            {
                m_log.LogFunctionStart("Transform.DefineByScale", this, 5);
                m_log.LogParameter("In", "System.Double", scale.ToString());
                m_log.LogParameter("In", "System.Double", x.ToString());
                m_log.LogParameter("In", "System.Double", y.ToString());
                m_log.LogParameter("In", "System.Double", z.ToString());
            }
            try
            {
                oComRADObj = ComRadObject;
                if (null == oComRADObj)
                {
                    // throw error
                    throw new Rad2dInvalidComObject("this.ComRadObject object is null", m_log);
                }

                // Scaling about (x, y, z) keeps that point fixed: with scale 2 about (1, 0, 0),
                // the point (3, 0, 0) maps to (5, 0, 0), because its offset of 2 from the centre
                // doubles to 4.
                oComRADObj.DefineByScale(scale, x, y, z);
            }
            catch (Exception err)
            {
                HandleRADError(err, "Error in Transform.DefineByScale method");
            }
            if (true == m_bIsLogging)
            {
                m_log.LogFunctionEnd("Transform.DefineByScale");
            }
        }

        /// <summary>
        /// This method is used to create a new transform object that is a 2d scale of  XY Plane by
        /// the specified factor about the specified point.
        /// </summary>
        /// <param name="scale">Scale Factor.</param>
        /// <param name="x">X coordinate of a point about which to scale.</param>
        /// <param name="y">Y coordinate of a point about which to scale.</param>
        public void DefineByScale2d(double scale, double x, double y)
        {
            // Unlike the other members, this one asks the logger for its current state and keeps
            // the answer in a local, so the start and end entries use the same decision within
            // this call.
            bool isLogging = m_log.IsLogging();
            Valnovex.RAD2D.Interop.RAD2D.Transform oComRADObj;

            if (true == isLogging)
            {
                m_log.LogFunctionStart("Transform.DefineByScale2d", this, 3);
                m_log.LogParameter("In", "System.Double", scale.ToString());
                m_log.LogParameter("In", "System.Double", x.ToString());
                m_log.LogParameter("In", "System.Double", y.ToString());
            }
            try
            {
                oComRADObj = ComRadObject;
                if (null == oComRADObj)
                {
                    // throw error
                    throw new Rad2dInvalidComObject("this.ComRadObject object is null", m_log);
                }

                // Example: scale 0.5 about (2, 2) maps (6, 2) to (4, 2), halving the 4-unit offset
                // from the centre.
                oComRADObj.DefineByScale2d(scale, x, y);
            }
            catch (Exception err)
            {
                HandleRADError(err, "Error in Transform.DefineByScale2d method");
            }
            if (true == isLogging)
            {
                m_log.LogFunctionEnd("Transform.DefineByScale2d");
            }
        }

        /// <summary>
        /// This method is used to create a copy of self
        /// </summary>       
        /// <returns>A copy of self.</returns>
        public Transform Duplicate()
        {
            // Stays null if anything in the try fails, so callers get null back whenever
            // HandleRADError returns rather than throws.
            Transform xform = null;
            Valnovex.RAD2D.Interop.RAD2D.Transform oComRADObj;

            // no need to evaluate self, able to get com object
            if (true == m_bIsLogging)
            {                
                m_log.LogFunctionStart("Transform.Duplicate", this, 0);                
            }

            try
            {
                oComRADObj = ComRadObject;
                if (null == oComRADObj)
                {
                    // throw error
                    throw new Rad2dInvalidComObject("this.ComRadObject object is null", m_log);
                }
                // The COM object returned by Duplicate is wrapped in a new Transform that releases
                // it on its own Dispose, independently of this wrapper.
                xform = new Transform(oComRADObj.Duplicate());                
            }
            catch (Exception err)
            {
                HandleRADError(err, "Error in Transform.Duplicate method");
            }
            if (true == m_bIsLogging)
            {
                // The result is logged after the try, so a null return left by a handled error is
                // still recorded.
                m_log.LogParameter("Return", xform);
                m_log.LogFunctionEnd("Transform.Duplicate");
            }
            return xform;
        }


        /// <summary>
        /// This method is used to fetch properties of a transform object 
        /// </summary>
        /// <param name="matrix">
        ///  4x4 transformation matrix of the object
        /// </param>
        public void Get4x4Matrix(out double[] matrix)
        {
            // Allocated before the try so the out parameter always holds 16 values; if the COM
            // call fails and HandleRADError returns, the caller sees sixteen zeros.
            matrix = new double[16];
            double[] comMatrix;
            object obj;
            Valnovex.RAD2D.Interop.RAD2D.Transform oComRADObj;

            if (true == m_bIsLogging)
            {
                // The length logged is the fixed 16 of the freshly allocated array, not anything
                // reported by COM.
                m_log.LogFunctionStart("Transform.Get4x4Matrix", this, matrix.Length);
            }

            // obj starts as a boxed empty double array and is passed by reference; the COM call
            // puts the matrix array into it, and that array is unboxed below.
            comMatrix = new double[0];
            obj = comMatrix;
            try
            {
                oComRADObj = ComRadObject;
                if (null == oComRADObj)
                {
                    // throw error
                    throw new Rad2dInvalidComObject("this.ComRadObject object is null", m_log);
                }

                oComRADObj.Get4x4Matrix(ref obj);
                // If COM hands back anything other than a double array, this cast throws and the
                // caller's matrix keeps its zeros.
                comMatrix = (Double[])obj;

                // Copies exactly 16 elements; a shorter COM array makes Array.Copy throw
                // ArgumentException, and any elements beyond 16 are ignored.
                Array.Copy(comMatrix, matrix, 16);
            }
            catch (Exception err)
            {
                HandleRADError(err, "Error in Transform.Get4x4Matrix method");
            }

            if (true == m_bIsLogging)
            {
                m_log.LogParameter<double>("Out", matrix);
                m_log.LogFunctionEnd("Transform.Get4x4Matrix");
            }
        }

        /// <summary>
        /// This method is used for inverting the self.
        /// </summary>
        /// <returns>The inverse of self.</returns>
        public Transform GetInverse()
        {
            Transform xformInverse;
            Valnovex.RAD2D.Interop.RAD2D.Transform oComRADObj, oComDupRADObj;

            if (true == m_bIsLogging)
            {
                m_log.LogFunctionStart("Transform.GetInverse", this, 0);
            }

            xformInverse = null;
            try
            {
                oComRADObj = ComRadObject;
                if (null == oComRADObj)
                {
                    // throw error
                    throw new Rad2dInvalidComObject("this.ComRadObject object is null", m_log);
                }

                // The result is built from the COM object that GetInverse returns; a null from that
                // call is turned into an exception rather than wrapped.
                oComDupRADObj = oComRADObj.GetInverse();
                if (null == oComDupRADObj)
                {
                    // throw error
                    throw new Rad2dInvalidComObject("GetInverse method returned null object", m_log);
                }

                // The new wrapper takes over that COM object and needs its own Dispose.
                xformInverse = new Transform(oComDupRADObj);                
            }
            catch (Exception err)
            {
                HandleRADError(err, "Error in Transform.GetInverse method");
            }

            if (true == m_bIsLogging)
            {
                m_log.LogParameter("Return", xformInverse);
                m_log.LogFunctionEnd("Transform.GetInverse");
            }
            // Null when any step in the try failed and HandleRADError returned.
            return xformInverse;
        }

        /// <summary>
        /// This method is used to get if the given transformation has a reflection. 
        /// </summary>
        /// <value>True if the given transformation contains a reflection.</value>
        public bool HasReflection
        {
            get
            {
                // Defaults to false, which is also what callers see if the COM read fails and
                // HandleRADError returns, so false does not prove the transform lacks a
                // reflection.
                bool hasReflection = false;
                Valnovex.RAD2D.Interop.RAD2D.Transform oComRADObj;

                if (true == m_bIsLogging)
                {
                    m_log.LogFunctionStart("Transform.HasReflection", this, 1);
                }
                try
                {
                    oComRADObj = ComRadObject;
                    if (null == oComRADObj)
                    {
                        // throw error
                        throw new Rad2dInvalidComObject("this.ComRadObject object is null", m_log);
                    }
                    // The wrapper caches nothing, so every read of this property makes a fresh COM
                    // call and its own log entries.
                    hasReflection = oComRADObj.HasReflection;
                }
                catch (Exception err)
                {
                    HandleRADError(err, "Error in Transform.HasReflection method");
                }

                if (true == m_bIsLogging)
                {
                    /// log method exit
                    m_log.LogParameter("Return", "System.Boolean", hasReflection.ToString());
                    m_log.LogFunctionEnd("Transform.HasReflection");
                }
                return hasReflection;
            }
        }

        /// <summary>
        /// This method is used to get if the given transform has a rotation.
        /// </summary>
        /// <value>True if the given transformation contains a rotation.</value>
        public bool HasRotation
        {
            get
            {
                // As with HasReflection, false is both a real answer and the fallback after an
                // error handled without a throw.
                bool hasRotation = false;
                Valnovex.RAD2D.Interop.RAD2D.Transform oComRADObj;

                if (true == m_bIsLogging)
                {
                    m_log.LogFunctionStart("Transform.HasRotation", this, 1);
                }
                try
                {
                    oComRADObj = ComRadObject;
                    if (null == oComRADObj)
                    {
                        // throw error
                        throw new Rad2dInvalidComObject("this.ComRadObject object is null", m_log);
                    }
                    hasRotation = oComRADObj.HasRotation;
                }
                catch (Exception err)
                {
                    HandleRADError(err, "Error in Transform.HasRotation method");
                }

                if (true == m_bIsLogging)
                {
                    /// log method exit
                    m_log.LogParameter("Return", "System.Boolean", hasRotation.ToString());
                    m_log.LogFunctionEnd("Transform.HasRotation");
                }
                return hasRotation;
            }
        }

        /// <summary>
        /// This method is used to compare wether two transforms are equal 
        /// </summary>
        /// <param name="xform2">
        /// The second transform object.
        /// </param>
        /// <returns></returns>
        public bool IsEqual(Transform xform2)
        {
            // Starts false so a failed comparison reads as not equal when HandleRADError returns.
            bool bEqual = false;
            Valnovex.RAD2D.Interop.RAD2D.Transform oComRADObj, oComXform2Obj;

            if (true == m_bIsLogging)
            {
                m_log.LogFunctionStart("Transform.IsEqual", this, 1);
                m_log.LogParameter("In", xform2);
            }
            try
            {
                oComRADObj = ComRadObject;
                if (null == oComRADObj)
                {
                    // throw error
                    throw new Rad2dInvalidComObject("this.ComRadObject object is null", m_log);
                }

                // A null xform2 throws NullReferenceException here and a disposed one throws the
                // stale-pointer exception; both are inside the try and reach HandleRADError.
                oComXform2Obj = xform2.GetInternalComRadTransform();
                if (null == oComXform2Obj)
                {
                    // throw error
                    throw new Rad2dInvalidComObject("GetInternalComRadTransform method returned object is null", m_log);
                }
                // Equality is decided by COM on the two underlying transforms, not by comparing
                // the wrapper references.
                bEqual = oComRADObj.IsEqual(oComXform2Obj);
            }
            catch (Exception err)
            {
                HandleRADError(err, "Error in Transform.IsEqual method");
            }

            if (true == m_bIsLogging)
            {
                /// log method exit
                m_log.LogParameter("Return", "System.Boolean", bEqual.ToString());
                m_log.LogFunctionEnd("Transform.IsEqual");
            }
            return bEqual;            
        }

        /// <summary>
        /// This method is used for knowing the invertability of the transform object.
        /// </summary>
        /// <value>
        /// True if the object is invertible.
        /// </value>

        public bool IsInvertible
        {
            get
            {
                // Defaults to false, the same value returned after a handled error.
                bool isInvertible = false;
                Valnovex.RAD2D.Interop.RAD2D.Transform oComRADObj;

                if (true == m_bIsLogging)
                {
                    m_log.LogFunctionStart("Transform.IsInvertible", this, 1);
                }
                try
                {
                    oComRADObj = ComRadObject;
                    if( null == oComRADObj )
                    {
                        // throw error
                        throw new Rad2dInvalidComObject("this.ComRadObject object is null", m_log );
                    }
                    isInvertible = oComRADObj.IsInvertible;
                }
                catch (Exception err)
                {
                    HandleRADError(err, "Error in Transform.IsInvertible method");
                }

                if (true == m_bIsLogging)
                {
                    /// log method exit
                    m_log.LogParameter("Return", "System.Boolean", isInvertible.ToString());
                    m_log.LogFunctionEnd("Transform.IsInvertible");
                }
                return isInvertible;
            }
        }

        /// <summary>
        /// This method is used for knowing if the given Transform object is valid 
        /// for a 2 or 3 Degree Transform.
        /// </summary>
        /// <value>True if object is valid.</value>
        public bool IsValid
        {
            get
            {
                // Starts false; a disposed wrapper is not answered with false directly but fails
                // through the getter into HandleRADError first.
                bool isValid = false;
                Valnovex.RAD2D.Interop.RAD2D.Transform oComRADObj;

                if (true == m_bIsLogging)
                {
                    m_log.LogFunctionStart("Transform.IsValid", this, 1);
                }
                try
                {
                    oComRADObj = ComRadObject;
                    if (null == oComRADObj)
                    {
                        // throw error
                        throw new Rad2dInvalidComObject("this.ComRadObject object is null", m_log);
                    }
                    // IsValid asks COM about the transform itself, whereas the wrapper's own stale
                    // state is caught earlier by the ComRadObject getter.
                    isValid = oComRADObj.IsValid;
                }
                catch (Exception err)
                {
                    HandleRADError(err, "Error in Transform.IsValid method");                    
                }

                if (true == m_bIsLogging)
                {
                    /// log method exit
                    m_log.LogParameter("Return", "System.Boolean", isValid.ToString());
                    m_log.LogFunctionEnd("Transform.IsValid");
                }
                return isValid;
            }
        }

        /// <summary>
        /// This method is used to create a new Transform object that is the
        /// contcatenation of the self and the specified tranaform object.
        /// </summary>
        /// <param name="xform2">
        /// Tranform to be multiplied with.
        /// </param>
        /// <returns>
        /// The new Transform object.
        /// </returns>
        public Transform Multiply(Transform xform2)
        {
            // Null until the product is wrapped, and still null on return if any step fails and
            // HandleRADError returns.
            Transform xform = null;
            Valnovex.RAD2D.Interop.RAD2D.Transform oComRADObj, oComXform2Obj, oComMultiplyXformObj;

            if (true == m_bIsLogging)
            {
                m_log.LogFunctionStart("Transform.Multiply", this, 1);
                m_log.LogParameter("In", xform2);
            }

            try
            {
                oComRADObj = ComRadObject;
                if (null == oComRADObj)
                {
                    // throw error
                    throw new Rad2dInvalidComObject("this.ComRadObject object is null", m_log);
                }

                // Unwraps the right-hand transform; a null or disposed argument fails here inside
                // the try.
                oComXform2Obj = xform2.GetInternalComRadTransform();
                if (null == oComXform2Obj)
                {
                    // throw error
                    throw new Rad2dInvalidComObject("GetInternalComRadTransform method returned object is null", m_log);
                }

                // Operand order is kept as given, with self as the receiver and xform2 as the
                // argument; since matrix products are generally not commutative, a.Multiply(b) and
                // b.Multiply(a) can differ.
                oComMultiplyXformObj = oComRADObj.Multiply(oComXform2Obj);
                if (null == oComMultiplyXformObj)
                {
                    // throw error
                    throw new Rad2dInvalidComObject("Multiply object is null", m_log);
                }

                // The product gets its own wrapper, which takes over that COM object and must be
                // disposed separately from both operands.
                xform = new Transform(oComMultiplyXformObj);
            }
            catch (Exception err)
            {
                HandleRADError(err, "Error in Transform.Multiply method");
            }

            if (true == m_bIsLogging)
            {
                m_log.LogParameter("Return", xform);
                m_log.LogFunctionEnd("Transform.Multiply");
            }
            // Null when the multiply failed and HandleRADError returned.
            return xform;
        }

        /// <summary>
        /// This method is used to polpulate transform properties upon transform object creation.
        /// </summary>
        /// <param name="matrix">
        /// 4x4 transform matrix of the object
        /// </param>
        public void Set4x4Matrix(double[] matrix)
        {
            Valnovex.RAD2D.Interop.RAD2D.Transform oComRADObj;

            if (true == m_bIsLogging)
            {
                // matrix must not be null: with logging on, its Length is read here before the
                // try, so a null array throws NullReferenceException straight to the caller
                // without passing through HandleRADError.
                m_log.LogFunctionStart("Transform.Set4x4Matrix", this, matrix.Length);
                m_log.LogParameter<double>("In", matrix);
            }
            try
            {
                oComRADObj = ComRadObject;
                if (null == oComRADObj)
                {
                    // throw error
                    throw new Rad2dInvalidComObject("this.ComRadObject object is null", m_log);
                }

                // The array is handed to COM as given, with no length check in the wrapper.
                oComRADObj.Set4x4Matrix(matrix);
            }
            catch (Exception err)
            {
                HandleRADError(err, "Error in Transform.Set4x4Matrix method");
            }
            if (true == m_bIsLogging)
            {
                m_log.LogFunctionEnd("Transform.Set4x4Matrix");
            }
        }

        #endregion "Transform Members"

        #region "RADObject Members"

        /// <summary>
        /// This method is used for getting object type of transform structure.
        /// </summary>
        /// <value> 
        /// An ObjectType enumeration, the value will be igTransform
        /// </value>
        public override ObjectType Type
        {
            get
            {
                // Starts as igUnknownType, which is what callers see if reading the type fails and
                // HandleRADError returns.
                ObjectType retType = ObjectType.igUnknownType;
                Valnovex.RAD2D.Interop.RAD2D.ObjectType oReturn;
                if (true == m_bIsLogging)
                {
                    m_log.LogFunctionStart("Transform.Type", this, 1);
                }
                try
                {
                    // Reads the getter directly without the separate null check the other members
                    // use; a stale wrapper still throws from the getter into the catch.
                    oReturn = ComRadObject.Type;
                    // Converted by numeric value from the interop enum to the wrapper enum, so the
                    // two must keep matching numbers.
                    retType = (ObjectType)oReturn;
                    
                }
                catch (Exception err)
                {
                    HandleRADError(err, "Error in Transform.Type method");                    
                }
                if (true == m_bIsLogging)
                {
                    /// log method exit
                    m_log.LogParameter("Return", retType.GetType().ToString(), retType.ToString());
                    m_log.LogFunctionEnd("Transform.Type");
                }
                return retType;
            }
        }
        #endregion "RADObject Members"

        #region "Disposable Implementation"

        /// <summary>
        /// Calls the GC.SupressFinalize method and the Dispose.
        /// </summary>
        public void Dispose()
        {
            // Call custom dispose implementation
            Dispose(true);
            // Once Dispose has run the finalizer has nothing left to do, so suppressing it spares
            // the garbage collector the finalization pass.
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// This method performs the actual release of resources used by this
        /// object.
        /// </summary>
        /// <param name="bDisposing">Indicate whether the garbage collector
        /// has already released.</param>
        protected void Dispose(bool bDisposing)
        {
            // The COM object is released at most once. FinalReleaseComObject drops all references
            // held by the runtime callable wrapper and returns the new count, kept in iCount. The
            // field is then nulled so any later call fails in ComRadObject, and the flag turns a
            // repeated Dispose or a later finalizer into a no-op. The release runs the same way
            // for both values of bDisposing.
            int iCount = -1; // Number of outstanding references

            // If this object is disposed
            if (false == m_bDisposed)
            {
                // If this is a call from the Dispose method, the call cast
                // originated from a user code. Otherwise, the garbage
                // collector called the finalize
                if (true == bDisposing)
                {
                    // Perform operations specific to .NET wrapper here
                }

                // Release the RCW of the COM object
                if (null != m_oComRadTransform)
                {
                    // Call the special .NET method that releases the RCW
                    iCount = System.Runtime.InteropServices.Marshal.FinalReleaseComObject(m_oComRadTransform);
                    // Set the RCW pointer to null to avoid any further call.
                    m_oComRadTransform = null;
                }
                // Set the flag that the object is disposed, so additional 
                // attempts to dispose the object will be ignored
                m_bDisposed = true;
            }
        }

        #endregion "Disposable Implementation"

    }
}
