/*
 * Forwards each operation on one drawn line to its COM counterpart and converts results back into
 * wrapper types. Almost every member follows the same path: it logs the call and its inputs when
 * m_bIsLogging is set, fetches the COM line through ComRadLine2d, checks each COM reference it
 * needs, and makes the call. Any exception goes to HandleRADError, and the outputs and the end of
 * the call are logged last. Most mutating members first check ReadOnly and do nothing when it is
 * set. Wrappers for styles, attribute sets and relationships are not built from COM pointers. They
 * are built from OIDRoadmap, the cached ComPersistKey, Document and LineObjectType, so each one
 * finds the line again by its key.
 */
using System;
using System.Collections.ObjectModel;
using System.Linq;
using RADInterop = Valnovex.RAD2D.Interop.RAD2D;
using Valnovex.RAD2D.Exceptions;


namespace Valnovex.RAD2D
{
    /// <summary>
    /// The line object in 2d model
    /// </summary>
    public class Line2d : DrawingObjectBaseEx
    {
        #region "Declarations"
        /// <summary>
        /// Denotes if the object is disposed or not
        /// </summary>
        bool m_bDisposed = false;

        /// <summary>
        /// COM object type used for the attribute sets, linear styles and relationships of the line
        /// </summary>
        private const RADInterop.ObjectType LineObjectType = RADInterop.ObjectType.igLine2d;
        #endregion


        #region "Constructor and Finalizer"
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="line2d"> Object returned from COM. Cannot be null</param>
        /// <param name="radObjectType">Type of the grouping object</param>
        /// <param name="oidRoadmap">Parent Object Id</param>
        /// <param name="readOnlyFlag">Denotes if this object is read only or not</param>
        /// <exception cref="Valnovex.RAD2D.Exceptions.RAD2dInvalidInput"> when line2d is null</exception>
        internal Line2d(RADInterop.Line2d line2d, RADInterop.ObjectType radObjectType, string oidRoadmap, bool readOnlyFlag)
             : base(line2d, (ObjectType)radObjectType, oidRoadmap, readOnlyFlag)
        {
        }

        /// <summary>
        /// Finalizing
        /// </summary>
        ~Line2d()
        {
            // Passes false so Dispose(bool) knows the call comes from the garbage collector rather
            // than from Dispose(). Because Dispose() suppresses finalization, this runs only for
            // wrappers that were never disposed explicitly.
            Dispose(false);
        }
        #endregion

        #region "Internal Properties"
        /// <summary>
        /// Internal method to return hold Com Line object
        /// </summary>
        /// <exception cref="Valnovex.RAD2D.Exceptions.Rad2dStalePointerException"> If the object is no more valid </exception>
        internal RADInterop.Line2d ComRadLine2d
        {
            // Every other member reaches the COM line through this getter, so a stale line
            // surfaces here first. Callers inside a try block see the failure routed through
            // HandleRADError.
            get
            {
                // ComRadObject is held by the base class. The cast to the interop line interface
                // leaves a null reference as null, and throws InvalidCastException for an object
                // that is not a line.
                RADInterop.Line2d oLine = (RADInterop.Line2d)ComRadObject;
                // A null reference means the line is gone. The getter throws
                // Rad2dStalePointerException here, so no member goes on to call into an empty
                // reference.
                if (oLine == null)
                {
                    throw new Rad2dStalePointerException("Line2d is invalid/stale.");
                }
                return oLine;
            }
        }

        /// <summary>
        /// Returns the persist key 
        /// </summary>
        private int ComPersistKey
        {
            // The persist key is fetched from COM once and cached in m_iComPersistKey. The
            // AttributeSets, Relationships, LinearStyle and segment-style wrappers all reuse it.
            get
            {
                // Zero serves as the "not fetched yet" marker. A key that parses to 0 therefore
                // never sticks, and the COM lookup repeats on every access.
                if (m_iComPersistKey == 0)
                {
                    String strKey = null;
                    // Any COM failure while reading the key is reported as
                    // Rad2dExpectedObjectIsNullException. Callers therefore get one exception type
                    // whether COM failed or returned a bad key.
                    try
                    {
                        // get_Key is the interop form of the COM Key property. The key comes back
                        // as a string and must be converted before the wrappers can use it.
                        strKey = ComRadLine2d.get_Key(false);
                    }
                    catch
                    {
                        throw new Rad2dExpectedObjectIsNullException("Could not get PersistKey from Com Object", m_log);
                    }

                    // The key must parse as an Int32: "1234" caches 1234, while a non-numeric
                    // string throws. When TryParse fails it writes 0 into m_iComPersistKey, so the
                    // cache stays unset and the next access retries.
                    if (!int.TryParse(strKey, out m_iComPersistKey))
                    {
                        throw new Rad2dExpectedObjectIsNullException("Could not get PersistKey from Com Object", m_log);
                    }
                }

                return m_iComPersistKey;
            }
        }
        #endregion



        #region "Implementation"
        #region "Methods"

        /// <summary>
        /// Adds a segmented style to the Object
        /// </summary>
        /// <param name="x1"> Specifies the X coordinate of the start point of the range.</param>
        /// <param name="y1">Specifies the Y coordinate of the start point of the range.</param>
        /// <param name="x2"> Specifies the X coordinate of the end point of the range.</param>
        /// <param name="y2"> Specifies the Y coordinate of the end point of the range.</param>
        /// <param name="linearStyle"> LinearStyle to be added. Supply null if you just want to add the range and retain existing Linear Style.</param>
        /// <exception cref="Valnovex.RAD2D.Exceptions.Rad2dInvalidComObject"> if unable to retrieve the COM object. </exception>
        /// <exception cref="Valnovex.RAD2D.Exceptions.Rad2dObjectReadOnlyException"> this object is read only </exception>
        public void AddSegmentedStyle
            (Double x1, Double y1, Double x2, Double y2, LinearStyle linearStyle = null)
        {
            // When ReadOnly is true the whole method is skipped, logging included, and the line is
            // left unchanged.
            if (ReadOnly == false)
            {
                // The ToString conversions and parameter logging happen only when m_bIsLogging is
                // set. With logging off, the method goes straight to the COM work.
                if (m_bIsLogging == true)
                {
                    m_log.LogFunctionStart("Line2d.AddSegmentedStyle", this, 5);
                    m_log.LogParameter("In", "System.Double", x1.ToString());
                    m_log.LogParameter("In", "System.Double", y1.ToString());
                    m_log.LogParameter("In", "System.Double", x2.ToString());
                    m_log.LogParameter("In", "System.Double", y2.ToString());
                    m_log.LogParameter("In", linearStyle);
                }
                try
                {

                    // The line is fetched inside the try block. A Rad2dStalePointerException from
                    // ComRadLine2d then reaches HandleRADError like any COM failure.
                    RADInterop.Line2d line2d = ComRadLine2d;
                    if (line2d == null)
                    {
                        throw new Rad2dInvalidComObject("this.ComRadLine2d object is null", m_log);
                    }

                    // A null style means "add the range and keep the current style".
                    // System.Reflection.Missing.Value is the interop marker for an omitted
                    // optional COM argument, so COM receives only the four coordinates.
                    if (linearStyle == null)
                    {
                        line2d.AddSegmentedStyle(x1, y1, x2, y2, System.Reflection.Missing.Value);
                    }
                    else
                    {
                        // The wrapper's ComRadObject supplies the raw COM style. A null here is
                        // reported before the line is touched, so COM never receives an empty
                        // style.
                        RADInterop.LinearStyle oLinearStyle = linearStyle.ComRadObject;
                        if (oLinearStyle == null)
                        {
                            throw new Rad2dInvalidComObject("ComRadLinearStyle method returned null com object", m_log);
                        }
                        // The range is passed exactly as given: (x1, y1) first and (x2, y2)
                        // second, with no reordering or clipping in this wrapper.
                        line2d.AddSegmentedStyle(x1, y1, x2, y2, oLinearStyle);

                        // The COM style that the wrapper handed out is released once the line has
                        // taken it. This runs only when the AddSegmentedStyle call above returned
                        // without throwing.
                        linearStyle.ReleaseComLinearStyle();
                    }
                }
                catch (Exception ex)
                {
                    string ErrorMsg = "Error in Line2d.AddSegmentedStyle wrapper method";
                    // The fixed message and the exception go to HandleRADError. If that call
                    // returns, execution falls through to the end-of-call log.
                    HandleRADError(ex, ErrorMsg);
                }
                if (m_bIsLogging == true)
                {
                    m_log.LogFunctionEnd("Line2d.AddSegmentedStyle");
                }
            }
        }

        /// <summary>
        /// Adds a segmented style by parameter to the Object. The parameter range is between 0 and 1.
        /// </summary>
        /// <param name="p1"> Specifies the Parameter of the start point of the range.</param>
        /// <param name="p2">Specifies the Parameter of the end point of the range.</param>
        /// <param name="linearStyle">Specifies LinearStyle to be added.</param>
        /// <exception cref="Valnovex.RAD2D.Exceptions.RAD2dInvalidInput"> If the input parameters are not valid.</exception>
        /// <exception cref="Valnovex.RAD2D.Exceptions.Rad2dInvalidComObject"> if unable to retrieve the COM object. </exception>
        /// <exception cref="Valnovex.RAD2D.Exceptions.Rad2dObjectReadOnlyException"> this object is read only </exception>
        /// 
        public void AddSegmentedStyleByParameter(Double p1, Double p2, LinearStyle linearStyle)
        {

            // The summary gives the parameter range as 0 to 1, but p1 and p2 are forwarded without
            // checks. Values outside that range are left for COM to accept or reject.
            if (ReadOnly == false)
            {

                if (m_bIsLogging == true)
                {
                    m_log.LogFunctionStart("Line2d.AddSegmentedStyleByParameter", this, 5);
                    m_log.LogParameter("In", "System.Double", p1.ToString());
                    m_log.LogParameter("In", "System.Double", p2.ToString());
                    m_log.LogParameter("In", linearStyle);
                }

                try
                {
                    RADInterop.Line2d line2d = ComRadLine2d;
                    if (line2d == null)
                    {
                        throw new Rad2dInvalidComObject("this.ComRadLine2d object is null", m_log);
                    }

                    // Unlike AddSegmentedStyle, a style is required here. A null style throws
                    // before any COM call, so there is no "range only" form by parameter.
                    if (linearStyle == null)
                    {
                        throw new Rad2dExpectedObjectIsNullException("LinearStyle object is null");
                    }


                    RADInterop.LinearStyle oLinearStyle = linearStyle.ComRadObject;
                    if (oLinearStyle == null)
                    {
                        throw new Rad2dInvalidComObject("ComRadLinearStyle method returned null com object", m_log);
                    }

                    // p1 and p2 are positions along the line, not coordinates. These are the same
                    // kind of values that GetSegmentedStyleByParameter returns.
                    line2d.AddSegmentedStyleByParameter(p1, p2, oLinearStyle);

                    // As in AddSegmentedStyle, the wrapper's COM style is released only after the
                    // line has accepted it without an exception.
                    linearStyle.ReleaseComLinearStyle();

                }
                catch (Exception ex)
                {
                    HandleRADError(ex, "Error in Line2d.AddSegmentedStyleByParameter method");

                }
                if (m_bIsLogging == true)
                {
                    m_log.LogFunctionEnd("Line2d.AddSegmentedStyleByParameter");
                }
            }
        }


        /// <summary>
        /// Returns the Count of the Segmented style present on the Object
        /// </summary>
        /// <exception cref="Valnovex.RAD2D.Exceptions.Rad2dInvalidComObject"> if unable to retrieve the COM object. </exception>
        /// <exception cref="Valnovex.RAD2D.Exceptions.Rad2dObjectReadOnlyException"> this object is read only </exception>
        public int SegmentedStyleCount
        {
            get
            {
                // iCount starts at 0, and that is what the caller receives if the COM read fails
                // and HandleRADError returns.
                int iCount = 0;

                if (m_bIsLogging == true)
                {
                    m_log.LogFunctionStart("Line2d.SegmentedStyleCount", this, 1);
                }

                try
                {
                    // This read has no ReadOnly check and no separate null test. A stale line
                    // throws from ComRadLine2d inside the try block and is handled like any other
                    // COM error.
                    iCount = ComRadLine2d.SegmentedStyleCount;
                }
                catch (Exception ex)
                {
                    string ErrorMsg = "Error in Line2d.SegmentedStyleCount wrapper method";
                    HandleRADError(ex, ErrorMsg);
                }

                if (m_bIsLogging == true)
                {
                    m_log.LogParameter("Return", "System.Int32", iCount.ToString());
                    m_log.LogFunctionEnd("Line2d.SegmentedStyleCount");
                }
                return iCount;
            }
        }



        /// <summary>
        /// Removes all the segmented Styles from the Object
        /// </summary>
        /// <exception cref="Valnovex.RAD2D.Exceptions.Rad2dInvalidComObject"> if unable to retrieve the COM object. </exception>
        /// <exception cref="Valnovex.RAD2D.Exceptions.Rad2dObjectReadOnlyException"> this object is read only </exception>
        public void RemoveAllSegmentedStyles()
        {
            // Skipped entirely when ReadOnly is true. Nothing is removed and nothing is logged.
            if (ReadOnly == false)
            {
                if (m_bIsLogging == true)
                {
                    m_log.LogFunctionStart("Line2d.RemoveAllSegmentedStyles", this, 1);
                }
                try
                {
                    RADInterop.Line2d line2d = ComRadLine2d;
                    if (line2d == null)
                    {
                        throw new Rad2dInvalidComObject("this.ComRadLine2d returned null object", m_log);
                    }

                    // Clears every segmented style in one COM call. Afterwards SegmentedStyleCount
                    // is expected to read 0 unless COM keeps a base entry, which this wrapper does
                    // not check.
                    line2d.RemoveAllSegmentedStyles();

                }
                catch (Exception ex)
                {
                    string ErrorMsg = "Error in Line2d.RemoveAllSegmentedStyles wrapper  method";
                    HandleRADError(ex, ErrorMsg);

                }
                if (m_bIsLogging == true)
                {
                    m_log.LogFunctionEnd("Line2d.RemoveAllSegmentedStyles");
                }
            }
        }

        /// <summary>
        /// Removes all the segmented Styles from the Object between the given points
        /// </summary>
        /// <param name="x1"> Specifies the X coordinate of the start point of the range.</param>
        /// <param name="y1">Specifies the Y coordinate of the start point of the range.</param>
        /// <param name="x2"> Specifies the X coordinate of the end point of the range.</param>
        /// <param name="y2"> Specifies the Y coordinate of the end point of the range.</param>
        /// <exception cref="Valnovex.RAD2D.Exceptions.Rad2dInvalidComObject"> if unable to retrieve the COM object. </exception>
        /// <exception cref="Valnovex.RAD2D.Exceptions.Rad2dObjectReadOnlyException"> this object is read only </exception>
        public void RemoveAllSegmentedStylesBetween(Double x1, Double y1, Double x2, Double y2)
        {
            // Skipped entirely when ReadOnly is true, like the other style-removal methods.
            if (ReadOnly == false)
            {
                if (m_bIsLogging == true)
                {
                    m_log.LogFunctionStart("Line2d.RemoveAllSegmentedStylesBetween", this, 4);
                    m_log.LogParameter("In", "System.Double", x1.ToString());
                    m_log.LogParameter("In", "System.Double", y1.ToString());
                    m_log.LogParameter("In", "System.Double", x2.ToString());
                    m_log.LogParameter("In", "System.Double", y2.ToString());
                }
                try
                {
                    RADInterop.Line2d line2d = ComRadLine2d;
                    if (line2d == null)
                    {
                        throw new Rad2dInvalidComObject("this.ComRadLine2d returned null object", m_log);
                    }

                    // Both points go to COM as given. This wrapper does not order them or test
                    // whether they lie on the line, so those rules are enforced, if at all, by
                    // COM.
                    line2d.RemoveAllSegmentedStylesBetween(x1, y1, x2, y2);

                }
                catch (Exception ex)
                {
                    string ErrorMsg = "Error in Line2d.RemoveAllSegmentedStyles wrapper  method";
                    HandleRADError(ex, ErrorMsg);

                }
                // The end-of-call entry uses the name of RemoveAllSegmentedStyles. Log readers
                // should expect that name for this method as well.
                if (m_bIsLogging == true)
                {
                    m_log.LogFunctionEnd("Line2d.RemoveAllSegmentedStyles");
                }
            }
        }


        /// <summary>
        ///  Removes the  segmented style at given Index from the Object
        /// </summary>
        /// <param name="index"> Specifies the index for the requested segmented style.</param>
        /// <exception cref="Valnovex.RAD2D.Exceptions.Rad2dInvalidComObject"> if unable to retrieve the COM object. </exception>
        /// <exception cref="Valnovex.RAD2D.Exceptions.Rad2dObjectReadOnlyException"> this object is read only </exception>
        public void RemoveSegmentedStyle(int index)
        {
            // Skipped entirely when ReadOnly is true.
            if (ReadOnly == false)
            {
                if (m_bIsLogging == true)
                {
                    m_log.LogFunctionStart("Line2d.RemoveSegmentedStyle", this, 1);
                    m_log.LogParameter("In", "System.Int32", index.ToString());
                }
                try
                {
                    RADInterop.Line2d line2d = ComRadLine2d;
                    if (line2d == null)
                    {
                        throw new Rad2dInvalidComObject("this.ComRadLine2d returned null object", m_log);
                    }

                    // index is forwarded without a range check. Unlike SetSegmentedStyle, even a
                    // negative index reaches COM, and an index past SegmentedStyleCount is
                    // reported by COM through HandleRADError.
                    line2d.RemoveSegmentedStyle(index);

                }
                catch (Exception ex)
                {
                    string ErrorMsg = "Error in Line2d.RemoveSegmentedStyle wrapper  method";
                    HandleRADError(ex, ErrorMsg);

                }
                if (m_bIsLogging == true)
                {
                    m_log.LogFunctionEnd("Line2d.RemoveSegmentedStyle");
                }
            }
        }

        /// <summary>
        /// Scales the Object by the Specified factor
        /// </summary>
        /// <param name="factor"> Specifies the Scale Factor. A value less than 1.0 reduces the size, a value greater than 1.0 increases the size.</param>
        public void ScaleObject(Double factor)
        {
            // Skipped entirely when ReadOnly is true.
            if (ReadOnly == false)
            {
                if (m_bIsLogging == true)
                {
                    m_log.LogFunctionStart("Line2d.ScaleObject", this, 1);
                    m_log.LogParameter("In", "System.Double", factor.ToString());
                }
                try
                {
                    RADInterop.Line2d line2d = ComRadLine2d;
                    if (line2d == null)
                    {
                        throw new Rad2dInvalidComObject("this.ComRadLine2d returned null object", m_log);
                    }

                    // factor reaches COM unchanged. For example, 2.0 asks COM to double the line's
                    // size and 0.5 to halve it. Zero and negative factors are not filtered here.
                    line2d.ScaleObject(factor);

                }
                catch (Exception ex)
                {

                    HandleRADError(ex, "Error in Line2d.ScaleObject wrapper method");

                }
                if (m_bIsLogging == true)
                {
                    m_log.LogFunctionEnd("Line2d.ScaleObject");
                }
            }
        }




        /// <summary>
        /// Sets the End Point of the Object
        /// </summary>
        /// <param name="x">Specifies the new X value.</param>
        /// <param name="y"> Specifies the new Y value.</param>
        /// <exception cref="Valnovex.RAD2D.Exceptions.Rad2dInvalidComObject"> if unable to retrieve the COM object. </exception>
        /// <exception cref="Valnovex.RAD2D.Exceptions.Rad2dObjectReadOnlyException"> this object is read only </exception>
        public void SetEndPoint(Double x, Double y)
        {
            // Skipped entirely when ReadOnly is true.
            if (ReadOnly == false)
            {
                if (m_bIsLogging == true)
                {
                    m_log.LogFunctionStart("Line2d.SetEndPoint", this, 2);
                    m_log.LogParameter("In", "System.Double", x.ToString());
                    m_log.LogParameter("In", "System.Double", y.ToString());
                }
                try
                {
                    RADInterop.Line2d line2d = ComRadLine2d;
                    if (line2d == null)
                    {
                        throw new Rad2dInvalidComObject("this.ComRadLine2d returned null object", m_log);
                    }

                    // Only the end point is sent. This wrapper does not touch the start point, so
                    // any change to Length or Angle comes from COM recomputing them.
                    line2d.SetEndPoint(x, y);

                }
                catch (Exception ex)
                {

                    HandleRADError(ex, "Error in Line2d.SetMajorAxis wrapper method");
                }
                if (m_bIsLogging == true)
                {
                    m_log.LogFunctionEnd("Line2d.SetEndPoint");
                }
            }
        }

        /// <summary>
        /// Sets the geometry of Object
        /// </summary>
        /// <param name="lineGeomObj"> Specifies A LineGeometry2d object</param>
        /// <exception cref="Valnovex.RAD2D.Exceptions.Rad2dInvalidComObject"> if unable to retrieve the COM object. </exception>
        /// <exception cref="Valnovex.RAD2D.Exceptions.Rad2dObjectReadOnlyException"> this object is read only </exception>
        public void SetGeometry(LineGeometry2d lineGeomObj)
        {
           // Skipped entirely when ReadOnly is true.
           if (ReadOnly == false)
            {
                if (m_bIsLogging == true)
                {
                    m_log.LogFunctionStart("Line2d.SetGeometry", this, 1);
                    m_log.LogParameter("In", lineGeomObj);
                }
                // A null lineGeomObj throws NullReferenceException inside this try block when its
                // COM geometry is requested, so it ends up in HandleRADError.
                try
                {
                    RADInterop.Line2d line2d = ComRadLine2d;
                    if (line2d == null)
                    {
                        throw new Rad2dInvalidComObject("this.ComRadLine2d returned null object", m_log);
                    }

                    // get the geometry from RAD.NET object and send as input
                    RADInterop.LineGeometry2d oLineGeom = lineGeomObj.GetInternalComRadLineGeometry2d();
                    // A wrapper with no COM geometry inside is stopped here, so SetGeometry on the
                    // COM line never receives null.
                    if (oLineGeom == null)
                    {
                        throw new Rad2dInvalidComObject("GetInternalComRadellipseGeometry2d method returned null COM object", m_log);
                    }

                    // The line takes its whole geometry from the given object in one call, rather
                    // than having its points set one at a time.
                    line2d.SetGeometry(oLineGeom);

                }
                catch (Exception ex)
                {

                    HandleRADError(ex, "Error in Line2d.SetGeometry wrapper method");
                }
                if (m_bIsLogging == true)
                {
                    m_log.LogFunctionEnd("Line2d.SetGeometry");
                }
            }
        }

        /// <summary>
        /// Sets the KeyPoint Handler
        /// </summary>
        /// <param name="keyPointHandler">Specifies the key point handler object(e.g. linear Handler object).</param>
        /// <exception cref="Valnovex.RAD2D.Exceptions.RAD2dInvalidInput"> If input handler object cannot retrieved from the COM</exception>
        /// <exception cref="Valnovex.RAD2D.Exceptions.Rad2dInvalidComObject"> if unable to retrieve the COM object. </exception>
        /// <exception cref="Valnovex.RAD2D.Exceptions.Rad2dObjectReadOnlyException"> this object is read only </exception>
        public void SetKeyPointHandler(object keyPointHandler)
        {

            // This method has no ReadOnly check. The handler is set whether or not the line is
            // read-only.
            if (m_bIsLogging == true)
            {
                m_log.LogFunctionStart("Line2d.SetKeyPointHandler", this, 1);
                m_log.LogParameter("In", keyPointHandler);
            }

            try
            {

                // keyPointHandler is typed as object but must be a DrawingObjectBase wrapper. Any
                // other type throws InvalidCastException, and null throws NullReferenceException
                // on ComRadObject. Both happen inside the try block.
                object oHandler = ((DrawingObjectBase)keyPointHandler).ComRadObject;
                if (oHandler == null)
                {
                    throw new RAD2dInvalidInput("Cannot get the valid handle object from COM", m_log);
                }

                RADInterop.Line2d line2d = ComRadLine2d;
                if (line2d == null)
                {
                    throw new Rad2dInvalidComObject("GetInternalComRadEllipticalArcGeometry2d method returned null COM object", m_log);
                }

                // COM receives the unwrapped handler object, not the wrapper. The caller's wrapper
                // stays the owner of that COM reference.
                line2d.SetKeyPointHandler(oHandler);

            }
            catch (Exception ex)
            {
                HandleRADError(ex, "Error in line2d.SetKeyPointHandler wrapper method");
            }

            if (m_bIsLogging == true)
            {
                m_log.LogFunctionEnd("Line2d.SetKeyPointHandler");
            }
        }


        /// <summary>
        /// Sets a segmented style to the Object
        /// </summary>
        /// <param name="index"> Specifies the index for the requested segmented style.</param>
        /// <param name="linearStyle">The Linear Style to be replaced.</param>
        /// <exception cref="Valnovex.RAD2D.Exceptions.RAD2dInvalidInput"> if input are not valid</exception>
        /// <exception cref="Valnovex.RAD2D.Exceptions.Rad2dInvalidComObject"> if unable to retrieve the COM object. </exception>
        /// <exception cref="Valnovex.RAD2D.Exceptions.Rad2dObjectReadOnlyException"> this object is read only </exception>
        public void SetSegmentedStyle(int index, LinearStyle linearStyle)
        {
            // This method has no ReadOnly check. An existing segment style can be replaced on a
            // read-only line.
            if (m_bIsLogging == true)
            {
                m_log.LogFunctionStart("Line2d.SetSegmentedStyle", this, 2);
                m_log.LogParameter("In", "System.Int32", index.ToString());
                m_log.LogParameter("In", linearStyle);
            }

            try
            {
                object oLinearStyle = null;
                // Bad input is rejected before COM is reached, but only at the low end. For
                // example, index -1 throws RAD2dInvalidInput here, while index 5 on a line with
                // two segments reaches COM and fails there.
                if (linearStyle == null || index < 0)
                {
                    throw new RAD2dInvalidInput("Line2d.SetSegmentedStyle failed", m_log);
                }
                    
                // The raw COM style is taken from the wrapper first, so that a wrapper holding no
                // COM object is reported before the line is fetched.
                oLinearStyle = linearStyle.ComRadObject;
                if (oLinearStyle == null)
                {
                    throw new Rad2dInvalidComObject("GetComLinearStyle method returned null COM object", m_log);
                }

                RADInterop.Line2d line2d = ComRadLine2d;
                if (line2d == null)
                {
                    throw new Rad2dInvalidComObject("this.ComRadline2d method returned null COM object", m_log);
                }


                // Replaces the style at index in place. The range of that segment is not passed
                // and so is left as it was.
                line2d.SetSegmentedStyle(index, oLinearStyle);
                
                // Releases the wrapper's COM style after a successful replacement, matching
                // AddSegmentedStyle and AddSegmentedStyleByParameter.
                linearStyle.ReleaseComLinearStyle();

            }
            catch (Exception ex)
            {
                HandleRADError(ex, "Error in line2d.SetSegmentedStyle wrapper method");
            }

            if (m_bIsLogging == true)
            {
                m_log.LogFunctionEnd("Line2d.SetSegmentedStyle");
            }
        }


        /// <summary>
        /// Sets the Start Point of the Object
        /// </summary>
        /// <param name="x">Specifies the new X value.</param>
        /// <param name="y"> Specifies the new Y value.</param>
        /// <exception cref="Valnovex.RAD2D.Exceptions.Rad2dInvalidComObject"> if unable to retrieve the COM object. </exception>
        public void SetStartPoint(Double x, Double y)
        {
            // Skipped entirely when ReadOnly is true.
            if (ReadOnly == true)
            {
                return;
            }
            if (m_bIsLogging == true)
            {
                m_log.LogFunctionStart("Line2d.SetStartPoint", this, 2);
                m_log.LogParameter("In", "System.Double", x.ToString());
                m_log.LogParameter("In", "System.Double", y.ToString());
            }
            try
            {
                RADInterop.Line2d line2d = ComRadLine2d;
                if (line2d == null)
                {
                    throw new Rad2dInvalidComObject("this.ComRadline2d returned null object", m_log);
                }

                // Only the start point is sent. The end point is not touched by this wrapper.
                line2d.SetStartPoint(x, y);

            }
            catch (Exception ex)
            {
                HandleRADError(ex, "Error in m_bIsLogging2d.SetStartPoint wrapper method");
            }
            if (m_bIsLogging == true)
            {
                m_log.LogFunctionEnd("Line2d.SetStartPoint");
            }
        }

        /// <summary>
        /// This method is used to modify a line to conform to a second line or surface. The first line is trimmed so that it terminates at the second.
        /// </summary>
        /// <param name="x">Specifies the x coordinate of a point on the line to be trimmed (keeped).</param>
        /// <param name="y">Specifies the y coordinate of a point on the line to be trimmed (keeped).</param>
        /// <param name="cutObj1">Specifies Line2d object to be trimmed.</param>
        /// <param name="cutObj2">Specifies the line or surface to which the line is to be trimmed (cut line).</param>
        /// <exception cref="Valnovex.RAD2D.Exceptions.Rad2dInvalidComObject"> if unable to retrieve the COM object. </exception>
        /// <exception cref="Valnovex.RAD2D.Exceptions.Rad2dObjectReadOnlyException"> this object is read only </exception>
        public void Trim(Double x, Double y, object cutObj1, object cutObj2)
        {
            // This method has no ReadOnly check. A read-only line can still be asked to trim.
            if (m_bIsLogging == true)
            {
                m_log.LogFunctionStart("Line2d.Trim", this, 4);
                m_log.LogParameter("In", "System.Double", x.ToString());
                m_log.LogParameter("In", "System.Double", y.ToString());
                m_log.LogParameter("In", cutObj1);
                m_log.LogParameter("In", cutObj2);
                
            }
            try
            {
                // The line's own COM object is fetched first, so a stale line fails before either
                // argument is unwrapped.
                RADInterop.Line2d oLine2d = ComRadLine2d;
                if (oLine2d == null)
                {
                    throw new Rad2dInvalidComObject("this.ComRadLine2d returned null object", m_log);
                }

                // cutObj1 and cutObj2 must both be DrawingObjectBase wrappers. Each one is
                // unwrapped to its COM object, and a failed cast or a null COM object on either
                // stops the call before COM is reached.
                object oComCutObj1 = ((DrawingObjectBase)cutObj1).ComRadObject;
                if (oComCutObj1 == null)
                {
                    throw new Rad2dInvalidComObject("object retrieved from COM is null", m_log);
                }

                object oComCutObj2 = ((DrawingObjectBase)cutObj2).ComRadObject;
                if (oComCutObj2 == null)
                {
                    throw new Rad2dInvalidComObject("Line2d object retrieved from COM is null", m_log);
                }

                // (x, y) marks the part of the line to keep. Both unwrapped objects are passed to
                // COM in the same order the caller gave them.
                oLine2d.Trim(x, y, oComCutObj1, oComCutObj2);

            }
            catch (Exception ex)
            {
                HandleRADError(ex, "Error in Line2d.Trim wrapper method");
                
            }
            if (m_bIsLogging == true)
            {
                m_log.LogFunctionEnd("Line2d.Trim");
            }
        }

        /// <summary>
        /// This method is used to trim a line to another line or surface
        /// </summary>
        /// <param name="xKeep">Specifies the x coordinate of a point on the line to be trimmed (keeped).</param>
        /// <param name="yKeep">Specifies the y coordinate of a point on the line to be trimmed (keeped).</param>
        /// <param name="targetObj">Specifies the object to trim with respect to.</param>
        /// <param name="xTargetKeep">Specifies the x coordinate of a point on the target object indicating which piece to keep.</param>
        /// <param name="yTargetKeep">Specifies the y coordinate of a point on the target object indicating which piece to keep.</param>
        /// <exception cref="Valnovex.RAD2D.Exceptions.Rad2dInvalidComObject"> if unable to retrieve the COM object. </exception>
        /// <exception cref="Valnovex.RAD2D.Exceptions.Rad2dObjectReadOnlyException"> this object is read only </exception>
        public void CornerTrim(Double xKeep, Double yKeep, DrawingObjectBase targetObj,Double xTargetKeep, Double yTargetKeep)
        {
            // Skipped entirely when ReadOnly is true.
            if (ReadOnly == false)
            {
                if (m_bIsLogging == true)
                {
                    m_log.LogFunctionStart("Line2d.CornerTrim", this, 5);
                    m_log.LogParameter("In", "System.Double", xKeep.ToString());
                    m_log.LogParameter("In", "System.Double", yKeep.ToString());
                    m_log.LogParameter("In", targetObj);
                    m_log.LogParameter("In", "System.Double", xTargetKeep.ToString());
                    m_log.LogParameter("In", "System.Double", yTargetKeep.ToString());
                }
                try
                {
                    // A null target is rejected as invalid input before its COM object is read.
                    // This avoids a NullReferenceException from the ComRadObject access below.
                    if (targetObj == null)
                    {
                        throw new RAD2dInvalidInput("Input parameter targetobject is null", m_log);
                    }

                    // The target is unwrapped to its raw COM object, because the COM CornerTrim
                    // call works with COM objects, not wrappers.
                    object oComTargetObj = targetObj.ComRadObject;

                    if (oComTargetObj == null)
                    {
                        throw new Rad2dInvalidComObject("object retrieved from COM is null", m_log);
                    }

                    RADInterop.Line2d oLine2d = ComRadLine2d;
                    if (oLine2d == null)
                    {
                        throw new Rad2dInvalidComObject("this.ComRadline2d returned null COM object", m_log);
                    }
                    
                    // Two pairs of points choose what survives. (xKeep, yKeep) picks the piece of
                    // this line, and (xTargetKeep, yTargetKeep) picks the piece of the target.
                    // Both are passed straight through.
                    oLine2d.CornerTrim(xKeep, yKeep, oComTargetObj, xTargetKeep, yTargetKeep);

                }
                catch (Exception ex)
                {
                    HandleRADError(ex, "Error in line2d.CornerTrim wrapper method");

                }
                if (m_bIsLogging == true)
                {
                    m_log.LogFunctionEnd("Line2d.CornerTrim");
                }
            }
        }

        /// <summary>
        /// This method is used to extend a curve to the target pointObj
        /// </summary>
        /// <param name="x">Specifies the x coordinate of the point indicating which end of the curve undergoes the operation.</param>
        /// <param name="y">Specifies the y coordinate of the point indicating which end of the curve undergoes the operation.</param>
        /// <param name="targetObj">Specifies the target object to which the curve is to be extended. This must be  degenerate point.</param>
        /// <exception cref="Valnovex.RAD2D.Exceptions.Rad2dInvalidComObject"> if unable to retrieve the COM object. </exception>
        /// <exception cref="Valnovex.RAD2D.Exceptions.Rad2dObjectReadOnlyException"> this object is read only </exception>
        public void Extend(Double x, Double y, DrawingObjectBase targetObj)
        {
            // This method has no ReadOnly check. Extend runs even on a read-only line.
            if (m_bIsLogging == true)
            {
                m_log.LogFunctionStart("Line2d.Extend", this, 3);
                m_log.LogParameter("In", "System.Double", x.ToString());
                m_log.LogParameter("In", "System.Double", y.ToString());
                m_log.LogParameter("In", targetObj);
            }
            try
            {
                // Null is rejected before its COM object is read, just as in CornerTrim.
                if (targetObj == null)
                {
                    throw new RAD2dInvalidInput("Input parameter targetobject is null", m_log);
                }

                object oComTargetObj = targetObj.ComRadObject;
                
                if (oComTargetObj == null)
                {
                    throw new Rad2dInvalidComObject("COMRADobject is null ", m_log);
                }

                RADInterop.Line2d oLine2d = ComRadLine2d;
                if (oLine2d == null)
                {
                    throw new Rad2dInvalidComObject("object retrieved from COM is null", m_log);
                }

                // (x, y) tells COM which end of the line to extend toward the target. This wrapper
                // does not check that the target is the degenerate point the summary requires.
                oLine2d.Extend(x, y, oComTargetObj);

            }
            catch (Exception ex)
            {

                HandleRADError(ex, "Error in line2d.Extend wrapper method");
            }
            if (m_bIsLogging == true)
            {
                m_log.LogFunctionEnd("Line2d.Extend");
            }
        }

        /// <summary>
        /// Gets the line geometry of the Object
        /// </summary>
        /// <returns> returns the LineGeometry2d object for this Line object</returns>
        /// <exception cref="Valnovex.RAD2D.Exceptions.Rad2dInvalidComObject"> if unable to retrieve the COM object. </exception>
        /// <exception cref="Valnovex.RAD2D.Exceptions.Rad2dObjectReadOnlyException"> this object is read only </exception>
        public LineGeometry2d GetGeometry()
        {
            // geomLine stays null if any step fails and HandleRADError returns. Callers should
            // check for null before using the result.
            LineGeometry2d geomLine = null;
            if (m_bIsLogging == true)
            {
                m_log.LogFunctionStart("Line2d.GetGeometry", this, 0);
            }

            try
            {
                RADInterop.Line2d oLine2d = ComRadLine2d;
                if (oLine2d == null)
                {
                    throw new Rad2dInvalidComObject("this.oComRadLine2d returned null COM object", m_log);
                }

                // A null geometry from COM is treated as an error, so a successful call always
                // yields a wrapper.
                RADInterop.LineGeometry2d oComLineGeom = oLine2d.GetGeometry();
                if (oComLineGeom == null)
                {
                    throw new Rad2dInvalidComObject("GetGeometry returned null COM object", m_log);
                }

                // A new LineGeometry2d is built on every call. Two calls return two separate
                // wrappers around whatever COM handed back each time.
                geomLine = new LineGeometry2d(oComLineGeom);

            }
            catch (Exception ex)
            {
                HandleRADError(ex, "Error in Line2d.GetGeometry wrapper method");
            }

            if (m_bIsLogging == true)
            {
                m_log.LogParameter("Return", geomLine);
                m_log.LogFunctionEnd("Line2d.GetGeometry");
            }
            return geomLine;
        }

        /// <summary>
        /// Gets the KeyPoint for the Specified index
        /// </summary>
        /// <param name="index">Specifies the index of the key point (dependent on the type of object for which the key point applies).</param>
        /// <param name="x">Specifies the x coordinate of the key point.</param>
        /// <param name="y">Specifies the y coordinate of the key point.</param>
        /// <param name="z">Specifies the z coordinate of the key point.</param>
        /// <param name="keyPointType">Specifies the type of keypoint..</param>
        /// <param name="handleType">Specifies the type of the key point.</param>
        /// <exception cref="Valnovex.RAD2D.Exceptions.Rad2dInvalidComObject"> if unable to retrieve the COM object. </exception>
        /// <exception cref="Valnovex.RAD2D.Exceptions.Rad2dObjectReadOnlyException"> this object is read only </exception>
        public override void GetKeyPoint(int index, out Double x, out Double y, out Double z, out KeyPointType keyPointType, out HandleType handleType)
        {
            // C# requires every out parameter to be assigned on every path, including the one
            // where HandleRADError returns after a failure. In that case the caller sees zeros,
            // igNullKeyPoint and igHandleNone.
            x = 0.0; y = 0.0; z = 0.0; keyPointType = KeyPointType.igNullKeyPoint; handleType = HandleType.igHandleNone;
            if (m_bIsLogging == true)
            {
                m_log.LogFunctionStart("Line2d.GetKeyPoint", this, 6);
                m_log.LogParameter("In", "System.Int32", index.ToString());
            }

            try
            {

                RADInterop.Line2d oLine2d = ComRadLine2d;
                if (oLine2d == null)
                {
                    throw new Rad2dInvalidComObject("this.oComRadLine2d returned null COM object", m_log);
                }

                // COM fills interop enum locals by reference, because the wrapper's own enum types
                // cannot be passed to the interop signature.
                RADInterop.KeyPointType oKeyPointType = default(RADInterop.KeyPointType); RADInterop.HandleType oHandleType = default(RADInterop.HandleType);
                // x, y and z are passed by reference straight into COM, so they hold whatever COM
                // wrote even if a later step fails.
                oLine2d.GetKeyPoint(index, ref x, ref y, ref z, ref oKeyPointType, ref oHandleType );

                // The casts keep the underlying numeric value. The wrapper's KeyPointType and
                // HandleType must therefore number their members exactly as the interop enums do.
                keyPointType = (KeyPointType)oKeyPointType; handleType = (HandleType)oHandleType;
            }
            catch (Exception ex)
            {
                HandleRADError(ex, "Error in Line2d.GetKeyPoint wrapper method");
            }
            if (m_bIsLogging == true)
            {
                m_log.LogParameter("Out", "System.Double", x.ToString());
                m_log.LogParameter("Out", "System.Double", y.ToString());
                m_log.LogParameter("Out", "System.Double", z.ToString());
                // The enum type name and value name are logged, not the numbers, so the log shows
                // the wrapper enum member.
                m_log.LogParameter("Out", keyPointType.GetType().ToString(), keyPointType.ToString());
                m_log.LogParameter("Out", handleType.GetType().ToString(), handleType.ToString());
                m_log.LogFunctionEnd("Line2d.GetKeyPoint");
            }
        }

        /// <summary>
        /// Gets the segmented style by index
        /// </summary>
        /// <param name="index">Specifies the index for the requested segmented style.</param>
        /// <param name="x1"> Specifies the X coordinate of the start point of the range.</param>
        /// <param name="y1">Specifies the Y coordinate of the start point of the range.</param>
        /// <param name="x2"> Specifies the X coordinate of the end point of the range.</param>
        /// <param name="y2"> Specifies the Y coordinate of the end point of the range.</param>
        /// <param name="linearStyle">Object returned by the method.</param>
        /// <exception cref="Valnovex.RAD2D.Exceptions.Rad2dInvalidComObject"> if unable to retrieve the COM object. </exception>
        /// <exception cref="Valnovex.RAD2D.Exceptions.Rad2dObjectReadOnlyException"> this object is read only </exception>
        public void GetSegmentedStyle(int index, out double x1, out double y1, out double x2, out double y2, out LinearStyle linearStyle)
        {
            // Defaults are set for the out parameters. Coordinates 0 and a null style are what the
            // caller gets when the COM call or a later check fails.
            x1 = 0; y1 = 0; x2 = 0; y2 = 0;linearStyle = null;

            if (m_bIsLogging == true)
            {
                m_log.LogFunctionStart("Line2d.GetSegmentedStyle", this, 6);
                m_log.LogParameter("In", "System.Int32", index.ToString());
            }

            try
            {
                RADInterop.LinearStyle oLinearStyle = null;
                // One COM call returns both the range and the style at index. x1 to y2 are written
                // in place, so they may hold values even when the style check below fails.
                ComRadLine2d.GetSegmentedStyle(index, ref x1, ref y1, ref x2, ref y2, ref oLinearStyle);
                // The range alone is not accepted. Without a COM style the call fails, and
                // linearStyle stays null.
                if (oLinearStyle == null)
                {
                    throw new Rad2dInvalidComObject("ComRadLinearStyle returned null COM object", m_log);
                }

                // The raw COM style is released at once. The wrapper returned below does not hold
                // this reference.
                int iRefCount = System.Runtime.InteropServices.Marshal.ReleaseComObject(oLinearStyle);


                // The returned style is rebuilt from the line's identity plus the segment index.
                // It reaches the segment later through the persist key, not through a live COM
                // pointer. The LinearStyle getter uses the same constructor with index 0.
                linearStyle = new LinearStyle(OIDRoadmap, ComPersistKey, Document, LineObjectType, index);

            }
            catch (Exception ex)
            {

                HandleRADError(ex, "Error in Line2d.GetSegmentedStyle wrapper method");
            }

            if (m_bIsLogging == true)
            {
                m_log.LogParameter("Out", "System.Double", x1.ToString());
                m_log.LogParameter("Out", "System.Double", y1.ToString());
                m_log.LogParameter("Out", "System.Double", x2.ToString());
                m_log.LogParameter("Out", "System.Double", y2.ToString());
                m_log.LogParameter("Out", linearStyle);
                m_log.LogFunctionEnd("Line2d.GetSegmentedStyle");
            }
        }

        /// <summary>
        /// Gets the segmented style by index and parameters.
        /// </summary>
        /// <param name="index">Specifies the Index for which you want the segmented style by Parameter.</param>
        /// <param name="p1">Specifies the Parameter of the start point of the range.</param>
        /// <param name="p2">Specifies the Parameter of the end point of the range.</param>
        /// <param name="linearStyle">Specifies the linear style for the input index.</param>
        /// <exception cref="Valnovex.RAD2D.Exceptions.Rad2dInvalidComObject"> if unable to retrieve the COM object. </exception>
        /// <exception cref="Valnovex.RAD2D.Exceptions.Rad2dObjectReadOnlyException"> this object is read only </exception>
        public void GetSegmentedStyleByParameter(int index, out double p1, out double p2, out LinearStyle linearStyle)
        {
            // Defaults are set for the out parameters. 0, 0 and null are what the caller sees if
            // any step fails.
            p1 = 0; p2 = 0;linearStyle = null;

            if (m_bIsLogging == true)
            {
                m_log.LogFunctionStart("Line2d.GetSegmentedStyleByParameter", this, 4);
                m_log.LogParameter("In", "System.Int32", index.ToString());
            }

            try
            {
                RADInterop.LinearStyle oLinearStyle = null;
                // p1 and p2 come back as positions along the line, the form that
                // AddSegmentedStyleByParameter takes, rather than as coordinates.
                ComRadLine2d.GetSegmentedStyleByParameter(index, ref p1, ref p2, ref oLinearStyle);
                if (oLinearStyle == null)
                {
                    throw new Rad2dInvalidComObject("ComRadLinearStyle returned null COM object", m_log);
                }

                // As in GetSegmentedStyle, the raw COM style is released immediately, and the
                // returned wrapper is built from the key and the index.
                int iRefCount = System.Runtime.InteropServices.Marshal.ReleaseComObject(oLinearStyle);

                // Reading ComPersistKey here can throw on the first call if the key is missing or
                // not numeric. That exception is also routed through HandleRADError.
                linearStyle = new LinearStyle(OIDRoadmap, ComPersistKey, Document, LineObjectType, index);
            }
            catch (Exception ex)
            {

                HandleRADError(ex, "Error in Line2d.GetSegmentedStyleByParameter wrapper method");
            }

            if (m_bIsLogging == true)
            {
                m_log.LogParameter("Out", "System.Double", p1.ToString());
                m_log.LogParameter("Out", "System.Double", p2.ToString());
                m_log.LogParameter("Out", linearStyle);
                m_log.LogFunctionEnd("Line2d.GetSegmentedStyleByParameter");
            }

        }

        /// <summary>
        /// Returns the intersection point and cut object,if any, of the segment containing the specifiedpoint at the specified tolerance. 
        /// </summary>
        /// <param name="x">Specifies the X coordinate of the location for the segment intersection check.</param>
        /// <param name="y">Specifies the Y coordinate of the location for the segment intersection check.</param>
        /// <param name="arraySize">Specifies the maximum number of intersecting objects to be retrieved.</param>
        /// <param name="intersectingObjectsArray">Specifies an array of intersecting empty objects to be returned. The intersecting objects can be either file geometry, elements, relationships, or secondary features.</param>
        /// <param name="startX">Specifies the X coordinate of the intersection point of the segment to be wrapped with the cutObj.</param>
        /// <param name="startY">Specifies the Y coordinate of the intersection point of the segment to be wrapped with the cutObj.</param>
        /// <param name="endX">Specifies the X coordinate of the intersection point with the Wrap Segment where the remainder wraps.</param>
        /// <param name="endY">Specifies the Y coordinate of the intersection point with the Wrap Segment where the remainder wraps.</param>
        /// <param name="startCutObject">Returns the intersecting object corresponding to the cut position for the start of the styled range. This can be either a Line2d or Arc2d object.</param>
        /// <param name="endCutObject">Returns the intersecting object cooresponding to the cut position for the end of the styled range.This can be either a Line2d or Arc2d object.</param>
        /// <exception cref="Valnovex.RAD2D.Exceptions.Rad2dInvalidComObject"> if unable to retrieve the COM object. </exception>
        /// <exception cref="Valnovex.RAD2D.Exceptions.Rad2dObjectReadOnlyException"> this object is read only </exception>
        public void GetSegmentIntersections(Double x , Double y , int arraySize, Collection<object> intersectingObjectsArray, out Double startX, out Double startY, out Double endX, out Double endY, out object startCutObject, out object endCutObject)
        {
            // The outputs start at zero and null. The cut objects stay null unless every step
            // succeeds.
            startX = 0; startY = 0; endX = 0; endY = 0; startCutObject = null; endCutObject = null;

            if (m_bIsLogging == true)
            {
                m_log.LogFunctionStart("Line2d.GetSegmentIntersections", this, 10);
                m_log.LogParameter("In", "System.Double", x.ToString());
                m_log.LogParameter("In", "System.Double", y.ToString());
                m_log.LogParameter("In", "System.Int32", arraySize.ToString());
                m_log.LogParameter<object>("In", intersectingObjectsArray);
            }

            try
            {
                RADInterop.Line2d oLine2d = ComRadLine2d;
                if (oLine2d == null)
                {
                    throw new Rad2dInvalidComObject("this.ComRadLine2d returned null COM object", m_log);
                }

                object oStartCut = null;object oEndCut = null;

                // intersectingObjectsArray is handed straight to COM for filling, and arraySize
                // caps how many entries COM should return. Nothing here checks arraySize against
                // the collection's current size.
                oLine2d.GetSegmentIntersections(x, y, arraySize, intersectingObjectsArray, ref startX, ref startY, ref endX, ref endY, ref oStartCut, ref oEndCut);

                // Both cut objects must come back. The wrapping below runs only after both checks
                // pass, so startCutObject and endCutObject are either both set or both null, even
                // when startX to endY were already filled.
                if (oStartCut == null)
                {
                    throw new Rad2dInvalidComObject("GetSegmentIntersections returned null StartCut COM object", m_log);
                }

                if (oEndCut == null)
                {
                    throw new Rad2dInvalidComObject("GetSegmentIntersections returned null EndCut COM object", m_log);
                }

                // The shared wrapper cache maps each raw COM object to its .NET wrapper. This is
                // why the outputs are typed object: a cut may be a Line2d or an Arc2d.
                startCutObject = ApplicationStarter.WrapperCacheManager.GetWrappedObject(oStartCut);
                endCutObject = ApplicationStarter.WrapperCacheManager.GetWrappedObject(oEndCut);
            }
            catch (Exception ex)
            {
                HandleRADError(ex, "Error in Line2d.GetSegmentIntersections wrapper method");
            }

            if (m_bIsLogging == true)
            {
                m_log.LogParameter("Out", "System.Double", startX.ToString());
                m_log.LogParameter("Out", "System.Double", startY.ToString());
                m_log.LogParameter("Out", "System.Double", endX.ToString());
                m_log.LogParameter("Out", "System.Double", endY.ToString());
                m_log.LogParameter("Out", startCutObject);
                m_log.LogParameter("Out", endCutObject);
                m_log.LogFunctionEnd("Line2d.GetSegmentIntersections");
            }
        }

        
        /// <summary>
        /// Returns the end point of a line.
        /// </summary>
        /// <param name="x"> Specifies the X coordinate of the point being returned.</param>
        /// <param name="y">Specifies the Y coordinate of the point being returned</param>
        /// <exception cref="Valnovex.RAD2D.Exceptions.Rad2dInvalidComObject"> if unable to retrieve the COM object. </exception>
        /// <exception cref="Valnovex.RAD2D.Exceptions.Rad2dObjectReadOnlyException"> this object is read only </exception>
        public void GetEndPoint (out Double x, out Double y)
        {
            // Zeros are what the caller receives if fetching the line or the COM call fails and
            // HandleRADError returns.
            x = 0; y = 0;

            if (m_bIsLogging == true)
            {
                m_log.LogFunctionStart("Line2d.GetEndPoint", this, 2);
            }

            try
            {   
                RADInterop.Line2d oLine2d = ComRadLine2d;
                if (oLine2d == null)
                {
                    throw new Rad2dInvalidComObject("this.ComRadline2d returned null COM object", m_log);
                }

                // COM writes the end point's coordinates into x and y by reference. No copy or
                // conversion happens in this wrapper.
                oLine2d.GetEndPoint(ref x, ref y);
            }
            catch (Exception ex)
            {

                HandleRADError(ex, "Error in line2d.GetEndPoint wrapper method");
            }

            if (m_bIsLogging == true)
            {
                m_log.LogParameter("Out", "System.Double", x.ToString());
                m_log.LogParameter("Out", "System.Double", y.ToString());
                m_log.LogFunctionEnd("Line2d.GetEndPoint");
            }
        }

        /// <summary>
        /// Gets the Start Point of the Object
        /// </summary>
        /// <param name="x">Specifies the x coordinate of the point being returned. </param>
        /// <param name="y">Specifies the y coordinate of the point being returned. </param>
        /// <exception cref="Valnovex.RAD2D.Exceptions.Rad2dInvalidComObject"> if unable to retrieve the COM object. </exception>
        /// <exception cref="Valnovex.RAD2D.Exceptions.Rad2dObjectReadOnlyException"> this object is read only </exception>
        public void GetStartPoint (out Double x, out Double y)
        {
            // Zeros are what the caller receives if fetching the line or the COM call fails and
            // HandleRADError returns.
            x = 0; y = 0;

            if (m_bIsLogging == true)
            {
                m_log.LogFunctionStart("Line2d.GetStartPoint", this, 2);
            }

            try
            {
                RADInterop.Line2d oLine2d = ComRadLine2d;
                if (oLine2d == null)
                {
                    throw new Rad2dInvalidComObject("this.ComRadLine2d returned null COM object", m_log);
                }

                // COM writes the start point's coordinates into x and y by reference, mirroring
                // GetEndPoint.
                oLine2d.GetStartPoint(ref x, ref y);
            }
            catch (Exception ex)
            {
                HandleRADError(ex, "Error in Line2d.GetStartPoint wrapper method");
            }

            if (m_bIsLogging == true)
            {
                m_log.LogParameter("Out", "System.Double", x.ToString());
                m_log.LogParameter("Out", "System.Double", y.ToString());
                m_log.LogFunctionEnd("Line2d.GetStartPoint");
            }
        }
        #endregion

        #region "Properties"

        /// <summary>
        /// Returns true aif this object was created by a Chamfer command,ie. Chamfer method
        /// </summary>
        /// <exception cref="Valnovex.RAD2D.Exceptions.Rad2dInvalidComObject"> if unable to retrieve the COM object. </exception>
        public bool IsChamfer
        {
            get
            {
                // false is returned if the COM read fails and HandleRADError returns, which cannot
                // be told apart from "not a chamfer".
                bool bChamfer = false;
                if (m_bIsLogging == true)
                {
                    m_log.LogFunctionStart("Line2d.IsChamfer", this, 1);
                }

                try
                {
                    RADInterop.Line2d oLine2d = ComRadLine2d;
                    if (oLine2d == null)
                    {
                        throw new Rad2dInvalidComObject("this.oComRadLine2d returned null COM object", m_log);
                    }

                    // Reading this first lets callers avoid the error path in the Chamfer
                    // property, which treats a missing chamfer geometry as a failure.
                    bChamfer = oLine2d.IsChamfer;

                }
                catch (Exception ex)
                {
                    HandleRADError(ex, "Error in Line2d.IsChamfer wrapper method");
                }

                if (m_bIsLogging == true)
                {
                    m_log.LogParameter("Return", "System.Boolean", bChamfer.ToString());
                    m_log.LogFunctionEnd("Line2d.IsChamfer");
                }
                return bChamfer;
            }
        }

        /// <summary>
        /// Returns the Angle of the Object in Radians.
        /// </summary>
        /// <exception cref="Valnovex.RAD2D.Exceptions.Rad2dInvalidComObject"> if unable to retrieve the COM object. </exception>
        public double Angle
        {
            get
            {
                // 0.0 is returned if the read fails and HandleRADError returns. That is
                // indistinguishable from a line at angle zero.
                Double dRetVal = 0.0;
                if (m_bIsLogging == true)
                {
                    m_log.LogFunctionStart("Line2d.Angle", this, 1);
                }
                try
                {
                    RADInterop.Line2d oLine2d = ComRadLine2d;
                    if (ComRadLine2d == null)
                    {
                        throw new Rad2dInvalidComObject("this.ComRADLine2d returned null object", m_log);
                    }

                    // The angle is returned in radians, as stored by COM, with no conversion or
                    // normalisation in this wrapper.
                    dRetVal = oLine2d.Angle;

                }
                catch (Exception ex)
                {
                    HandleRADError(ex, "Line2d.Angle wrapper get method failed");
                }
                if (m_bIsLogging == true)
                {
                    m_log.LogParameter("Return", "System.Double", dRetVal.ToString());
                    m_log.LogFunctionEnd("Line2d.Angle");
                }
                return dRetVal;

            }

            set
            {
                // A read-only line ignores the assignment. No exception is raised and nothing is
                // logged.
                if (ReadOnly == false)
                {



                    try
                    {
                        RADInterop.Line2d oLine2d = ComRadLine2d;
                        if (ComRadLine2d == null)
                        {
                            throw new Rad2dInvalidComObject("this.ComRADLine2d returned null object", m_log);
                        }

                        // The new angle, in radians, goes to COM unchanged. Which end stays fixed
                        // and how the length is kept are decided by COM.
                        oLine2d.Angle = value;

                    }
                    catch (Exception ex)
                    {
                        HandleRADError(ex, "Line2d.Angle wrapper set method failed");
                    }
                    // In this setter the start entry and the value are logged after the COM
                    // assignment, so the log records the call only once it has been attempted.
                    if (m_bIsLogging == true)
                    {
                        m_log.LogFunctionStart("Line2d.Angle", this, 1);
                        m_log.LogParameter("In", "System.Double", value.ToString());

                    }
                    if (m_bIsLogging == true)
                    {
                        m_log.LogFunctionEnd("Line2d.Angle");
                    }
                }
            }
        }


        /// <summary>
        /// Returns AttributeSets for the Object
        /// </summary>
        /// <exception cref="Valnovex.RAD2D.Exceptions.Rad2dInvalidComObject"> if unable to retrieve the COM object. </exception>
        public override AttributeSets AttributeSets
        {
            get
            {
                // null is returned if the wrapper cannot be built, for example when the persist
                // key cannot be read.
                AttributeSets oAttributeSets = null;
                if (m_bIsLogging == true)
                {
                    m_log.LogFunctionStart("Line2d.AttributeSets", this, 1);
                }

                try
                {
                    // The set collection is built from the line's identity rather than from a COM
                    // collection. It therefore locates the line again through OIDRoadmap, the
                    // persist key, Document and LineObjectType.
                    oAttributeSets = new AttributeSets(OIDRoadmap, ComPersistKey, Document, LineObjectType);
                }
                catch (Exception ex)
                {
                    HandleRADError(ex, "Error in Line2d.AttributeSets wrapper method");
                }


                if (m_bIsLogging == true)
                {
                    m_log.LogParameter<AttributeSet>("Return", oAttributeSets);
                    m_log.LogFunctionEnd("Line2d.AttributeSets");
                }
                return oAttributeSets;
            }
        }


        /// <summary>
        /// Gets the Chamfer Geometry object corresponding to the Chamfered Objec
        /// </summary>
        public ChamferGeometry2d Chamfer
        {
            get
            {
                // null is returned when the line has no chamfer geometry or any step fails and
                // HandleRADError returns.
                ChamferGeometry2d oChamfer = null;
                if (m_bIsLogging == true)
                {
                    m_log.LogFunctionStart("Line2d.Chamfer", this, 1);
                }

                try
                {
                    RADInterop.Line2d oLine2d = ComRadLine2d;
                    if (oLine2d == null)
                    {
                        throw new Rad2dInvalidComObject("this.ComRadLine2d returned null COM object", m_log);
                    }

                    // A null chamfer from COM is reported as an error rather than returned as a
                    // value. Reading IsChamfer first avoids going down that path for ordinary
                    // lines.
                    RADInterop.ChamferGeometry2d oComChamfer = oLine2d.Chamfer;
                    if (oComChamfer == null)
                    {
                        throw new Rad2dInvalidComObject("Line2d.Chamfer returned null COM object ", m_log);
                    }

                    // Each read builds a new ChamferGeometry2d around the COM geometry. Nothing is
                    // cached on the line.
                    oChamfer = new ChamferGeometry2d(oComChamfer);

                }
                catch (Exception ex)
                {
                    HandleRADError(ex, "Error in Line2d.Chamfer wrapper method");
                }

                if (m_bIsLogging == true)
                {
                    m_log.LogParameter("Return", oChamfer);
                    m_log.LogFunctionEnd("Line2d.Chamfer");
                }
                return oChamfer;
            }
        }


        /// <summary>
        /// Gets and Sets the Layer Name (without Prefix) of the Object
        /// </summary>
        /// <exception cref="Valnovex.RAD2D.Exceptions.Rad2dInvalidComObject"> if unable to retrieve the COM object. </exception>
        /// <exception cref="Valnovex.RAD2D.Exceptions.Rad2dObjectReadOnlyException"> this object is read only </exception>
        public override string Layer
        {
            get
            {
                // The fallback is a single space, not null, so code that calls members on the
                // result does not hit a NullReferenceException after a failed read.
                string strLayer = " ";

                if (m_bIsLogging == true)
                {
                    m_log.LogFunctionStart("Line2d.Layer", this, 1);
                }

                try
                {
                    RADInterop.Line2d oLine2d = ComRadLine2d;
                    if (oLine2d == null)
                    {
                        throw new Rad2dInvalidComObject("this.ComRadLine2d returned null object", m_log);
                    }

                    // The name comes back from COM as stored, without a prefix according to the
                    // summary. No prefix is added or stripped here.
                    strLayer = oLine2d.Layer;

                }
                catch (Exception ex)
                {
                    HandleRADError(ex, "Error in Line2d.Layer wrapper get method");
                }

                if (m_bIsLogging == true)
                {
                    m_log.LogParameter("Return", "System.String", strLayer.ToString());
                    m_log.LogFunctionEnd("Line2d.Layer");
                }
                return strLayer;

            }
            set
            {
                // The line is fetched before the try block. A stale line therefore throws
                // Rad2dStalePointerException straight to the caller instead of going through
                // HandleRADError.
                RADInterop.Line2d oLine2d = ComRadLine2d;
                if (m_bIsLogging == true)
                {
                    m_log.LogFunctionStart("Line2d.Layer", this, 1);
                    m_log.LogParameter("In", "System.String", value.ToString());
                    
                }
                try
                {
                    // This setter has no ReadOnly check. The layer name goes to COM as given, and
                    // COM decides whether it names an existing layer.
                    oLine2d.Layer = value;

                }
                catch (Exception ex)
                {
                    HandleRADError(ex, "Error in Line2d.Layer wrapper set method");
                }
                if (m_bIsLogging == true)
                {
                    m_log.LogFunctionEnd("Line2d.Layer");
                }
            }
        }

        /// <summary>
        /// Gets and Sets the length of the line
        /// </summary>
        /// <exception cref="Valnovex.RAD2D.Exceptions.Rad2dInvalidComObject"> if unable to retrieve the COM object. </exception>
        /// <exception cref="Valnovex.RAD2D.Exceptions.Rad2dObjectReadOnlyException"> this object is read only </exception>
        public Double Length
        {
            get
            {
                // 0.0 is returned if the read fails and HandleRADError returns.
                Double dRetVal = 0.0;
                if (m_bIsLogging == true)
                {
                    m_log.LogFunctionStart("Line2d.Length", this, 1);
                }

                try
                {
                    RADInterop.Line2d oLine2d = ComRadLine2d;
                    if (oLine2d == null)
                    {
                        throw new Rad2dInvalidComObject("this.ComRadLine2d returned null object", m_log);
                    }

                    // The length is returned in the document's units as reported by COM, with no
                    // conversion here.
                    dRetVal = oLine2d.Length;

                }
                catch (Exception ex)
                {
                    HandleRADError(ex, "Error in Line2d.Length wrapper get method");
                }

                if (m_bIsLogging == true)
                {
                    m_log.LogParameter("Return", "System.Double", dRetVal.ToString());
                    m_log.LogFunctionEnd("Line2d.Length");

                }
                return dRetVal;
            }
            // A read-only line ignores the assignment.
            set
            {
                if (ReadOnly == true)
                {
                    return;
                }
                RADInterop.Line2d oLine2d;
                if (m_bIsLogging == true)
                {
                    m_log.LogFunctionStart("Line2d.Length", this, 1);
                    m_log.LogParameter("In", "System.Double", value.ToString());
                }
                try
                {
                    oLine2d = ComRadLine2d;
                    if (oLine2d == null)
                    {
                        throw new Rad2dInvalidComObject("this.ComRadLine2d returned null object", m_log);
                    }

                    // The new length goes to COM unchanged. Zero and negative values are not
                    // filtered by this wrapper.
                    oLine2d.Length = value;

                }
                catch (Exception ex)
                {
                    HandleRADError(ex, "Error in Line2d.Length wrapper set method");
                }
                if (m_bIsLogging == true)
                {
                    m_log.LogFunctionEnd("Line2d.Length");
                }
            }
        }
        
        /// <summary>
        /// Gets and Sets the LinearStyle for the Object
        /// </summary>
        /// <exception cref="Valnovex.RAD2D.Exceptions.Rad2dInvalidComObject"> if unable to retrieve the COM object. </exception>
        /// <exception cref="Valnovex.RAD2D.Exceptions.Rad2dObjectReadOnlyException"> this object is read only </exception>
        public LinearStyle LinearStyle
        {
            get
            {
                LinearStyle oLinearStyle = null;
                if (m_bIsLogging == true)
                {
                    m_log.LogFunctionStart("Line2d.LinearStyle", this, 1);
                }
                try
                {
                    // Uses the same constructor as GetSegmentedStyle, with index 0. The getter
                    // never touches the COM style directly, only the persist key.
                    oLinearStyle = new LinearStyle(OIDRoadmap, ComPersistKey, Document, LineObjectType, 0);
                   
                }
                catch (Exception ex)
                {
                   HandleRADError(ex, "Error in Line2d.LinearStyle wrapper get method");
                }
                if (m_bIsLogging == true)
                {
                    m_log.LogParameter("Return", oLinearStyle);
                    m_log.LogFunctionEnd("Line2d.LinearStyle");
                }
                return oLinearStyle;
            }
            set
            {
                // Unlike the other setters in this class, a read-only line throws
                // Rad2dReadOnlyObjectException here instead of being silently skipped.
                if (ReadOnly == false)
                {
                    if (m_bIsLogging == true)
                    {
                        m_log.LogFunctionStart("Line2d.LinearStyle", this, 1);
                        m_log.LogParameter("In", value);
                    }
                    RADInterop.LinearStyle oComLinearStyle = null;
                    try
                    {
                        // A null value throws NullReferenceException at this point, inside the try
                        // block, so it is reported through HandleRADError.
                        oComLinearStyle = value.ComRadObject;

                        if (oComLinearStyle == null)
                        {
                            throw new Rad2dInvalidComObject("GetComLinearStyle returned null object", m_log);
                        }

                        // The line is fetched only after the style is known to be valid, so a bad
                        // style is reported before the line is touched.
                        ComRadLine2d.LinearStyle = oComLinearStyle;

                        // The wrapper's COM style is released once the line holds it, the same
                        // pattern the segmented-style methods follow.
                        value.ReleaseComLinearStyle();
                    }
                    catch (Exception ex)
                    {
                        HandleRADError(ex, "Error in Line2d.LinearStyle wrapper set  method");
                    }

                    if (m_bIsLogging == true)
                    {
                        m_log.LogFunctionEnd("Line2d.LinearStyle");
                    }
                }
                else
                {
                    throw new Rad2dReadOnlyObjectException("Line2d is readonly", m_log);
                }
            }
        }

        /// <summary>
        /// Returns the Range of the Object
        /// </summary>
        /// <exception cref="Valnovex.RAD2D.Exceptions.Rad2dInvalidComObject"> if unable to retrieve the COM object. </exception>
        public override void Range(out double xMinimum, out double yMinimum, out double xMaximum, out double yMaximum)
        {
            // All four bounds start at zero. That is what the caller sees when the call fails and
            // HandleRADError returns.
            xMaximum = 0.0; yMaximum = 0.0; xMinimum = 0.0; yMinimum = 0.0;
            if (m_bIsLogging == true)
            {
                m_log.LogFunctionStart("Line2d.Range", this, 4);
            }
            try
            {
                RADInterop.Line2d oLine2d = ComRadLine2d;
                if (oLine2d == null)
                {
                    throw new Rad2dInvalidComObject("this.ComRadLine2d returned null object", m_log);
                }

                // COM fills the bounding box in the order minimum x, minimum y, maximum x, maximum
                // y, matching this method's out parameters.
                oLine2d.Range(ref xMinimum, ref yMinimum, ref xMaximum, ref yMaximum);

            }
            catch (Exception ex)
            {
                HandleRADError(ex, "Error in Line2d.Range wrapper  method");
            }

            if (m_bIsLogging == true)
            {
                m_log.LogParameter("Out", "System.Double", xMinimum.ToString());
                m_log.LogParameter("Out", "System.Double", yMinimum.ToString());
                m_log.LogParameter("Out", "System.Double", xMaximum.ToString());
                m_log.LogParameter("Out", "System.Double", yMaximum.ToString());
                m_log.LogFunctionEnd("Line2d.Range");
            }
        }

       

        /// <summary>
        /// Returns the Relationships for the Object
        /// </summary>
        /// <exception cref="Valnovex.RAD2D.Exceptions.Rad2dInvalidComObject"> if unable to retrieve the COM object. </exception>
        public override Relationships2d Relationships
        {
            get
            {
                // null is returned if the wrapper cannot be built, for example when the persist
                // key cannot be read.
                Relationships2d oRelationships = null;
                if (m_bIsLogging == true)
                {
                    m_log.LogFunctionStart("Line2d.Relationships", this, 1);
                }

                try
                {
                    // Built from the line's identity, like AttributeSets, so the collection finds
                    // the line again by key rather than by holding a COM object.
                    oRelationships = new Relationships2d( OIDRoadmap, ComPersistKey, Document, LineObjectType);

                }
                catch (Exception ex)
                {
                    HandleRADError(ex, "Error in Line2d.RelationShips wrapper  method");
                }

                if (m_bIsLogging == true)
                {
                    // The relationships wrapper is logged through the DrawingObjectBase overload
                    // of LogParameter.
                    m_log.LogParameter<DrawingObjectBase>("Return", oRelationships);
                    m_log.LogFunctionEnd("Line2d.Relationships");
                }
                return oRelationships;
            }
        }


       
        /// <summary>
        /// Returns the type of the Instance
        /// </summary>
        /// <exception cref="Valnovex.RAD2D.Exceptions.Rad2dInvalidComObject"> if unable to retrieve the COM object. </exception>
        public override ObjectType Type
        {
            get
            {
                // oType starts at 0 and is logged even when the read fails, so the log shows the
                // raw interop value either way.
                RADInterop.ObjectType oType = 0;
                // returnType starts as igCircle2d. A caller sees that value when the COM read
                // fails and HandleRADError returns; only a successful read replaces it.
                ObjectType returnType = ObjectType.igCircle2d;
                if (m_bIsLogging == true)
                {
                    m_log.LogFunctionStart("Line2d.Type", this, 1);
                }

                try
                {
                    RADInterop.Line2d oLine2d = ComRadLine2d;
                    if (oLine2d == null)
                    {
                        throw new Rad2dInvalidComObject("this.ComRadLine2d returned null object",m_log);
                    }

                    oType = oLine2d.Type;

                    // The cast keeps the numeric value. The wrapper's ObjectType must number its
                    // members exactly as the interop enum does.
                    returnType = (ObjectType)oType;

                }
                catch (Exception ex)
                {
                    HandleRADError(ex, "Error in Line2d.SetKeyPoint wrapper method");
                }

                if (m_bIsLogging == true)
                {
                    m_log.LogParameter("Return", oType.GetType().ToString(), oType.ToString());
                    m_log.LogFunctionEnd("Line2d.Type");
                }
                return returnType;
            }
        }

        #endregion
        #region "Methods"
        /// <summary>
        ///  Returns true if the requested AttributeSet is present
        /// </summary>
        /// <param name="sAttributeSetName">Specifies the name of the AttributeSet you want checked for membership. (without prefix)</param>
        /// <exception cref="Valnovex.RAD2D.Exceptions.Rad2dInvalidComObject"> if unable to retrieve the COM object. </exception>
        /// <exception cref="Valnovex.RAD2D.Exceptions.Rad2dObjectReadOnlyException"> this object is read only </exception>
        public override bool IsAttributeSetPresent(string sAttributeSetName)
        {
            // false is returned when the check fails as well as when the set is absent. Callers
            // cannot tell the two cases apart from the result.
            bool bRetVal = false;
            if (m_bIsLogging == true)
            {
                m_log.LogFunctionStart("Line2d.IsAttributeSetPresent", this, 1);
                m_log.LogParameter("In", "System.String", sAttributeSetName);
            }
            try
            {
                RADInterop.Line2d oLine2d = ComRadLine2d;
                if (oLine2d == null)
                {
                    throw new Rad2dInvalidComObject("this.oComRadLine2d returned null COM object", m_log);
                }

                // get_IsAttributeSetPresent is the interop form of an indexed COM property. The
                // name is passed as given, with no prefix added here.
                bRetVal = oLine2d.get_IsAttributeSetPresent(sAttributeSetName);

            }
            catch (Exception ex)
            {
                HandleRADError(ex, "Error in Line2d.IsAttributeSetPresent wrapper method");
            }

            if (m_bIsLogging == true)
            {
                m_log.LogParameter("Return", "System.Boolean", bRetVal.ToString());
                m_log.LogFunctionEnd("Line2d.IsAttributeSetPresent");
            }
            return bRetVal;
        }
        #endregion
        #region "Disposing"
        /// <summary>
        /// Dispose method 
        /// </summary>
        internal override void Dispose()
        {
            // Runs the shared dispose path with true, meaning the call is explicit rather than
            // from the finalizer.
            Dispose(true);
            // Stops the finalizer from running later. The wrapper has already released its
            // resources, and a second Dispose(false) is not needed.
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Protected Dispose Method
        /// </summary>
        /// <param name="bDisposing">Boolean Denoting if the Dispose is explicit or from garbage collector.</param>
        protected override void Dispose(bool bDisposing)
        {
            // m_bDisposed makes repeated calls harmless. The base class is asked to dispose only
            // once, however often Dispose() is called or whether the finalizer also runs.
            if (m_bDisposed == false)
            {
                // The base receives the same flag, so it can tell an explicit dispose from a
                // finalizer run.
                base.Dispose(bDisposing);
                // The flag is set only after the base dispose returns. If the base throws, a later
                // call will try again.
                m_bDisposed = true;
            }
        }
        #endregion
        #endregion

    }
}
