/*
 * Exposes one circle held by the drawing engine's COM automation layer to .NET callers, and
 * forwards each property and method to the COM Circle2d reached through ComRadCircle2d. Every
 * member has the same shape: optional entry logging, a try block that makes the COM call, a catch
 * that hands any exception to HandleRADError with a member-specific message, and closing logging
 * of the results. Outputs are preset to defaults first, so if HandleRADError returns instead of
 * throwing, the caller sees those defaults. Attribute sets, relationships and some linear styles
 * are built from OIDRoadmap, the cached ComPersistKey and Document rather than from live COM
 * references. Most index-based segmented-style members raise the caller's zero-based index by one
 * before it reaches COM.
 */
using System;
using System.Collections.ObjectModel;
using System.Reflection;
using System.Runtime.InteropServices;
using Valnovex.RAD2D.Exceptions;
using Valnovex.RAD2D.Interop.RAD2D;
using Rad2DInterop = Valnovex.RAD2D.Interop.RAD2D;
using ESRIObjectType = Valnovex.RAD2D.Interop.RAD2D.ObjectType;
using System.Diagnostics.CodeAnalysis;

namespace Valnovex.RAD2D
{
    /// <summary>
    /// This class is a wrapper for the COM Circle2d object.
    /// </summary>
    /// <seealso cref="Valnovex.RAD2D.DrawingObjectBaseEx" />
    public class Circle2d : DrawingObjectBaseEx
    {
        /// <summary>
        /// Set once the first Dispose(bool) call has passed through to the base class, so later
        /// calls skip the base disposal instead of running it again.
        /// </summary>
        private bool m_bDisposed = false;


        /// <summary>
        /// Ordinary Constructor of the wrapper class
        /// </summary>
        /// <param name="circle2d"></param>
        /// <param name="radObjectType"></param>
        /// <param name="oidRoadmap"></param>
        /// <param name="readOnlyFlag"></param>
        internal Circle2d(Rad2DInterop.Circle2d circle2d, ESRIObjectType radObjectType, string oidRoadmap, bool readOnlyFlag) : base(circle2d, (ObjectType)radObjectType, oidRoadmap, readOnlyFlag)
        {

        }

        /// <summary>
        /// Finalizer
        /// </summary> 
        [ExcludeFromCodeCoverage]
        ~Circle2d()
        {
            // Reached only if Dispose() never ran, because Dispose() suppresses finalization.
            // Passing false follows the standard dispose pattern, where false marks cleanup driven
            // by the finalizer rather than by user code.
            Dispose(false);
        }

        /// <summary>
        /// Member Accessor to this COM object.
        /// </summary>
        private Rad2DInterop.Circle2d ComRadCircle2d
        {
            get
            {
                // Every member reaches the COM circle through this getter. It reads the base
                // class's ComRadObject on each access instead of caching it, so whatever the base
                // holds at call time is used. The explicit cast throws InvalidCastException if
                // ComRadObject holds another COM type, and that exception reaches each caller's
                // catch block like any engine error.
                Rad2DInterop.Circle2d oComRadCircle2d = (Rad2DInterop.Circle2d)ComRadObject;
                // Null is reported as a stale pointer, so anyone reading this getter gets either a
                // non-null COM circle or an exception, never null.
                if (oComRadCircle2d == null)
                {
                    throw new Valnovex.RAD2D.Exceptions.Rad2dStalePointerException("Circle2d is invalid/stale.");
                }
                return oComRadCircle2d;
            }
        }

        /// <summary>
        /// Property to get/set PersistKey on wrapper
        /// </summary>
        int ComPersistKey
        {
            get
            {
                // The key is fetched lazily and cached in m_iComPersistKey, where zero means not
                // yet fetched. A key that really parses to 0 is therefore fetched again on every
                // access, because the cache can't tell it apart from the unset state.
                if (m_iComPersistKey == 0)
                {
                    // Starts as null so the variable is definitely assigned when TryParse reads it
                    // after the try block.
                    string completeKey = null;
                    try
                    {
                        // The key arrives as a string from the COM circle, and false is always
                        // passed as the argument. Reading ComRadCircle2d here can itself throw the
                        // stale-pointer exception.
                        completeKey = ComRadCircle2d.get_Key(false);
                    }
                    catch
                    {
                        // The bare catch drops the original exception, whether it came from the
                        // engine or from the stale-pointer check, and reports every failure with
                        // the same message.
                        throw new Valnovex.RAD2D.Exceptions.Rad2dExpectedObjectIsNullException("Could not get PersistKey from Com Object", m_log);
                    }
                    // The string must parse as an Int32. For example "1207" is cached as 1207,
                    // while null or "12a" fail TryParse and throw. TryParse writes straight into
                    // the cache field and writes 0 on failure, so a failed parse leaves the cache
                    // in its unset state.
                    if (!(Int32.TryParse(completeKey, out m_iComPersistKey)))
                    {
                        throw new Valnovex.RAD2D.Exceptions.Rad2dExpectedObjectIsNullException("Could not get PersistKey from Com Object", m_log);
                    }
                }
                return m_iComPersistKey;
            }
        }


        /// <summary>
        /// This method adds a 3d segmented style to the segmented style of Circle2d object. 
        /// </summary> 
        /// <param name="x1"> Starting X coordinate of the segment. </param>
        /// <param name="y1"> Starting Y coordinate of the segment. </param>
        /// <param name="x2"> Ending X coordinate of the segment. </param>
        /// <param name="y2"> Ending Y coordinate of the segment. </param>
        /// <param name="LinearStyle"> LinearStyle object. </param>
        /// <remarks>
        /// Applicable to 2D or 3D Circles<br/>
        /// The Starting x,y,z and ending x,y,z coordinates of the segment specify the extent in 3D space of this segmented style.
        /// </remarks> 
        public void AddSegmentedStyle(double x1, double y1, double x2, double y2, LinearStyle linearStyle = null)
        {
            if (ReadOnly) return;
            // Entry and exit are logged separately. If the COM call fails and HandleRADError
            // throws, the LogFunctionEnd call below is never reached, so the log shows a start
            // without an end.
            if (m_bIsLogging)
            {
                // The inputs are logged before any COM access, so a call that fails still leaves
                // its arguments in the log.
                m_log.LogFunctionStart("Circle2d.AddSegmentedStyle", this, 5);
                m_log.LogParameter("In", "System.Double", x1.ToString());
                m_log.LogParameter("In", "System.Double", y1.ToString());
                m_log.LogParameter("In", "System.Double", x2.ToString());
                m_log.LogParameter("In", "System.Double", y2.ToString());
                m_log.LogParameter("In", linearStyle);
            }
            try
            {

                // The COM circle is read once into a local, so both branches below call the same
                // object.
                Rad2DInterop.Circle2d oComRadCircle2d = ComRadCircle2d;

                if (oComRadCircle2d == null)
                {
                    throw new Valnovex.RAD2D.Exceptions.Rad2dInvalidComObject("this.ComRadCircle2d returned null COM object", m_log);
                }

                // An omitted style is passed to COM as Missing.Value, which COM interop sends as
                // an absent optional argument, so the engine chooses the style for the segment.
                // The early return still runs the finally block, and that block skips the release
                // because the style is null.
                if (linearStyle == null)
                {
                    oComRadCircle2d.AddSegmentedStyle(x1, y1, x2, y2, Missing.Value);
                    return;
                }

                Rad2DInterop.LinearStyle oLinearStyleObj = null;
                 
                // The wrapper's ComRadObject supplies the COM LinearStyle. A wrapper whose COM
                // style is null is rejected before it reaches the engine.
                oLinearStyleObj = linearStyle.ComRadObject;
                if (oLinearStyleObj == null)
                {
                    throw new Valnovex.RAD2D.Exceptions.Rad2dInvalidComObject("ComRadLinearStyle returned null COM object", m_log);
                }
                // The coordinates are forwarded unchanged in the order x1, y1, x2, y2. The wrapper
                // doesn't order or validate them, so a reversed or zero-length segment is left to
                // the engine.
                oComRadCircle2d.AddSegmentedStyle(x1, y1, x2, y2, oLinearStyleObj);
            }
            catch (Exception e)
            {
                // HandleRADError receives every failure, including the wrapper's own
                // Rad2dInvalidComObject. If it returns instead of throwing, execution goes on
                // through the finally block to the closing log.
                HandleRADError(e, "Error in Circle2d.AddSegmentedStyle wrapper method");
            }
            finally
            {


                // release COM Object
                if (linearStyle != null)
                {
                    // Runs whether the engine call succeeded or threw, so ReleaseComLinearStyle is
                    // called once for every non-null style passed in, on both the success path and
                    // the failure path.
                    linearStyle.ReleaseComLinearStyle();
                }

            }

            if (m_bIsLogging)
            {
                m_log.LogFunctionEnd("Circle2d.AddSegmentedStyle");
            }
        }


        /// <summary>
        /// This method adds a 3d segmented style by parameter between p1 and p2 which are defined by SegmentedStyleParameter property. 
        /// </summary>
        /// <param name="p1"> Starting parameter value for the segment (value obtained from SegmentedStyleParameter property; not a normalized value). </param>
        /// <param name="p2"> Ending parameter value for the segment (value obtained from SegmentedStyleParameter property;not a normalized value). </param>
        /// <param name="LinearStyle"> LinearStyle object. </param>
        /// <remarks>
        /// Applicable to 2D or 3D Circles<br/>
        /// The Starting p1, p2 and ending p1, p2 parameters specify the extent in 3D space of this segmented style.<br/>
        /// The Starting p1, p2 and ending p1, p2 parameters are within the range of the SegmentedStyleParameter parameter defined by the object.<br/>
        /// The normalized parameter range for circle2d is between 0.0 and 4.0<br/>
        /// The parameter values 1.0,2.0,3.0,4.0 are start marks of the circle2d<br/>
        /// Normalized range for circle2d is 0.0 to 4.0<br/>
        /// </remarks> 
        public void AddSegmentedStyleByParameter(double p1, double p2, LinearStyle linearStyle)
        {
            if (ReadOnly) return;
            // The style is logged before the null check below, so a null style still shows up in
            // the log as the third input.
            if (m_bIsLogging)
            {
                m_log.LogFunctionStart("Circle2d.AddSegmentedStyleByParameter", this, 3);
                m_log.LogParameter("In", "System.Double", p1.ToString());
                m_log.LogParameter("In", "System.Double", p2.ToString());
                m_log.LogParameter("In", linearStyle);
            }
            try
            {

                // The COM circle is read into a local before the style is checked. A stale circle
                // therefore fails first, and then the release in the finally block still runs for
                // a non-null style.
                Rad2DInterop.Circle2d oComRadCircle2d = ComRadCircle2d;
                Rad2DInterop.LinearStyle oLinearStyleObj = null;
                if (oComRadCircle2d == null)
                {
                    throw new Valnovex.RAD2D.Exceptions.Rad2dInvalidComObject("this.ComRadCircle2d returned null COM object", m_log);
                }

                // Unlike AddSegmentedStyle, a style is required here. A null style raises
                // RAD2dInvalidInput, which goes to HandleRADError, and the finally block then has
                // nothing to release.
                if (linearStyle == null)
                {
                    throw new Valnovex.RAD2D.Exceptions.RAD2dInvalidInput("LinearStyle object is null", m_log);
                }

                oLinearStyleObj = linearStyle.ComRadObject;

                if (oLinearStyleObj == null)
                {
                    throw new Valnovex.RAD2D.Exceptions.Rad2dInvalidComObject("ComRadObject returned null COM LinearStyle object", m_log);
                }

                // p1 and p2 are forwarded as given, with no conversion or range check and no swap
                // when p1 is greater than p2. Any check against the object's own parameter range
                // is left to the engine.
                oComRadCircle2d.AddSegmentedStyleByParameter(p1, p2, oLinearStyleObj);
            }
            catch (Exception e)
            {
                HandleRADError(e, "Error in Circle2d.AddSegmentedStyleByParameter wrapper method");
            }
            finally
            {

                // release COM Object
                if (linearStyle != null)
                {
                    // As in AddSegmentedStyle, the style's COM object is released after both
                    // success and failure.
                    linearStyle.ReleaseComLinearStyle();
                }
            }


            if (m_bIsLogging)
            {
                m_log.LogFunctionEnd("Circle2d.AddSegmentedStyleByParameter");
            }
        }


        /// <summary>
        /// This Property returns the computedArea of Circle2d object. 
        /// </summary> 
        /// <returns>
        /// double
        /// </returns>
        /// <remarks>
        /// Applicable to 2D or 3D Circles<br/>
        /// </remarks> 
        public double Area
        {
            get
            {
                // 0.0 is the value returned when the COM read fails and HandleRADError returns
                // without throwing. A zero area can therefore mean a handled error as well as a
                // circle of zero size.
                double dArea = 0.0;

                // logging code starts
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("Circle2d.Area", this, 1);
                }
                // logging code ends     

                try
                {
                    // The area is read from the engine rather than derived from Radius in this
                    // wrapper.
                    dArea = ComRadCircle2d.Area;
                }
                catch (Exception e)
                {
                    HandleRADError(e, "Error in Circle2d.Area wrapper method");
                }

                // logging code starts
                if (m_bIsLogging)
                {
                    m_log.LogParameter("Return", "System.Double", dArea.ToString());
                    m_log.LogFunctionEnd("Circle2d.Area");
                }
                // logging code ends      

                return dArea;
            }
        }


        /// <summary>
        /// This Property returns a collection of attribute set names owned by this object.
        /// </summary> 
        /// <returns>
        /// AttributeSets
        /// </returns>
        /// <remarks>
        /// Applicable to 2D or 3D Circles<br/>
        /// </remarks> 
        public override AttributeSets AttributeSets
        {
            get
            {
                // Stays null if construction fails and HandleRADError returns, so callers may
                // receive null. The type passed is always igSymbol2d, the same constant used for
                // the LinearStyle, Relationships and segmented-style wrappers in this class.
                AttributeSets oAttributeSetsObject = null;

                // logging code starts
                if (m_bIsLogging)
                {
                    // Reading ComPersistKey inside the try block below is the only step that may
                    // call the COM circle, and only while the key isn't cached yet.
                    m_log.LogFunctionStart("Circle2d.AttributeSets", this, 1);
                }
                // logging code ends     

                try
                {
                    // The ComPersistKey will be passed to the AttributeSets object on the IFD side to initialize any internal data structure.           

                    oAttributeSetsObject = new AttributeSets(this.OIDRoadmap, ComPersistKey, this.Document,
                                                                                                 ESRIObjectType.igSymbol2d);
                }
                catch (Exception e)
                {
                    HandleRADError(e, "Error in Circle2d.AttributeSets wrapper method");
                }

                // logging code starts
                if (m_bIsLogging)
                {
                    m_log.LogParameter<AttributeSet>("Return", oAttributeSetsObject);
                    m_log.LogFunctionEnd("Circle2d.AttributeSets");
                }
                // logging code ends      

                return oAttributeSetsObject;
            }
        }


        /// <summary>
        /// This Property returns the computedCircumference of Circle2. 
        /// </summary> 
        /// <returns>
        /// double
        /// </returns>
        /// <remarks>
        /// Applicable to 2D or 3D Circles<br/>
        /// </remarks> 
        public double Circumference
        {
            get
            {
                // As with Area, 0.0 is also the result after a handled failure.
                double dCircumference = 0.0;

                // logging code starts
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("Circle2d.Circumference", this, 1);
                }
                // logging code ends     

                try
                {
                    // Read straight from the engine, not computed from Diameter or Radius here.
                    dCircumference = ComRadCircle2d.Circumference;
                }
                catch (Exception e)
                {
                    HandleRADError(e, "Error in Circle2d.Circumference wrapper method");
                }

                // logging code starts
                if (m_bIsLogging)
                {
                    m_log.LogParameter("Return", "System.Double", dCircumference.ToString());
                    m_log.LogFunctionEnd("Circle2d.Circumference");
                }
                // logging code ends      

                return dCircumference;
            }
        }


        /// <summary>
        /// This method returns the index of the segmented style by that is controlling the graphic portion of Circle2d object specified by x and y. 
        /// </summary> 
        /// <returns>
        /// LinearStyle
        /// </returns>  
        /// <remarks>
        /// Applicable to 2D or 3D Circles<br/>
        /// This method is obsolete and should not be used. Segmented styles have been replaced by secondary geometries.<br/>
        /// The controlling segmented style for a point is best described as the one closest to it. For a complex segmented style 
        /// (one segmented style); its possible to return more than one controlling segmented style. Since at lower scale 
        /// parameters will not lie within the range of any segmented style, it is possible to return no controlling segmented 
        /// style.
        /// </remarks> 
        public LinearStyle ControllingSegmentedStyle
        {
            get
            {
                // The COM result is held as object and is cast to the interop LinearStyle only
                // when it is wrapped. That cast throws InvalidCastException if the engine returns
                // another COM type, and the exception is handled like any other failure.
                LinearStyle oLinearStyleObj = null;
                object oLinearStyle = null;

                // logging code starts
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("Circle2d.ControllingSegmentedStyle", this, 1);
                }
                // logging code ends     

                try
                {
                    // The wrapper returned by this property holds the live COM style directly. The
                    // styles from GetSegmentedStyle and the LinearStyle getter are instead built
                    // from the owner key and an index.
                    Rad2DInterop.Circle2d oComRadCircle2d = ComRadCircle2d;
                    if (oComRadCircle2d == null)
                    {
                        throw new Valnovex.RAD2D.Exceptions.Rad2dInvalidComObject(
                                                    "this.ComRadCircle2d returned null COM object", m_log);
                    }

                    oLinearStyle = oComRadCircle2d.ControllingSegmentedStyle;
                    // When there is no controlling style, Rad2dInvalidComObject is raised. The
                    // property returns null only if HandleRADError returns after that.
                    if (oLinearStyle == null)
                    {
                        throw new Valnovex.RAD2D.Exceptions.Rad2dInvalidComObject("ControllingSegmentedStyle returned null COM object", m_log);
                    }

                    // Create wrapper object on a COM provided LinearStyle object
                    oLinearStyleObj = new LinearStyle((Rad2DInterop.LinearStyle)oLinearStyle);
                }
                catch (Exception e)
                {
                    HandleRADError(e, "Error in Circle2d.ControllingSegmentedStyle wrapper method");
                }
                // The returned wrapper is logged only on success or after a handled failure. If
                // HandleRADError throws, neither the return value nor the end is logged.
                if (m_bIsLogging)
                {
                    // logging code starts
                    m_log.LogParameter("Return", oLinearStyleObj);
                    m_log.LogFunctionEnd("Circle2d.ControllingSegmentedStyle");
                    // logging code ends     
                }

                return oLinearStyleObj;
            }
        }


        /// <summary>
        /// This Property returns or sets the diameter of Circle2d object.
        /// </summary> 
        /// <returns>
        /// double 
        /// </returns>
        /// <remarks>
        /// Applicable to 2D or 3D Circles<br/>
        /// </remarks> 
        public double Diameter
        {
            get
            {
                // 0.0 is returned when the read fails and HandleRADError returns.
                double dDiameter = 0.0;

                // logging code starts
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("Circle2d.Diameter", this, 1);
                }
                // logging code ends   
                try
                {
                    // Read from the engine on each access. Nothing is cached in the wrapper, so a
                    // change made through Radius shows up here only as the engine reports it.
                    dDiameter = ComRadCircle2d.Diameter;
                }
                catch (Exception e)
                {
                    HandleRADError(e, "Error in Circle2d.Diameter wrapper  get method");
                }

                // logging code starts
                if (m_bIsLogging)
                {
                    m_log.LogParameter("Return", "System.Double", dDiameter.ToString());
                    m_log.LogFunctionEnd("Circle2d.Diameter");
                }
                // logging code ends

                return dDiameter;
            }
            set
            {
                // On a read-only wrapper the assignment is skipped silently: nothing is logged, no
                // exception is raised, and the engine keeps its value.
                if (!ReadOnly)
                {

                    // logging code starts
                    if (m_bIsLogging)
                    {
                        m_log.LogFunctionStart("Circle2d.Diameter", this, 1);
                        m_log.LogParameter("In", "System.Double", value.ToString());
                    }
                    // logging code ends  

                    try
                    {
                        // The value goes to the engine unchecked. Zero or negative diameters are
                        // left to the engine, which may accept them or reject them with an
                        // exception that HandleRADError then receives.
                        ComRadCircle2d.Diameter = value;
                    }
                    catch (Exception e)
                    {
                        HandleRADError(e, "Error in Circle2d.Diameter wrapper set method");
                    }

                    // logging code starts
                    if (m_bIsLogging)
                    {
                        m_log.LogFunctionEnd("Circle2d.Diameter");
                    }
                    // logging code ends
                }
            }
        }


        /// <summary>
        /// This method returns x and y coordinates of the center point of Circle2d object. 
        /// </summary> 
        /// <param name="x"> X-coordinate of the center point.</param>
        /// <param name="y"> Y-coordinate of the center point.</param>
        /// <remarks>
        /// Applicable to 2D or 3D Circles<br/>
        /// </remarks> 
        public void GetCenterPoint(out double x, out double y)
        {
            // Out parameters must be assigned before they can be passed by ref to COM. These zeros
            // are also what the caller sees if the call fails and HandleRADError returns.
            x = 0.0;
            y = 0.0;

            // logging code starts
            if (m_bIsLogging)
            {
                m_log.LogFunctionStart("Circle2d.GetCenterPoint", this, 2);
            }
            // logging code ends    

            try
            {
                // The engine writes the centre straight into the caller's out variables through
                // these refs. No conversion is done here.
                ComRadCircle2d.GetCenterPoint(ref x, ref y);
            }
            catch (Exception e)
            {
                HandleRADError(e, "Error in Circle2d.GetCenterPoint wrapper method");
            }

            // logging code starts
            if (m_bIsLogging)
            {
                m_log.LogParameter("Out", "System.Double", x.ToString());
                m_log.LogParameter("Out", "System.Double", y.ToString());
                m_log.LogFunctionEnd("Circle2d.GetCenterPoint");
            }
            // logging code ends      
        }


        /// <summary>
        /// This method returns the CircleGeometry2d instance describing the geometric attributes of the object.
        /// </summary> 
        /// <returns>
        /// CircleGeometry2d
        /// </returns>
        /// <remarks>
        /// Applicable to 2D or 3D Circles<br/>
        /// </remarks> 
        public CircleGeometry2d GetGeometry()
        {
            // Stays null after a handled failure, so callers must be ready for a null geometry.
            CircleGeometry2d oCircle2dGeom = null;

            Rad2DInterop.CircleGeometry2d oCircle2dGeomObj;

            // logging code starts
            if (m_bIsLogging)
            {
                m_log.LogFunctionStart("Circle2d.GetGeometry", this, 1);
            }
            // logging code ends      

            try
            {
                // The returned CircleGeometry2d wrapper holds the COM geometry object itself.
                // SetGeometry later takes the COM object back out of such a wrapper through
                // GetInternalComRadCircleGeometry2d.
                oCircle2dGeomObj = ComRadCircle2d.GetGeometry();
                // A null geometry is turned into an error, so null reaches the caller only after
                // HandleRADError has handled it.
                if (oCircle2dGeomObj == null)
                {
                    throw new Valnovex.RAD2D.Exceptions.Rad2dInvalidComObject("GetGeometry returned null COM object", m_log);
                }

                // Create wrapper object on a COM provided CircleGeometry2d object
                oCircle2dGeom = new CircleGeometry2d(oCircle2dGeomObj);
            }
            catch (Exception e)
            {
                HandleRADError(e, "Error in Circle2d.GetGeometry wrapper method");
            }

            // logging code starts
            if (m_bIsLogging)
            {
                m_log.LogParameter("Return", oCircle2dGeom);
                m_log.LogFunctionEnd("Circle2d.GetGeometry");
            }
            // logging code ends      

            return oCircle2dGeom;
        }


        /// <summary>
        /// This method get key point on Circle2d object specified by index.
        /// </summary> 
        /// <param name="index"> Index of the key point.</param> 
        /// <param name="x"> X - coordinate of the key point.</param>
        /// <param name="y"> Y - coordinate of the key point. </param>
        /// <param name="z"> Z -coordinate of the key point.</param> 
        /// <param name="keyPointType"> Key point type, see KeyPointType.</param>
        /// <param name="handleType"> Handle type, see HandleType.</param>
        /// <remarks>
        /// Applicable to 2D or 3D Circles<br/>
        /// index should be between 0 and (Less than) the count returned from the KeyPointCount property
        /// </remarks> 
        public override void GetKeyPoint(int index, out double x, out double y, out double z, out KeyPointType keyPointType, out HandleType handleType)
        {
            // All outputs are preset, so a failed call leaves zero coordinates together with
            // igNullKeyPoint and igHandleNone.
            x = 0.0;
            y = 0.0;
            z = 0.0;
            keyPointType = KeyPointType.igNullKeyPoint;
            handleType = HandleType.igHandleNone;


            // The engine writes into these interop-typed locals. The out parameters are assigned
            // from them only after the call returns normally, so a throwing call never leaves
            // half-copied type values in the outputs.
            Rad2DInterop.KeyPointType sKeyPointType = default(Rad2DInterop.KeyPointType);
            Rad2DInterop.HandleType sHandleType = default(Rad2DInterop.HandleType);

            // logging code starts
            if (m_bIsLogging)
            {
                m_log.LogFunctionStart("Circle2d.GetKeyPoint", this, 6);
                m_log.LogParameter("In", "System.Int32", index.ToString());
            }
            // logging code ends    

            try
            {
                // index is passed unchanged, unlike the segmented-style members that add one. By
                // the remarks it runs from 0 to one less than KeyPointCount, and an index out of
                // range is left to the engine to reject.
                ComRadCircle2d.GetKeyPoint(index, ref x, ref y, ref z, ref sKeyPointType, ref sHandleType);

                keyPointType = (Valnovex.RAD2D.KeyPointType)sKeyPointType;
                handleType = (Valnovex.RAD2D.HandleType)sHandleType;

            }
            catch (Exception e)
            {
                HandleRADError(e, "Error in Circle2d.GetKeyPoint wrapper method");
            }

            // logging code starts
            if (m_bIsLogging)
            {
                m_log.LogParameter("Out", "System.Double", x.ToString());
                m_log.LogParameter("Out", "System.Double", y.ToString());
                m_log.LogParameter("Out", "System.Double", z.ToString());
                m_log.LogParameter("Out", keyPointType.GetType().ToString(), keyPointType.ToString());
                m_log.LogParameter("Out", handleType.GetType().ToString(), handleType.ToString());
                m_log.LogFunctionEnd("Circle2d.GetKeyPoint");
            }
            // logging code ends          

        }


        /// <summary>
        /// This method returns x and y coordinates of the right end-point of the major axis of Circle2d object. 
        /// </summary> 
        /// <param name="x"> X-coordinate of the right end-point of the major axis.</param>
        /// <param name="y"> Y-coordinate of the center point of the major axis.</param>
        /// <remarks>
        /// Applicable to 2D or 3D Circles<br/>
        /// </remarks> 
        public void GetMajorAxis(out double x, out double y)
        {
            // Zeros are the result if the call fails and HandleRADError returns.
            x = 0.0;
            y = 0.0;

            // logging code starts
            if (m_bIsLogging)
            {
                m_log.LogFunctionStart("Circle2d.GetMajorAxis", this, 2);
            }
            // logging code ends   

            try
            {
                // The engine fills both refs in one call, and nothing is converted or checked
                // here.
                ComRadCircle2d.GetMajorAxis(ref x, ref y);
            }
            catch (Exception e)
            {
                HandleRADError(e, "Error in Circle2d.GetMajorAxis wrapper method");
            }

            // logging code starts
            if (m_bIsLogging)
            {
                m_log.LogParameter("Out", "System.Double", x.ToString());
                m_log.LogParameter("Out", "System.Double", y.ToString());
                m_log.LogFunctionEnd("Circle2d.GetMajorAxis");
            }
            // logging code ends    

        }


        /// <summary>
        /// Returns where a segment intersects with other 2dobjects.
        /// </summary>
        /// <param name="x1">X Coordinate of the intersection.</param>
        /// <param name="y1">Y Coordinate of the intersection.</param>
        /// <param name="IntersectingObjectsArray">A collection object containing four elements.Each element is a DrawingObject2d.
        /// These objects should be within bounds of this drawing objectto apply the segmented styles otherwise it will not result in any change
        /// to this drawing object. </param>
        /// <param name="StartX">X Coordinate of segment start.</param>
        /// <param name="StartY">Y Coordinate of segment start.</param>
        /// <param name="EndX">X Coordinate of segment end.</param>
        /// <param name="EndY">Y Coordinate of segment end.</param>
        /// <param name="StartCutObject">Returns the object that participates to create the segment.</param>
        /// <param name="EndCutObject">Returns the object that participates to ends the segment.</param>
        /// <remarks>
        /// Gets a segment intersec with other objects.
        /// </remarks>  

        public void GetSegmentIntersections(
                                             double x1, double y1,
                                             Collection<DrawingObjectBase> IntersectingObjectsArray,
                                             out double StartX, out double StartY,
                                             out double EndX, out double EndY,
                                             out Object StartCutObject, out Object EndCutObject)
        {
            
            // All six outputs get defaults, so they are definitely assigned before being passed by
            // ref and a failed call yields zeros and nulls.
            StartX = 0;
            StartY = 0;
            EndX = 0;
            EndY = 0;
            StartCutObject = null;
            EndCutObject = null;

            // logging code starts
            if (m_bIsLogging)
            {
                m_log.LogFunctionStart("Circle2d.GetSegmentIntersections", this, 10);
                m_log.LogParameter("In", "System.Int32", x1.ToString());
                m_log.LogParameter("In", "System.Int32", y1.ToString());
                m_log.LogParameter<DrawingObjectBase>("In", IntersectingObjectsArray);
            }
            // logging code ends    

            try
            {
                // A null IntersectingObjectsArray fails here with NullReferenceException, which
                // goes to HandleRADError. The array has exactly Count slots to match the count
                // passed to the engine. With wrappers A and B it becomes {A.ComRadObject,
                // B.ComRadObject} in collection order.
                object[] comObjectArray = new object[IntersectingObjectsArray.Count];

                object oStartObj = null;
                object oEndObj = null;

                int i = 0;
                foreach (DrawingObjectBase drawingObject in IntersectingObjectsArray)
                {
                    // Each wrapper's COM object is stored as it is. A wrapper whose ComRadObject
                    // is null leaves a null slot, and that slot still goes to the engine.
                    comObjectArray[i++] = drawingObject.ComRadObject;
                }
                Rad2DInterop.Circle2d oComRadCircle2d = ComRadCircle2d;
                // The engine receives the pick point, the element count and the COM array. It
                // writes the segment ends and the two cutting COM objects back through the refs.
                oComRadCircle2d.GetSegmentIntersections(x1, y1, IntersectingObjectsArray.Count, comObjectArray,
                    ref StartX, ref StartY, ref EndX, ref EndY, ref oStartObj, ref oEndObj);
                

                // The cutting objects come back as raw COM objects and are mapped to existing .NET
                // wrappers through the shared WrapperCacheManager. The cast to DrawingObjectBase
                // throws InvalidCastException if the cache returns another type.
                StartCutObject = (DrawingObjectBase)ApplicationStarter.WrapperCacheManager.GetWrappedObject(oStartObj);
                EndCutObject = (DrawingObjectBase)ApplicationStarter.WrapperCacheManager.GetWrappedObject(oEndObj);

                // Both cutting objects are required. If either can't be mapped, RAD2dNullReturned
                // is raised, yet StartX through EndY keep whatever the engine already wrote, and
                // the object that was mapped stays in its out parameter.
                if ((null == StartCutObject) || (null == EndCutObject))
                {
                    throw new Valnovex.RAD2D.Exceptions.RAD2dNullReturned("Circle2d.GetSegmentIntersections failed", m_log);
                }
            }

            catch (Exception e)
            {
                HandleRADError(e, "Error in Circle2d.GetSegmentIntersections wrapper method");
            }

            // logging code starts
            if (m_bIsLogging)
            {
                m_log.LogParameter("Out", "System.Double", StartX.ToString());
                m_log.LogParameter("Out", "System.Double", StartY.ToString());
                m_log.LogParameter("Out", "System.Double", EndX.ToString());
                m_log.LogParameter("Out", "System.Double", EndY.ToString());
                m_log.LogParameter("Out", StartCutObject);
                m_log.LogParameter("Out", EndCutObject);
                m_log.LogFunctionEnd("Circle2d.GetSegmentIntersections");


            }
            // logging code ends    

        }

        /// <summary>
        /// This method returns a segmented style by index. 
        /// </summary> 
        /// <param name="index">
        /// Segments index.Zero based index of segmented style (0 to SegmentedStyleCount - 1).
        /// </param>
        /// <param name="x1">
        /// Starting X coordinate of the segment. 
        /// </param>
        /// <param name="y1">
        /// Starting Y coordinate of the segment.
        /// </param>
        /// <param name="x2">
        /// Ending X coordinate of the segment. 
        /// </param>
        /// <param name="y2">
        /// Ending Y coordinate of the object.
        /// </param>
        /// <param name="linearStyle">
        /// Returns a 3d linear style object.
        /// </param>
        /// <remarks>
        /// Applicable to 2D or 3D Circles<br/>
        /// This method is obsolete and should not be used. Segmented styles have been replaced by secondary geometries.
        /// </remarks> 
        public void GetSegmentedStyle(int index, out double x1, out double y1, out double x2, out double y2, out LinearStyle linearStyle)
        {
            // Zeros and a null style are the outputs after a handled failure.
            x1 = 0.0;
            y1 = 0.0;
            x2 = 0.0;
            y2 = 0.0;
            linearStyle = null;

            // logging code starts
            if (m_bIsLogging)
            {
                m_log.LogFunctionStart("Circle2d.GetSegmentedStyle", this, 6);
                m_log.LogParameter("In", "System.Int32", index.ToString());
            }
            // logging code ends    


            Rad2DInterop.LinearStyle oComLinearStyle = null;
            try
            {
                Rad2DInterop.Circle2d oComRadCircle2d = ComRadCircle2d;
                if (oComRadCircle2d == null)
                {
                    throw new Valnovex.RAD2D.Exceptions.Rad2dInvalidComObject(
                                                "this.ComRadCircle2d returned null COM object", m_log);
                }

                // Callers pass a zero-based index and the engine receives it plus one. Asking for
                // 0 sends 1, and SegmentedStyleCount - 1 sends SegmentedStyleCount. An index out
                // of range is left to the engine. The incremented value is also the one stored in
                // the returned wrapper.
                index++;
                oComRadCircle2d.GetSegmentedStyle(index, ref x1, ref y1, ref x2, ref y2, ref oComLinearStyle);

                // A missing style is an error, and x1 through y2 may already hold values from the
                // engine when it is raised. After this check the COM style is released at once
                // with Marshal.ReleaseComObject. The returned LinearStyle is a new wrapper built
                // from OIDRoadmap, ComPersistKey, Document, igSymbol2d and the incremented index,
                // so it refers to the style by owner and position rather than holding the released
                // COM object.
                if (oComLinearStyle == null)
                {
                    throw new Valnovex.RAD2D.Exceptions.Rad2dInvalidComObject("ComRadLinearStyle returned null COM object", m_log);
                }

                // Release this LineStyleObject
                Int32 count = Marshal.ReleaseComObject(oComLinearStyle);

                // Create wrapper object on a COM provided LinearStyle object
                linearStyle = new LinearStyle(this.OIDRoadmap, ComPersistKey, this.Document, ESRIObjectType.igSymbol2d,
                    index);
            }
            catch (Exception e)
            {
                // ComPersistKey is read after the COM style was released. If the key can't be
                // obtained, no COM style reference is left held by this method and linearStyle
                // stays null.
                HandleRADError(e, "Error in Circle2d.GetSegmentedStyle wrapper method");
            }

            // logging code starts
            if (m_bIsLogging)
            {
                m_log.LogParameter("Out", "System.Double", x1.ToString());
                m_log.LogParameter("Out", "System.Double", y1.ToString());
                m_log.LogParameter("Out", "System.Double", x2.ToString());
                m_log.LogParameter("Out", "System.Double", y2.ToString());
                m_log.LogParameter("Out", linearStyle);
                m_log.LogFunctionEnd("Circle2d.GetSegmentedStyle");
            }

            // logging code ends      
        }


        /// <summary>
        /// This method returns a segmented style by parameter between p1 and p2. 
        /// </summary> 
        /// <param name="index">
        /// Segmented style index,Zero based index of segmented style (0 to SegmentedStyleCount - 1).
        /// </param>
        /// <param name="p1">
        /// Parameter. Starting parameter value for the segment (value obtained from SegmentedStyleParameter property; not a normalized value). 
        /// </param>
        /// <param name="p2">
        /// Parameter. Ending parameter value for the segment (value obtained from SegmentedStyleParameter property; not a normalized value). 
        /// </param>
        /// <param name="LinearStyle">
        /// A linear style object returned from the method.
        /// </param>
        /// <remarks>
        /// Applicable to 2D or 3D Circles<br/>
        /// The normalized parameter range for circle2d is between 0.0 and 4.0 <br/>
        /// The Starting x and y and ending x and y parameters specify the extent in 3D space of this segmented style.<br/>
        /// The Starting p1, p2 and ending p1, p2 parameters are within the range of the SegmentedStyleParameter parameter defined by the object.<br/>
        /// This method is obsolete and should not be used. Segmented styles have been replaced by secondary geometries.
        /// </remarks> 
        public void GetSegmentedStyleByParameter(int index, out double p1, out double p2, out LinearStyle linearStyle)
        {
            // As in GetSegmentedStyle, zeros and a null style are the outputs after a handled
            // failure.
            p1 = 0.0;
            p2 = 0.0;
            linearStyle = null;

            // logging code starts
            if (m_bIsLogging)
            {
                m_log.LogFunctionStart("Circle2d.GetSegmentedStyleByParameter", this, 4);
                m_log.LogParameter("In", "System.Int32", index.ToString());
            }
            // logging code ends

            Rad2DInterop.LinearStyle oComLinearStyle = null;
            try
            {
                Rad2DInterop.Circle2d oComRadCircle2d = ComRadCircle2d;
                if (oComRadCircle2d == null)
                {
                    throw new Valnovex.RAD2D.Exceptions.Rad2dInvalidComObject(
                                  "this.ComRadCircle2d returned null COM object", m_log);
                }

                // As in GetSegmentedStyle, the zero-based index is raised by one for the engine,
                // and the incremented value is stored in the returned wrapper below. p1 and p2
                // come back as the engine's own parameter values, not normalized ones.
                index++;
                oComRadCircle2d.GetSegmentedStyleByParameter(index, ref p1, ref p2, ref oComLinearStyle);

                // As in GetSegmentedStyle, the COM style is released right after this check and
                // replaced by a wrapper built from the key and the index, so no COM style
                // reference outlives the method.
                if (oComLinearStyle == null)
                {
                    throw new Valnovex.RAD2D.Exceptions.Rad2dInvalidComObject("ComRadLinearStyle returned null COM object", m_log);
                }

                // Release this LineStyleObject
                Int32 count = Marshal.ReleaseComObject(oComLinearStyle);

                // Create wrapper object on a COM provided LinearStyle object
                linearStyle = new LinearStyle(this.OIDRoadmap, ComPersistKey, this.Document, ESRIObjectType.igSymbol2d,
                    index);

            }
            catch (Exception e)
            {
                HandleRADError(e, "Error in Circle2d.GetSegmentedStyleByParameter wrapper method");
            }

            // logging code starts
            if (m_bIsLogging)
            {
                m_log.LogParameter("Out", "System.Double", p1.ToString());
                m_log.LogParameter("Out", "System.Double", p2.ToString());
                m_log.LogParameter("Out", linearStyle);
                m_log.LogFunctionEnd("Circle2d.GetSegmentedStyleByParameter");
            }
            // logging code ends      
        }


        /// <summary>
        /// This Property checks if the specified AttributeSet is present on the object or not.
        /// </summary> 
        /// <param name="Name">
        /// Attribute set name.
        /// </param>
        /// <returns>
        /// bool
        /// </returns> 
        /// <remarks>
        /// Applicable to 2D or 3D Circles<br/>
        /// </remarks> 
        public override bool IsAttributeSetPresent(string Name)
        {
            // false is also the result after a handled failure, so false alone doesn't prove that
            // the set is absent.
            bool bResult = false;

            // logging code starts
            if (m_bIsLogging)
            {
                m_log.LogFunctionStart("Circle2d.IsAttributeSetPresent", this, 2);
                m_log.LogParameter("In", "System.String", Name);
            }
            // logging code ends

            try
            {
                // Name goes to the engine as given. A null or unknown name isn't checked here, and
                // whatever the engine does with it, including throwing, ends up in HandleRADError.
                bResult = ComRadCircle2d.get_IsAttributeSetPresent(Name);
            }
            catch (Exception e)
            {
                HandleRADError(e, "Error in Circle2d.IsAttributeSetPresent wrapper method");
            }
            // logging code starts
            if (m_bIsLogging)
            {
                m_log.LogParameter("Return", "System.Boolean", bResult.ToString());
                m_log.LogFunctionEnd("Circle2d.IsAttributeSetPresent");
            }
            // logging code ends    

            return bResult;
        }


        /// <summary>
        /// This Property returns/sets the name of the layer that the object resides on.
        /// </summary> 
        /// <value> string</value>
        /// <returns>
        /// string
        /// </returns>
        /// <remarks>
        /// Applicable to 2D or 3D Circles<br/>
        /// </remarks> 
        public override string Layer
        {
            get
            {
                // The default is a single space rather than null, so a handled failure returns a
                // one-space name.
                string sLayerName = " ";

                // logging code starts
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("Circle2d.Layer", this, 1);
                }
                // logging code ends   

                try
                {
                    // Read from the engine on each access. The layer name isn't cached in the
                    // wrapper.
                    sLayerName = ComRadCircle2d.Layer;
                }
                catch (Exception e)
                {
                    HandleRADError(e, "Error in Circle2d.Layer wrapper get method");
                }

                // logging code starts
                if (m_bIsLogging)
                {
                    m_log.LogParameter("Return", "System.String", sLayerName.ToString());
                    m_log.LogFunctionEnd("Circle2d.Layer");
                }
                // logging code ends

                return sLayerName;
            }
            set
            {
                // Like the other setters with this guard, a read-only wrapper skips the assignment
                // silently, with no log entry and no exception.
                if (!ReadOnly)
                {

                    // logging code starts
                    if (m_bIsLogging)
                    {
                        m_log.LogFunctionStart("Circle2d.Layer", this, 1);
                        m_log.LogParameter("In", "System.String", value.ToString());
                    }
                    // logging code ends   
                    try
                    {
                        // The layer is set by name. Any check on that name, such as whether the
                        // layer exists, happens in the engine, and its failure goes to
                        // HandleRADError.
                        ComRadCircle2d.Layer = value;
                    }
                    catch (Exception e)
                    {
                        HandleRADError(e, "Error in Circle2d.Layer wrapper set method");
                    }

                    // logging code starts
                    if (m_bIsLogging)
                    {
                        m_log.LogFunctionEnd("Circle2d.Layer");
                    }
                    // logging code ends
                }
            }
        }


        /// <summary>
        /// This Property returns or sets the linear style of the Circle2d object.
        /// </summary> 
        /// <value>LinearStyle is a DotNet object. </value>
        /// <returns>
        /// LinearStyle
        /// </returns>
        /// <remarks>
        /// Applicable to 2D or 3D Circles<br/>
        /// </remarks> 
        public LinearStyle LinearStyle
        {
            get
            {
                // Stays null after a handled failure, so callers must be ready for null.
                LinearStyle oLinearStyleObj = null;
                ESRIObjectType rad2dObjectType;

                // logging code starts
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("Circle2d.LinearStyle", this, 1);
                }
                // logging code ends     

                try
                {
                    // The style wrapper is always built for type igSymbol2d and index 0, which
                    // refers to the circle's own style through OIDRoadmap and ComPersistKey. No
                    // COM LinearStyle is fetched; only ComPersistKey may call the circle, and only
                    // while its key is not yet cached.
                    rad2dObjectType = ESRIObjectType.igSymbol2d;
                    if (0 == rad2dObjectType)
                    {
                        throw new RAD2D.Exceptions.Rad2dInvalidComObject("ParentType returned from the RAD2D objecttype is null", m_log);
                    }

                    oLinearStyleObj = new LinearStyle(this.OIDRoadmap, this.ComPersistKey, this.Document, rad2dObjectType, 0);
                    if (null == oLinearStyleObj)
                    {
                        throw new RAD2D.Exceptions.Rad2dExpectedObjectIsNullException("LinearStyle returned null object", m_log);
                    }

                }

                catch (Exception e)
                {
                    HandleRADError(e, "Error in Circle2d.LinearStyle wrapper method");
                }

                // logging code starts
                if (m_bIsLogging)
                {
                    m_log.LogParameter("Return", oLinearStyleObj);
                    m_log.LogFunctionEnd("Circle2d.LinearStyle");
                }
                // logging code ends      

                return oLinearStyleObj;
            }
            set
            {
                // The setter has no ReadOnly guard, so it forwards the style whatever ReadOnly
                // says.
                Rad2DInterop.LinearStyle oLinearStyleCOMObject = null;

                // logging code starts
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("Circle2d.LinearStyle", this, 1);
                    m_log.LogParameter("In", value);
                }
                // logging code ends      

                try
                {
                    Rad2DInterop.Circle2d oComRadCircle2d = ComRadCircle2d;
                    if (oComRadCircle2d == null)
                    {
                        throw new Valnovex.RAD2D.Exceptions.Rad2dInvalidComObject(
                                    "this.ComRadCircle2d returned null COM object", m_log);
                    }

                    oLinearStyleCOMObject = null;

                    // A null value is refused with RAD2dNullReturned before any COM style is read,
                    // and the finally block then skips the release.
                    LinearStyle oLinearStyleObject = value;
                    if (null == oLinearStyleObject)
                    {
                        throw new Valnovex.RAD2D.Exceptions.RAD2dNullReturned("LinearStyle object is null", m_log);
                    }

                    oLinearStyleCOMObject = oLinearStyleObject.ComRadObject;
                    if (oLinearStyleCOMObject == null)
                    {
                        throw new Valnovex.RAD2D.Exceptions.Rad2dInvalidComObject(
                            "ComRadObject returned null COM LinearStyle object", m_log);
                    }
                    // Only the COM style object crosses to the engine. The .NET wrapper itself
                    // isn't kept by the circle wrapper.
                    oComRadCircle2d.LinearStyle = oLinearStyleCOMObject;
                }

                catch (Exception e)
                {
                    HandleRADError(e, "Error in Circle2d.LinearStyle wrapper method");
                }
                finally
                {
                    // Runs after both success and failure for any non-null value, so a style
                    // wrapper assigned here always has ReleaseComLinearStyle called on it.
                    if (value != null)
                    {
                        value.ReleaseComLinearStyle();
                    }
                }
                // logging code starts
                if (m_bIsLogging)
                {

                    m_log.LogFunctionEnd("Circle2d.LinearStyle");
                }
                // logging code ends      
            }
        }


        /// <summary>
        /// This Property returns or sets the radius of Circle2d object.
        /// </summary> 
        /// <returns>
        /// double
        /// </returns>
        /// <remarks>
        /// Applicable to 2D or 3D Circles<br/>
        /// </remarks> 
        public double Radius
        {
            get
            {
                // 0.0 is returned after a handled failure.
                double dRadius = 0.0;

                // logging code starts
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("Circle2d.Radius", this, 1);
                }
                // logging code ends   
                try
                {
                    // Read from the engine on each access. Radius and Diameter are separate engine
                    // properties, and this wrapper keeps no relation between them itself.
                    dRadius = ComRadCircle2d.Radius;
                }
                catch (Exception e)
                {
                    HandleRADError(e, "Error in Circle2d.Radius wrapper get method");
                }

                // logging code starts
                if (m_bIsLogging)
                {
                    m_log.LogParameter("Return", "System.Double", dRadius.ToString());
                    m_log.LogFunctionEnd("Circle2d.Radius");
                }
                // logging code ends

                return dRadius;
            }
            set
            {

                // Same silent skip on read-only wrappers as the Diameter setter.
                if (!ReadOnly)
                {
                    // logging code starts
                    if (m_bIsLogging)
                    {
                        m_log.LogFunctionStart("Circle2d.Radius", this, 1);
                        m_log.LogParameter("In", "System.Double", value.ToString());
                    }
                    // logging code ends  
                    try
                    {
                        // Forwarded unchecked. The wrapper doesn't update Diameter, so setting a
                        // radius of 5 relies on the engine to report a diameter of 10.
                        ComRadCircle2d.Radius = value;
                    }
                    catch (Exception e)
                    {
                        HandleRADError(e, "Error in Circle2d.Radius wrapper set method");
                    }
                    // logging code starts
                    if (m_bIsLogging)
                    {
                        m_log.LogFunctionEnd("Circle2d.Radius");
                    }
                    // logging code ends
                }
            }
        }


        /// <summary>
        /// This method compute physical extents of the Circle2d object. 
        /// </summary>
        /// <param name="xMinimum"> Minimum extent along x.</param>
        /// <param name="yMinimum"> Minimum extent along y.</param>
        /// <param name="xMaximum"> Maximum extent along x.</param>
        /// <param name="yMaximum"> Maximum extent along y.</param>
        /// <remarks>
        /// Applicable to 2D or 3D Circles<br/>
        /// </remarks> 
        public override void Range(out double xMinimum, out double yMinimum, out double xMaximum, out double yMaximum)
        {
            // All four extents start at zero, so a failure that HandleRADError absorbs reads as a
            // box collapsed at the origin.
            xMaximum = 0.0;
            yMaximum = 0.0;
            xMinimum = 0.0;
            yMinimum = 0.0;

            // logging code starts
            if (m_bIsLogging)
            {
                m_log.LogFunctionStart("Circle2d.Range", this, 4);
            }
            // logging code ends      

            try
            {
                // The engine fills the box as minimum x, minimum y, maximum x, maximum y, the same
                // order as the out parameters.
                ComRadCircle2d.Range(ref xMinimum, ref yMinimum, ref xMaximum, ref yMaximum);
            }
            catch (Exception e)
            {
                HandleRADError(e, "Error in Circle2d.Range wrapper method");
            }
            // logging code starts
            if (m_bIsLogging)
            {
                m_log.LogParameter("Out", "System.Double", xMinimum.ToString());
                m_log.LogParameter("Out", "System.Double", yMinimum.ToString());
                m_log.LogParameter("Out", "System.Double", xMaximum.ToString());
                m_log.LogParameter("Out", "System.Double", yMaximum.ToString());
                m_log.LogFunctionEnd("Circle2d.Range");
            }
            // logging code ends      
        }

        /// <summary>
        /// This Property returns a collection of model relationships to which this object is connected. 
        /// </summary> 
        /// <returns>
        /// Relationships
        /// </returns>  
        /// <remarks>
        /// Applicable to 2D or 3D Circles<br/>
        /// Used for low level diagramming tasks.<br/>
        /// </remarks> 
        public override Relationships2d Relationships
        {
            get
            {
                // Stays null after a handled failure.
                Relationships2d oRelationshipsObject = null;
                ESRIObjectType rad2dObjectType;

                // logging code starts
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("Circle2d.Relationships", this, 1);
                }
                // logging code ends     

                try
                {
                    // Built like AttributeSets from the roadmap, the persist key, the document and
                    // the fixed type igSymbol2d. Reading ComPersistKey is the only step here that
                    // may call the COM circle.
                    rad2dObjectType = ESRIObjectType.igSymbol2d;

                    oRelationshipsObject = new Relationships2d(this.OIDRoadmap, this.ComPersistKey, this.Document, rad2dObjectType);
                }
                catch (Exception e)
                {
                    HandleRADError(e, "Error in Circle2d.Relationships wrapper method");
                }

                // logging code starts
                if (m_bIsLogging)
                {
                    m_log.LogParameter<DrawingObjectBase>("Return", oRelationshipsObject);
                    m_log.LogFunctionEnd("Circle2d.Relationships");
                }
                // logging code ends      

                return oRelationshipsObject;
            }
        }


        /// <summary>
        /// This method prepares the circle2d object with its RST shape for the interim phase, 
        /// where secondary geometries can be defined. 
        /// </summary> 
        /// <remarks>
        /// Applicable to 2D or 3D Circles<br/>
        /// This method is obsolete and should not be used. Segmented styles have been replaced by secondary geometries.
        /// </remarks> 
        public void RemoveAllSegmentedStyles()
        {
            // On a read-only wrapper nothing is removed, and no log entry or exception is
            // produced.
            if (!ReadOnly)
            {
                // logging code starts
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("Circle2d.RemoveAllSegmentedStyles", this, 1);
                }
                // logging code ends   

                try
                {
                    // All segmented styles are cleared in one engine call with no count check, so
                    // calling it on a circle that has none is left to the engine.
                    ComRadCircle2d.RemoveAllSegmentedStyles();
                }
                catch (Exception e)
                {
                    HandleRADError(e, "Error in Circle2d.RemoveAllSegmentedStyles wrapper method");
                }

                // logging code starts
                if (m_bIsLogging)
                {
                    m_log.LogFunctionEnd("Circle2d.RemoveAllSegmentedStyles");
                }
                // logging code ends    
            }
        }

        /// <summary>
        /// This method removes all segmented styles defined between the starting X,Y and ending X,Y coordinates. 
        /// </summary> 
        /// <param name="X1">
        /// Starting X coordinate.
        /// </param>
        /// <param name="Y1">
        /// Starting Y coordinate.
        /// </param>
        /// <param name="X2">
        /// Ending X coordinate.
        /// </param>
        /// <param name="Y2">
        /// Ending Y coordinate.
        /// </param>
        /// <remarks>
        /// Applicable to 2D or 3D Circles<br/>
        /// This method is obsolete and should not be used. Segmented styles have been replaced by secondary geometries.
        /// </remarks>
        [ExcludeFromCodeCoverage]
        public void RemoveAllSegmentedStylesBetween(double X1, double Y1, double X2, double Y2)
        {
            // Skipped silently on read-only wrappers, like the other guarded edits.
            if (!ReadOnly)
            {
                // logging code starts
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("Circle2d.RemoveAllSegmentedStylesBetween", this, 4);
                    m_log.LogParameter("In", "System.Double", X1.ToString());
                    m_log.LogParameter("In", "System.Double", Y1.ToString());
                    m_log.LogParameter("In", "System.Double", X2.ToString());
                    m_log.LogParameter("In", "System.Double", Y2.ToString());
                }
                // logging code ends  

                try
                {
                    // The coordinates are forwarded unchecked and in the given order. Which styles
                    // count as lying between them is decided by the engine.
                    ComRadCircle2d.RemoveAllSegmentedStylesBetween(X1, Y1, X2, Y2);
                }
                catch (Exception e)
                {
                    HandleRADError(e, "Error in Circle2d.Parent wrapper method");
                }

                // logging code starts
                if (m_bIsLogging)
                {
                    m_log.LogFunctionEnd("Circle2d.RemoveAllSegmentedStylesBetween");
                }
                // logging code ends      
            }
        }


        /// <summary>
        /// This method removes a segmented style defined along that object derived from the index parameter. 
        /// </summary> 
        /// <param name="index">
        /// Segment index.
        /// </param>
        /// <remarks>
        /// Applicable to 2D or 3D Circles<br/>
        /// This method is obsolete and should not be used. Segmented styles have been replaced by secondary geometries.
        /// </remarks>
        [ExcludeFromCodeCoverage]
        public void RemoveSegmentedStyle(int index)
        {
            // Skipped silently on read-only wrappers.
            if (!ReadOnly)
            {
                // logging code starts
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("Circle2d.RemoveSegmentedStyle", this, 1);
                    m_log.LogParameter("In", "System.Double", index.ToString());
                }
                // logging code ends  

                try
                {
                    // The same zero-based shift as GetSegmentedStyle: removing index 2 sends 3.
                    // Negative indexes aren't rejected here, so -1 would send 0.
                    index++;
                    ComRadCircle2d.RemoveSegmentedStyle(index);
                }
                catch (Exception e)
                {
                    HandleRADError(e, "Error in Circle2d.Parent wrapper method");
                }

                // logging code starts
                if (m_bIsLogging)
                {
                    m_log.LogFunctionEnd("Circle2d.RemoveSegmentedStyle");
                }
                // logging code ends      
            }
        }


        /// <summary>
        /// This method scales an object by a specified uniform scale factor. 
        /// </summary> 
        /// <param name="Factor">
        /// scale factor. 
        /// </param>
        /// <remarks>
        /// Applicable to 2D or 3D Circles<br/>
        /// </remarks> 
        [ExcludeFromCodeCoverage]
        public void ScaleObject(double Factor)
        {
            // logging code starts
            if (m_bIsLogging)
            {
                // The factor is logged before the call, so a failing scale still records the
                // requested factor.
                m_log.LogFunctionStart("Circle2d.ScaleObject", this, 1);
                m_log.LogParameter("In", "System.Double", Factor.ToString());
            }
            // logging code ends  

            try
            {
                // The factor is forwarded as given, with no ReadOnly guard and no test for zero or
                // negative values. Their effect is left to the engine.
                ComRadCircle2d.ScaleObject(Factor);
            }
            catch (Exception e)
            {
                HandleRADError(e, "Error in Circle2d.ScaleObject wrapper method");
            }

            // logging code starts
            if (m_bIsLogging)
            {
                m_log.LogFunctionEnd("Circle2d.ScaleObject");
            }
            // logging code ends  
        }


        /// <summary>
        /// This property returning segmented styles available in the line with (from 0 to SegmentedStyleCount - 1). 
        /// </summary> 
        /// <return>
        /// int.
        /// </return>
        /// <remarks>
        /// Applicable to 2D or 3D Circles<br/>
        /// This method is obsolete and should not be used. Segmented styles have been replaced by secondary geometries.<br/>
        /// </remarks> 
        public int SegmentedStyleCount
        {
            get
            {
                // 0 is returned after a handled failure as well as for a circle with no segmented
                // styles.
                int dCount = 0;

                // logging code starts
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("Circle2d.SegmentedStyleCount", this, 1);
                }
                // logging code ends   

                try
                {
                    // Valid zero-based indexes for GetSegmentedStyle, RemoveSegmentedStyle and
                    // SetSegmentedStyle run from 0 to this count minus 1. Those members add one
                    // before calling the engine.
                    dCount = ComRadCircle2d.SegmentedStyleCount;
                }
                catch (Exception e)
                {
                    HandleRADError(e, "Error in Circle2d.SegmentedStyleCount wrapper method");
                }

                // logging code starts
                if (m_bIsLogging)
                {
                    m_log.LogParameter("Return", "System.Int32", dCount.ToString());
                    m_log.LogFunctionEnd("Circle2d.SegmentedStyleCount");
                }
                // logging code ends

                return dCount;
            }
        }


        /// <summary>
        /// This method sets x and y coordinates of the center point of Circle2d object. 
        ///  </summary> 
        /// <param name="x"> X-coordinate of the center point. </param>
        /// <param name="y"> Y-coordinate of the center point. </param>
        /// <remarks>
        /// Applicable to 2D or 3D Circles<br/>
        /// </remarks> 
        public void SetCenterPoint(double x, double y)
        {
            // Skipped silently on read-only wrappers.
            if (!ReadOnly)
            {
                // logging code starts
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("Circle2d.SetCenterPoint", this, 2);
                    m_log.LogParameter("In", "System.Double", x.ToString());
                    m_log.LogParameter("In", "System.Double", y.ToString());
                }
                // logging code ends   

                try
                {
                    // Only x and y are sent. Nothing about the radius or the axis is passed by the
                    // wrapper.
                    ComRadCircle2d.SetCenterPoint(x, y);
                }
                catch (Exception e)
                {
                    HandleRADError(e, "Error in Circle2d.SetCenterPoint wrapper method");
                }

                // logging code starts
                if (m_bIsLogging)
                {
                    m_log.LogFunctionEnd("Circle2d.SetCenterPoint");
                }
                // logging code ends       
            }
        }


        /// <summary>
        /// This method applies a geometry to the object using an instance of the object's geometry class 
        /// </summary> 
        /// <param name="oCircleGeometry2dObj"> Circle2d geometry instance with all values valid to edit</param>
        /// <remarks>
        /// Applicable to 2D or 3D Circles<br/>
        /// </remarks> 
        public void SetGeometry(CircleGeometry2d oCircleGeometry2dObj)
        {
            Rad2DInterop.CircleGeometry2d oCircle2dGeomObj;

            // Skipped silently on read-only wrappers, and nothing is logged.
            if (!ReadOnly)
            {
                // logging code starts
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("Circle2d.SetGeometry", this, 1);
                    m_log.LogParameter("In", oCircleGeometry2dObj);
                }
                // logging code ends     

                try
                {

                    oCircle2dGeomObj = null;
                    // The wrapper hands over its internal COM geometry. A null argument fails here
                    // with NullReferenceException, which HandleRADError receives like any engine
                    // error.
                    oCircle2dGeomObj = oCircleGeometry2dObj.GetInternalComRadCircleGeometry2d();
                    if (oCircle2dGeomObj == null)
                    {
                        throw new Valnovex.RAD2D.Exceptions.Rad2dInvalidComObject(
                               "GetInternalComRadCircleGeometry2d method returned null COM object", m_log);
                    }
                    // The geometry's COM object is passed as it is. Nothing here releases it,
                    // unlike the LinearStyle members, which call ReleaseComLinearStyle.
                    ComRadCircle2d.SetGeometry(oCircle2dGeomObj);

                }
                catch (Exception e)
                {
                    HandleRADError(e, "Error in Circle2d.SetGeometry wrapper method");
                }

                // logging code starts
                if (m_bIsLogging)
                {
                    m_log.LogFunctionEnd("Circle2d.SetGeometry");
                }
                // logging code ends          
            }
        }


        /// <summary>
        /// This method sets x and y coordinates of the right end-point of the major axis of Circle2d object. 
        /// </summary> 
        /// <param name="x"> X-coordinate of the center point.</param>
        /// <param name="y"> Y-coordinate of the right end-point of the major axis.</param>
        /// <remarks>
        /// Applicable to 2D or 3D Circles<br/>
        /// </remarks> 
        public void SetMajorAxis(double x, double y)
        {
            // Skipped silently on read-only wrappers.
            if (!ReadOnly)
            {
                // logging code starts
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("Circle2d.SetMajorAxis", this, 2);
                    m_log.LogParameter("In", "System.Double", x.ToString());
                    m_log.LogParameter("In", "System.Double", y.ToString());
                }
                // logging code ends   

                try
                {
                    // Both values are forwarded unconverted. Any constraint tying the axis point
                    // to the centre is applied by the engine, not here.
                    ComRadCircle2d.SetMajorAxis(x, y);
                }
                catch (Exception e)
                {
                    HandleRADError(e, "Error in Circle2d.SetMajorAxis wrapper method");
                }

                // logging code starts
                if (m_bIsLogging)
                {
                    m_log.LogFunctionEnd("Circle2d.SetMajorAxis");
                }
                // logging code ends    
            }
        }


        /// <summary>
        /// This method sets a segmented style by index.   
        /// </summary> 
        /// <param name="index">
        /// Segments index.Zero based index of segmented style (0 to SegmentedStyleCount - 1).
        /// </param>
        /// <param name="linearStyle"> Linearstyle object.</param>
        /// <remarks>
        /// Applicable to 2D or 3D Circles<br/>
        /// The index parameter denotes index number of segment whose style is to be changed.<br/>
        /// This method is obsolete and should not be used. Segmented styles have been replaced by secondary geometries.
        /// </remarks> 
        public void SetSegmentedStyle(int index, LinearStyle linearStyle)
        {
            if (ReadOnly) return;
            // logging code starts
            if (m_bIsLogging)
            {
                m_log.LogFunctionStart("Circle2d.SetSegmentedStyle", this, 2);
                m_log.LogParameter("In", "System.Int32", index.ToString());
                m_log.LogParameter("In", linearStyle);
            }
            // logging code ends  

            try
            {
                object oLinearStyleObj = null;

                // A null style and a negative index are both rejected before any COM access, so
                // index -1 never becomes 0 on its way to the engine. An index too large still
                // passes and is left to the engine.
                if (linearStyle == null || index < 0)
                    throw new Valnovex.RAD2D.Exceptions.RAD2dInvalidInput("Circle2d.SetSegmentedStyle failed", m_log);

                oLinearStyleObj = linearStyle.ComRadObject;
                if (oLinearStyleObj == null)
                {

                    throw new Valnovex.RAD2D.Exceptions.Rad2dInvalidComObject("GetComLinearStyle method returned null COM object", m_log);
                }

                // Zero-based index 0 becomes 1 for the engine, as in GetSegmentedStyle.
                index++;
                ComRadCircle2d.SetSegmentedStyle(index, oLinearStyleObj);

            }
            catch (Exception e)
            {
                HandleRADError(e, "Error in Circle2d.SetSegmentedStyle wrapper method");
            }
            finally
            {
                // Released whether or not the engine call succeeded.
                if (linearStyle != null)
                {
                    linearStyle.ReleaseComLinearStyle();
                }
            }

            // logging code starts
            if (m_bIsLogging)
            {
                m_log.LogFunctionEnd("Circle2d.SetSegmentedStyle");
            }
            // logging code ends      
        }


        /// <summary>
        /// This method trims the Circle2d object or two objects according to given(x, y) point. 
        /// </summary> 
        /// <param name="x"> X-coordinate of the trimming point . </param>
        /// <param name="y"> Y-coordinate of the trimming point . </param>
        /// <param name="cutObj1"> DrawingObject2d object. </param>
        /// <param name="cutObj2"> DrawingObject2d object. </param>
        /// <remarks>
        /// <para>
        /// Applicable to 2D or 3D Circles<br/>
        /// When an polygon intersect (dangle) with an arc, the figure displayed below is created. 
        /// Note: (x1, y1) coordinates are defined  where intersection occurs.
        /// </para>
        /// <para>
        /// Trimming: 
        /// A dangling graphic is computed to identify an area of trim.The nearest intersecting point to (x1, y1) is termed as trim point. 
        /// 1) If the cut/dangling object is a line, polygon then trim operation can be performed on this Circle2d object only. 
        /// 2) If the cut/dangling object is arc or circle then entire arc/circle is trimmed if it exists and trimming is performed on both the Circle2d object and curved object.
        /// </para>
        /// <para>						
        /// This Figure displays points where graphics are to be trimmed(on the intersecting objects).<br/>
        ///<br></br>left.gif</br>
        /// </para>
        /// </remarks>
        public void Trim(double x, double y, DrawingObjectBase cutObj1, DrawingObjectBase cutObj2 = null)
        {
            if (ReadOnly) return;
            // logging code starts
            if (m_bIsLogging)
            {
                // Both cut objects are logged even when one is null, so the log shows which form
                // of trim was asked for.
                m_log.LogFunctionStart("Circle2d.Trim", this, 4);
                m_log.LogParameter("In", "System.Double", x.ToString());
                m_log.LogParameter("In", "System.Double", y.ToString());
                m_log.LogParameter("In", cutObj1);
                m_log.LogParameter("In", cutObj2);
            }
            // logging code ends  
            try
            {
                // oRadObj1 stays null when cutObj1 is null and is passed to the engine that way.
                object oRadObj2 = null;
                object oRadObj1 = null;

                // A non-null cut wrapper must yield a COM object. A wrapper whose ComRadObject is
                // null is refused before the engine is called.
                if (cutObj1 != null)
                {
                    oRadObj1 = cutObj1.ComRadObject;
                    if (oRadObj1 == null)
                        throw
                          new Valnovex.RAD2D.Exceptions.Rad2dInvalidComObject(
                          "Circle2d.Trim wrapper method failed : object retrieved from COM is null", m_log);
                }

                // A missing second cut object is sent as Missing.Value, which COM interop treats
                // as an omitted optional argument. A missing first cut object goes as null
                // instead.
                if (cutObj2 == null)
                {
                    ComRadCircle2d.Trim(x, y, oRadObj1, Missing.Value);
                }
                else
                {
                    oRadObj2 = cutObj2.ComRadObject;
                    if (oRadObj2 == null)
                        throw
                          new Valnovex.RAD2D.Exceptions.Rad2dInvalidComObject(
                          "Circle2d.Trim wrapper method failed : object retrieved from COM is null", m_log);

                    // Both COM cut objects go with the trim point. What gets trimmed, and on which
                    // objects, is decided by the engine.
                    ComRadCircle2d.Trim(x, y, oRadObj1, oRadObj2);
                }
            }
            catch (Exception e)
            {
                HandleRADError(e, "Error in Circle2d.Trim wrapper method");
            }
            // logging code starts
            if (m_bIsLogging)
            {
                m_log.LogFunctionEnd("Circle2d.Trim");
            }
            // logging code ends    
        }

        /// <summary>
        /// This Property returns the type of the object.
        /// </summary> 
        /// <returns>
        /// ObjectType
        /// </returns>
        /// <remarks>
        /// Applicable to 2D or 3D Circles<br/>
        /// </remarks> 
        public override ObjectType Type
        {
            get
            {
                // igSymbol2d is the fallback after a handled failure, the same constant used for
                // the key-based wrappers.
                ObjectType eRetType = ObjectType.igSymbol2d;

                // logging code starts
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("Circle2d.Type", this, 1);
                }
                // logging code ends

                try
                {
                    ESRIObjectType objType = ComRadCircle2d.Type;
                    // The engine's value is cast numerically into ObjectType, so any value the
                    // engine reports passes through even if ObjectType has no named member for it.
                    eRetType = (ObjectType)objType;

                }
                catch (Exception e)
                {
                    HandleRADError(e, "Error in Circle2d.Type wrapper method.");
                }

                // logging code starts
                if (m_bIsLogging)
                {
                    m_log.LogParameter("Return", eRetType.GetType().ToString(),
                        eRetType.ToString());
                    m_log.LogFunctionEnd("Circle2d.Type");
                }

                // logging code ends    

                return eRetType;
            }
        }


        #region IDisposable Members

        internal override void Dispose()
        {
            // Runs the disposing path and then stops the finalizer, so the cleanup happens once
            // through this route and never again from ~Circle2d.
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected override void Dispose(bool bDisposing)
        {
            // Repeated calls do nothing. The flag is set only after base.Dispose returns, so an
            // exception from the base leaves it false and a later call tries again.
            if (!m_bDisposed)
            {
                base.Dispose(bDisposing);
                m_bDisposed = true;
            }
        }

        #endregion

    }
}
