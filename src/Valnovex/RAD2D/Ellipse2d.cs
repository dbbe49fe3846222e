/*
 * Wraps one drawing-engine ellipse COM object so .NET callers can read and change its geometry,
 * segment styles, layer and relationships through one logged call pattern. Nearly every member
 * runs the same steps in order. It logs entry and inputs when m_bIsLogging is set, then gets the
 * COM ellipse through ComRadEllipse2d and forwards the call. Any exception goes to HandleRADError
 * with a message for that member, and outputs and exit are logged last. Members that edit the
 * element first check ReadOnly; when it is true they do nothing at all, not even logging. Wrapper
 * arguments are unwrapped to their COM objects before forwarding, and COM results are either
 * wrapped again or located by OID roadmap, persist key and index.
 */
using System;

namespace Valnovex.RAD2D
{
    /// <summary>
    /// Holds no COM reference of its own: the base class stores the COM object, object type,
    /// roadmap and read-only flag, and every member reaches the ellipse by casting the base's
    /// ComRadObject each time it is needed.
    /// </summary>
    public class Ellipse2d : DrawingObjectBaseEx
    {
       
        /// <summary>
        /// Passes every argument straight to the base constructor and adds no state of its own; the
        /// members below consult the ReadOnly property before any edit.
        /// </summary>
        internal Ellipse2d(Interop.RAD2D.Ellipse2d ellipse, Interop.RAD2D.ObjectType radObjectType, string oidRoadmap, bool readOnlyFlag)
           : base(ellipse, (ObjectType)radObjectType, oidRoadmap, readOnlyFlag)
        { 
        }

        /// <summary>
        /// Runs only when Dispose() was never called, because Dispose() suppresses finalization;
        /// passing false marks the call as coming from the finalizer rather than from explicit
        /// disposal.
        /// </summary>
        ~Ellipse2d()
        {
            Dispose(false);
        }

        #region COM object

        /// <summary>
        /// Resolves the COM ellipse on every access instead of caching it, so the result always
        /// reflects the base class's current ComRadObject. The explicit cast throws
        /// InvalidCastException if the base holds a non-ellipse object, while a null base reference
        /// becomes Rad2dStalePointerException; callers inside try blocks send both to
        /// HandleRADError.
        /// </summary>
        private Interop.RAD2D.Ellipse2d ComRadEllipse2d
        {
            get
            {
                Interop.RAD2D.Ellipse2d ellipse = (Interop.RAD2D.Ellipse2d)ComRadObject;
                if (ellipse == null)
                {
                    throw new Exceptions.Rad2dStalePointerException("Ellipse2d is invalid/stale.");
                }

                return ellipse;
            }
        }

        #endregion
 
        #region properties
       
       /// <summary>
       /// //Refer RAD2D com object model 
       /// </summary>
       private int ComPersistKey
        {
            get
            {
                // Zero marks the key as not yet fetched, so the COM call happens only on the first
                // read. A key that really parses to 0 cannot be cached and is fetched again on
                // every read.
                if (m_iComPersistKey ==0)
                {
                    String sPersistkey = null;
                    //c string is not allowed as keys so we are using different method for retreiving the persist key
                    try
                    {

                        // The key comes back from COM as a string and is kept only if it parses as
                        // an Int32; for example "1234" caches 1234, while a null or non-numeric
                        // result throws below.
                        sPersistkey = this.ComRadEllipse2d.get_Key(false); 
                    }
                    catch (Exception ex)
                    {
                        // Any COM failure here surfaces as Rad2dExpectedObjectIsNullException, the
                        // same type thrown for an unparsable key, so callers see one exception
                        // type for both cases.
                        throw new Exceptions.Rad2dExpectedObjectIsNullException("Could not get PersistKey from Com Object", m_log);
                    }
                    // TryParse writes straight into the cache field and sets it to 0 on failure,
                    // which leaves the cache in its unfetched state for the next read.
                    if(!Int32.TryParse(sPersistkey, out m_iComPersistKey))
                    {
                        throw new Exceptions.Rad2dExpectedObjectIsNullException("Could not get PersistKey from Com Object", m_log);
                    }
                }
                return m_iComPersistKey;
            }
        }
      #endregion

        #region methods

        /// <summary>
        /// Creates a linear style between the points of the object and applies the linear style to them.
        /// </summary>
        /// <param name="x1">The starting x-coordinate for the segment to be styled.</param>
        /// <param name="y1">The starting y-coordinate for the segment to be styled.</param>
        /// <param name="x2">The ending x-coordinate for the segment to be styled.</param>
        /// <param name="y2">The ending y-coordinate for the segment to be styled.</param>
        /// <param name="linearStyle">A LinearStyle object. Default is NULL.</param>
        public void AddSegmentedStyle(Double x1, Double y1, Double x2, Double y2, LinearStyle linearStyle = null)
        {
            if(ReadOnly == true) return;
            // Inputs are logged before any COM work, so a call that later fails still leaves its
            // arguments in the log.
            if (m_bIsLogging == true)
            {
                m_log.LogFunctionStart("Ellipse2d.AddSegmentedStyle", this, 5);
                m_log.LogParameter("In", typeof(Double).ToString(), x1.ToString());
                m_log.LogParameter("In", typeof(Double).ToString(), y1.ToString());
                m_log.LogParameter("In", typeof(Double).ToString(), x2.ToString());
                m_log.LogParameter("In", typeof(Double).ToString(), y2.ToString());
                m_log.LogParameter("In", linearStyle);       
            }          
            try
            {
                // Getting the COM ellipse inside the try means a stale or wrong-type base
                // reference is handled by HandleRADError like any engine failure.
                Interop.RAD2D.Ellipse2d comRadEllipse2d = this.ComRadEllipse2d;
                if (comRadEllipse2d == null)
                {
                    throw new Exceptions.Rad2dInvalidComObject("this.ComRadEllipse2d object is null", m_log);
                }
                
                // A null style is sent as System.Reflection.Missing.Value, which COM interop
                // passes as an omitted optional argument, so the engine sees the style argument as
                // not supplied rather than as a null reference.
                if (linearStyle == null)
                {
                    comRadEllipse2d.AddSegmentedStyle(x1, y1, x2, y2, System.Reflection.Missing.Value);   
                }
                else
                {
                    Interop.RAD2D.LinearStyle comRadLinearStyle = null;         
                    // The as-cast yields null when the wrapper's COM object is not an Interop
                    // LinearStyle, and that is turned into Rad2dInvalidComObject before the engine
                    // is called.
                    comRadLinearStyle = linearStyle.ComRadObject as Interop.RAD2D.LinearStyle;
                    if (comRadLinearStyle == null)
                    {
                        throw new Exceptions.Rad2dInvalidComObject("ComRadLinearStyle method returned null com object", m_log);
                    }
                    comRadEllipse2d.AddSegmentedStyle(x1, y1, x2, y2, comRadLinearStyle);   
                }
            }
            catch (Exception ex)
            {
                String sErrorMessage = "Error in ellipse2d.AddSegmentedStyle wrapper method";
                HandleRADError(ex, sErrorMessage);
            }
            finally
            {
                // Every non-null style passed in goes through ReleaseComLinearStyle once per call,
                // whether the COM call succeeded, failed or was never reached.
                if (linearStyle != null)
                {
                    linearStyle.ReleaseComLinearStyle();   
                }
            }
            // The exit entry is written only when HandleRADError returns normally; if it throws,
            // the log keeps a start entry without a matching end.
            if (m_bIsLogging == true)
            {
                m_log.LogFunctionEnd("Ellipse2d.AddSegmentedStyle");
            }
        }


        /// <summary>
        /// //Applies the given parameter to the points and applies the given linear style to the geometry between the points.
        /// </summary>
        /// <param name="p1">The starting parameter of the segment to be styled.</param>
        /// <param name="p2">The ending parameter of the segment to be styled.</param> 
        /// <param name="linearStyle">A LinearStyle object.</param> 
        public void AddSegmentedStyleByParameter(Double p1, Double p2, LinearStyle linearStyle)
        {
            if(ReadOnly == true) return;
            // Unlike AddSegmentedStyle, this method has no optional style, and the logging here
            // records the two parameters and the style before any checks run.
            if(this.m_bIsLogging == true)
            {
                m_log.LogFunctionStart("Ellipse2d.AddSegmentedStyleByParameter", this , 3);
                m_log.LogParameter("In", typeof(Double).ToString(), p1.ToString());
                m_log.LogParameter("In", typeof(Double).ToString(), p2.ToString());
                m_log.LogParameter("In", linearStyle);
            }
            try
            {
                Interop.RAD2D.Ellipse2d comRadEllipse2d = this.ComRadEllipse2d;
                if (comRadEllipse2d == null)
                {
                    throw new Exceptions.Rad2dInvalidComObject("this.ComRadEllipse2d object is null", m_log);
                }
                Interop.RAD2D.LinearStyle comRadLinearStyle = null;
                // A null style raises Rad2dExpectedObjectIsNullException inside the try, so it
                // reaches HandleRADError, and the finally block then has nothing to release.
                if (linearStyle == null )
                {
                    throw new Exceptions.Rad2dExpectedObjectIsNullException("LinearStyle object is null");
                }
                comRadLinearStyle = linearStyle.ComRadObject as Interop.RAD2D.LinearStyle;
                if (comRadLinearStyle == null)
                {
                    throw new Exceptions.Rad2dInvalidComObject("ComRadLinearStyle method returned null com object", m_log);
                }
                // p1 and p2 are forwarded unchanged, with no range or order check on this side; p1
                // greater than p2 reaches the engine exactly as given.
                comRadEllipse2d.AddSegmentedStyleByParameter(p1, p2, comRadLinearStyle);
            }
            catch(Exception ex)
            {
                String sErrorMessage = "Error in ellipse2d.AddSegmentedStyleByParameter method";
                HandleRADError(ex, sErrorMessage);
            }
            finally
            {
                // Releases the caller's style on every path once it is non-null, including after
                // the COM call throws.
                if (linearStyle != null)
                {
                    linearStyle.ReleaseComLinearStyle();   
                }
            }
            if (this.m_bIsLogging == true)
            {
                this.m_log.LogFunctionEnd("Ellipse2d.AddSegmentedStyleByParameter");
            }            
        }

        #endregion

        #region properties
        /// <summary>
        /// Return the area of the element
        /// </summary>
        public Double Area
        {
            get
            {
                // Starts at 0.0, so a failed read that HandleRADError does not rethrow returns
                // zero, which a caller cannot tell apart from a real zero area.
                double dArea = 0.0;
                if (this.m_bIsLogging == true)
                {
                    m_log.LogFunctionStart("Ellipse2d.Area", this, 1);
                }
                try
                {
                    Interop.RAD2D.Ellipse2d oComRADEllipse2d = this.ComRadEllipse2d;
                    if (oComRADEllipse2d == null)
                    {
                        throw new Exceptions.Rad2dInvalidComObject("this.ComRADEllipse2d returned null object", m_log);
                    }
                    // Read straight from the engine; no unit conversion or rounding is applied on
                    // this side.
                    dArea = oComRADEllipse2d.Area;
                }
                catch (Exception ex)
                {
                    HandleRADError(ex, "Ellipse2d.Area wrapper method failed");
                }
                if (this.m_bIsLogging == true)
                {
                    m_log.LogParameter("Return", typeof(Double).ToString(), dArea.ToString());
                    m_log.LogFunctionEnd("Ellipse2d.Area");
                }
                return dArea;               
            }
            
        }

        /// <summary>
        /// Builds a new AttributeSets wrapper on each read from the element's roadmap, persist key
        /// and document rather than from the COM ellipse. The first read therefore also triggers
        /// the ComPersistKey lookup, whose failures also go to HandleRADError.
        /// </summary>
        public override AttributeSets AttributeSets
        {
            get
            {
                AttributeSets attributeSets = null;
                if (this.m_bIsLogging == true)
                {
                    m_log.LogFunctionStart("Ellipse2d.AttributeSets", this, 1);                    
                }
                try
                {                
                    // igEllipse2d is passed as the parent type for every ellipse; the same
                    // value is used by LinearStyle, GetSegmentedStyle,
                    // GetSegmentedStyleByParameter and Relationships.
                    attributeSets = new AttributeSets(this.OIDRoadmap, this.ComPersistKey, this.Document, (Interop.RAD2D.ObjectType)ObjectType.igEllipse2d);
                    if (attributeSets == null)
                    {
                        throw new Exceptions.RAD2dNullReturned("Attributesets returned null object", m_log);
                    }
                }
                catch (Exception ex)
                {
                    String sErrorMessage = "Error in Ellipse2d.AttributeSets wrapper method";
                    HandleRADError(ex, sErrorMessage);
                }
                if (m_bIsLogging == true)
                {
                    // Uses the generic LogParameter overload; after a handled failure, the null
                    // result is what gets logged as the return value.
                    m_log.LogParameter<AttributeSet>("Return", attributeSets);
                    m_log.LogFunctionEnd("Ellipse2d.AttributeSets");
                }
                return attributeSets;
            }
        }

        /// <summary>
        /// Return Circumference of the element
        /// </summary>
        public Double Circumference
        {
            get
            {
                // Returns 0.0 when the read fails and HandleRADError returns, the same convention
                // as Area.
                double circumference = 0.0;
                if (this.m_bIsLogging == true)
                {
                    m_log.LogFunctionStart("Ellipse2d.Circumference", this , 1);
                }
                try
                {                    
                    Interop.RAD2D.Ellipse2d oComRADEllipse2d = this.ComRadEllipse2d;
                    if (oComRADEllipse2d == null)
                    {
                        throw new Exceptions.Rad2dInvalidComObject("this.ComRadEllipse2d returned null COM object", m_log);
                    }
                    // The value comes from the engine unchanged; nothing here computes it from the
                    // radii.
                    circumference = oComRADEllipse2d.Circumference;                    
                }
                catch(Exception ex)
                {
                    String sErrorMessage = "Error in ellipse2d.Circumference wrapper method";
                    HandleRADError(ex , sErrorMessage);
                }
                if(this.m_bIsLogging == true)
                {
                    m_log.LogParameter("Return", typeof(Double).ToString(), circumference.ToString());
                    m_log.LogFunctionEnd("Ellipse2d.Circumference");
                }
                return circumference;
            }
        }

        /// <summary>
        /// Returns LinearStyle object of the Segmented style added to the Element.
        /// </summary>
        public LinearStyle ControllingSegmentedStyle
        {
            get
            {
                // Typed as object so the COM result can be null-checked before it is cast to the
                // interop style type below.
                object  comLinearStyle = null;
                LinearStyle linearStyle  = null;
                if (this.m_bIsLogging == true)
                {
                    m_log.LogFunctionStart("Ellipse2d.ControllingSegmentedStyle", this, 1);
                }
                try
                {
                    Interop.RAD2D.Ellipse2d oComRADEllipse2d = this.ComRadEllipse2d;
                    if (oComRADEllipse2d == null)
                    {
                        throw new Exceptions.Rad2dInvalidComObject("this.ComRadEllipse2d returned null COM object", m_log);
                    }
                    comLinearStyle = oComRADEllipse2d.ControllingSegmentedStyle;
                    // A null from COM is treated as a failure, so this getter returns null only
                    // when HandleRADError does not rethrow that exception.
                    if (comLinearStyle == null)
                    {
                        throw new Exceptions.Rad2dInvalidComObject("ControllingSegmentedStyle returned null COM object", m_log);
                    }                    
                    // The explicit cast throws InvalidCastException if COM returns some other
                    // object, and that also reaches HandleRADError. Unlike the other style
                    // getters, this wrapper is built directly on the COM object instead of being
                    // located by roadmap and index.
                    linearStyle = new LinearStyle((Interop.RAD2D.LinearStyle)comLinearStyle);
                }
                catch (Exception ex)
                {
                    String sErrorMessage = "Error in ellipse2d.ControllingSegmentedStyle wrapper method";
                    HandleRADError(ex, sErrorMessage);
                }
                if (this.m_bIsLogging == true)
                {
                    m_log.LogParameter("Return", linearStyle);
                    m_log.LogFunctionEnd("Ellipse2d.ControllingSegmentedStyle");
                }
              return linearStyle;
            }
        }

        /// <summary>
        /// Returns the center of the Ellipse2d Element.
        /// </summary>
        /// <param name="x">Returns the x-coordinate of the Ellipse center</param>
        /// <param name="y">Returns the y-coordinate of the Ellipse center</param>
        public void GetCenterPoint(out Double x, out Double y)
        {
            // Out parameters must be assigned before they can be passed by ref to the COM call;
            // the zeros also become the result if the call fails and HandleRADError returns.
            x = 0.0;
            y = 0.0;
            if (this.m_bIsLogging == true)
            {
                m_log.LogFunctionStart("Ellipse2d.GetCenterPoint", this , 2 );
            }
            try
            {                
                Interop.RAD2D.Ellipse2d oComRadEllipse2d = this.ComRadEllipse2d;
                if (oComRadEllipse2d == null)
                {
                    throw new Exceptions.Rad2dInvalidComObject("this.oComRadEllipse2d returned null COM object", m_log);
                }
                // The engine writes directly into the caller's out variables through ref, so if it
                // fails partway, values it had already set remain.
                oComRadEllipse2d.GetCenterPoint(ref x, ref y);
            }
            catch(Exception ex)
            {
                String sErrorMessage = "Error in ellipse2d.GetCenterPoint wrapper method";
                HandleRADError(ex, sErrorMessage);
            }
            if (this.m_bIsLogging == true)
            {
                m_log.LogParameter("Out", typeof(Double).ToString(), x.ToString());
                m_log.LogParameter("Out", typeof(Double).ToString(), y.ToString());
                m_log.LogFunctionEnd("Ellipse2d.GetCenterPoint");
            }
        }

        /// <summary>
        /// Returns the geometry object for the Ellipse2d Element Object.
        /// </summary>
        public EllipseGeometry2d GetGeometry()
        {
            // Stays null unless the COM geometry is fetched and wrapped, so a handled failure
            // returns null.
            EllipseGeometry2d  ellipseGeom2d = null;
            if(this.m_bIsLogging == true)
            {
                m_log.LogFunctionStart("Ellipse2d.GetGeometry", this, 1);
            }
            try
            {
                Interop.RAD2D.Ellipse2d oComRadEllipse = this.ComRadEllipse2d;
                if (oComRadEllipse == null)
                {
                    throw new Exceptions.Rad2dInvalidComObject("this.oComRadEllipse2d returned null COM object", m_log);
                }
                // A null geometry from COM is treated as a failure rather than returned as null.
                Interop.RAD2D.EllipseGeometry2d comEllipseGeom2d = oComRadEllipse.GetGeometry();
                if (comEllipseGeom2d == null)
                {
                    throw new Exceptions.Rad2dInvalidComObject("GetGeometry returned null COM object", m_log);
                }
                // Each call wraps a fresh EllipseGeometry2d around the COM geometry returned, so
                // two calls give two distinct wrapper objects.
                ellipseGeom2d = new EllipseGeometry2d(comEllipseGeom2d);
            }
            catch(Exception ex)
            {
                String sErrorMessage = "Error in ellipse2d.GetGeometry wrapper method";
                HandleRADError(ex, sErrorMessage);
            }
            if(this.m_bIsLogging == true)
            {
                m_log.LogParameter("Return", ellipseGeom2d);
                m_log.LogFunctionEnd("Ellipse2d.GetGeometry");
            }
            return ellipseGeom2d;
        }

        /// <summary>
        /// Returns the Key Point of an Element.
        /// </summary>
        /// <param name="index">Index of the keypoint to get. The valid range is zero for the first key point to one less than the value returned by Key Point Count.</param>
        /// <param name="x">Returns the x value associated with the desired key point.</param>
        /// <param name="y">Returns the y value associated with the desired key point.</param>
        /// <param name="z">Returns the z value associated with the desired key point.</param>
        /// <param name="keyPointType">Returns the type of key point that is desired. If the key point associated with the Index is not igCurveEndPoint, then x and y refer to the center of the ellipse and this value is returned as NULL. NOTE: This parameter must be type KeyPointType.</param>
        /// <param name="handleType">Returns the type of handle that is desired. NOTE: This parameter must be type HandleType.</param>
        public override void GetKeyPoint(Int32 index ,out Double x , out Double y, out Double z, out KeyPointType keyPointType, out HandleType handleType)
        {
            x = 0.0;
            y = 0.0;
            z = 0.0;
            // igNullKeyPoint and igHandleNone are the values left in place if the COM call fails
            // and HandleRADError returns.
            keyPointType = KeyPointType.igNullKeyPoint;
            handleType = HandleType.igHandleNone;
            if (this.m_bIsLogging == true)
            {
                this.m_log.LogFunctionStart("Ellipse2d.GetKeyPoint", this, 6);
                this.m_log.LogParameter("In", typeof(Int32).ToString(), index.ToString());
            }
            try
            {
                // The COM call needs ref variables of the interop enum types; new on an enum
                // yields its zero value, which the engine then overwrites.
                Interop.RAD2D.KeyPointType oComKeyPointType = new Interop.RAD2D.KeyPointType();
                Interop.RAD2D.HandleType oComHandleType = new Interop.RAD2D.HandleType();
                Interop.RAD2D.Ellipse2d oComRadEllipse2d = this.ComRadEllipse2d;
                if (oComRadEllipse2d == null)
                {
                    throw new Exceptions.Rad2dInvalidComObject("this.oComRadEllipse2d returned null COM object", m_log);
                }
                // index is passed unchanged here, unlike the segmented-style methods, which add
                // one before calling COM.
                oComRadEllipse2d.GetKeyPoint(index, ref x, ref y, ref z, ref oComKeyPointType, ref oComHandleType);
                // Copied to the outs only after COM returns, so on failure the defaults set above
                // remain.
                keyPointType = (Valnovex.RAD2D.KeyPointType)oComKeyPointType;
                handleType = (Valnovex.RAD2D.HandleType)oComHandleType;
            }
            catch(Exception ex)
            {
                String sErrorMessage = "Error in ellipse2d.GetKeyPoint wrapper method";
                HandleRADError(ex, sErrorMessage);
            }
            if (this.m_bIsLogging == true)
            {
                m_log.LogParameter("Out", typeof(Double).ToString(), x.ToString());
                m_log.LogParameter("Out", typeof(Double).ToString(), y.ToString());
                m_log.LogParameter("Out", typeof(Double).ToString(), z.ToString());
                // Boxing to object lets GetType report the enum's runtime type name for the log
                // entry.
                m_log.LogParameter("Out", ((object)keyPointType).GetType().ToString(), keyPointType.ToString());
                m_log.LogParameter("Out", ((object)handleType).GetType().ToString(), handleType.ToString());
                m_log.LogFunctionEnd("Ellipse2d.GetKeyPoint");
            }
        }

        /// <summary>
        /// Returns the major axis of the ellipse in the file coordinate system. The major axis runs along the larger dimension of the ellipse and passes through the center of the ellipse.
        /// </summary>
        /// <param name="x">Returns the x-coordinate of the endpoint of the major axis</param>
        /// <param name="y">Returns the y-coordinate of the endpoint of the major axis</param>
        public void GetMajorAxis(out Double x, out Double y)
        {
            // Zeroed first so they can be passed by ref and so a failed call reports the origin.
            x = 0.0;
            y = 0.0;
            if (this.m_bIsLogging == true)
            {
                m_log.LogFunctionStart("Ellipse2d.GetMajorAxis", this , 2);
            }
            try
            {               
                Interop.RAD2D.Ellipse2d oComRadEllipse2d = this.ComRadEllipse2d;
                if (oComRadEllipse2d == null)
                {
                    throw new Exceptions.Rad2dInvalidComObject("this.oComRadEllipse2d returned null COM object", m_log);
                }
                // The engine fills x and y in place; no change of coordinate system happens on
                // this side.
                oComRadEllipse2d.GetMajorAxis(ref x, ref y);
            }
            catch(Exception ex)
            {
                String sErrorMessage = "Error in ellipse2d.GetMajorAxis wrapper method";
                HandleRADError(ex, sErrorMessage);
            }
            if (this.m_bIsLogging == true)
            {
                m_log.LogParameter("Out", typeof(Double).ToString(), x.ToString());
                m_log.LogParameter("Out", typeof(Double).ToString(), y.ToString());
                m_log.LogFunctionEnd("Ellipse2d.GetMajorAxis");
            }
        }

        /// <summary>
        /// Returns the minor axis of the ellipse in the file coordinate system. The minor axis runs along the smaller dimension of the ellipse and passes through the center of the ellipse.
        /// </summary>
        /// <param name="x">Returns the x-coordinate of the endpoint of the minor axis</param>
        /// <param name="y">Returns the y-coordinate of the endpoint of the minor axis</param>
        public void GetMinorAxis(out Double x, out Double y)
        {
            // Zeroed first for the same reasons as in GetMajorAxis: ref passing needs assigned
            // values, and a failure leaves zeros.
            x = 0.0;
            y = 0.0;
            if (this.m_bIsLogging == true)
            {
                m_log.LogFunctionStart("Ellipse2d.GetMinorAxis", this , 2);
            }
            try
            {
               
                Interop.RAD2D.Ellipse2d oComRadEllipse2d = this.ComRadEllipse2d;
                if (oComRadEllipse2d == null)
                {
                    throw new Exceptions.Rad2dInvalidComObject("this.oComRadEllipse2d returned null COM object", m_log);
                }
                // Forwarded as a direct ref call, with the result coming back in the caller's out
                // variables.
                oComRadEllipse2d.GetMinorAxis(ref x , ref y);
            }
            catch(Exception ex)
            {
                String sErrorMessage = "Error in ellipse2d.GetMinorAxis wrapper method";
                HandleRADError(ex, sErrorMessage);
            }

            if(this.m_bIsLogging == true)
            {
                m_log.LogParameter("Out", typeof(Double).ToString(), x.ToString());
                m_log.LogParameter("Out", typeof(Double).ToString(), y.ToString());
                m_log.LogFunctionEnd("Ellipse2d.GetMinorAxis");
            }
        }

        /// <summary>
        /// Retrieves the x-y coordinates , as well as the LinearStyle object.
        /// </summary>
        /// <param name="index">Index of the linear style to get.</param>
        /// <param name="x1">Returns the starting x-coordinate for the segment styled .</param>
        /// <param name="y1">Returns the starting y-coordinate for the segment styled.</param>
        /// <param name="x2">Returns the ending x-coordinate for the segment styled.</param>
        /// <param name="y2">Returns the ending y-coordinate for the segment styled.</param>
        /// <param name="linearStyle">Returns the LinearStyle object.</param>
        public void GetSegmentedStyle(Int32 index, out Double x1 , out Double y1, out Double x2, out Double y2, out LinearStyle linearStyle)
        {
            x1 = 0.0;
            y1 = 0.0;
            x2 = 0.0;
            y2 = 0.0;
            // linearStyle stays null unless the whole sequence below succeeds, so callers can test
            // it for null after a handled failure.
            linearStyle = null;
            if (this.m_bIsLogging == true)
            {
                this.m_log.LogFunctionStart("Ellipse2d.GetSegmentedStyle" , this , 6);
                // The caller's original index is logged, before it is raised by one below.
                this.m_log.LogParameter("In", typeof(Int32).ToString(), index.ToString());
            }
            try
            {
                int dummy = 0;
                Interop.RAD2D.Ellipse2d oComRadEllipse2d = this.ComRadEllipse2d;
                Interop.RAD2D.LinearStyle comLinearStyle = null;                
                if (oComRadEllipse2d == null)
                {
                    throw new Exceptions.Rad2dInvalidComObject("this.ComRadEllipse2d returned null COM object", m_log);
                }
                // The caller's index is raised by one before the COM call; for example a caller
                // asking for index 0 reaches the engine as 1.
                index++;
                oComRadEllipse2d.GetSegmentedStyle(index, ref x1, ref y1, ref x2, ref y2, ref comLinearStyle);
                // A null style from COM counts as a failure: linearStyle stays null while the
                // coordinates keep whatever COM had written into them.
                if (comLinearStyle == null)
                {
                    throw new Exceptions.Rad2dInvalidComObject("ComRadLinearStyle returned null COM object", m_log);
                }                
                // The COM style returned by the engine is released at once, so the wrapper built
                // next does not hold this reference.
                dummy = System.Runtime.InteropServices.Marshal.ReleaseComObject(comLinearStyle);
                // The wrapper is located by roadmap, persist key, document, parent type and the
                // raised index, so caller index 0 produces a wrapper created with 1.
                linearStyle = new LinearStyle(OIDRoadmap, ComPersistKey, this.Document, (Interop.RAD2D.ObjectType)ObjectType.igEllipse2d, index); 
                
            }
            catch (Exception ex)
            {
                String sErrorMessage = "Error in ellipse2d.GetSegmentedStyle wrapper method";
                HandleRADError(ex, sErrorMessage);
            }
            if (this.m_bIsLogging == true)
            {
                m_log.LogParameter("Out", typeof(Double).ToString(), x1.ToString());
                m_log.LogParameter("Out", typeof(Double).ToString(), y1.ToString());
                m_log.LogParameter("Out", typeof(Double).ToString(), x2.ToString());
                m_log.LogParameter("Out", typeof(Double).ToString(), y2.ToString());
                m_log.LogParameter("Out", linearStyle);
                m_log.LogFunctionEnd("Ellipse2d.GetSegmentedStyle");
            }
        }
        /// <summary>
        /// Retrieves the parameter values.
        /// </summary>
        /// <param name="index">Index of the linear style to get.</param>
        /// <param name="p1">Returns the starting parameter for the segment to be styled.</param>
        /// <param name="p2">Returns the ending parameter for the segment to be styled.</param>
        /// <param name="linearStyle">Returns the LinearStyle object.</param>
        public void GetSegmentedStyleByParameter(Int32 index, out Double p1, out Double p2, out LinearStyle linearStyle)
        {
            p1 = 0.0;
            p2 = 0.0;
            linearStyle = null;
            if(m_bIsLogging == true)
            {
                m_log.LogFunctionStart("Ellipse2d.GetSegmentedStyleByParameter", this , 4);
                // The caller's index is logged as received, before it is raised by one below.
                m_log.LogParameter("In", typeof(Int32).ToString(), index.ToString());
            }
            try
            {
                int dummy =0;
                Interop.RAD2D.Ellipse2d oComRadEllipse2d = this.ComRadEllipse2d;
                if(oComRadEllipse2d == null)
                {
                   throw new Exceptions.Rad2dInvalidComObject("this.ComRadEllipse2d returned null COM object", m_log); 
                }
                Interop.RAD2D.LinearStyle comLinearStyle = null;
                // Raised by one, as in GetSegmentedStyle, so caller index 0 reaches the engine
                // as 1.
                index++;
                oComRadEllipse2d.GetSegmentedStyleByParameter(index, ref p1 , ref p2 , ref comLinearStyle);
                if(comLinearStyle == null)
                {
                    throw new Exceptions.Rad2dInvalidComObject("ComRadLinearStyle returned null COM object", m_log);
                }
                // As in GetSegmentedStyle, the returned COM style is released right away instead
                // of being kept by the wrapper.
                dummy = System.Runtime.InteropServices.Marshal.ReleaseComObject(comLinearStyle);
                // Built with the shifted index, matching the value passed to COM above.
                linearStyle = new LinearStyle(OIDRoadmap, ComPersistKey, this.Document, (Interop.RAD2D.ObjectType)ObjectType.igEllipse2d, index); 
            }
            catch(Exception ex)
            {
                String sErrorMessage = "Error in ellipse2d.GetSegmentedStyleByParameter wrapper method";
                HandleRADError(ex, sErrorMessage);
            }

            if(this.m_bIsLogging == true)
            {
                m_log.LogParameter("Out", typeof(Double).ToString() , p1.ToString());
                m_log.LogParameter("Out", typeof(Double).ToString() , p2.ToString());
                m_log.LogParameter("Out", linearStyle);
                m_log.LogFunctionEnd("Ellipse2d.GetSegmentedStyleByParameter");
            }
        }

        /// <summary>
        /// Returns whether an attribute set is present on an object.
        /// </summary>
        /// <param name="sAttributeSetName"> The name of the attribute set.  The name of the attribute set</param>
        public override Boolean IsAttributeSetPresent(String sAttributeSetName)
        {
            // Returned as false if the query fails and HandleRADError returns, which a caller
            // cannot tell apart from a set that is absent.
            bool bIsAttributeSetPresent = false;
            if(m_bIsLogging == true)
            {
                m_log.LogFunctionStart("Ellipse2d.IsAttributeSetPresent" , this , 2);
                m_log.LogParameter("In", typeof(String).ToString() , sAttributeSetName);
            }
            try
            {
                // get_IsAttributeSetPresent is the interop accessor for a COM property that takes
                // an argument; the name is passed through unchecked, and a stale pointer from
                // ComRadEllipse2d still lands in the catch.
                bIsAttributeSetPresent = this.ComRadEllipse2d.get_IsAttributeSetPresent(sAttributeSetName);                
            }
            catch(Exception ex)
            {
                String sErrorMessage = "Error in ellipse2d.IsAttributeSetPresent wrapper method";
                HandleRADError(ex, sErrorMessage);
            }
            if(m_bIsLogging == true)
            {
                m_log.LogParameter("Return", typeof(Boolean).ToString(), bIsAttributeSetPresent.ToString());
                m_log.LogFunctionEnd("Ellipse2d.IsAttributeSetPresent");
            }
            return bIsAttributeSetPresent;
        }

        /// <summary>
        /// Returns or sets the name of the layer associated with the Element.
        /// </summary>
        public override String Layer
        {
            get
            {
                // Defaults to a single space, which is the value returned if the read fails and
                // HandleRADError returns.
                String sLayer = " ";
                if (this.m_bIsLogging == true)
                {
                    m_log.LogFunctionStart("Ellipse2d.Layer" , this , 1);                    
                }
                try
                {
                    Interop.RAD2D.Ellipse2d oComRadEllipse2d = this.ComRadEllipse2d;
                    if (oComRadEllipse2d == null)
                    {
                        throw new Exceptions.Rad2dInvalidComObject("this.ComRadEllipse2d returned null object", m_log);
                    }
                    // The layer name comes back from the engine as it is stored; no trimming or
                    // case change is done here.
                    sLayer = oComRadEllipse2d.Layer;                    
                }
                catch(Exception ex)
                {
                    String sErrorMessage = "Error in ellipse2d.Layer wrapper get method";
                    HandleRADError(ex, sErrorMessage);
                }
                if (this.m_bIsLogging == true)
                {
                    m_log.LogParameter("Return", typeof(String).ToString(), sLayer.ToString());
                    m_log.LogFunctionEnd("Ellipse2d.Layer");
                }
                return sLayer;
            }
            set
            {
                // When ReadOnly is true the assignment is dropped silently: no COM call, no log
                // entries and no exception.
                if(ReadOnly == false)
                {
                    if (this.m_bIsLogging == true)
                    {
                        m_log.LogFunctionStart("Ellipse2d.Layer", this, 1);
                        m_log.LogParameter("In", typeof(String).ToString(), value.ToString());
                    }
                    try
                    {
                        Interop.RAD2D.Ellipse2d oComRadEllipse2d = this.ComRadEllipse2d;
                        if (oComRadEllipse2d == null)
                        {
                            throw new Exceptions.Rad2dInvalidComObject("this.ComRadEllipse2d returned null object", m_log);
                        }
                        // The new name is sent to the engine as given; no check is made here that
                        // such a layer exists.
                        oComRadEllipse2d.Layer = value;
                    }
                    catch (Exception ex)
                    {
                        String sErrorMessage = "Error in ellipse2d.Layer wrapper set method";
                        HandleRADError(ex, sErrorMessage);
                    }
                    if (this.m_bIsLogging == true)
                    {
                  
                      m_log.LogFunctionEnd("Ellipse2d.Layer");
                    }
                }                    
               
            }
        }

        /// <summary>
        /// Returns or sets the LinearStyle associated with the Element.
        /// </summary>
        public LinearStyle LinearStyle
        {
            get
            {
                // Stays null unless the wrapper is built, so a handled failure returns null.
                LinearStyle retLinearStyle = null;                
                if (this.m_bIsLogging == true)
                {
                    m_log.LogFunctionStart("Ellipse2d.LinearStyle" , this , 1);                    
                }
                try
                {
                    Interop.RAD2D.Ellipse2d oComRadEllipse2d = this.ComRadEllipse2d;
                    if(oComRadEllipse2d == null)
                    {
                        throw new Exceptions.Rad2dInvalidComObject("this.ComRadEllipse2d returned null object" , m_log);                        
                    }
                    Interop.RAD2D.ObjectType objectType = (Interop.RAD2D.ObjectType)ObjectType.igEllipse2d;
                    if(objectType == Interop.RAD2D.ObjectType.igNullObject)
                    { 
                         throw new Exceptions.Rad2dInvalidComObject("ParentType returned from the RAD2D objecttype is null" , m_log);                        
                    }                    
                    // The COM ellipse is not asked for its style; the wrapper is located by
                    // roadmap, persist key, document and parent type with index 0, and the
                    // ComPersistKey read may call into COM the first time.
                    retLinearStyle = new LinearStyle(OIDRoadmap , this.ComPersistKey , this.Document , objectType , 0);
                    if (retLinearStyle == null)
                    {
                        throw new Exceptions.Rad2dExpectedObjectIsNullException("LinearStyle returned null object", m_log);
                    }
                }
                catch(Exception ex)
                {
                    String sErrorMessage = "Error in ellipse2d.LinearStyle wrapper get  method";
                    HandleRADError(ex, sErrorMessage);
                }
                if (this.m_bIsLogging == true)
                {
                    m_log.LogParameter("Return", retLinearStyle);
                    m_log.LogFunctionEnd("Ellipse2d.LinearStyle");                   
                }
                return retLinearStyle;                
            }
            set
            {
                // Like the other setters, skips everything, including logging, when ReadOnly is
                // true.
                if(ReadOnly == false)
                {
                    if (this.m_bIsLogging == true)
                    {
                        m_log.LogFunctionStart("Ellipse2d.LinearStyle" , this , 1 );
                        m_log.LogParameter("In", value);                        
                    }
                    try
                    {
                        Interop.RAD2D.Ellipse2d oComRadEllipse2d = this.ComRadEllipse2d;
                        if (oComRadEllipse2d == null)
                        {
                            throw new Exceptions.Rad2dInvalidComObject("this.oComRadEllipse2d returned null COM object", m_log);
                        }
                        // The wrapper's COM object is handed to the engine property directly, with
                        // no type check on this side.
                        oComRadEllipse2d.LinearStyle = value.ComRadObject;   
                    }
                    catch(Exception ex)
                    {
                        String sErrorMessage = "Error in ellipse2d.LinearStyle wrapper set method";
                        HandleRADError(ex, sErrorMessage);
                    }
                    finally
                    {
                        // ReleaseComLinearStyle runs on any non-null assigned style in every
                        // outcome once the ReadOnly check has passed.
                        if (value != null)
                        {
                            value.ReleaseComLinearStyle();
                        }
                    }
                    if(m_bIsLogging == true)
                    {
                        m_log.LogFunctionEnd("Ellipse2d.LinearStyle");
                    }
                }
               
            }
        }

        /// <summary>
        /// //Returns the intersections between a line segment containing the two given points and an Ellipse2d Element.
        /// </summary>
        /// <param name="x">The x-coordinate of the endpoint of the line segment that extends from the center point of the existing Ellipse2d element.</param>
        /// <param name="y">The y-coordinate of the endpoint of the line segment that extends from the center point of the existing Ellipse2d element.</param>
        /// <param name="IntersectingObjectsArray">List of DrawingObjectBase</param>
        /// <param name="startX">Returns the startX-coordinate of the intersection point.</param>
        /// <param name="startY">Returns the startY-coordinate of the intersection point.</param>
        /// <param name="endX">Returns the endX-coordinate of the intersection point.</param>
        /// <param name="endY">Returns the endY-coordinate of the intersection point.</param>
        /// <param name="startCutObject">Returns the DrawingObjectBase object that was cut to create the first intersection point.</param>
        /// <param name="endCutObject">Returns the DrawingObjectBase object that was cut to create the second intersection point.</param>
        public void GetSegmentIntersections(Double x , Double y , System.Collections.ObjectModel.Collection<DrawingObjectBase> IntersectingObjectsArray, out Double startX , out Double startY,
                                             out Double endX , out Double endY , out Object startCutObject , out Object endCutObject)
        {
            startX = 0.0;
            startY = 0.0;
            endX = 0.0;
            endY = 0.0;
            startCutObject = null;
            // All eight outs are assigned up front because the coordinates are passed by ref below
            // and the cut objects are filled only on success.
            endCutObject =null;
            if(m_bIsLogging == true)
            {
                m_log.LogFunctionStart("Ellipse2d.GetSegmentIntersections" , this , 10);
                m_log.LogParameter("In", typeof(Double).ToString(), x.ToString());
                m_log.LogParameter("In", typeof(Double).ToString(), y.ToString());
                // The whole collection is logged at entry; each member is logged again separately
                // while the COM array is filled.
                m_log.LogParameter("In", IntersectingObjectsArray);  
            }
            try
            {
                // Comobjects for DrawingObjectBase list
                Object[] comIntersectingObjects = new Object[IntersectingObjectsArray.Count];                 
                // Receive the engine's cut objects as raw COM references, which are mapped back to
                // wrapper objects after the call.
                Object comReturnedStartCutObject = null , comReturnedEndCutObject = null;
                int i = 0;
                // The COM array keeps the collection's order, so array slot i holds the i-th
                // element's COM object; a null collection fails at the Count read above, inside
                // the try, and is handled like any other failure.
                foreach(DrawingObjectBase obj in IntersectingObjectsArray)
                {
                    comIntersectingObjects[i++] = obj.ComRadObject;
                   if(m_bIsLogging == true)
                   {
                    m_log.LogParameter("In", obj);
                   }
                }
                Interop.RAD2D.Ellipse2d oComRADEllipse2d = this.ComRadEllipse2d;
                if(oComRADEllipse2d == null)
                {
                   throw new Exceptions.Rad2dInvalidComObject("this.ComRadEllipse2d returned null COM object", m_log); 
                }
                // The array is sized from IntersectingObjectsArray.Count, so the count passed with
                // it always matches the array's length.
                oComRADEllipse2d.GetSegmentIntersections(x , y , IntersectingObjectsArray.Count, comIntersectingObjects , ref startX , ref startY, ref endX , ref endY ,
                                                         ref comReturnedStartCutObject, ref comReturnedEndCutObject);
                // Both returned COM objects are resolved to wrappers through
                // ApplicationStarter.WrapperCacheManager.GetWrappedObject; the cast throws if the
                // result is not a DrawingObjectBase, and that also reaches HandleRADError.
                startCutObject = (DrawingObjectBase) ApplicationStarter.WrapperCacheManager.GetWrappedObject(comReturnedStartCutObject);
                endCutObject = (DrawingObjectBase) ApplicationStarter.WrapperCacheManager.GetWrappedObject(comReturnedEndCutObject);
                // Both cut objects are required, and a null for either counts as a failure. The
                // coordinates COM already wrote stay in the out parameters, and the first cut
                // object may already be set when only the second is null.
                if(startCutObject == null)
                {
                    throw new Exceptions.Rad2dInvalidComObject("Ellipse2d.GetSegmentIntersections wrapper method failed : " + "GetSegmentIntersections returned null StartCut object", m_log);
                }
                if(endCutObject == null)
                {
                     throw new Exceptions.Rad2dInvalidComObject("Ellipse2d.GetSegmentIntersections wrapper method failed : " + "GetSegmentIntersections returned null EndCut object", m_log);
                }
            }
            catch(Exception ex)
            {
                String sErrorMessage = "Error in Ellipse2d.GetSegmentIntersections wrapper method";
                HandleRADError(ex, sErrorMessage);
            }
            if(m_bIsLogging == true)
            {
                m_log.LogParameter("Out", typeof(Double).ToString(), startX.ToString());
                m_log.LogParameter("Out", typeof(Double).ToString(), startY.ToString());
                m_log.LogParameter("Out", typeof(Double).ToString(), endX.ToString());
                m_log.LogParameter("Out", typeof(Double).ToString(), endY.ToString());
                m_log.LogParameter("Out", startCutObject);
                m_log.LogParameter("Out", endCutObject);
                m_log.LogFunctionEnd("Ellipse2d.GetSegmentIntersections");
            }
        }

        /// <summary>
        /// //Returns or sets the length of the major radius of the ellipse.
        /// </summary>
        public Double MajorRadius
        {
            get
            {
                // Returns 0.0 when the read fails and HandleRADError returns.
                double majorRadius = 0.0;
                if(m_bIsLogging == true)
                {
                    m_log.LogFunctionStart("Ellipse2d.MajorRadius" , this , 1);
                }
                try
                {
                    Interop.RAD2D.Ellipse2d oComRadEllipse2d = this.ComRadEllipse2d;
                    if(oComRadEllipse2d == null)
                    {
                       throw new Exceptions.Rad2dInvalidComObject("this.ComRadEllipse2d returned null object", m_log); 
                    }
                    // Read straight from the engine; how it relates to MinorRadius and
                    // MinorMajorRatio is left to the engine.
                    majorRadius = oComRadEllipse2d.MajorRadius;                    
                }
                catch(Exception ex)
                {
                    String sErrorMessage = "Error in ellipse2d.MAjorRadius wrapper method";
                    HandleRADError(ex, sErrorMessage);                  
                }
                if (this.m_bIsLogging == true)
                {
                    m_log.LogParameter("Return", typeof(Double).ToString(), majorRadius.ToString());
                    m_log.LogFunctionEnd("Ellipse2d.MajorRadius");
                }
                return majorRadius;
                
            }
            set
            {
                // A read-only element ignores the new value without logging or raising an error.
                if(ReadOnly == false)
                {
                    if (this.m_bIsLogging == true)
                    {
                        m_log.LogFunctionStart("Ellipse2d.MajorRadius", this, 1);
                        m_log.LogParameter("In", typeof(Double).ToString(), value.ToString());
                    }
                    try
                    {
                        Interop.RAD2D.Ellipse2d oComRadEllipse2d = this.ComRadEllipse2d;
                        if (oComRadEllipse2d == null)
                        {
                            throw new Exceptions.Rad2dInvalidComObject("this.ComRadEllipse2d returned null object", m_log);
                        }
                        // The value is forwarded unchecked, so zero or negative radii reach the
                        // engine as given.
                        oComRadEllipse2d.MajorRadius = value;
                    }
                    catch (Exception ex)
                    {
                        String sErrorMessage = "Error in ellipse2d.MajorRadius wrapper method";
                        HandleRADError(ex, sErrorMessage);
                    }

                    if (this.m_bIsLogging == true)
                    {
                        m_log.LogFunctionEnd("Ellipse2d.MajorRadius");
                    }
                }
                
            }
        }

        /// <summary>
        /// //Returns or sets the major:minor axis ratio of the ellipse.
        /// </summary>
        public Double MinorMajorRatio
        {
            get
            {
                // Returns 0.0 on a handled failure, a value a caller cannot tell apart from a real
                // ratio of zero.
                double minorMajorRatio = 0.0;
                if(m_bIsLogging == true)
                {
                    m_log.LogFunctionStart("Ellipse2d.MinorMajorRatio" , this , 1);
                }
                try
                {
                    Interop.RAD2D.Ellipse2d oComRadEllipse2d = this.ComRadEllipse2d;
                    if(oComRadEllipse2d == null)
                    {
                       throw new Exceptions.Rad2dInvalidComObject("this.ComRadEllipse2d returned null object", m_log); 
                    }
                    // The ratio comes back from the engine as stored; nothing here derives it from
                    // the two radii.
                    minorMajorRatio = oComRadEllipse2d.MinorMajorRatio;                    
                }
                catch(Exception ex)
                {
                    String sErrorMessage = "Error in ellipse2d.MinorMajorRatio wrapper get method";
                    HandleRADError(ex, sErrorMessage);
                }
                if (this.m_bIsLogging == true)
                {
                    m_log.LogParameter("Return", typeof(Double).ToString(), minorMajorRatio.ToString());
                    m_log.LogFunctionEnd("Ellipse2d.MinorMajorRatio");
                }
                return minorMajorRatio;
            }
            set
            {
                // Ignored without a trace when ReadOnly is true, like every other setter here.
                if(ReadOnly == false)
                {
                    if (this.m_bIsLogging == true)
                    {
                        m_log.LogFunctionStart("Ellipse2d.MinorMajorRatio", this, 1);
                        m_log.LogParameter("In", typeof(Double).ToString(), value.ToString());
                    }
                    try
                    {
                        Interop.RAD2D.Ellipse2d oComRadEllipse2d = this.ComRadEllipse2d;
                        if (oComRadEllipse2d == null)
                        {
                            throw new Exceptions.Rad2dInvalidComObject("this.ComRadEllipse2d returned null object", m_log);
                        }
                        // Forwarded unchecked; any range rule for the ratio is applied only by the
                        // engine.
                        oComRadEllipse2d.MinorMajorRatio = value;
                    }
                    catch (Exception ex)
                    {
                        String sErrorMessage = "Error in ellipse2d.MinorMajorRatio wrapper set method";
                        HandleRADError(ex, sErrorMessage);
                    }

                    if (this.m_bIsLogging == true)
                    {
                        m_log.LogFunctionEnd("Ellipse2d.MinorMajorRatio");
                    }
                }
                
            }
        }

        /// <summary>
        /// Returns or sets the length of the minor radius of the ellipse.
        /// </summary>
        public Double MinorRadius
        {
            get
            {
                // Returns 0.0 if the read fails and HandleRADError returns.
                double minorRadius = 0.0;
                if(m_bIsLogging == true)
                {
                    m_log.LogFunctionStart("Ellipse2d.MinorRadius" , this , 1);
                }
                try
                {
                    Interop.RAD2D.Ellipse2d oComRadEllipse2d = this.ComRadEllipse2d;
                    if(oComRadEllipse2d == null)
                    {
                       throw new Exceptions.Rad2dInvalidComObject("this.ComRadEllipse2d returned null object", m_log); 
                    }
                    // Read directly from the engine rather than computed from MajorRadius and the
                    // ratio.
                    minorRadius = oComRadEllipse2d.MinorRadius;                    
                }
                catch(Exception ex)
                {
                    String sErrorMessage = "Error in ellipse2d.MinorRadius wrapper get method";
                    HandleRADError(ex, sErrorMessage);
                }
                if (this.m_bIsLogging == true)
                {
                    m_log.LogParameter("Return", typeof(Double).ToString(), minorRadius.ToString());
                    m_log.LogFunctionEnd("Ellipse2d.MinorRadius");
                }
                return minorRadius;
            }
            set
            {
                // The read-only guard wraps logging as well, so a rejected set leaves no log
                // entries.
                if(ReadOnly == false)
                {
                    if (this.m_bIsLogging == true)
                    {
                        m_log.LogFunctionStart("Ellipse2d.MinorRadius", this, 1);
                        m_log.LogParameter("In", typeof(Double).ToString(), value.ToString());
                    }
                    try
                    {
                        Interop.RAD2D.Ellipse2d oComRadEllipse2d = this.ComRadEllipse2d;
                        if (oComRadEllipse2d == null)
                        {
                            throw new Exceptions.Rad2dInvalidComObject("this.ComRadEllipse2d returned null object", m_log);
                        }
                        // Forwarded unchanged; no check is made here against MajorRadius.
                        oComRadEllipse2d.MinorRadius = value;
                    }
                    catch (Exception ex)
                    {
                        String sErrorMessage = "Error in ellipse2d.MinorRadius wrapper set method";
                        HandleRADError(ex, sErrorMessage);
                    }

                    if (this.m_bIsLogging == true)
                    {
                        m_log.LogFunctionEnd("Ellipse2d.MinorRadius");
                    }
                }
                
            }
        }

        /// <summary>
        /// //Returns or sets the standardized counterclockwise / clockwise orientation of the coordinates of the geometry.
        /// </summary>
        public Interop.RAD2D.Geom2dOrientationConstants Orientation
        {
            get
            {
                // default gives the enum's zero value, which is returned when the read fails and
                // HandleRADError returns.
                Interop.RAD2D.Geom2dOrientationConstants orientation = default(Interop.RAD2D.Geom2dOrientationConstants);
                if(m_bIsLogging == true)
                {
                    // The getter and setter log under the enum's type name,
                    // Ellipse2d.Geom2dOrientationConstants, rather than under the property name.
                    m_log.LogFunctionStart("Ellipse2d.Geom2dOrientationConstants", this , 1);
                }
                try
                {                    
                    // Read through ComRadEllipse2d with no local or null check; the property
                    // itself throws on a stale pointer, and that exception reaches HandleRADError.
                    orientation = this.ComRadEllipse2d.Orientation;
                }
                catch(Exception ex)
                {
                    String sErrorMessage = "Error in ellipse2d.Orientation wrapper get method";
                    HandleRADError(ex, sErrorMessage);
                }
                if(this.m_bIsLogging == true)
                {
                    m_log.LogParameter("Return", ((object)orientation).GetType().ToString(), orientation.ToString());
                    m_log.LogFunctionEnd("Ellipse2d.Geom2dOrientationConstants");
                }
                return orientation;
            }
            set
            {
                if(ReadOnly == false)
                {
                    if (this.m_bIsLogging == true)
                    {
                        m_log.LogFunctionStart("Ellipse2d.Geom2dOrientationConstants", this, 1);
                        m_log.LogParameter("In", ((object)value).GetType().ToString(), value.ToString());
                    }
                    try
                    {                        
                        // Assigned through the property directly, so a stale pointer is again
                        // reported by ComRadEllipse2d and routed to the catch.
                        this.ComRadEllipse2d.Orientation = value;
                    }
                    catch (Exception ex)
                    {
                        String sErrorMessage = "Error in ellipse2d.Orientation wrapper set method";
                        HandleRADError(ex, sErrorMessage);
                    }

                    if (this.m_bIsLogging == true)
                    {
                        m_log.LogFunctionEnd("Ellipse2d.Geom2dOrientationConstants");
                    }
                }
               
            }
        }

        /// <summary>
        /// Returns the xy-extents of the Element.
        /// </summary>
        /// <param name="xMinimum">Returns the minimum x-coordinate of the Element.</param>
        /// <param name="yMinimum">Returns the minimum y-coordinate of the Element.</param>
        /// <param name="xMaximum">Returns the maximum x-coordinate of the Element.</param>
        /// <param name="yMaximum">Returns the maximum y-coordinate of the Element.</param>
        public override void Range(out Double xMinimum, out Double yMinimum, out Double xMaximum, out Double yMaximum)
        {
            xMaximum = 0.0;
            yMaximum = 0.0;
            xMinimum = 0.0;
            // Zeroed so they can be passed by ref and so a failed call reports all four extents as
            // zero.
            yMinimum = 0.0;
            if (this.m_bIsLogging == true)
            {
                m_log.LogFunctionStart("Ellipse2d.Range", this, 4);
                // The element's Index is written as the input entry, since the method itself takes
                // no input parameters.
                m_log.LogParameter("In", typeof(Int32).ToString(), this.Index.ToString());
            }
            try
            {
                Interop.RAD2D.Ellipse2d oComRadEllipse2d = this.ComRadEllipse2d;
                if (oComRadEllipse2d == null)
                {
                    throw new Exceptions.Rad2dInvalidComObject("this.ComRadEllipse2d returned null object", m_log);
                }
                // Argument order follows the method signature, with both minimums first and then
                // both maximums.
                oComRadEllipse2d.Range(ref xMinimum, ref yMinimum, ref xMaximum, ref yMaximum);
            }
            catch (Exception ex)
            {
                String sErrorMessage = "Error in ellipse2d.Range wrapper  method";
                HandleRADError(ex, sErrorMessage);
            }

            if (this.m_bIsLogging == true)
            {
                m_log.LogParameter("Out", typeof(Double).ToString(), xMinimum.ToString());
                m_log.LogParameter("Out", typeof(Double).ToString(), yMinimum.ToString());
                m_log.LogParameter("Out", typeof(Double).ToString(), xMaximum.ToString());
                m_log.LogParameter("Out", typeof(Double).ToString(), yMaximum.ToString());
                m_log.LogFunctionEnd("Ellipse2d.Range");
            }
        }

        /// <summary>
        /// Returns the object relationship to another object
        /// </summary>
        public override Relationships2d Relationships
        {
            get
            {
                Relationships2d relationships = null;
                // Reads the logging state once from m_log.IsLogging() and uses that same value for
                // both the start and the end entries.
                bool bisLogging = m_log.IsLogging();
                if(bisLogging == true)
                {
                    m_log.LogFunctionStart("Ellipse2d.Relationships" , this , 1);
                }
                try
                {
                    ObjectType parenttype = ObjectType.igEllipse2d;
                    // A new Relationships2d is built on every read from roadmap, persist key and
                    // document with igEllipse2d as parent type; the COM ellipse is not queried,
                    // though ComPersistKey may call into COM on first use.
                    relationships = new Relationships2d(this.OIDRoadmap, ComPersistKey, this.Document, (Interop.RAD2D.ObjectType)parenttype);
                }
                catch(Exception ex)
                {
                    String sErrorMessage = "Error in ellipse2d.RelationShips wrapper  method";
                    HandleRADError(ex, sErrorMessage);
                }
                if(bisLogging == true)
                {
                    m_log.LogParameter<DrawingObjectBase>("Return", relationships);
                    m_log.LogFunctionEnd("Ellipse2d.Relationships");
                }
                return relationships;
            }
        }

        /// <summary>
        /// //Deletes all the LinearStyle objects associated with an Element.
        /// </summary>
        public void RemoveAllSegmentedStyles()
        {
            // Removal is skipped entirely, with no log entry, on a read-only element.
            if(ReadOnly == false)
            {
                if(this.m_bIsLogging == true)
                {
                    m_log.LogFunctionStart("Ellipse2d.RemoveAllSegmentedStyles" , this , 1);
                }
                try
                {
                    Interop.RAD2D.Ellipse2d oComRadEllipse2d = this.ComRadEllipse2d;
                    if(oComRadEllipse2d == null)
                    {
                       throw new Exceptions.Rad2dInvalidComObject("this.ComRadEllipse2d returned null object", m_log); 
                    }
                    // Clears every segmented style on the element in one engine call;
                    // SegmentedStyleCount read afterwards reflects what the engine reports.
                    oComRadEllipse2d.RemoveAllSegmentedStyles();                    
                }
                catch(Exception ex)
                {
                    String sErrorMessage = "Error in ellipse2d.RemoveAllSegmentedStyles wrapper  method";
                    HandleRADError(ex, sErrorMessage);
                }
                if(this.m_bIsLogging == true)
                {
                    m_log.LogFunctionEnd("Ellipse2d.RemoveAllSegmentedStyles");
                }
            }
        }

        /// <summary>
        /// Deletes the LinearStyle objects associated with an Element between the given points.
        /// </summary>
        /// <param name="x1">The starting x-coordinate of the region where all LinearStyle objects are to be deleted.</param>
        /// <param name="y1"> The starting y-coordinate of the region where all LinearStyle objects are to be deleted.</param>
        /// <param name="x2">The ending x-coordinate of the region where all LinearStyle objects are to be deleted.</param>
        /// <param name="y2"> The ending y-coordinate of the region where all LinearStyle objects are to be deleted.</param>
        public void RemoveAllSegmentedStylesBetween(Double x1, Double y1, Double x2 , Double y2)
        {
            // Like the other edits, this does nothing for a read-only element.
            if(ReadOnly == false)
            {
                if(this.m_bIsLogging == true)
                {
                    m_log.LogFunctionStart("Ellipse2d.RemoveAllSegmentedStylesBetween" , this , 4);
                    m_log.LogParameter("In", typeof(Double).ToString(), x1.ToString());
                    m_log.LogParameter("In", typeof(Double).ToString(), y1.ToString());
                    m_log.LogParameter("In", typeof(Double).ToString(), x2.ToString());
                    m_log.LogParameter("In", typeof(Double).ToString(), y2.ToString());
                }
                try
                {
                    Interop.RAD2D.Ellipse2d oComRadEllipse2d = this.ComRadEllipse2d;
                    if(oComRadEllipse2d == null)
                    {
                       throw new Exceptions.Rad2dInvalidComObject("this.ComRadEllipse2d returned null object", m_log); 
                    }
                    // The four coordinates are forwarded in signature order, with no check of
                    // their order or of whether they lie on the ellipse.
                    oComRadEllipse2d.RemoveAllSegmentedStylesBetween(x1, y1, x2, y2);
                }
                catch(Exception ex)
                {
                    String sErrorMessage =  "Error in ellipse2d.RemoveAllSegmentedStyles wrapper  method";
                    HandleRADError(ex, sErrorMessage); 
                }
                if(this.m_bIsLogging == true)
                {
                    m_log.LogFunctionEnd("Ellipse2d.RemoveAllSegmentedStylesBetween");
                }
            }
        }

        /// <summary>
        /// Deletes a LinearStyle object associated with an Element.
        /// </summary>
        /// <param name="index">Index of the linear style to remove.</param>
        public void RemoveSegmentedStyle(Int32 index)
        {
            if(ReadOnly == false)
            {
                if(this.m_bIsLogging == true)
                {
                    m_log.LogFunctionStart("Ellipse2d.RemoveSegmentedStyle" , this , 1 );
                    // Logs the caller's index before it is raised by one below.
                    m_log.LogParameter("In", typeof(Int32).ToString(), index.ToString());
                }
                try
                {
                    Interop.RAD2D.Ellipse2d oComRadEllipse2d = this.ComRadEllipse2d;
                    if(oComRadEllipse2d == null)
                    {
                        throw new Exceptions.Rad2dInvalidComObject("this.ComRadEllipse2d returned null object", m_log);
                    }
                    // Raised by one, as in GetSegmentedStyle and SetSegmentedStyle, so removing
                    // caller index 2 asks the engine to remove entry 3.
                    index++;
                    oComRadEllipse2d.RemoveSegmentedStyle(index);                    
                }
                catch(Exception ex)
                {
                    String sErrorMessage = "Error in ellipse2d.RemoveSegmentedStyle wrapper  method";
                    HandleRADError(ex, sErrorMessage);
                }
                if(this.m_bIsLogging == true)
                {
                    m_log.LogFunctionEnd("Ellipse2d.RemoveSegmentedStyle");
                }
            }
        }

        /// <summary>
        /// //Returns or sets the angle of rotation of the major axis of the ellipse.
        /// </summary>
        public Double RotationAngle
        {
            get
            {
               // Returns 0.0 on a handled failure, the same as an unrotated ellipse, so the two
               // cases look alike to a caller.
               double rotationAngle = 0.0;
               if(m_bIsLogging == true)
               {
                   m_log.LogFunctionStart("Ellipse2d.RotationAngle" , this , 1); 
               }
               try
               {
                    Interop.RAD2D.Ellipse2d oComRadEllipse2d = this.ComRadEllipse2d;
                    if(oComRadEllipse2d == null)
                    {
                        throw new Exceptions.Rad2dInvalidComObject("this.ComRadEllipse2d returned null object", m_log); 
                    }
                    rotationAngle = oComRadEllipse2d.RotationAngle;                    
               }
               catch(Exception ex)
               {
                   String sErrorMessage = "Error in ellipse2d.RotationAngle wrapper get method";
                   HandleRADError(ex, sErrorMessage);
               }
               if (this.m_bIsLogging == true)
                {
                    m_log.LogParameter("Return", typeof(Double).ToString(), rotationAngle.ToString());
                    m_log.LogFunctionEnd("Ellipse2d.RotationAngle");
                }
                return rotationAngle;                
            }
            set
            {
                if(ReadOnly == false)
                {
                    if (this.m_bIsLogging == true)
                    {                 
                        m_log.LogFunctionStart("Ellipse2d.RotationAngle" , this , 1);
                        m_log.LogParameter("In", typeof(Double).ToString(), value.ToString());
                    }
                    try
                    {
                        Interop.RAD2D.Ellipse2d oComRadEllipse2d = this.ComRadEllipse2d;
                        if(oComRadEllipse2d == null)
                        {
                          throw new Exceptions.Rad2dInvalidComObject("this.ComRadEllipse2d returned null object", m_log);  
                        }
                        // Forwarded unchanged; any unit or range rule for the angle is the
                        // engine's.
                        oComRadEllipse2d.RotationAngle = value;                        
                    }
                    catch(Exception ex)
                    {
                        String sErrorMessage = "Error in ellipse2d.RotationAngle wrapper set method";
                        HandleRADError(ex ,sErrorMessage);
                    }
                    if (this.m_bIsLogging == true)
                    {
                        m_log.LogFunctionEnd("Ellipse2d.RotationAngle");
                    }
                }
            }
        }

        /// <summary>
        /// Scales the object by a factor
        /// </summary>
        /// <param name="factor">The factor by which to rescale the object, with respect to the origin</param>
        public void ScaleObject(Double factor)
        {
            // Scaling is skipped without any log entry when ReadOnly is true.
            if(ReadOnly == false)
            {
                if(this.m_bIsLogging == true)
                {
                    this.m_log.LogFunctionStart("Ellipse2d.ScaleObject", this , 1);
                    m_log.LogParameter("In", typeof(Double).ToString(), factor.ToString());
                }
                try
                {
                    Interop.RAD2D.Ellipse2d oComRadEllipse2d = this.ComRadEllipse2d;
                    if(oComRadEllipse2d == null)
                    {
                        throw new Exceptions.Rad2dInvalidComObject("this.ComRadEllipse2d returned null object", m_log);
                    }
                    // The factor is forwarded unchecked, so zero or negative factors reach the
                    // engine as given.
                    oComRadEllipse2d.ScaleObject(factor);
                }
                catch(Exception ex)
                {
                    String sErrorMessage = "Error in ellipse2d.ScaleObject wrapper method";
                    HandleRADError(ex, sErrorMessage);
                }
                if (m_bIsLogging == true)
                {
                    m_log.LogFunctionEnd("Ellipse2d.ScaleObject");
                }
            }            
        }

        /// <summary>
        /// Returns the number of LinearStyles currently applied to the Element.
        /// </summary>
        public Int32 SegmentedStyleCount
        {
            get
            {
                int styleCount = 0;
                if(m_bIsLogging == true)
                {
                    m_log.LogFunctionStart("Ellipse2d.SegmentedStyleCount" , this ,1 );
                }
                try
                {                    
                    // Read through ComRadEllipse2d directly, so a stale pointer reaches the catch;
                    // the count is returned as reported, without the one-based shift some index
                    // methods apply.
                    styleCount = this.ComRadEllipse2d.SegmentedStyleCount;    
                }
                catch(Exception ex)
                {
                    String sErrorMessage = "Error in ellipse2d.SegmentedStyleCount wrapper method";
                    HandleRADError(ex, sErrorMessage);
                }
                if(m_bIsLogging == true)
                {
                    m_log.LogParameter("Return", typeof(Int32).ToString(), styleCount.ToString());
                    m_log.LogFunctionEnd("Ellipse2d.SegmentedStyleCount");
                }
                return styleCount;
            }
        }

        /// <summary>
        /// //Sets the length and direction of the major axis of the (hence, sets the orientation of the major axis, including the angle of rotation). The major axis point passed in must be perpendicular to the minor axis point. The minor axis must be perpendicular to the major axis, or this method cannot maintain an ellipse geometry and will throw an exception and fail.
        /// </summary> 
        /// <param name="x">The x-axis end point</param>
        /// <param name="y">The y-axis end point</param>
        public void SetMajorAxis(Double x, Double y)
        {
            // A read-only element ignores the call; the engine's own rule about perpendicular axes
            // is enforced only when the call gets through.
            if(ReadOnly == false)
            {
                if(m_bIsLogging == true)
                {
                    m_log.LogFunctionStart("Ellipse2d.SetMajorAxis", this, 2);
                    m_log.LogParameter("In", typeof(Double).ToString(), x.ToString());
                    m_log.LogParameter("In", typeof(Double).ToString(), y.ToString());
                }
                try
                {
                    Interop.RAD2D.Ellipse2d oComRadEllipse2d = this.ComRadEllipse2d;
                    if (oComRadEllipse2d == null)
                    {
                        throw new Exceptions.Rad2dInvalidComObject("this.ComRadEllipse2d returned null object", m_log);
                    }
                    // Any exception the engine raises for an axis it rejects comes back through
                    // the catch and HandleRADError.
                    oComRadEllipse2d.SetMajorAxis(x, y);
                }
                catch (Exception ex)
                {
                    String sErrorMessage = "Error in ellipse2d.SetMajorAxis wrapper method";
                    HandleRADError(ex, sErrorMessage);
                }
                if (m_bIsLogging == true)
                {
                    m_log.LogFunctionEnd("Ellipse2d.SetMajorAxis");
                }
            }
            
        }



        /// <summary>
        /// Sets the minor axis of the ellipse.
        /// </summary>
        /// <param name="x">The minor axis x-coordinate</param>
        /// <param name="y">The minor axis y-coordinate</param>
        public void SetMinorAxis(Double x, Double y)
        {
            // Skipped silently, with no log entry, when ReadOnly is true.
            if(ReadOnly == false)
            {
                if(m_bIsLogging == true)
                {
                    m_log.LogFunctionStart("Ellipse2d.SetMinorAxis", this , 2 );
                    m_log.LogParameter("In", typeof(Double).ToString(), x.ToString());
                    m_log.LogParameter("In", typeof(Double).ToString(), y.ToString());
                }
                try
                {
                    Interop.RAD2D.Ellipse2d oComRadEllipse2d = this.ComRadEllipse2d;
                    if(oComRadEllipse2d == null)
                    {
                      throw new Exceptions.Rad2dInvalidComObject("this.ComRadEllipse2d returned null object", m_log);   
                    }
                    // The x and y values are forwarded unchanged; the engine decides how they
                    // relate to the existing major axis.
                    oComRadEllipse2d.SetMinorAxis(x, y);                    
                }
                catch(Exception ex)
                {
                    String sErrorMessage = "Error in ellipse2d.SetMinorAxis wrapper method";
                    HandleRADError(ex, sErrorMessage);
                }
                if(m_bIsLogging == true)
                {
                    m_log.LogFunctionEnd("Ellipse2d.SetMinorAxis");
                }
            }
            
        }

        /// <summary>
        /// Set Geometry for the Ellipse2d object
        /// </summary>
        /// <param name="ellipseGeomObj">Sets the geometry on an Ellipse2d Element from an EllipseGeometry2d object.</param>
        public void SetGeometry(EllipseGeometry2d ellipseGeomObj)
        {
            if(ReadOnly == false)
            {
                if(m_bIsLogging == true)
                {
                    m_log.LogFunctionStart("Ellipse2d.SetGeometry" , this , 1);
                    m_log.LogParameter("In", ellipseGeomObj);
                }
                try
                {                    
                    Interop.RAD2D.Ellipse2d ellipseObject = this.ComRadEllipse2d;
                    if(ellipseObject == null)
                    {
                      throw new Exceptions.Rad2dInvalidComObject("this.ComRadEllipse2d returned null object", m_log);
                    }
                    // The geometry wrapper supplies its internal COM object; a null ellipseGeomObj
                    // throws NullReferenceException here, inside the try, and is handled like any
                    // other failure.
                    Interop.RAD2D.EllipseGeometry2d oComEllipseGeometry2d = ellipseGeomObj.GetInternalComRadEllipseGeometry2d(); 
                    if(oComEllipseGeometry2d == null)
                    {
                        throw new Exceptions.Rad2dInvalidComObject("GetInternalComRadellipseGeometry2d method returned null COM object", m_log);
                    }
                    // Replaces the element's geometry from the COM geometry object in one engine
                    // call.
                    ellipseObject.SetGeometry(oComEllipseGeometry2d);                    
                }
                catch(Exception ex)
                {
                    String sErrorMessage =  "Error in ellipse2d.SetGeometry wrapper method";
                    HandleRADError(ex, sErrorMessage); 
                }
                if(m_bIsLogging == true)
                {
                    m_log.LogFunctionEnd("Ellipse2d.SetGeometry"); 
                }
            }            
        }

        /// <summary>
        /// Sets the LinearStyle object to an index for the object.
        /// </summary>
        /// <param name="index">Index of the linear style to set.</param>
        /// <param name="linearStyle">LinearStyle object</param>
        public void SetSegmentedStyle(Int32 index, LinearStyle linearStyle)
        {
            if(ReadOnly == false)
            {
                if (this.m_bIsLogging == true)
                {
                    m_log.LogFunctionStart("Ellipse2d.SetSegmentedStyle", this, 2);
                    m_log.LogParameter("In", typeof(Int32).ToString(), index.ToString());
                    m_log.LogParameter("In", linearStyle);
                }
                try
                {
                    object dummy = null;
                    // Inputs are checked before any COM access: a null style or negative index
                    // raises RAD2dInvalidInput, which goes to HandleRADError, while index 0 is
                    // accepted.
                    if ((linearStyle == null) || (index < 0))
                    {
                        throw new Exceptions.RAD2dInvalidInput("Ellipse2d.SetSegmentedStyle failed", m_log);
                    }
                    Interop.RAD2D.Ellipse2d oComRadEllipse2d = this.ComRadEllipse2d;
                    if (oComRadEllipse2d == null)
                    {
                        throw new Exceptions.Rad2dInvalidComObject("this.ComRadEllipse2d returned null object", m_log);
                    }
                    // dummy holds the style's COM object that is sent to the engine below.
                    dummy = linearStyle.ComRadObject;
                    if (dummy == null)
                    {
                        throw new Exceptions.Rad2dInvalidComObject("GetComLinearStyle method returned null COM object", m_log);
                    }

                    // Raised by one after validation and logging, so caller index 0 reaches the
                    // engine as 1.
                    index++;
                    oComRadEllipse2d.SetSegmentedStyle(index, dummy);

                }
                catch (Exception ex)
                {
                    String sErrorMessage = "Error in ellipse2d.SetSegmentedStyle wrapper method";
                    HandleRADError(ex, sErrorMessage);
                }
                finally
                {
                    // Released whether or not the COM set succeeded.
                    if (linearStyle != null)
                    {
                        linearStyle.ReleaseComLinearStyle();
                    }
                }
                if (this.m_bIsLogging == true)
                {
                    m_log.LogFunctionEnd("Ellipse2d.SetSegmentedStyle");
                }
            }
            
        }

        /// <summary>
        /// //Sets the center of the ellipse to the given x,y coordinates. All other geometry properties remain the same; axis values, angle of rotation, etc
        /// </summary>
        /// <param name="x"> The x-axis intersection</param>
        /// <param name="y">The y-axis intersection</param>
        public void SetCenterPoint(Double x, Double y)
        {
            // Skipped entirely, without logging, when ReadOnly is true.
            if(ReadOnly == false)
            {
                if(m_bIsLogging == true)
                {
                    m_log.LogFunctionStart("Ellipse2d.SetCenterPoint" , this , 2 );
                    m_log.LogParameter("In", typeof(Double).ToString(), x.ToString());
                    m_log.LogParameter("In", typeof(Double).ToString(), y.ToString());
                }
                try
                {
                    Interop.RAD2D.Ellipse2d oComRadEllipse2d = this.ComRadEllipse2d;
                    if(oComRadEllipse2d == null)
                    {
                      throw new Exceptions.Rad2dInvalidComObject("this.ComRadEllipse2d returned null object", m_log);   
                    }
                    // The new centre is forwarded as given, with no check on this side.
                    oComRadEllipse2d.SetCenterPoint(x, y);
                }
                catch(Exception ex)
                {
                    String sErrorMessage = "Error in ellipse2d.SetCenterPoint wrapper method";
                    HandleRADError(ex, sErrorMessage);
                }
                if(m_bIsLogging == true)
                {
                    m_log.LogFunctionEnd("Ellipse2d.SetCenterPoint");
                }
            }
            
        }

        /// <summary>
        /// //Trims the Element to an intersection point.
        /// </summary>
        /// <param name="x">The x-coordinate of the location at which the Element is to be cut</param>
        /// <param name="y">The y-coordinate of the location at which the Element is to be cut</param>
        /// <param name="cutObj1">An Element that is to be used to cut the first Element. the operation is performed on the first Element.</param>
        /// <param name="cutObj2">An Element that is to be used to cut the first Element. the operation is performed on the first Element. Default is NULL</param>
        public void Trim(Double x , Double y , DrawingObjectBase cutObj1 , DrawingObjectBase cutObj2 = null)
        {
            if(ReadOnly == true) return;
            if(m_bIsLogging == true)
            {
                m_log.LogFunctionStart("Ellipse2d.Trim", this,4);
                m_log.LogParameter("In", typeof(Double).ToString(), x.ToString());
                m_log.LogParameter("In", typeof(Double).ToString(), y.ToString());
                m_log.LogParameter("In", cutObj1);
                m_log.LogParameter("In", cutObj2);
            }
            try
            {
                Interop.RAD2D.Ellipse2d oComRadEllipse2d = this.ComRadEllipse2d;
                object comObj1 = null , comObj2 = null;
                if(oComRadEllipse2d == null)
                {
                   throw new Exceptions.Rad2dInvalidComObject("this.ComRadEllipse2d returned null object", m_log);
                }
                // A null cutObj1 is forwarded as a null reference, whereas a null cutObj2 is sent
                // as Missing.Value, an omitted optional argument.
                if (cutObj1 != null)
                {
                    comObj1 = cutObj1.ComRadObject;
                    if(comObj1 == null)
                    {
                        throw new Exceptions.Rad2dInvalidComObject("object retrieved from COM is null", m_log);
                    }
                }
                // Chooses between the three-argument and four-argument forms of the engine call
                // depending on whether a second cut object was given.
                if(cutObj2 == null)
                {
                    oComRadEllipse2d.Trim(x, y , comObj1 , System.Reflection.Missing.Value);    
                }
                else
                {
                    // The second wrapper must still hold a COM object; a null one raises
                    // Rad2dInvalidComObject before the engine is called.
                    comObj2 = cutObj2.ComRadObject;
                    if(comObj2 == null)
                    {
                        throw new Exceptions.Rad2dInvalidComObject("object retrieved from COM is null", m_log);
                    }
                    oComRadEllipse2d.Trim(x , y , comObj1, comObj2);   
                }

            }
            catch(Exception ex)
            {
                String sErrorMessage = "Error in ellipse2d.Trim wrapper method";
                HandleRADError(ex, sErrorMessage);
            }
            if(m_bIsLogging == true)
            {
                m_log.LogFunctionEnd("Ellipse2d.Trim");
            }
        }

        /// <summary>
        /// Returns the type of the element
        /// </summary>
        public override ObjectType Type
        {
            get
            {
                // igUnknownType is returned if the read fails and HandleRADError returns.
                Interop.RAD2D.ObjectType objectType = Interop.RAD2D.ObjectType.igUnknownType;
                if(m_bIsLogging == true)
                {
                    m_log.LogFunctionStart("Ellipse2d.Type", this , 1);
                }
                try
                {
                    Interop.RAD2D.Ellipse2d oComRadEllipse2d = this.ComRadEllipse2d;
                    if(oComRadEllipse2d == null)
                    {
                      throw new Exceptions.Rad2dInvalidComObject("this.ComRadEllipse2d returned null object", m_log);   
                    }
                    // Taken from the COM ellipse on every read instead of from the type passed to
                    // the constructor.
                    objectType = oComRadEllipse2d.Type;

                }
                catch(Exception ex)
                {
                    String sErrorMessage = "Error in ellipse2d.SetKeyPoint wrapper method";
                    HandleRADError(ex, sErrorMessage);
                }
                if(m_bIsLogging == true)
                {                    
                    // objectType.GetType() boxes the enum so its runtime type name can be logged
                    // with its value.
                    m_log.LogParameter("Return", objectType.GetType().ToString() , objectType.ToString());
                    m_log.LogFunctionEnd("Ellipse2d.Type");
                }
                return (ObjectType)objectType;
            }    
       }
      #endregion

        #region Things that are partially implemented.

        /// <summary>
        /// Scales the object by a factor
        /// </summary>
        /// <param name="factor">The factor by which to rescale the object, with respect to the origin</param>
        public void scale(Double factor)
        {
            // Forwards to the engine's lower-case scale method, which is a separate COM call from
            // the one ScaleObject uses.
            if(this.m_bIsLogging == true)
            {
                m_log.LogFunctionStart("Ellipse2d.scale", this , 1 );
                m_log.LogParameter("In", typeof(Double).ToString(), factor.ToString());
            }
            try
            {
                Interop.RAD2D.Ellipse2d oComRadEllipse2d = this.ComRadEllipse2d;
                if (oComRadEllipse2d == null)
                {
                    throw new Exceptions.Rad2dInvalidComObject("this.ComRadEllipse2d returned null object", m_log);
                }
                // The factor is forwarded unchanged to the engine.
                oComRadEllipse2d.scale(factor);

            }
            catch(Exception ex )
            {
                String sErrorMessage = "Error in ellipse2d.Scale wrapper method";
                HandleRADError(ex, sErrorMessage);
            }
            if(m_bIsLogging == true)
            {
                m_log.LogFunctionEnd("Ellipse2d.scale");
            }
        }

        #endregion

        #region Dispose

        /// <summary>
        /// Tracks this class's own disposal, so repeated Dispose calls reach base.Dispose only
        /// once.
        /// </summary>
        bool m_bDisposed = false;
        /// <summary>
        /// Runs cleanup with bDisposing set to true, then stops the finalizer from running it a
        /// second time.
        /// </summary>
        internal override void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Adds no cleanup of its own; its only work is to guard base.Dispose with m_bDisposed.
        /// </summary>
        protected override void Dispose(bool bDisposing)
        {
            if (!m_bDisposed)
            {
                if (bDisposing)
                {
                    ///Garbage collection will take care of releasing managed resources
                }
                // Called on both the explicit path and the finalizer path, with the flag passed
                // through so the base can tell them apart.
                base.Dispose(bDisposing);                
                // Set after the base call, so if base.Dispose throws the flag stays false and a
                // later call tries again.
                m_bDisposed = true;
            }            
        }
        #endregion
     }
 }
