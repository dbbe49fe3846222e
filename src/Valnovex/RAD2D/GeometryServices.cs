/*
 * Wraps a COM geometry-services object in a .NET class. Each public method gets the COM object
 * through the stale-checked ComRadObject property, asks it to create, read or write geometry, and
 * wraps any COM result in the matching .NET geometry type. Every call has the same shape: optional
 * entry logging, then a try block whose failures go to HandleRADError, then optional exit logging,
 * then a null check that throws Rad2dExpectedObjectIsNullException so the creation methods never
 * return null. The wrapped COM reference is the only state. Dispose or the finalizer releases it
 * with FinalReleaseComObject and clears the field, and after that every call through ComRadObject
 * throws Rad2dStalePointerException.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Valnovex.RAD2D.Exceptions;

using StubComRad = Valnovex.RAD2D.Interop.RAD2D;
namespace Valnovex.RAD2D
{
    /// <summary>
    /// GeometryServices class
    /// Inherited from RADObject
    /// This class provides interface for
    /// creating geometry services like creating Point Geometry, Line Geometry, etc. 
    /// </summary>
    public class GeometryServices : RADObject
    {
        #region Private Member variables
        /// <summary>
        /// Set once by the constructor and stays non-null until Dispose clears it; a null value is
        /// what marks this wrapper as stale.
        /// </summary>
        private StubComRad.GeometryServices m_oComRadGeometryServices = null;
        /// <summary>
        /// Guards Dispose(bool) so the COM object is released at most once, whether the call comes
        /// from Dispose or from the finalizer.
        /// </summary>
        private bool m_bDisposed = false;
        #endregion //Private Members

        /// <summary>
        /// Constructor for GeometryServices
        /// </summary>
        internal GeometryServices(StubComRad.GeometryServices oComGeomServices)
        {
            // Because null is rejected here, the field can only become null through Dispose, so a
            // null seen later in ComRadObject always means the object was released, not that it
            // was never set.
            if (null == oComGeomServices)
                throw new ArgumentNullException("GeometryServices");

            m_oComRadGeometryServices = oComGeomServices;
        }//End GeometryServices Constructer

        /// <summary>
        /// Destructor
        /// </summary>
        ~GeometryServices()
        {
            // Runs only when Dispose was not called, because Dispose suppresses finalization; this
            // path still releases the COM reference.
            Dispose(false);
        }//End Destructor

        /// <summary>
        /// Get internal Com Rad obj
        /// </summary>
        private StubComRad.GeometryServices ComRadObject
        {
            get 
            {
                // Every wrapped call goes through this check, so use after Dispose fails with a
                // stale-pointer exception instead of a null reference inside a COM call.
                if (null == m_oComRadGeometryServices)
                {
                    throw new Rad2dStalePointerException(
                        "GeometryServices is invalid/stale.");
                }
                return m_oComRadGeometryServices;
            }
        }//End GeomServices

        #region Internal Members

        /// <summary>
        /// Access to underlying Com object
        /// but internal to assembly
        /// </summary>
        internal override object ComfromNet()
        {
            // Returns the raw COM object through the stale check, so callers inside the assembly
            // also get Rad2dStalePointerException after disposal.
            return ComRadObject;
        }//End Get Com from .Net class
        /// <summary>
        /// Get Com geometry services
        /// </summary>
        internal StubComRad.GeometryServices GetInternalComRadGeometryServices()
        {
            // Returns the same object as ComfromNet, but typed as the COM geometry services
            // interface so internal callers need no cast.
            return ComRadObject;
        }//End GetInternalComRadGeometryServices
        #endregion // Internal Members
        #region Public Members

        /// <summary>
        /// Create an empty Arc geometry that can be filled with points.
        /// </summary>
        public ArcGeometry2d CreateArcGeometry2d()
        {
            // Logging is a per-instance option; when the flag is off none of the log calls below
            // run, and the result and any exceptions stay the same.
            if (m_bIsLogging)
            {
                this.m_log.LogFunctionStart("GeometryServices.CreateArcGeometry2d", this, 0);
            }

            ArcGeometry2d oRadArc2d = null;
            try
            {
                
                // The COM object is taken inside the try, so a stale-pointer exception is routed
                // through HandleRADError just like a COM failure.
                StubComRad.GeometryServices oComRadGeometryServices = this.ComRadObject;
                StubComRad.ArcGeometry2d oComRadArc2d = null;
                oComRadArc2d = oComRadGeometryServices.CreateArcGeometry2d();
                // The COM arc is empty at this point; the caller fills it with points through the
                // returned wrapper.
                oRadArc2d = new ArcGeometry2d(oComRadArc2d);                

            }
            catch (System.Exception ex)
            {
                // If HandleRADError returns instead of throwing, oRadArc2d stays null and the
                // check below turns that into an exception.
                HandleRADError(ex, "Error in GeometryServices.CreateArcGeometry2d");
            }

            if (m_bIsLogging)
            {
                m_log.LogParameter("Return", oRadArc2d);
                this.m_log.LogFunctionEnd("GeometryServices.CreateArcGeometry2d");
            }

            // Makes sure the caller never receives null: any failure that leaves the result unset
            // ends here as Rad2dExpectedObjectIsNullException, which is given the log.
            if(null == oRadArc2d)
            {
                throw new Valnovex.RAD2D.Exceptions.Rad2dExpectedObjectIsNullException("ArcGeometry2d is null", this.m_log);
            }

            return oRadArc2d;
        }
        /// <summary>
        /// Create an empty BSpline Curve geometry that can be filled with points.
        /// </summary>
        public BSplineCurveGeometry2d CreateBSplineCurveGeometry2d()
        {
            if (m_bIsLogging)
            {
                this.m_log.LogFunctionStart("GeometryServices.CreateBSplineCurveGeometry2d", this, 0);

            }

            BSplineCurveGeometry2d oRadBSplineCurveGeometry2d = null;
            try
            {


                StubComRad.GeometryServices oComRadGeometryServices = this.ComRadObject;
                StubComRad.BSplineCurveGeometry2d oComRadBSplineCurveGeometry2d = null;
                oComRadBSplineCurveGeometry2d = oComRadGeometryServices.CreateBSplineCurveGeometry2d();
                oRadBSplineCurveGeometry2d = new BSplineCurveGeometry2d(oComRadBSplineCurveGeometry2d);

            }
            catch (System.Exception ex)
            {
                HandleRADError(ex, "Error in GeometryServices.CreateBSplineCurveGeometry2d");
            }

            // Besides the return value, this method writes a success or failure line to the log
            // file, chosen by whether the wrapper was created.
            if (m_bIsLogging)
            {
                if (null != oRadBSplineCurveGeometry2d)
                {
                    m_log.LogToFile("\tOut : GeometryServices.CreateBSplineCurveGeometry2d");
                    m_log.LogToFile("\tSuccessfully created BSplineCurve Geometry: ");
                }
                else
                {
                    m_log.LogToFile("\tFailed to create BSplineCurve Geometry: ");
                }

                m_log.LogParameter("Return", oRadBSplineCurveGeometry2d);
                this.m_log.LogFunctionEnd("GeometryServices.CreateBSplineCurveGeometry2d");
            }

            // The message names the B-spline type, which is the only thing that tells this failure
            // apart in the log from the other creators' failures, since they all have the same
            // shape.
            if (null == oRadBSplineCurveGeometry2d)
            {
                throw new Valnovex.RAD2D.Exceptions.Rad2dExpectedObjectIsNullException("BSplineCurveGeometry2d is null", this.m_log);
            }

            return oRadBSplineCurveGeometry2d;
        }
        /// <summary>
        /// Create an empty Circle geometry that can be filled with points
        /// </summary>
        public CircleGeometry2d CreateCircleGeometry2d()
        {
            if (m_bIsLogging)
            {
                this.m_log.LogFunctionStart("GeometryServices.CreateCircleGeometry2d", this, 0);

            }

            CircleGeometry2d oRadCircle2d = null;
            try
            {


                StubComRad.GeometryServices oComRadGeometryServices = this.ComRadObject;
                StubComRad.CircleGeometry2d oComRadCircle2d = null;
                oComRadCircle2d = oComRadGeometryServices.CreateCircleGeometry2d();
                // The wrapper is built only after the COM call returns, so a COM exception leaves
                // oRadCircle2d null and the null check below throws.
                oRadCircle2d = new CircleGeometry2d(oComRadCircle2d);

            }
            catch (System.Exception ex)
            {
                HandleRADError(ex, "Error in GeometryServices.CreateCircleGeometry2d");
            }

            if (m_bIsLogging)
            {
                if (null != oRadCircle2d)
                {
                    m_log.LogToFile("\tOut : GeometryServices.CreateCircleGeometry2d");
                    m_log.LogToFile("\tSuccessfully created Circle Geometry: ");
                }
                else
                {
                    m_log.LogToFile("\tFailed to create Circle Geometry: ");
                }

                m_log.LogParameter("Return", oRadCircle2d);
                this.m_log.LogFunctionEnd("GeometryServices.CreateCircleGeometry2d");
            }

            // This check runs whether or not logging is on, so a failed creation always becomes an
            // exception rather than a null return.
            if(null == oRadCircle2d)
            {
                throw new Valnovex.RAD2D.Exceptions.Rad2dExpectedObjectIsNullException("CircleGeometry2d is null", this.m_log);
            }
            return oRadCircle2d;
        }

        /// <summary>
        /// Create an empty Ellpise geometry that can be filled with points
        /// </summary>
        public EllipseGeometry2d CreateEllipseGeometry2d()
        {
            if (m_bIsLogging)
            {
                this.m_log.LogFunctionStart("GeometryServices.CreateEllipseGeometry2d", this, 0);

            }

            EllipseGeometry2d oRadEllipse2d = null;
            try
            {


                StubComRad.GeometryServices oComRadGeometryServices = this.ComRadObject;
                StubComRad.EllipseGeometry2d oComRadEllipse2d = null;
                oComRadEllipse2d = oComRadGeometryServices.CreateEllipseGeometry2d();
                // The COM ellipse is held only in a local variable, so when this method returns
                // the new wrapper is the only holder of it in this class.
                oRadEllipse2d = new EllipseGeometry2d(oComRadEllipse2d);

            }
            catch (System.Exception ex)
            {
                HandleRADError(ex, "Error in GeometryServices.CreateEllipseGeometry2d");
            }

            if (m_bIsLogging)
            {
                if (null != oRadEllipse2d)
                {
                    m_log.LogToFile("\tOut : GeometryServices.CreateEllipseGeometry2d");
                    m_log.LogToFile("\tSuccessfully created Ellipse Geometry: ");
                }
                else
                {
                    m_log.LogToFile("\tFailed to create Ellipse Geometry: ");
                }

                m_log.LogParameter("Return", oRadEllipse2d);
                this.m_log.LogFunctionEnd("GeometryServices.CreateEllipseGeometry2d");
            }

            if (null == oRadEllipse2d)
            {
                throw new Valnovex.RAD2D.Exceptions.Rad2dExpectedObjectIsNullException("EllipseGeometry2d is null", this.m_log);
            }

            return oRadEllipse2d;
        }

        /// <summary>
        /// Create an empty Elliptical Arc geometry that can be filled with points
        /// </summary>
        public EllipticalArcGeometry2d CreateEllipticalArcGeometry2d()
        {
            if (m_bIsLogging)
            {
                this.m_log.LogFunctionStart("GeometryServices.CreateEllipticalArcGeometry2d", this, 0);
            }

            EllipticalArcGeometry2d oRadEllypticalArc2d = null;
            try
            {


                StubComRad.GeometryServices oComRadGeometryServices = this.ComRadObject;
                StubComRad.EllipticalArcGeometry2d oComRadEllypticalArc2d = null;
                oComRadEllypticalArc2d = oComRadGeometryServices.CreateEllipticalArcGeometry2d();
                oRadEllypticalArc2d = new EllipticalArcGeometry2d(oComRadEllypticalArc2d);

            }
            catch (System.Exception ex)
            {
                HandleRADError(ex, "Error in GeometryServices.CreateEllipticalArcGeometry2d");
            }

            if (m_bIsLogging)
            {
                if (null != oRadEllypticalArc2d)
                {
                    m_log.LogToFile("\tOut : GeometryServices.CreateEllipticalArcGeometry2d");
                    m_log.LogToFile("\tSuccessfully created EllipseArc Geometry: ");
                }
                else
                {
                    m_log.LogToFile("\tFailed to create EllipseArc Geometry: ");
                }

                m_log.LogParameter("Return", oRadEllypticalArc2d);
                this.m_log.LogFunctionEnd("GeometryServices.CreateEllipticalArcGeometry2d");
            }

            // The message carries the elliptical-arc type name so that this failure can be told
            // apart from the ellipse creator's, whose code is otherwise the same.
            if (null == oRadEllypticalArc2d)
            {
                throw new Valnovex.RAD2D.Exceptions.Rad2dExpectedObjectIsNullException("EllipticalArcGeometry2d is null", this.m_log);
            }

            return oRadEllypticalArc2d;
        }

        /// <summary>
        /// Creates geometry object from file
        /// This method can retrieve objects from Microstation Model files
        /// and Raster images having CELL_LIBRARY_PATH flag.
        /// </summary>
        public bool CreateGeometryFromFile(string File, ref int numObjs, ref object objArray)
        {
            // numObjs and objArray are passed by reference to the COM call, which fills them; the
            // boolean result is the COM call's own success flag, and it stays false if the call
            // throws and HandleRADError returns.
            if (m_bIsLogging)
            {
                this.m_log.LogFunctionStart("GeometryServices.CreateGeometryFromFile", this, 4);
                m_log.LogParameter("In", "System.String", File.ToString());
            }


            bool bReturnVal = false;
            try
            {
                // This goes through ComRadObject, so after disposal the failure reaches
                // HandleRADError as Rad2dStalePointerException.
                bReturnVal = this.ComRadObject.CreateGeometryFromFile(File, ref numObjs, ref objArray);
            }
            catch (System.Exception ex)
            {
                HandleRADError(ex, "Error in GeometryServices.CreateGeometryFromFile");
            }

            // Logged after the call so the log shows the values of numObjs and objArray that the
            // COM side filled in.
            if (m_bIsLogging)
            {
                m_log.LogParameter("In", "System.Int32", numObjs.ToString());
                m_log.LogParameter("In", "object", (null == objArray ? "null" : objArray.ToString()));
                m_log.LogParameter("In", "System.Boolean", bReturnVal.ToString());
                this.m_log.LogFunctionEnd("GeometryServices.CreateGeometryFromFile");
            }
            // There is no null check here; failure is reported through the false return value,
            // unless HandleRADError throws.
            return bReturnVal;
        }

        /// <summary>
        /// Create an empty Line geometry that can be filled with points
        /// </summary>
        public LineGeometry2d CreateLineGeometry2d()
        {
            if (m_bIsLogging)
            {
                this.m_log.LogFunctionStart("GeometryServices.CreateLineGeometry2d", this, 0);

            }

            LineGeometry2d oRadLine2d = null;
            try
            {
                

                StubComRad.GeometryServices oComRadGeometryServices = this.ComRadObject;
                StubComRad.LineGeometry2d oComRadLine2d = null;
                // Follows the same create, wrap and null-check sequence as the other creators;
                // only the COM factory method and the wrapper type change.
                oComRadLine2d = oComRadGeometryServices.CreateLineGeometry2d();
                oRadLine2d = new LineGeometry2d(oComRadLine2d);

            }
            catch (System.Exception ex)
            {
                HandleRADError(ex, "Error in GeometryServices.CreateLineGeometry2d");
            }

            if (m_bIsLogging)
            {
                if (null != oRadLine2d)
                {
                    m_log.LogToFile("\tOut : GeometryServices.CreateLineGeometry2d");
                    m_log.LogToFile("\tSuccessfully created Line Geometry: ");
                }
                else
                {
                    m_log.LogToFile("\tFailed to create Line Geometry: ");
                }
                 m_log.LogParameter("Return", oRadLine2d);
                this.m_log.LogFunctionEnd("GeometryServices.CreateLineGeometry2d");
            }
           
            if(null== oRadLine2d)
            {
                throw new Valnovex.RAD2D.Exceptions.Rad2dExpectedObjectIsNullException("LineGeometry2d is null", this.m_log);
            }

            return oRadLine2d;
        }

        /// <summary>
        /// Create an empty Line String geometry that can be filled with points.
        /// </summary>
        public LineStringGeometry2d CreateLineStringGeometry2d()
        {
            if (m_bIsLogging)
            {
                this.m_log.LogFunctionStart("GeometryServices.CreateLineStringGeometry2d", this, 0);

            }
            LineStringGeometry2d oRadLineString2d = null;
            try
            {
                

                StubComRad.GeometryServices oComRadGeometryServices = this.ComRadObject;
                StubComRad.LineStringGeometry2d oComRadLineString2d = null;
                // The line string is created with no points; it is filled later through the
                // returned wrapper.
                oComRadLineString2d = oComRadGeometryServices.CreateLineStringGeometry2d();
                oRadLineString2d = new LineStringGeometry2d(oComRadLineString2d);

            }
            catch (System.Exception ex)
            {
                HandleRADError(ex, "Error in GeometryServices.CreateLineStringGeometry2d");
            }

            if (m_bIsLogging)
            {
                if (null != oRadLineString2d)
                {
                    m_log.LogToFile("\tOut : GeometryServices.CreateLineStringGeometry2d");
                    m_log.LogToFile("\tSuccessfully created LineString Geometry: ");
                }
                else
                {
                    m_log.LogToFile("\tFailed to create LineString Geometry: ");
                }

                m_log.LogParameter("Return", oRadLineString2d);
                this.m_log.LogFunctionEnd("GeometryServices.CreateLineStringGeometry2d");
            }
            // Reached whether or not logging is on, so a null result from a failed creation always
            // becomes an exception.
            if(null == oRadLineString2d)
            {
                throw new Valnovex.RAD2D.Exceptions.Rad2dExpectedObjectIsNullException("LineStringGeometry2d is null", this.m_log);
            }

            return oRadLineString2d;


        }

        /// <summary>
        /// Create a point geometry at the specified point.
        /// </summary>
        public PointGeometry2d CreatePointGeometry2d(double x, double y)
        {
            // Unlike most creators this method takes input, so both coordinates are logged before
            // the call, each as its double.ToString() text in the current culture.
            if (m_bIsLogging)
            {
                this.m_log.LogFunctionStart("GeometryServices.CreatePointGeometry2d", this, 0);
                m_log.LogParameter("In", "System.Double", x.ToString());
                m_log.LogParameter("In", "System.Double", y.ToString());
            }
            PointGeometry2d oRadPoint2d = null;
            try
            {


                StubComRad.GeometryServices oComRadGeometryServices = this.ComRadObject;
                StubComRad.PointGeometry2d oComRadPoint2d = null;
                // The COM call places the point itself, so the wrapper holds a point already at
                // (x, y), not an empty geometry.
                oComRadPoint2d = oComRadGeometryServices.CreatePointGeometry2d(x, y);
                oRadPoint2d = new PointGeometry2d(oComRadPoint2d);

            }
            catch (System.Exception ex)
            {
                HandleRADError(ex, "Error in GeometryServices.CreatePointGeometry2d");
            }

            // This method and CreateTransform skip the success or failure text that several other
            // creators write; only the return value is logged.
            if (m_bIsLogging)
            {

                m_log.LogParameter("Return", oRadPoint2d);
                this.m_log.LogFunctionEnd("GeometryServices.CreatePointGeometry2d");
            }
                        
            if(null ==oRadPoint2d)
            {
                throw new Valnovex.RAD2D.Exceptions.Rad2dExpectedObjectIsNullException("PointGeometry2d is null", this.m_log);
            }
        

            return oRadPoint2d;
        }

        /// <summary>
        /// Create an empty rectangle geometry that can be filled with points
        /// </summary>
        public RectangleGeometry2d CreateRectangleGeometry2d()
        {
            if (m_bIsLogging)
            {
                this.m_log.LogFunctionStart("GeometryServices.CreateRectangleGeometry2d", this, 0);

            }

            RectangleGeometry2d oRadRectangle2d = null;
            try
            {


                StubComRad.GeometryServices oComRadGeometryServices = this.ComRadObject;
                StubComRad.RectangleGeometry2d oComRadRectangle2d = null;
                oComRadRectangle2d = oComRadGeometryServices.CreateRectangleGeometry2d();
                // As with the other empty geometries, nothing is set on the COM rectangle here; it
                // is filled through the returned wrapper.
                oRadRectangle2d = new RectangleGeometry2d(oComRadRectangle2d);

            }
            catch (System.Exception ex)
            {
                HandleRADError(ex, "Error in GeometryServices.CreateRectangleGeometry2d");
            }

            if (m_bIsLogging)
            {
                if (null != oRadRectangle2d)
                {
                    m_log.LogToFile("\tOut : GeometryServices.CreateRectangleGeometry2d");
                    m_log.LogToFile("\tSuccessfully created Rectangle Geometry: ");
                }
                else
                {
                    m_log.LogToFile("\tFailed to create Rectangle Geometry: ");
                }

                m_log.LogParameter("Return", oRadRectangle2d);
                this.m_log.LogFunctionEnd("GeometryServices.CreateRectangleGeometry2d");
            }
            if(null == oRadRectangle2d)
            {
                throw new Valnovex.RAD2D.Exceptions.Rad2dExpectedObjectIsNullException("RectangleGeometry2d is null", this.m_log);
            }

            return oRadRectangle2d;
        }

        /// <summary>
        /// Creates a Transform object with the identity Transform.
        /// </summary>
        public Transform CreateTransform()
        {
            if (m_bIsLogging)
            {
                this.m_log.LogFunctionStart("GeometryServices.CreateTransform", this, 0);
            }

            Transform radTransform = null;
            try
            {


                StubComRad.GeometryServices oComRadGeometryServices = this.ComRadObject;
                StubComRad.Transform oComRadTransform = null;
                oComRadTransform = oComRadGeometryServices.CreateTransform();
                // The COM side supplies the starting state of the transform; this wrapper sets
                // nothing on it.
                radTransform = new Transform(oComRadTransform);

            }
            catch (System.Exception ex)
            {
                HandleRADError(ex, "Error in GeometryServices.CreateTransform");
            }

            if (m_bIsLogging)
            {
                m_log.LogParameter("Return", radTransform);
                this.m_log.LogFunctionEnd("GeometryServices.CreateTransform");
            }

            // Transform failures are reported the same way as geometry failures:
            // Rad2dExpectedObjectIsNullException after any handling by HandleRADError.
            if (null == radTransform)
            {
                throw new Valnovex.RAD2D.Exceptions.Rad2dExpectedObjectIsNullException("Transform is null", this.m_log);
            }

            return radTransform;
        }
        /// <summary>
        /// Create a Vector object which is a type of IGRIC2d::Vector2d.
        /// The Vector object created can be passed as an argument to MapVectorToCurve 
        /// method in PointGeometry2d class.
        /// </summary>
        public Vector CreateVector()
        {
            if (m_bIsLogging)
            {
                this.m_log.LogFunctionStart("GeometryServices.CreateVector", this, 0);
            }

            Vector oRadVector = null;
            try
            {
                

                StubComRad.GeometryServices oComRadGeometryServices = this.ComRadObject;
                StubComRad.Vector oComRadVector = null;
                oComRadVector = oComRadGeometryServices.CreateVector();
                // The Vector wraps the COM vector so it can be passed to other wrapper methods
                // that take a Vector.
                oRadVector = new Vector(oComRadVector);

            }
            catch (System.Exception ex)
            {
                HandleRADError(ex, "Error in GeometryServices.CreateVector");
            }

            if (m_bIsLogging)
            {
                if (null != oRadVector)
                {
                    m_log.LogToFile("\tOut : GeometryServices.CreateVector");
                    m_log.LogToFile("\tSuccessfully created Vector: ");
                }
                else
                {
                    m_log.LogToFile("\tFailed to create Vector: ");
                }

                m_log.LogParameter("Return", oRadVector);
                this.m_log.LogFunctionEnd("GeometryServices.CreateVector");
            }

            if (null == oRadVector)
            {
                throw new Valnovex.RAD2D.Exceptions.Rad2dExpectedObjectIsNullException("Vector is null", this.m_log);
            }

            return oRadVector;
        }

        /// <summary>
        /// Write Geometry Object to a File.The wild card character * and ? can not be used in file name for this method
        /// </summary>
        /// <param name="Object"> Object to write to file</param>
        /// <param name="file"> File name of the XML file</param>
        public bool WriteGeometryToFile(object Object, string file)
        {
            // Logs the geometry argument as received and the target file name, before any
            // conversion.
            if (m_bIsLogging)
            {
                this.m_log.LogFunctionStart("GeometryServices.WriteGeometryToFile", this, 3);
                
                m_log.LogParameter("In", Object);
                m_log.LogParameter("In", "System.String", file.ToString());

            }

            bool bReturnVal = false;
            try
            {
                // The COM write receives the converted COM geometry, not the .NET wrapper; a
                // conversion failure goes to HandleRADError just as a write failure does.
                object oToSend = Valnovex.RAD2D.Internal.RAD2dTransientObjectConverter.ConvertGeometryObjectToCOMGeometry(Object);

                // This also goes through ComRadObject; the boolean it gets back is the COM write
                // result.
                bReturnVal = this.ComRadObject.WriteGeometryToFile(oToSend, file);
            }
            catch (System.Exception ex)
            {
                HandleRADError(ex, "Error in GeometryServices.WriteGeometryToFile");
            }

            if (m_bIsLogging)
            {

                m_log.LogParameter("Return", "System.Boolean", bReturnVal.ToString());
                this.m_log.LogFunctionEnd("GeometryServices.WriteGeometryToFile");
            }
            // Returns false when the conversion or the write threw and HandleRADError did not
            // rethrow.
            return bReturnVal;
        }
         
        #endregion //Public Members

        #region IDisposable Members

        /// <summary>
        /// Dispose
        /// </summary>
        internal void Dispose()
        {
            // Releases the COM object right away; SuppressFinalize then stops the finalizer from
            // running Dispose(false) a second time.
            Dispose(true);
            GC.SuppressFinalize(this);
        }


        /// <summary>
        /// Dispose Implementationb
        /// </summary>
        private void Dispose(bool bDisposing)
        {
            // m_bDisposed makes repeated calls do nothing, so FinalReleaseComObject runs at most
            // once per instance.
            if (!m_bDisposed)
            {
                if (bDisposing)
                {
                }

                int i = -1;
                if (null != m_oComRadGeometryServices)
                {
                    // FinalReleaseComObject sets the runtime callable wrapper's reference count to
                    // zero rather than decrementing it by one, so any other managed reference to
                    // the same wrapper can no longer use it.
                    i = System.Runtime.InteropServices.Marshal.FinalReleaseComObject(this.m_oComRadGeometryServices);
                    // Clearing the field is what makes ComRadObject throw
                    // Rad2dStalePointerException on later calls.
                    m_oComRadGeometryServices = null;
                }
                m_bDisposed = true;

            }
        }
        #endregion
    }//End Class
}//End NameSpace
