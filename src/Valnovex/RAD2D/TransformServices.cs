/*
 * Wraps a COM transformation service object so .NET automation clients can call its clear,
 * evaluate, reflect, rotate, scale, substitute and translate operations. Every public member
 * follows the same path: it optionally logs its start and parameters, fetches the COM object
 * through ComRadObject, unwraps any .NET drawing objects into their COM counterparts, calls the
 * COM method, and sends any exception to HandleRADError. Collection overloads first build an
 * object array of COM objects and pass its filled length as the count. The wrapped COM reference
 * is the only state; Dispose releases it and sets it to null, after which every member fails with
 * Rad2dStalePointerException.
 */
using System;
using Valnovex.RAD2D.Interop.RAD2D;
using Valnovex.RAD2D.Internal;
using Valnovex.RAD2D.Exceptions;
using System.Collections.ObjectModel;
namespace Valnovex.RAD2D
{
    /// <summary>
    /// Provides access to the RAD 2D application TransformServices for DotNet clients.
    /// </summary>
    public class TransformServices : RADObject
    {
        #region Private Data Members

        /// <summary>
        /// The single COM reference this wrapper owns. The constructor sets it, Dispose releases it
        /// and sets it back to null, and ComRadObject treats null as stale. Other members reach it
        /// only through ComRadObject, so the stale check is never skipped.
        /// </summary>
        private Interop.RAD2D.TransformServices m_oComRadTransformServices = null ;
        /// <summary>
        /// Set once Dispose has run, so a second Dispose call or a later finalizer run does not
        /// release the COM object again.
        /// </summary>
        private bool m_bDisposed                   = false;
        #endregion

        #region Constructors and Destructor


        /// * External Constructor *
        internal TransformServices(Interop.RAD2D.TransformServices oComTransformServices )
        {
            // Rejecting null here means a null field can only come from Dispose, so the
            // stale-pointer exception in ComRadObject always means the wrapper was disposed.
            if( oComTransformServices == null ) throw new ArgumentNullException( "TransformServices" );
             m_oComRadTransformServices = oComTransformServices;
        }

        /// * Destructor *
        ~TransformServices()
        {
            // Runs only if the internal Dispose() was never called, because that method suppresses
            // finalization after releasing the COM object.
            this.Dispose( false );
        }
        #endregion

        #region Properties

        /// <summary>
        /// Returns PIA RAD2D TransformServices object.
        /// </summary>
        private Interop.RAD2D.TransformServices ComRadObject
        {
            get
            {
				// After Dispose, calls fail with Rad2dStalePointerException rather than a
				// NullReferenceException at the COM call. In the public members this getter is
				// read inside the try block, so the exception reaches HandleRADError like any COM
				// failure.
				if( null == m_oComRadTransformServices )
                    throw new Rad2dStalePointerException("TransformServices is invalid/stale." );

                // Returns the same reference on every call; callers never get a copy of the COM
                // object.
                return m_oComRadTransformServices;
            }
        }


        #endregion

        #region Internal Methods

        /// <summary>
        /// Gets the underlying COM RAD2D object
        /// </summary>
        /// <returns>Underlying COM RAD2D object</returns>
        internal override object ComfromNet()
        {
            // Gives base-class code the raw COM object through the same stale check, so a disposed
            // wrapper throws here as well.
            return this.ComRadObject;
        }

        /// <summary>
        /// Gets the underlying COM RAD2D TransformServices object.
        /// </summary>
        /// <returns>Underling COM RAD2D TransformServices object</returns>
        internal Interop.RAD2D.TransformServices GetInternalComRadTansformServices()
        {
            // Callers that hold on to this reference share it with the wrapper, and Dispose
            // releases it for them too.
            return this.ComRadObject;
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Clears any cache.
        /// </summary>
        public void Clear()
        {

            // Start and parameter logging happen outside the try block, and the end entry is
            // written after the catch. A logging failure is therefore not routed through
            // HandleRADError.
            if( m_bIsLogging )
            {
                m_log.LogFunctionStart( "TransformServices.Clear", this, 0);
            }

            try
            {
                // The COM object is fetched inside the try block so that a stale-pointer exception
                // is handled like a COM error.
                Interop.RAD2D.TransformServices oTransformServices = this.ComRadObject;
                oTransformServices.Clear();
            }
            catch (System.Exception e)
            {
                // If HandleRADError returns instead of throwing, execution falls through to the
                // end log and the method returns normally with nothing cleared.
                this.HandleRADError(e, "Error in TransformServices.Clear");
            }

            if( m_bIsLogging )
            {
                m_log.LogFunctionEnd( "TransformServices.Clear");
            }
        }




        /// <summary>
        /// Evaluates geometry state.
        /// </summary>
        public void Evaluate()
        {

            // Same logging and error pattern as Clear; the method takes no arguments and returns
            // nothing.
            if( m_bIsLogging )
            {
                m_log.LogFunctionStart("TransformServices.Evaluate", this, 0);
            }

            try
            {
                Interop.RAD2D.TransformServices oTransformServices = this.ComRadObject;
                oTransformServices.Evaluate();
            }
            catch (System.Exception e)
            {
                this.HandleRADError(e, "Error in TransformServices.Evaluate");
            }

            if( m_bIsLogging )
            {
                m_log.LogFunctionEnd( "TransformServices.Evaluate");
            }
        }




        /// <summary>
        /// Reflects the geometries around the mirror line.
        /// </summary>
        /// <param name="GeometryArray">[in]  geometries</param>
        /// <param name="oMirrorLine">[in]  axis of reflection</param>
        public void ReflectGeometries( Collection<DrawingObjectBase> GeometryArray, Line2d oMirrorLine)
        {
            if( m_bIsLogging )
            {
                m_log.LogFunctionStart( "TransformServices.ReflectGeometries", this, 2);
                m_log.LogParameter<DrawingObjectBase>( "In", GeometryArray);
                m_log.LogParameter( "In", oMirrorLine);
            }

            try
            {
                int i = 0;
                // The array is sized from Count, and the loop fills every slot, so i ends equal to
                // Count and is passed as the element count. For example, three geometries fill
                // slots 0 to 2 and i becomes 3.
                object[] adrGeometryArray = new object[GeometryArray.Count];
                foreach (DrawingObjectBase oObject in GeometryArray)
                {
                    // Each .NET wrapper contributes its live COM drawing object. A null element
                    // throws inside the try block and is passed to HandleRADError before any COM
                    // call is made.
                    adrGeometryArray[i++] = oObject.ComRadObject;
                }
 object adrMirrorLine;
                 adrMirrorLine  = null;
                 // The mirror line is unwrapped to its COM object as well. A null oMirrorLine
                 // throws here, inside the try block, before the reflection is attempted.
                 adrMirrorLine = oMirrorLine.ComRadObject;
                Interop.RAD2D.TransformServices oTransformServices = this.ComRadObject;
                // The count comes first, then the array of COM objects, then the mirror line's COM
                // object.
                oTransformServices.ReflectGeometries(i, adrGeometryArray, adrMirrorLine);
            }
            catch (System.Exception e)
            {
                this.HandleRADError(e, "Error in TransformServices.ReflectGeometries");
            }

            if( m_bIsLogging )
            {
                m_log.LogFunctionEnd( "TransformServices.ReflectGeometries");
            }
        }




        /// <summary>
        /// Rotates the geometries.
        /// </summary>
        /// <param name="GeometryArray">[in]  geometries</param>
        /// <param name="Angle">[in]  rotation angle in degrees</param>
        /// <param name="x">[in]  X coordinate of the axis of rotation</param>
        /// <param name="y">[in]  Y coordinate of the axis of rotation</param>
        public void RotateGeometries( Collection<DrawingObjectBase> GeometryArray, double Angle, double x, double y)
        {
            if( m_bIsLogging )
            {
                m_log.LogFunctionStart("TransformServices.RotateGeometries", this, 4);
                m_log.LogParameter<DrawingObjectBase>( "In", GeometryArray);
                m_log.LogParameter( "In", "System.Double", Angle.ToString());
                m_log.LogParameter( "In", "System.Double", x.ToString());
                m_log.LogParameter( "In", "System.Double", y.ToString());
            }

            try
            {
                int i = 0;
                // Same unwrapping as in ReflectGeometries: i equals GeometryArray.Count when the
                // loop ends, and an empty collection passes a count of 0 with an empty array.
                object[] adrGeometryArray = new object[GeometryArray.Count];
                foreach (DrawingObjectBase oObject in GeometryArray)
                {
                    adrGeometryArray[i++] = oObject.ComRadObject;
                }
                Interop.RAD2D.TransformServices oTransformServices = this.ComRadObject;
                // Angle, x and y pass through unchanged, with no conversion or range check in this
                // method.
                oTransformServices.RotateGeometries(i, adrGeometryArray, Angle, x, y);
            }
            catch (System.Exception e)
            {
                this.HandleRADError(e, "Error in TransformServices.RotateGeometries");
            }

            if( m_bIsLogging )
            {
                m_log.LogFunctionEnd( "TransformServices.RotateGeometries");
            }
        }




        /// <summary>
        /// Rotates the geometry.
        /// </summary>
        /// <param name="Geometry">[in]  geometry</param>
        /// <param name="Angle">[in]  rotation angle in degrees</param>
        /// <param name="x">[in]  X coordinate of the axis of rotation</param>
        /// <param name="y">[in]  Y coordinate of the axis of rotation</param>
        public void RotateGeometry( DrawingObjectBase Geometry, double Angle, double x, double y)
        {
            if( m_bIsLogging )
            {
                m_log.LogFunctionStart("TransformServices.RotateGeometry", this, 4);
                m_log.LogParameter( "In", Geometry);
                m_log.LogParameter( "In", "System.Double", Angle.ToString());
                m_log.LogParameter( "In", "System.Double", x.ToString());
                m_log.LogParameter( "In", "System.Double", y.ToString());
            }

            try
            {
             object adrGeometry;
            adrGeometry =null;
                // A null Geometry throws while it is being unwrapped, so the COM call is skipped
                // and the error goes to HandleRADError.
                adrGeometry = Geometry.ComRadObject;
                Interop.RAD2D.TransformServices oTransformServices = this.ComRadObject;
                oTransformServices.RotateGeometry(adrGeometry, Angle, x, y);
            }
            catch (System.Exception e)
            {
                this.HandleRADError(e, "Error in TransformServices.RotateGeometry");
            }

            if( m_bIsLogging )
            {
                m_log.LogFunctionEnd( "TransformServices.RotateGeometry");
            }
        }




        /// <summary>
        /// Rotates the keypoint.
        /// </summary>
        /// <param name="Geometry">[in]  geometry</param>
        /// <param name="index">[in]  index of the keypoint to rotate</param>
        /// <param name="Angle">[in]  rotation angle in degrees</param>
        /// <param name="x">[in]  X coordinate of the axis of rotation</param>
        /// <param name="y">[in]  Y coordinate of the axis of rotation</param>
        public void RotateKeypoint( DrawingObjectBase Geometry, int index, double Angle, double x, double y)
        {
            if( m_bIsLogging )
            {
                m_log.LogFunctionStart("TransformServices.RotateKeypoint", this, 5);
                m_log.LogParameter( "In", Geometry);
                m_log.LogParameter( "In", "System.Int32", index.ToString());
                m_log.LogParameter( "In", "System.Double", Angle.ToString());
                m_log.LogParameter( "In", "System.Double", x.ToString());
                m_log.LogParameter( "In", "System.Double", y.ToString());
            }

            try
            {
             object adrGeometry;
            adrGeometry =null;
                // Only the geometry is unwrapped; the keypoint index is passed as is.
                adrGeometry = Geometry.ComRadObject;
                Interop.RAD2D.TransformServices oTransformServices = this.ComRadObject;
                // index reaches the COM call without a range check here. Any out-of-range failure
                // therefore surfaces as a COM exception through HandleRADError.
                oTransformServices.RotateKeypoint(adrGeometry, index, Angle, x, y);
            }
            catch (System.Exception e)
            {
                this.HandleRADError(e, "Error in TransformServices.RotateKeypoint");
            }

            if( m_bIsLogging )
            {
                m_log.LogFunctionEnd( "TransformServices.RotateKeypoint");
            }
        }




        /// <summary>
        /// Scales the geometries.
        /// </summary>
        /// <param name="GeometryArray">[in]  geometries</param>
        /// <param name="scale">[in]  scale factor</param>
        /// <param name="x">[in]  X coordinate of the origin of scaling</param>
        /// <param name="y">[in]  Y coordinate of the origin of scaling</param>
        public void ScaleGeometries( Collection<DrawingObjectBase> GeometryArray, double scale, double x, double y)
        {
            if( m_bIsLogging )
            {
                m_log.LogFunctionStart("TransformServices.ScaleGeometries", this, 4);
                m_log.LogParameter<DrawingObjectBase>( "In", GeometryArray);
                m_log.LogParameter( "In", "System.Double", scale.ToString());
                m_log.LogParameter( "In", "System.Double", x.ToString());
                m_log.LogParameter( "In", "System.Double", y.ToString());
            }

            try
            {
                int i = 0;
                // Same array construction as the other collection overloads; the COM call gets the
                // filled count i together with the array.
                object[] adrGeometryArray = new object[GeometryArray.Count];
                foreach (DrawingObjectBase oObject in GeometryArray)
                {
                    adrGeometryArray[i++] = oObject.ComRadObject;
                }
                Interop.RAD2D.TransformServices oTransformServices = this.ComRadObject;
                // scale is forwarded as given about the point (x, y); a value such as 2.0 or 0.5
                // reaches the COM method unchanged.
                oTransformServices.ScaleGeometries(i, adrGeometryArray, scale, x, y);
            }
            catch (System.Exception e)
            {
                this.HandleRADError(e, "Error in TransformServices.ScaleGeometries");
            }

            if( m_bIsLogging )
            {
                m_log.LogFunctionEnd( "TransformServices.ScaleGeometries");
            }
        }




        /// <summary>
        /// Scales the geometry.
        /// </summary>
        /// <param name="Geometry">[in]  geometry</param>
        /// <param name="scale">[in]  scale factor</param>
        /// <param name="x">[in]  X coordinate of the origin of scaling</param>
        /// <param name="y">[in]  Y coordinate of the origin of scaling</param>
        public void ScaleGeometry( DrawingObjectBase Geometry, double scale, double x, double y)
        {
            if( m_bIsLogging )
            {
                m_log.LogFunctionStart("TransformServices.ScaleGeometry", this, 4);
                m_log.LogParameter( "In", Geometry);
                m_log.LogParameter( "In", "System.Double", scale.ToString());
                m_log.LogParameter( "In", "System.Double", x.ToString());
                m_log.LogParameter( "In", "System.Double", y.ToString());
            }

            try
            {
             object adrGeometry;
            adrGeometry =null;
                adrGeometry = Geometry.ComRadObject;
                Interop.RAD2D.TransformServices oTransformServices = this.ComRadObject;
                // The single-geometry variant passes the unwrapped COM object directly, without
                // building an array or count.
                oTransformServices.ScaleGeometry(adrGeometry, scale, x, y);
            }
            catch (System.Exception e)
            {
                this.HandleRADError(e, "Error in TransformServices.ScaleGeometry");
            }

            if( m_bIsLogging )
            {
                m_log.LogFunctionEnd( "TransformServices.ScaleGeometry");
            }
        }




        /// <summary>
        /// Substitutes realObject with subObject.
        /// </summary>
        /// <param name="realObjectArray">[in]  actual objects to be replaced</param>
        /// <param name="subObjectArray">[in]  objects that will be used as substitute</param>
        public void SubstituteGeometries( Collection<DrawingObjectBase> realObjectArray, Collection<DrawingObjectBase> subObjectArray)
        {
            if( m_bIsLogging )
            {
                m_log.LogFunctionStart("TransformServices.SubstituteGeometries", this, 2);
                m_log.LogParameter<DrawingObjectBase>( "In", realObjectArray);
                m_log.LogParameter<DrawingObjectBase>( "In", subObjectArray);
            }

            try
            {
                int i = 0;
                int j = 0;
                // The two arrays are sized independently, so the real and substitute collections
                // may hold different numbers of items. Each count is passed separately.
                object[] adrrealObjectArray = new object[realObjectArray.Count];
                object[] adrsubObjectArray = new object[subObjectArray.Count];
                foreach (DrawingObjectBase oObject in realObjectArray)
                {
                    // Real objects are passed as live COM drawing objects, the same way the other
                    // collection methods unwrap their input.
                    adrrealObjectArray[i++] = oObject.ComRadObject;
                }
 // Substitutes are handled differently from real objects. Each drawing object's geometry is
 // extracted and converted into a COM geometry, instead of passing the drawing object's own COM
 // object.
 foreach (DrawingObjectBase oObject in subObjectArray)
                {
                   object adrtempObject = null;
                  // Branches compare the exact runtime type with ==, not with is or as, so each
                  // wrapper class is matched only by its own branch.
                  if (oObject.GetType() == typeof(Arc2d)){
                    // The using block disposes the geometry wrapper returned by GetGeometry once
                    // the converter has returned. Only the converter's result is kept in
                    // adrtempObject.
                    using (ArcGeometry2d oGeometry = ((Arc2d)oObject).GetGeometry())
                       {
                            adrtempObject = RAD2dTransientObjectConverter.ConvertGeometryObjectToCOMGeometry(oGeometry);
                       }
                   }
                  else if (oObject.GetType() == typeof(BSplineCurve2d)){
                    using (BSplineCurveGeometry2d oGeometry = ((BSplineCurve2d)oObject).GetGeometry())
                       {
                            adrtempObject = RAD2dTransientObjectConverter.ConvertGeometryObjectToCOMGeometry(oGeometry);
                       }
                   }
                  else if (oObject.GetType() == typeof(Circle2d)){
                    using (CircleGeometry2d oGeometry = ((Circle2d)oObject).GetGeometry())
                       {
                            adrtempObject = RAD2dTransientObjectConverter.ConvertGeometryObjectToCOMGeometry(oGeometry);
                       }
                   }
                  else if (oObject.GetType() == typeof(Ellipse2d)){
                    using (EllipseGeometry2d oGeometry = ((Ellipse2d)oObject).GetGeometry())
                       {
                            adrtempObject = RAD2dTransientObjectConverter.ConvertGeometryObjectToCOMGeometry(oGeometry);
                       }
                   }
                  else if (oObject.GetType() == typeof(Line2d)){
                    using (LineGeometry2d oGeometry = ((Line2d)oObject).GetGeometry())
                       {
                            adrtempObject = RAD2dTransientObjectConverter.ConvertGeometryObjectToCOMGeometry(oGeometry);
                       }
                   }
                  else if (oObject.GetType() == typeof(LineString2d)){
                    using (LineStringGeometry2d oGeometry = ((LineString2d)oObject).GetGeometry())
                       {
                            adrtempObject = RAD2dTransientObjectConverter.ConvertGeometryObjectToCOMGeometry(oGeometry);
                       }
                   }
                  else if (oObject.GetType() == typeof(Point2d)){
                    using (PointGeometry2d oGeometry = ((Point2d)oObject).GetGeometry())
                       {
                            adrtempObject = RAD2dTransientObjectConverter.ConvertGeometryObjectToCOMGeometry(oGeometry);
                       }
                   }

                    // j advances for every element whichever branch ran, so j ends equal to
                    // subObjectArray.Count, just as i ends equal to realObjectArray.Count.
                    adrsubObjectArray[j++] = adrtempObject;
                }

        Interop.RAD2D.TransformServices oTransformServices = this.ComRadObject;
                // Passes both counts with their arrays: real count, real COM objects, substitute
                // count, converted substitute geometries.
                oTransformServices.SubstituteGeometries(i, adrrealObjectArray, j, adrsubObjectArray);
            }
            catch (System.Exception e)
            {
                this.HandleRADError(e, "Error in TransformServices.SubstituteGeometries");
            }

            if( m_bIsLogging )
            {
                m_log.LogFunctionEnd( "TransformServices.SubstituteGeometries");
            }
        }




        /// <summary>
        /// Substitutes realObject with subObject.
        /// </summary>
        /// <param name="realGeom">[in]  actual geometry to be replaced</param>
        /// <param name="subGeom">[in]  geometry that will be used as substitute</param>
        public void SubstituteGeometry( DrawingObjectBase realGeom, object subGeom)
        {
            if( m_bIsLogging )
            {
                m_log.LogFunctionStart("TransformServices.SubstituteGeometry", this, 2);
                m_log.LogParameter( "In", realGeom);
                // subGeom is an untyped object, so the log records it through the object overload,
                // not the drawing-object overload.
                m_log.LogParameter( "In", subGeom);
            }

            try
            {
                object adrrealGeom = null;
                object adrsubGeom = null;
                adrrealGeom = realGeom.ComRadObject;
                     // Unlike SubstituteGeometries, the substitute goes straight to the converter
                     // without a GetGeometry call, so callers pass a geometry object here rather
                     // than a drawing object.
                     adrsubGeom = RAD2dTransientObjectConverter.ConvertGeometryObjectToCOMGeometry(subGeom);
                Interop.RAD2D.TransformServices oTransformServices = this.ComRadObject;
                oTransformServices.SubstituteGeometry(adrrealGeom, adrsubGeom);
            }
            catch (System.Exception e)
            {
                this.HandleRADError(e, "Error in TransformServices.SubstituteGeometry");
            }

            if( m_bIsLogging )
            {
                m_log.LogFunctionEnd( "TransformServices.SubstituteGeometry");
            }
        }




        /// <summary>
        /// Translates the geometries.
        /// </summary>
        /// <param name="GeometryArray">[in]  geometries</param>
        /// <param name="x">[in]  distance to travel in X direction</param>
        /// <param name="y">[in]  distance to travel in Y direction</param>
        public void TranslateGeometries( Collection<DrawingObjectBase> GeometryArray, double x, double y)
        {
            if( m_bIsLogging )
            {
                m_log.LogFunctionStart("TransformServices.TranslateGeometries", this, 3);
                m_log.LogParameter<DrawingObjectBase>( "In", GeometryArray);
                m_log.LogParameter( "In", "System.Double", x.ToString());
                m_log.LogParameter( "In", "System.Double", y.ToString());
            }

            try
            {
                int i = 0;
                // Same unwrapping loop as RotateGeometries; an empty collection passes a count of
                // 0 with an empty array.
                object[] adrGeometryArray = new object[GeometryArray.Count];
                foreach (DrawingObjectBase oObject in GeometryArray)
                {
                    adrGeometryArray[i++] = oObject.ComRadObject;
                }

                Interop.RAD2D.TransformServices oTransformServices = this.ComRadObject;
                // x and y are offsets, not a target position: x = 10 and y = -5 move each geometry
                // 10 units along X and 5 units back along Y.
                oTransformServices.TranslateGeometries(i, adrGeometryArray, x, y);
            }
            catch (System.Exception e)
            {
                this.HandleRADError(e, "Error in TransformServices.TranslateGeometries");
            }

            if( m_bIsLogging )
            {
                m_log.LogFunctionEnd( "TransformServices.TranslateGeometries");
            }
        }




        /// <summary>
        /// Translates the geometry.
        /// </summary>
        /// <param name="Geometry">[in]  geometry</param>
        /// <param name="x">[in]  distance to travel in X direction</param>
        /// <param name="y">[in]  distance to travel in Y direction</param>
        public void TranslateGeometry( DrawingObjectBase Geometry, double x, double y)
        {
            if( m_bIsLogging )
            {
                m_log.LogFunctionStart("TransformServices.TranslateGeometry", this, 3);
                m_log.LogParameter( "In", Geometry);
                m_log.LogParameter( "In", "System.Double", x.ToString());
                m_log.LogParameter( "In", "System.Double", y.ToString());
            }

            try
            {
             object adrGeometry;
            adrGeometry =null;
                adrGeometry = Geometry.ComRadObject;
                Interop.RAD2D.TransformServices oTransformServices = this.ComRadObject;
                // Same offset meaning as TranslateGeometries, applied to one unwrapped COM object.
                oTransformServices.TranslateGeometry(adrGeometry, x, y);
            }
            catch (System.Exception e)
            {
                this.HandleRADError(e, "Error in TransformServices.TranslateGeometry");
            }

            if( m_bIsLogging )
            {
                m_log.LogFunctionEnd( "TransformServices.TranslateGeometry");
            }
        }




        /// <summary>
        /// Translates the keypoint.
        /// </summary>
        /// <param name="Geometry">[in]  geometry</param>
        /// <param name="index">[in]  index of the keypoint to translate</param>
        /// <param name="x">[in]  distance to travel in X direction</param>
        /// <param name="y">[in]  distance to travel in Y direction</param>
        public void TranslateKeypoint( DrawingObjectBase Geometry, int index, double x, double y)
        {
            if( m_bIsLogging )
            {
                m_log.LogFunctionStart("TransformServices.TranslateKeypoint", this, 4);
                m_log.LogParameter( "In", Geometry);
                m_log.LogParameter( "In", "System.Int32", index.ToString());
                m_log.LogParameter( "In", "System.Double", x.ToString());
                m_log.LogParameter( "In", "System.Double", y.ToString());
            }

            try
            {
             object adrGeometry;
            adrGeometry =null;
                adrGeometry = Geometry.ComRadObject;
                Interop.RAD2D.TransformServices oTransformServices = this.ComRadObject;
                // index, x and y reach the COM call unchanged; only Geometry is unwrapped.
                oTransformServices.TranslateKeypoint(adrGeometry, index, x, y);
            }
            catch (System.Exception e)
            {
                this.HandleRADError(e, "Error in TransformServices.TranslateKeypoint");
            }

            if( m_bIsLogging )
            {
                m_log.LogFunctionEnd( "TransformServices.TranslateKeypoint");
            }
        }



        #endregion

        #region Public Properties

        /// <summary>
        /// Gets object type.
        /// </summary>
		public override  ObjectType Type         
        {
			get
            {
                if( m_bIsLogging )
                {
                    m_log.LogFunctionStart( "TransformServices.Type", this, 1);
                }

                ObjectType eReturnValue = ObjectType.igCircle2d ;

                try
                {
                    Interop.RAD2D.TransformServices oTransformServices = this.ComRadObject;
                    Interop.RAD2D.ObjectType oEnumReturnValue = oTransformServices.Type;
                    // The interop enum value is cast to this library's ObjectType by its
                    // underlying integer, so the two enums have to keep the same numbering for the
                    // cast to give the same member.
                    eReturnValue = (ObjectType)oEnumReturnValue;
                }
                catch (System.Exception e)
                {
                    this.HandleRADError(e, "Error in TransformServices.Type");
                }

                if( m_bIsLogging )
                {
                    // The return value is logged by its type name and text before the end entry,
                    // unlike the void methods, which log no return value.
                    m_log.LogParameter( "Return", eReturnValue.GetType().ToString(), eReturnValue.ToString());
                    m_log.LogFunctionEnd( "TransformServices.Type");
                }

                return eReturnValue;
            }
            
        }

        #endregion

        #region IDisposable Pattern

        internal void Dispose()
        {
            // Releases the COM object first, then suppresses finalization so the destructor does
            // not run a second release.
            this.Dispose( true );
            GC.SuppressFinalize( this );
        }

        protected void Dispose( bool bDisposing )
        {
            // Guards the release so that repeated Dispose calls, or a finalizer run after an
            // explicit Dispose, do nothing.
            if( false == m_bDisposed )
            {
                int remainingRefCount = -1;

                if( m_oComRadTransformServices != null )
                {
                    // FinalReleaseComObject sets the runtime callable wrapper's reference count to
                    // zero, so any other .NET holder of the same reference, such as one obtained
                    // through GetInternalComRadTansformServices, can no longer use it.
                    remainingRefCount = System.Runtime.InteropServices.Marshal.FinalReleaseComObject(
                        m_oComRadTransformServices );
                    // Nulling the field makes every later member call fail through the
                    // stale-pointer check in ComRadObject.
                    m_oComRadTransformServices = null;
                }
                m_bDisposed = true;
            }
        }

        #endregion
    }
}
