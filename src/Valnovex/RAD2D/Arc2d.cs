/*
 * Wraps one COM arc from the drafting application so automation code can read and change it
 * through the library's DrawingObjectBaseEx surface. Every member follows the same path. When
 * logging is on it records the call and its inputs, then fetches the live COM arc through
 * ComRadArc2d and forwards the call. Any COM result is turned into the library's wrapper types,
 * and every exception goes to HandleRADError with a member-specific message. Most members that
 * change the arc first check ReadOnly and do nothing when it is true. Style, attribute-set and
 * relationship objects are built from OIDRoadmap, the cached ComPersistKey and Document rather
 * than from a held COM reference, and Dispose ends the wrapper's life through the base class.
 */
using Valnovex.RAD2D.Interop.RAD2D;
using Valnovex.RAD2D.Exceptions;
using System;
using System.Collections.ObjectModel;
using System.Linq;
namespace Valnovex.RAD2D
{
    /// <summary>
    /// Wrapper for Arc2d 
    /// </summary>
    public class Arc2d : DrawingObjectBaseEx
    {
        #region Constructor
        /// <summary>
        /// Arc2d Wrapper constructor 
        /// </summary>
        /// <param name="Arc2d">Arc2d com object</param>
        /// <param name="radObjectType">Identifies the Arc2d com object type. Can be one of:
        /// Valnovex.RAD2D.Interop.RAD2D.ObjectType.igFilletArc2d</param>
        /// <param name="oidRoadmap">Identifies the oid of the object</param>
        /// <param name="readOnlyFlag">True if the object is ReadOnly</param>
        internal Arc2d(Valnovex.RAD2D.Interop.RAD2D.Arc2d Arc2d, Valnovex.RAD2D.Interop.RAD2D.ObjectType radObjectType, string oidRoadmap, bool readOnlyFlag)
            : base(Arc2d, (ObjectType)radObjectType, oidRoadmap, readOnlyFlag)
        {
        }

        #endregion

        /// <summary>
        /// Guards Dispose(bool) so its work, including the base class call, runs to completion at
        /// most once even when both Dispose() and the finalizer reach it.
        /// </summary>
        private bool m_bDisposed = false;
        /// <summary>
        /// Disposer for Arc2d object
        /// </summary>
        ~Arc2d()
        {
            // Finalizer path: passes false, so only the base class release runs. It is not reached
            // after Dispose() has run, because Dispose() suppresses finalization.
            Dispose(false);
        }

        /// <summary>
        /// Every member reads the COM arc through this property instead of keeping its own copy, so
        /// a wrapper whose inherited ComRadObject has been cleared fails fast on the next call.
        /// </summary>
        private Valnovex.RAD2D.Interop.RAD2D.Arc2d ComRadArc2d
        {
            get
            {
                // An explicit cast of null yields null, which the next line turns into
                // Rad2dStalePointerException. A non-null COM object of another type fails this
                // cast with InvalidCastException instead.
                Valnovex.RAD2D.Interop.RAD2D.Arc2d arc2d = (Valnovex.RAD2D.Interop.RAD2D.Arc2d)ComRadObject;
                if (arc2d == null) throw new Rad2dStalePointerException("Arc2d is invalid/stale.");

                return arc2d;
            }
        }

        /// <summary>
        /// Reads the arc's persistent key once and caches it as an int in the inherited field
        /// m_iComPersistKey. AttributeSets, LinearStyle, GetSegmentedStyle,
        /// GetSegmentedStyleByParameter and Relationships pass it with OIDRoadmap and Document to
        /// build objects tied to this arc.
        /// </summary>
        private int ComPersistKey
        {
            get
            {
                // Zero means "not read yet", so a key that parses to 0 is fetched from COM again
                // on every access.
                if (m_iComPersistKey == 0)
                {
                    string key = null;
                    try
                    {
                        // get_Key(false) returns the key as text. Any COM failure is replaced by
                        // Rad2dExpectedObjectIsNullException, so callers see one exception type
                        // whether the COM call threw or the text could not be parsed.
                        key = ComRadArc2d.get_Key(false);
                    }
                    catch
                    {
                        throw new Rad2dExpectedObjectIsNullException("Could not get PersistKey from Com Object", m_log);
                    }

                    // TryParse writes straight into the cache field. For example, a key of "1042"
                    // caches 1042, and later reads return it without touching COM. Text that is
                    // not a number leaves the field at 0 and throws below.
                    bool parseSuccessful = int.TryParse(key, out m_iComPersistKey);
                    if (!parseSuccessful)
                    {
                        throw new Rad2dExpectedObjectIsNullException("Could not get PersistKey from Com Object", m_log);
                    }
                }

                return m_iComPersistKey;
            }
        }

        #region  Wrapper Methods
        /// <summary>
        /// Adds a segmented style to this object along the specified line segment.
        /// </summary>
        /// <param name="X1">Start point X coordinate.</param>
        /// <param name="Y1">Start point Y coordinate.</param>
        /// <param name="X2">End point X coordinate.</param>
        /// <param name="Y2">End point Y coordinate.</param>
        /// <param name="linearStyle">New Linear Style to be applied along the specified segment of the owning object. Original style information of the segment is replaced.</param>

        public void AddSegmentedStyle(double X1, double Y1, double X2, double Y2, LinearStyle linearStyle = null)
        {
            string errMessage = string.Empty;
            // Shared guard for members that change the arc: when ReadOnly is true the call returns
            // at once with no logging, no COM call and no error, so a caller cannot tell a skipped
            // write from a successful one.
            if (ReadOnly == false)
            {
                if (m_bIsLogging == true)
                {
                    // The third argument announces how many parameters follow in the log. It
                    // matches the five LogParameter calls below.
                    m_log.LogFunctionStart("Arc2d.AddSegmentedStyle", this, 5);
                    m_log.LogParameter("In", "System.Double", X1.ToString());
                    m_log.LogParameter("In", "System.Double", Y1.ToString());
                    m_log.LogParameter("In", "System.Double", X2.ToString());
                    m_log.LogParameter("In", "System.Double", Y2.ToString());
                    m_log.LogParameter("In", linearStyle);
                }
                try
                {

                    // A null style is allowed here. System.Reflection.Missing.Value makes COM
                    // treat the optional style argument as omitted, so the segment is added
                    // without a style object from this wrapper.
                    if (linearStyle == null)
                    {
                        ComRadArc2d.AddSegmentedStyle(X1, Y1, X2, Y2, System.Reflection.Missing.Value);
                    }
                    else
                    {
                        // The wrapper's COM style must exist before the call. A null one is
                        // reported as Rad2dInvalidComObject rather than being handed to COM.
                        Valnovex.RAD2D.Interop.RAD2D.LinearStyle styleObjCOM = null;
                        styleObjCOM = linearStyle.ComRadObject;
                        if (styleObjCOM == null)
                        {
                            throw new Rad2dInvalidComObject("GetComLinearStyle method returned null com object", m_log);
                        }

                        // ReleaseComLinearStyle runs whether or not the COM call throws.
                        try
                        {
                            ComRadArc2d.AddSegmentedStyle(X1, Y1, X2, Y2, styleObjCOM);
                        }
                        finally
                        {
                            linearStyle.ReleaseComLinearStyle();
                        }
                    }
                }
                catch (Exception e)
                {
                    errMessage = "Error in Arc2d.AddSegmentedStyle wrapper method";
                    // HandleRADError is the single error path for the whole class. If it returns
                    // instead of throwing, the method carries on and still writes the end entry to
                    // the log below.
                    HandleRADError(e, errMessage);
                }
                if (m_bIsLogging == true)
                {
                    m_log.LogFunctionEnd("Arc2d.AddSegmentedStyle");
                }
            }
        }

        ///<summary>
        ///Adds a segmented style to this object along the specified parameter value along the segment
        ///</summary>
        ///<param name="p1">Start point parameter</param>
        ///<param name="p2">End point parameter</param>
        ///<param name="linearStyle">New Linear Style to be applied along the specified segment of the owning object</param>

        public void AddSegmentedStyleByParameter(double p1, double p2, LinearStyle linearStyle)
        {
            if (ReadOnly == false)
            {
                if (m_bIsLogging == true)
                {
                    m_log.LogFunctionStart("Arc2d.AddSegmentedStyleByParameter", this, 3);
                    m_log.LogParameter("In", "System.Double", p1.ToString());
                    m_log.LogParameter("In", "System.Double", p2.ToString());
                    m_log.LogParameter("object", linearStyle);

                }

                try
                {
                    Valnovex.RAD2D.Interop.RAD2D.LinearStyle radlinearStyle1 = null;
                    // The COM arc is fetched before linearStyle is checked, so a stale arc is
                    // reported first even when the style is missing too.
                    var radArc = ComRadArc2d;

                    // Unlike AddSegmentedStyle, a null style is rejected here. The
                    // Rad2dExpectedObjectIsNullException is caught below and sent through
                    // HandleRADError like any COM failure.
                    if (linearStyle == null)
                    {
                        throw new Rad2dExpectedObjectIsNullException("LinearStyle object is null");
                    }

                    radlinearStyle1 = linearStyle.ComRadObject;
                    if (radlinearStyle1 == null)
                    {
                        throw new Rad2dInvalidComObject("GetComLinearStyle method returned null com object", m_log);
                    }

                    // p1 and p2 are parameter values along the arc rather than coordinates. They
                    // are forwarded unchanged, and the style's COM object is released whether or
                    // not this call succeeds.
                    try
                    {
                        radArc.AddSegmentedStyleByParameter(p1, p2, radlinearStyle1);
                    }
                    finally
                    {
                        linearStyle.ReleaseComLinearStyle();
                    }

                }
                catch (Exception e)
                {
                    HandleRADError(e, "Error in Arc2d.AddSegmentedStyleByParameter method");
                }
                if (m_bIsLogging == true)
                {
                    m_log.LogFunctionEnd("Arc2d.AddSegmentedStyleByParameter");
                }

            }

        }

        ///<summary>
        ///Returns the collection of Attribute Sets associated with the element. Used primarily for Custom Constraints and Relationship Manager.
        ///</summary>
        ///<returns>AttributeSets object</returns>

        public override AttributeSets AttributeSets
        {
            get
            {
                // Stays null unless construction succeeds. Null is therefore what the caller gets
                // when a failure reaches HandleRADError and it returns.
                AttributeSets attrSets = null;

                if (m_bIsLogging == true)
                {
                    m_log.LogFunctionStart("Arc2d.AttributeSets", this, 1);
                }
                try
                {
                    // The attribute sets are addressed by identity: OIDRoadmap, the cached persist
                    // key, the document and igArcGeom2d as the parent type, rather than by a COM
                    // collection taken from the arc. Reading ComPersistKey can itself throw, and
                    // that failure takes the same catch path.
                    attrSets = new AttributeSets(OIDRoadmap, ComPersistKey, this.Document, (Interop.RAD2D.ObjectType)ObjectType.igArcGeometry2d);
                    if (attrSets == null) throw new RAD2dNullReturned("Attributesets returned null object", m_log);
                }

                catch (Exception e)
                {
                    HandleRADError(e, "Arc2d.AttributeSets wrapper method failed");
                }
                if (m_bIsLogging == true)
                {
                    m_log.LogParameter<AttributeSet>("Return", attrSets);
                    m_log.LogFunctionEnd("Arc2d.AttributeSets");
                }
                return attrSets;
            }
        }

        ///<summary>
        ///Returns multi-segmented linear style object
        ///</summary>
        ///<returns>LinearStyle object</returns>

        public LinearStyle ControllingSegmentedStyle
        {
            get
            {
                if (m_bIsLogging == true)
                {
                    m_log.LogFunctionStart("Arc2d.ControllingSegmentedStyle", this, 1);
                }
                // Both locals start null, so a failure at any step leaves the wrapper result null
                // for the logging in the finally block and for the return.
                LinearStyle controllingSegmentedStyle = null;
                Valnovex.RAD2D.Interop.RAD2D.LinearStyle segmentedStyle = null;
                try
                {
                    var radArc = ComRadArc2d;

                    if (radArc == null)
                    {
                        throw new RAD2dNullReturned("Arc2d object is null", m_log);
                    }
                    // The COM property is typed as object, so it is checked for null before the
                    // cast. A non-null value of another type fails the cast and goes to the catch.
                    object tempStyle = radArc.ControllingSegmentedStyle;
                    if (tempStyle == null)
                    {
                        throw new RAD2dNullReturned("ControllingSegmentedStyle method returned null object", m_log);
                    }

                    segmentedStyle = (Valnovex.RAD2D.Interop.RAD2D.LinearStyle)(tempStyle);

                    // Unlike the LinearStyle property and GetSegmentedStyle, this wrapper is built
                    // around the COM style object itself, not from the arc's identity and an
                    // index.
                    controllingSegmentedStyle = new LinearStyle(segmentedStyle);

                    if (controllingSegmentedStyle == null)
                        throw new RAD2dNullReturned("SegmentedStyle object retrieved was null", m_log);


                }
                catch (Exception e)
                {
                    HandleRADError(e, "Error in Arc2d.LinearStyle wrapper method");
                }
                finally
                {
                    // Logging sits in finally, so the return value and the end entry are written
                    // even when HandleRADError throws. In that case the logged return value is
                    // null.
                    if (m_bIsLogging == true)
                    {
                        m_log.LogParameter("Return", controllingSegmentedStyle);
                        m_log.LogFunctionEnd("Arc2d.ControllingSegmentedStyle");
                    }
                }
                return controllingSegmentedStyle;
            }
        }

        ///<summary>
        /// Trims the arc at a common corner between two objects.
        ///</summary>
        ///<param name="xKeep">Intersection defining X coordinate of portion to keep</param>
        ///<param name="yKeep">Intersection defining Y coordinate of portion to keep</param>
        ///<param name="targetObj">The object that is being cut</param>
        ///<param name="xTargetKeep">Intersection defining X coordinate of portion to keep of the targetObj</param>
        ///<param name="yTargetKeep">Intersection defining Y coordinate of portion to keep of the targetObj</param>

        public void CornerTrim(double xKeep, double yKeep, DrawingObjectBase targetObj, double xTargetKeep, double yTargetKeep)
        {
            if (ReadOnly == false)
            {
                if (m_bIsLogging == true)
                {
                    m_log.LogFunctionStart("Arc2d.CornerTrim", this, 5);
                    m_log.LogParameter("In", "System.Double", xKeep.ToString());
                    m_log.LogParameter("In", "System.Double", yKeep.ToString());
                    m_log.LogParameter("In", targetObj);
                    m_log.LogParameter("In", "System.Double", xTargetKeep.ToString());
                    m_log.LogParameter("In", "System.Double", yTargetKeep.ToString());
                }
                try
                {
                    // The target is resolved first, so a null targetObj raises
                    // NullReferenceException. The catch hands it to HandleRADError before the arc
                    // is touched.
                    var targetObjCom = targetObj.ComRadObject;

                    if (targetObjCom == null)
                    {
                        throw new Rad2dInvalidComObject("Retrieved a null target comobject", m_log);
                    }

                    var radarc = ComRadArc2d;

                    if (radarc == null)
                    {
                        throw new RAD2dNullReturned("Arc2d object is null", m_log);
                    }

                    // Both keep points go to COM unchanged. (xKeep, yKeep) picks the part of this
                    // arc to keep and (xTargetKeep, yTargetKeep) the part of the target. This
                    // wrapper does no geometry of its own.
                    radarc.CornerTrim(xKeep, yKeep, targetObjCom, xTargetKeep, yTargetKeep);
                }
                catch (Exception e)
                {
                    HandleRADError(e, "Error in Arc2d.CornerTrim wrapper method");
                }
                if (m_bIsLogging == true)
                {
                    m_log.LogFunctionEnd("Arc2d.CornerTrim");
                }
            }
        }

        ///<summary>
        ///Extends the arc to meet a specified object
        ///</summary>
        ///<param name="x">Defines the axis about which to rotate the clicked point.</param>
        ///<param name="y">Defines the axis about which to rotate the clicked point.</param>
        ///<param name="targetObj">The object to which to extend the segment.</param>

        public void Extend(double x, double y, DrawingObjectBase targetObj)
        {
            if (ReadOnly == false)
            {
                if (m_bIsLogging == true)
                {
                    m_log.LogFunctionStart("Arc2d.Extend", this, 3);
                    m_log.LogParameter("In", "System.Double", x.ToString());
                    m_log.LogParameter("In", "System.Double", y.ToString());
                    m_log.LogParameter("In", targetObj);
                }
                try
                {

                    // A null targetObj fails here with NullReferenceException and takes the common
                    // error path, so the arc is never extended in that case.
                    var targetObjCom = targetObj.ComRadObject;

                    if (targetObjCom == null)
                    {
                        throw new Rad2dInvalidComObject("Target object retrieved from COM was null", m_log);
                    }
                    var radarc = ComRadArc2d;
                    if (radarc == null)
                    {
                        throw new Rad2dInvalidComObject("Arc2d object retrieved from COM was null", m_log);
                    }

                    // The pick point and the target's COM object go straight to the COM Extend.
                    // The wrapper keeps no copy of the geometry, so later getters read the
                    // extended arc from COM.
                    radarc.Extend(x, y, targetObjCom);
                }

                catch (Exception e)
                {
                    HandleRADError(e, "Error in Arc2d.Extend wrapper method");
                }
                if (m_bIsLogging == true)
                {
                    m_log.LogFunctionEnd("Arc2d.Extend");
                }

            }
        }

        /////<summary>
        /////Returns the FilletGeom2d object to the Arc;f this arc is not part of a fillet, an exception is raised.
        /////</summary>
        /////<returns>FilletGeometry2d object</returns>

        public FilletGeometry2d Fillet
        {
            get
            {
                // Stays null unless a FilletGeometry2d is built, and null is what the getter
                // returns when HandleRADError returns after a failure.
                FilletGeometry2d filletGeo = null;
                if (m_bIsLogging == true)
                {
                    m_log.LogFunctionStart("Arc2d.Fillet", this, 1);
                }

                try
                {
                    var radArc = ComRadArc2d;
                    if (radArc == null)
                    {
                        throw new Rad2dInvalidComObject("Arc2d object retrieved from COM was null", m_log);
                    }
                    Valnovex.RAD2D.Interop.RAD2D.FilletGeometry2d radFilletGeo = null;
                    // The arc's COM Fillet property is read on every access. A null result is
                    // reported as Rad2dInvalidComObject, so a caller never gets a wrapper around a
                    // missing fillet.
                    radFilletGeo = radArc.Fillet;

                    if (radFilletGeo == null)
                    {
                        throw new Rad2dInvalidComObject("FilletGeom2d object retrieved from COM was null", m_log);
                    }

                    // Each access builds a new FilletGeometry2d around the COM fillet object, so
                    // two reads give two distinct wrappers.
                    filletGeo = new FilletGeometry2d(radFilletGeo);

                    if (filletGeo == null)
                    {
                        throw new RAD2dNullReturned("FilletGeom2d object was null", m_log);
                    }
                }
                catch (Exception e)
                {
                    HandleRADError(e, "Error in Arc2d.Fillet wrapper method");
                }

                if (m_bIsLogging == true)
                {
                    m_log.LogParameter("Return", filletGeo);
                    m_log.LogFunctionEnd("Arc2d.Fillet");
                }
                return filletGeo;

            }
        }

        ///<summary>
        ///Returns x and y coordinates of the center point of the arc
        ///</summary>
        ///<param name="x">The x value of the centerpoint</param>
        ///<param name="y">The y value of the centerpoint</param>

        public void GetCenterPoint(out double x, out double y)
        {
            // The outputs start at 0 because C# requires out parameters to be assigned and because
            // they are passed by ref to COM below. If the COM call fails, they keep these values.
            x = 0;
            y = 0;
            if (m_bIsLogging == true)
            {
                m_log.LogFunctionStart("Arc2d.GetCenterPoint", this, 2);
            }
            try
            {
                var radArc = ComRadArc2d;
                if (radArc == null)
                {
                    throw new Rad2dInvalidComObject("Arc2d object retrieved from COM is null", m_log);
                }
                // COM writes the center straight into the caller's out parameters through ref, so
                // no copying step follows.
                radArc.GetCenterPoint(ref x, ref y);

                // Here the output and end logging sit inside the try. After a failure, no outputs
                // and no end entry are logged for this call. GetEndPoint, by contrast, logs after
                // the catch.
                if (m_bIsLogging == true)
                {
                    m_log.LogParameter("Out", "System.Double", x.ToString());
                    m_log.LogParameter("Out", "System.Double", y.ToString());
                    m_log.LogFunctionEnd("Arc2d.GetCenterPoint");
                }

            }


            catch (Exception e)
            {
                HandleRADError(e, "Error in Arc2d.GetCenterPoint wrapper method");
            }
        }

        ///<summary>
        ///Returns x and y coordinated of the end point of the arc.
        ///</summary>
        ///<param name="x">The x value of the end point </param>
        ///<param name="y">The x value of the end point </param>

        public void GetEndPoint(out double x, out double y)
        {
            x = 0;
            y = 0;
            if (m_bIsLogging == true)
            {
                m_log.LogFunctionStart("Arc2d.GetEndPoint", this, 2);
            }
            try
            {
                var radArc = ComRadArc2d;

                if (radArc == null)
                {
                    throw new Rad2dInvalidComObject("Arc2d object retrieved from COM is null", m_log);
                }

                // COM fills the end point by ref. On failure both values stay 0, and the logging
                // after the catch records those zeros along with the end entry.
                radArc.GetEndPoint(ref x, ref y);

            }
            catch (Exception e)
            {
                HandleRADError(e, "Error in Arc2d.GetEndPoint wrapper method");
            }
            if (m_bIsLogging == true)
            {
                m_log.LogParameter("Out", "System.Double", x.ToString());
                m_log.LogParameter("Out", "System.Double", y.ToString());
                m_log.LogFunctionEnd("Arc2d.GetEndPoint");
            }
        }

        ///<summary>
        ///Returns a Geometry interface providing geometric information of the arc
        ///</summary>
        ///<returns>ArcGeometry2d object</returns>

        public ArcGeometry2d GetGeometry()
        {
            // Stays null unless wrapping succeeds, and null is what the method returns when
            // HandleRADError returns after a failure.
            ArcGeometry2d geomObj = null;

            if (m_bIsLogging == true)
            {
                m_log.LogFunctionStart("Arc2d.GetGeometry", this, 1);
            }
            try
            {

                var radArc = ComRadArc2d;

                if (radArc == null)
                {
                    throw new Rad2dInvalidComObject("this.COMRADArc2d object retrieved from COM is invalid", m_log);
                }
                Valnovex.RAD2D.Interop.RAD2D.ArcGeometry2d radArcObj = null;
                // Each call fetches a fresh COM geometry object from the arc. SetGeometry later
                // takes such a wrapper back and unwraps it with GetInternalComRadArcGeometry2d.
                radArcObj = radArc.GetGeometry();

                if (radArc == null)
                {
                    throw new Rad2dInvalidComObject("ArcGeometry2d object retrieved from COM is invalid", m_log);
                }
                // The COM geometry is wrapped in a new ArcGeometry2d each time, so callers do not
                // share one geometry object between calls.
                geomObj = new ArcGeometry2d(radArcObj);

                if (geomObj == null)
                    throw new RAD2dNullReturned("ArcGeometry2d object is null", m_log);

            }

            catch (Exception e)
            {
                HandleRADError(e, "Error in Arc2d.GetGeometry wrapper method");
            }

            if (m_bIsLogging == true)
            {
                m_log.LogParameter("Return", geomObj);
                m_log.LogFunctionEnd("Arc2d.GetGeometry");
            }

            return geomObj;
        }

        ///<summary>
        ///Returns coordinate data for and arc keypoints
        ///</summary>
        ///<param name="index">Index to the keypoints works in the same mannersas theARC subelements.</param>
        ///<param name="x">x coordinate value of the requested keypoint</param>
        ///<param name="y">x coordinate value of the requested keypoint</param>
        ///<param name="z">x coordinate value of the requested keypoint</param>
        ///<param name="keyPointType">enumerated type which details the type of the keypoint (callback,surrround,anchor or segmentation(between two consecutive subelements</param>
        ///<param name="handleType">Flag for interconnect with other objects </param>

        public override void GetKeyPoint(int index, out double x, out double y, out double z, out KeyPointType keyPointType, out HandleType handleType)
        {
            // The out values get fixed defaults first. A failed call therefore returns (0, 0, 0),
            // igKeyPointCallback and igHandleConnectedToNext when HandleRADError returns.
            x = 0;
            y = 0;
            z = 0;
            keyPointType = KeyPointType.igKeyPointCallback;
            handleType = HandleType.igHandleConnectedToNext;

            // COM writes the two enum results into these locals by ref. They are copied to the out
            // parameters only after the call returns, so on failure the outputs keep the defaults
            // above, not these locals. For example, this local starts as igHandleConnectedToNone
            // while the output default is igHandleConnectedToNext.
            Valnovex.RAD2D.Interop.RAD2D.KeyPointType igKeypointType1 = default(Valnovex.RAD2D.Interop.RAD2D.KeyPointType);
            Valnovex.RAD2D.Interop.RAD2D.HandleType igHandleType1 = Valnovex.RAD2D.Interop.RAD2D.HandleType.igHandleConnectedToNone;

            if (m_bIsLogging == true)
            {
                // Six parameters are announced although only index is an input. The five outputs
                // are logged after the call.
                m_log.LogFunctionStart("Arc2d.GetKeyPoint", this, 6);
                m_log.LogParameter("In", "System.Int32", index.ToString());
            }
            try
            {

                var radarc = ComRadArc2d;

                if (radarc == null)
                {
                    throw new Rad2dInvalidComObject("this.COMRADArc2d object retrieved from COM is null", m_log);
                }

                // x, y and z are written by ref straight into the caller's outputs. Only the two
                // enum values go through the temporaries.
                radarc.GetKeyPoint(index, ref x, ref y, ref z, ref igKeypointType1, ref igHandleType1);
                keyPointType = (Valnovex.RAD2D.KeyPointType)igKeypointType1;
                handleType = (Valnovex.RAD2D.HandleType)igHandleType1;
            }
            catch (Exception e)
            {
                HandleRADError(e, "Error in Arc2d.GetKeyPoint wrapper method");
            }

            if (m_bIsLogging == true)
            {
                m_log.LogParameter("Out", "System.Double", x.ToString());
                m_log.LogParameter("Out", "System.Double", y.ToString());
                m_log.LogParameter("Out", "System.Double", z.ToString());
                // Enum outputs are logged with their runtime type name and the enum member's name.
                m_log.LogParameter("Out", keyPointType.GetType().ToString(), keyPointType.ToString());
                m_log.LogParameter("Out", handleType.GetType().ToString(), handleType.ToString());
                m_log.LogFunctionEnd("Arc2d.GetKeyPoint");
            }
        }

        ///<summary>
        ///Returns the major axis of the ellipse
        ///</summary>
        ///<param name="x">x value of the major axis</param>
        ///<param name="y">y value of the major axis</param>

        public void GetMajorAxis(out double x, out double y)
        {
            // Both coordinates start at 0 and stay there if the COM read fails.
            x = 0;
            y = 0;
            if (m_bIsLogging == true)
            {
                m_log.LogFunctionStart("Arc2d.GetMajorAxis", this, 2);
            }
            try
            {

                var radarc = ComRadArc2d;

                if (radarc == null)
                {
                    throw new Rad2dInvalidComObject("this.COMRADArc2d object retrieved from COM is null", m_log);
                }

                // The major axis comes back from COM as an (x, y) pair by ref. SetMajorAxis sends
                // the same kind of pair the other way.
                radarc.GetMajorAxis(ref x, ref y);

            }

            catch (Exception e)
            {
                HandleRADError(e, "Error in Arc2d.GetMajorAxis wrapper method");
            }

            if (m_bIsLogging == true)
            {
                m_log.LogParameter("Out", "System.Double", x.ToString());
                m_log.LogParameter("Out", "System.Double", y.ToString());
                m_log.LogFunctionEnd("Arc2d.GetMajorAxis");
            }
        }
        ///<summary>
        ///Returns segmented linear style information applied to an segement along the object
        ///</summary>
        ///<param name="index">index of the style</param>
        ///<param name="x1">x value of the start point</param>
        ///<param name="y1">y value of the start point</param>
        ///<param name="x2">x value of the end point</param>
        ///<param name="y2">y value of the end point</param>
        ///<param name="linearStyle">Linear style applied to the segment</param>

        public void GetSegmentedStyle(int index, out double x1, out double y1, out double x2, out double y2, out LinearStyle linearStyle)
        {
            // Every output is assigned first, so a failure anywhere below leaves zeros and a null
            // style when HandleRADError returns.
            x1 = 0;
            y1 = 0;
            x2 = 0;
            y2 = 0;
            linearStyle = null;

            if (m_bIsLogging == true)
            {
                m_log.LogFunctionStart("Arc2d.GetSegmentedStyle", this, 6);
                m_log.LogParameter("In", "System.Int32", index.ToString());

            }
            try
            {
                var radarc = ComRadArc2d;

                Valnovex.RAD2D.Interop.RAD2D.LinearStyle radLinearStyle = null;

                if (radarc == null)
                {
                    throw new Rad2dInvalidComObject("Arc2d object retrieved from COM is null", m_log);
                }

                // index picks which segmented style to read. COM fills the segment's start and end
                // points and also returns a COM style object.
                radarc.GetSegmentedStyle(index, ref x1, ref y1, ref x2, ref y2, ref radLinearStyle);

                // The COM style returned by the call is released at once. It is not what the
                // caller receives.
                int tempVal = System.Runtime.InteropServices.Marshal.ReleaseComObject(radLinearStyle);

                Valnovex.RAD2D.Interop.RAD2D.ObjectType parentType = Valnovex.RAD2D.Interop.RAD2D.ObjectType.igArcGeometry2d;

                if (parentType.ToString() == "")
                {
                    throw new RAD2dNullReturned("parentType returned is null", m_log);
                }

                // The caller's LinearStyle is instead built from this arc's OIDRoadmap, persist
                // key, document, the igArcGeom2d parent type and the same index. For example,
                // index 2 yields a style tied to position 2 on this arc. Reading ComPersistKey
                // here can also throw into the catch.
                linearStyle = new LinearStyle(this.OIDRoadmap, this.ComPersistKey, this.Document, parentType, index);

                if (linearStyle == null)
                {
                    throw new RAD2dNullReturned("LinearStyle object is null", m_log);
                }


            }

            catch (Exception e)
            {
                HandleRADError(e, "Error in Arc2d.GetSegmentedStyle wrapper method");
            }
            // Logging runs after the catch, so after a failure it records the zero outputs and a
            // null style.
            if (m_bIsLogging == true)
            {
                m_log.LogParameter("Out", "System.Double", x1.ToString());
                m_log.LogParameter("Out", "System.Double", y1.ToString());
                m_log.LogParameter("Out", "System.Double", x2.ToString());
                m_log.LogParameter("Out", "System.Double", y2.ToString());
                m_log.LogParameter("Out", linearStyle);
                m_log.LogFunctionEnd("Arc2d.GetSegmentedStyle");
            }
        }
        ///<summary>
        ///Returns segmented linear style information applied to an segement along the object
        ///</summary>
        ///<param name="index">index of the style</param>
        ///<param name="p1">start point parameter</param>
        ///<param name="p2">end point parameter</param>
        ///<param name="linearStyle">Linear style applied to the segment</param>

        public void GetSegmentedStyleByParameter(int index, out double p1, out double p2, out LinearStyle linearStyle)
        {
            p1 = 0;
            p2 = 0;
            linearStyle = null;

            // Receives the COM style by ref. It is released right after the call, in the same way
            // as GetSegmentedStyle.
            Valnovex.RAD2D.Interop.RAD2D.LinearStyle straightLinearStyle = null;

            if (m_bIsLogging == true)
            {
                m_log.LogFunctionStart("Arc2d.GetSegmentedStyleByParameter", this, 4);
                m_log.LogParameter("In", "System.Int32", index.ToString());

            }
            try
            {
                var radarc = ComRadArc2d;

                if (radarc == null)
                {
                    throw new Rad2dInvalidComObject("Arc2d object retrieved from COM is null", m_log);
                }

                // Same flow as GetSegmentedStyle, except that COM reports the segment as parameter
                // values p1 and p2 instead of end points.
                radarc.GetSegmentedStyleByParameter(index, ref p1, ref p2, ref straightLinearStyle);

                int tempVal = System.Runtime.InteropServices.Marshal.ReleaseComObject(straightLinearStyle);

                Valnovex.RAD2D.Interop.RAD2D.ObjectType parentType = Valnovex.RAD2D.Interop.RAD2D.ObjectType.igArcGeometry2d;

                if (parentType.ToString() == "")
                {
                    throw new RAD2dNullReturned("parentType returned is null", m_log);
                }

                // As in GetSegmentedStyle, the returned style is rebuilt from the arc's identity
                // and index rather than wrapping the released COM style.
                linearStyle = new LinearStyle(this.OIDRoadmap, this.ComPersistKey, this.Document, parentType, index);

                if (linearStyle == null)
                {
                    throw new RAD2dNullReturned("LinearStyle object is null", m_log);
                }

            }

            catch (Exception e)
            {
                HandleRADError(e, "Error in Arc2d.GetSegmentedStyle wrapper method");
            }
            if (m_bIsLogging == true)
            {

                m_log.LogParameter("Out", "System.Double", p1.ToString());
                m_log.LogParameter("Out", "System.Double", p2.ToString());
                m_log.LogParameter("Out", linearStyle);
                m_log.LogFunctionEnd("Arc2d.GetSegmentedStyleByParameter");
            }
        }
        ///<summary>
        ///Returns a list of intersecting Valnovex.RAD2D.Interop.RAD2D.Arc2ds and knots that bound the portion 
        /// of this object that was modified by the style keypoint handler, if present, 
        /// and passed parameters defining the point used to locate this portion.
        ///</summary>
        ///<param name="x">x coordinate value for a point in which to obtain the bounding limits of the studied element</param>
        ///<param name="y">y coordinate value for a point in which to obtain the bounding limits of the studied element</param>
        ///<param name="IntersectingObjectsArray">array of relevant Valnovex.RAD2D.Interop.RAD2D.Arc2ds within the scope of study</param>
        ///<param name="EndX">x coordinate value for the ultimate point that bounds the element under study</param>
        ///<param name="EndY">y coordinate value for the ultimate point that bounds the element under study</param>
        ///<param name="StartX">x coordinate value for the initial point that bounds the element under study</param>
        ///<param name="StartY">y coordinate value for the initial point that bounds the element under study</param>
        ///<param name="StartCutObject">Interop.RAD2D object with which this element is intersecting that is nearest to the StartX, StartY point;null if not intersecting</param>
        ///<param name="EndCutObject">Interop.RAD2D object with which this element is intersecting that is nearest to the EndX, EndY point;null if not intersecting</param>

        public void GetSegmentIntersections(double x, double y, Collection<DrawingObjectBase> IntersectingObjectsArray, out double StartX, out double StartY, out double EndX, out double EndY, out DrawingObjectBase StartCutObject, out DrawingObjectBase EndCutObject)
        {
            StartX = 0;
            StartY = 0;
            EndX = 0;
            EndY = 0;
            StartCutObject = null;
            EndCutObject = null;

            // The announced parameter count is the collection size plus 8. For example, three
            // intersecting objects give 11. This line runs before the try, so a null collection
            // throws NullReferenceException straight to the caller without going through
            // HandleRADError.
            int parameterCount = IntersectingObjectsArray.Count + 8;
            if (m_bIsLogging == true)
            {
                m_log.LogFunctionStart("Arc2d.GetSegmentIntersections", this, parameterCount);
                m_log.LogParameter("In", "System.Double", x.ToString());
                m_log.LogParameter("In", "System.Double",
                  y.ToString());
                m_log.LogParameter<DrawingObjectBase>("In", IntersectingObjectsArray);
            }
            try
            {
                int i = 0;
                // COM takes a plain object array sized to the collection, so the loop below can
                // fill every slot in order.
                object[] oObjArray = new object[IntersectingObjectsArray.Count];

                if (oObjArray == null)
                {
                    throw new RAD2dNullReturned("oObjArray object is null", m_log);
                }

                foreach (DrawingObjectBase obj in IntersectingObjectsArray)
                {
                    // Each wrapper's COM object is copied in collection order. A null element
                    // throws NullReferenceException inside the try and takes the common error
                    // path.
                    oObjArray[i++] = obj.ComRadObject;
                }
                object startCutObject = null;
                object endCutObject = null;
                var radArc = ComRadArc2d;

                if (radArc == null)
                {
                    throw new Rad2dInvalidComObject("Arc2d object retrieved from COM is null", m_log);
                }

                // The element count is passed separately from the array. The start and end bounds
                // come back by ref straight into the out parameters, and the two cut objects come
                // back as raw COM objects.
                radArc.GetSegmentIntersections(x, y, IntersectingObjectsArray.Count, oObjArray, ref StartX, ref StartY, ref EndX, ref EndY, ref startCutObject, ref endCutObject);
                // GetWrappedObject maps each raw COM cut object to its library wrapper, and the
                // result is cast to DrawingObjectBase. A null COM cut object gives a null output;
                // a non-null one that cannot be wrapped is treated as an error even though the
                // bounds may already have been written.
                StartCutObject = startCutObject == null ? null : (DrawingObjectBase)ApplicationStarter.WrapperCacheManager.GetWrappedObject(startCutObject);
                if (startCutObject != null && StartCutObject == null)
                {
                    throw new RAD2dNullReturned("Getwrapped object returned null StartCutObject", m_log);
                }

                EndCutObject = endCutObject == null ? null : (DrawingObjectBase)ApplicationStarter.WrapperCacheManager.GetWrappedObject(endCutObject);
                if (endCutObject != null && EndCutObject == null)
                {
                    throw new RAD2dNullReturned("Getwrapped object returned null StartCutObject", m_log);
                }

            }

            catch (Exception e)
            {
                HandleRADError(e, "Error in Arc2d.GetSegmentIntersections wrapper method");
            }

            // Output logging follows the catch, so it always records whatever the outputs hold,
            // including zeros and nulls after a failure.
            if (m_bIsLogging == true)
            {
                m_log.LogParameter("Out", "System.Double", StartX.ToString());
                m_log.LogParameter("Out", "System.Double", StartY.ToString());
                m_log.LogParameter("Out", "System.Double", EndX.ToString());
                m_log.LogParameter("Out", "System.Double", EndY.ToString());
                m_log.LogParameter("Out", StartCutObject);
                m_log.LogParameter("Out", EndCutObject);
                m_log.LogFunctionEnd("Arc2d.GetSegmentIntersections");
            }
        }

        ///<summary>
        ///Returns x and y coordinated of the out point of the arc.
        ///</summary>
        ///<param name="x">The x value of the start point </param>
        ///<param name="y">The x value of the start point </param>

        public void GetStartPoint(out double x, out double y)
        {
            // Both coordinates start at 0 and remain so if the COM read fails.
            x = 0;
            y = 0;
            if (m_bIsLogging == true)
            {
                m_log.LogFunctionStart("Arc2d.GetStartPoint", this, 2);
            }
            try
            {

                var radarc = ComRadArc2d;
                if (radarc == null)
                {
                    throw new Rad2dInvalidComObject("this.ComRadArc2d object retrieved from COM is null", m_log);
                }
                // COM fills the start point by ref. SetStartPoint writes it back through the same
                // COM arc.
                radarc.GetStartPoint(ref x, ref y);
            }
            catch (Exception e)
            {
                HandleRADError(e, "Error in Arc2d.GetStartPoint wrapper method");
            }
            if (m_bIsLogging == true)
            {
                m_log.LogParameter("Out", "System.Double", x.ToString());
                m_log.LogParameter("Out", "System.Double", y.ToString());
                m_log.LogFunctionEnd("Arc2d.GetStartPoint");
            }
        }

        /// <summary>
        /// Reports back whether an AttributeSet is present
        /// </summary>
        /// <param name="sAttributeSetName">Takes a string input, the attrSetName, for which to look for in the AttributesSets collection and returns a boolean output</param>
        /// <returns>Boolean</returns>
        public override bool IsAttributeSetPresent(string sAttributeSetName)
        {

            // Starts false, so false is returned both when the set is absent and when the call
            // fails and HandleRADError returns.
            bool boolResult = false;
            if (m_bIsLogging == true)
            {
                m_log.LogFunctionStart("Arc2d.IsAttributeSetPresent", this, 2);
                m_log.LogParameter("In", "System.String", sAttributeSetName);
            }
            try
            {
                // The name is passed to COM as given, with no trimming or null check in the
                // wrapper.
                boolResult = ComRadArc2d.get_IsAttributeSetPresent(sAttributeSetName);
            }

            catch (Exception e)
            {
                HandleRADError(e, "Error in Arc2d.IsAttributeSetPresent wrapper method");
            }
            if (m_bIsLogging == true)
            {
                m_log.LogParameter("Return", "System.Boolean", boolResult.ToString());
                m_log.LogFunctionEnd("Arc2d.IsAttributeSetPresent");
            }
            return boolResult;

        }

        ///<summary>
        ///Returns the property value as to whether this arc is a fillet
        ///</summary>
        ///<returns>Boolean</returns>

        public bool IsFillet
        {
            get
            {
                // Defaults to false, which is also the result after a failure when HandleRADError
                // returns.
                bool boolResult = false;
                if (m_bIsLogging == true)
                {
                    m_log.LogFunctionStart("Arc2d.IsFillet", this, 1);
                }
                try
                {
                    var radArc = ComRadArc2d;
                    if (radArc == null)
                    {
                        throw new Rad2dInvalidComObject("this.ComRadArc2d object retrieved from COM is null", m_log);
                    }

                    // Read from the COM flag on every access; nothing is cached.
                    boolResult = radArc.IsFillet;
                }
                catch (Exception e)
                {
                    HandleRADError(e, "Error in Arc2d.IsFillet wrapper method");
                }
                if (m_bIsLogging == true)
                {
                    m_log.LogParameter("Return", "System.Boolean", boolResult.ToString());
                    m_log.LogFunctionEnd("Arc2d.IsFillet");
                }
                return boolResult;

            }
        }

        /// <summary>
        /// Layer name to which owning object is assigned
        /// </summary>
        /// <returns>Layer name to which owning object is assigned</returns>
        public override string Layer
        {
            get
            {
                // Starts as a single space, which is what the getter returns if the COM read fails
                // and HandleRADError returns.
                string sLayerName = " ";
                if (m_bIsLogging == true)
                {
                    m_log.LogFunctionStart("Arc2d.Layer", this, 1);
                }
                try
                {
                    var radArc = ComRadArc2d;

                    if (radArc == null)
                    {
                        throw new Rad2dInvalidComObject("Arc2d object retrieved from COM is null", m_log);
                    }

                    // Read fresh from COM each time, so a layer change made by any other path
                    // shows up here.
                    sLayerName = radArc.Layer;
                }

                catch (Exception e)
                {
                    HandleRADError(e, "Error in Arc2d.Layer wrapper method");
                }
                if (m_bIsLogging == true)
                {
                    m_log.LogParameter("Return", "System.String", sLayerName.ToString());
                    m_log.LogFunctionEnd("Arc2d.Layer");
                }
                return sLayerName;


            }
            set
            {
                if (ReadOnly == false)
                {
                    if (m_bIsLogging == true)
                    {
                        m_log.LogFunctionStart("Arc2d.Layer", this, 1);
                        // value.ToString() runs before the try, so when logging is on a null layer
                        // name throws NullReferenceException directly to the caller.
                        m_log.LogParameter("In", "System.String", value.ToString());
                    }

                    try
                    {
                        var radArc = ComRadArc2d;

                        if (radArc == null)
                        {
                            throw new Rad2dInvalidComObject("Arc2d object retrieved from COM is null", m_log);
                        }

                        // The layer name goes to COM as given. The wrapper does not check that
                        // such a layer exists, and any COM rejection arrives through
                        // HandleRADError.
                        radArc.Layer = value;
                    }

                    catch (Exception e)
                    {
                        HandleRADError(e, "Error in Arc2d.Layer wrapper method");
                    }
                    if (m_bIsLogging == true)
                    {
                        m_log.LogFunctionEnd("Arc2d.Layer");
                    }

                }


            }

        }


        ///<summary>
        ///Returns a LinearStyle object providing access to arc's linear style such as color,
        ///weight, join style, linetype and so on.
        ///</summary>
        ///<returns>LinearStyle object</returns>

        public LinearStyle LinearStyle
        {
            get
            {
                LinearStyle linearStyle = null;
                if (m_bIsLogging == true)
                {
                    m_log.LogFunctionStart("Arc2d.LinearStyle", this, 1);
                }
                try
                {
                    // The whole-arc style is addressed the same way as segmented styles, through
                    // igArcGeom2d as the parent type. The getter never reads a COM LinearStyle
                    // property.
                    Valnovex.RAD2D.Interop.RAD2D.ObjectType parentType = Valnovex.RAD2D.Interop.RAD2D.ObjectType.igArcGeometry2d;

                    if (parentType.ToString() == "")
                    {
                        throw new RAD2dNullReturned("parentType returned is null", m_log);
                    }

                    // Index 0 is passed with OIDRoadmap, the persist key and the document. Reading
                    // ComPersistKey can throw, and that failure goes to the catch like any other.
                    linearStyle = new LinearStyle(this.OIDRoadmap, this.ComPersistKey, this.Document, parentType, 0);
                    if (linearStyle == null)
                    {
                        throw new RAD2dNullReturned("LinearStyle object is null", m_log);
                    }
                }
                catch (Exception e)
                {
                    HandleRADError(e, "Error in Arc2d.LinearStyle wrapper method");
                }
                if (m_bIsLogging == true)
                {
                    m_log.LogParameter("Return", linearStyle);
                    m_log.LogFunctionEnd("Arc2d.LinearStyle");
                }

                return linearStyle;

            }

            set
            {
                if (ReadOnly == false)
                {
                    if (m_bIsLogging == true)
                    {
                        m_log.LogFunctionStart("Arc2d.LinearStyle", this, 1);
                        // The value is logged before any check, so a null value is logged as given
                        // and then fails on the next step inside the try.
                        m_log.LogParameter("In", value);
                    }
                    try
                    {
                        // A null value fails here with NullReferenceException and goes through
                        // HandleRADError, leaving the arc's style unchanged.
                        var styleObjCOM = value.ComRadObject;

                        if (styleObjCOM == null)
                        {
                            throw new Rad2dInvalidComObject("LinearStyle object retrieved from COM is null", m_log);
                        }

                        // The COM arc is fetched only at assignment time. ReleaseComLinearStyle
                        // follows only when the assignment succeeds.
                        ComRadArc2d.LinearStyle = styleObjCOM;
                        value.ReleaseComLinearStyle();
                    }
                    catch (Exception e)
                    {
                        HandleRADError(e, "Error in Arc2d.LinearStyle wrapper method");
                    }
                    if (m_bIsLogging == true)
                    {
                        m_log.LogFunctionEnd("Arc2d.LinearStyle");
                    }
                }
            }

        }

        ///<summary>
        ///Returns a bitmasked indictor of the orientation during creation of the arc
        ///</summary>
        ///<returns>Geom2dOrientationConstants enumerated type</returns>

        public Geom2dOrientationConstants Orientation
        {
            get
            {
                // Starts at the enum's default value, which is returned after a failed read when
                // HandleRADError returns.
                Valnovex.RAD2D.Interop.RAD2D.Geom2dOrientationConstants orientation = default(Valnovex.RAD2D.Interop.RAD2D.Geom2dOrientationConstants);
                if (m_bIsLogging == true)
                {
                    // The log entry uses the name Arc2d.Geom2dOrientationConstants rather than the
                    // property name, so log searches for this property need that name.
                    m_log.LogFunctionStart("Arc2d.Geom2dOrientationConstants", this, 1);
                }
                try
                {

                    var radArc = ComRadArc2d;

                    if (radArc == null)
                    {
                        throw new RAD2dNullReturned("Arc2d  object is null", m_log);
                    }

                    // The value is the bitmasked Geom2dOrientationConstants read straight from
                    // COM. It is logged under a System.Int32 label but written as the enum's
                    // ToString text.
                    orientation = radArc.Orientation;

                }

                catch (Exception e)
                {
                    HandleRADError(e, "Error in Arc2d.Geom2dOrientationConstants wrapper method");
                }

                if (m_bIsLogging == true)
                {
                    m_log.LogParameter("Return", "System.Int32", orientation.ToString());
                    m_log.LogFunctionEnd("Arc2d.Geom2dOrientationConstants");
                }
                return (Valnovex.RAD2D.Geom2dOrientationConstants)orientation;
            }

            set
            {
                if (ReadOnly == false)
                {
                    if (m_bIsLogging == true)
                    {
                        m_log.LogFunctionStart("Arc2d.Geom2dOrientationConstants", this, 1);
                        m_log.LogParameter("In", "System.Int32", value.ToString());
                    }

                    try
                    {
                        var radArc = ComRadArc2d;

                        if (radArc == null)
                        {
                            throw new RAD2dNullReturned("Arc2d  object is null", m_log);
                        }

                        // The orientation is forwarded as given, with no check that the bits form
                        // a known combination.
                        radArc.Orientation = (Valnovex.RAD2D.Interop.RAD2D.Geom2dOrientationConstants)value;

                    }
                    catch (Exception e)
                    {
                        HandleRADError(e, "Error in Arc2d.Geom2dOrientationConstants wrapper method");
                    }
                    if (m_bIsLogging == true)
                    {
                        m_log.LogFunctionEnd("Arc2d.Geom2dOrientationConstants");
                    }

                }
            }


        }

        ///<summary>
        ///Returns the readius of the arc
        ///</summary>
        ///<returns>Double</returns>

        public double Radius
        {
            get
            {
                // Returned as 0 if the COM read fails and HandleRADError returns.
                double dRadius = 0;
                if (m_bIsLogging == true)
                {
                    m_log.LogFunctionStart("Arc2d.Radius", this, 1);
                }
                try
                {
                    // Read directly from the COM arc on each access; the wrapper keeps no radius
                    // of its own.
                    dRadius = ComRadArc2d.Radius;
                }
                catch (Exception e)
                {
                    HandleRADError(e, "Error in Arc2d.Radius wrapper method");
                }
                if (m_bIsLogging == true)
                {
                    m_log.LogParameter("Return", "System.Double", dRadius.ToString());
                    m_log.LogFunctionEnd("Arc2d.Radius");
                }
                return dRadius;

            }


            set
            {
                if (ReadOnly == true) return;
                if (m_bIsLogging == true)
                {
                    m_log.LogFunctionStart("Arc2d.Radius", this, 1);
                    m_log.LogParameter("In", "System.Double", value.ToString());
                }

                try
                {
                    // Forwarded unchanged. The wrapper does no range check, so zero or negative
                    // values reach COM as given.
                    ComRadArc2d.Radius = value;
                }
                catch (Exception e)
                {
                    HandleRADError(e, "Error in Arc2d.Radius wrapper method");
                }
                if (m_bIsLogging == true)
                {
                    m_log.LogFunctionEnd("Arc2d.Radius");
                }
            }

        }

        /// <summary>
        /// Returns a range of an object
        /// </summary>
        /// <param name="xMinimum">xMinimum value of the Range</param>
        /// <param name="yMinimum">yMinimum value of the Range</param>
        /// <param name="xMaximum">xMaximum value of the Range</param>
        /// <param name="yMaximum">yMaximum value of the Range</param>
        public override void Range(out double xMinimum,
          out double yMinimum,
          out double xMaximum,
          out double yMaximum)
        {
            // All four bounds start at 0 and stay 0 after a failed call.
            xMinimum = 0;
            yMinimum = 0;
            xMaximum = 0;
            yMaximum = 0;

            if (m_bIsLogging == true)
            {
                m_log.LogFunctionStart("Arc2d.Range", this, 4);
            }
            try
            {
                // COM fills the bounding box corners by ref: the minimum x and y first, then the
                // maximum x and y.
                ComRadArc2d.Range(ref xMinimum, ref yMinimum, ref xMaximum, ref yMaximum);
            }
            catch (Exception e)
            {
                HandleRADError(e, "Error in Arc2d.Range wrapper method");
            }
            if (m_bIsLogging == true)
            {
                m_log.LogParameter("Out", "System.Double", xMinimum.ToString());
                m_log.LogParameter("Out", "System.Double", yMinimum.ToString());
                m_log.LogParameter("Out", "System.Double", xMaximum.ToString());
                m_log.LogParameter("Out", "System.Double", yMaximum.ToString());
                m_log.LogFunctionEnd("Arc2d.Range");
            }
        }

        ///<summary>
        ///Returns a Relationships object for this object
        ///</summary>
        ///<returns>Relationships2d object</returns>

        public override Relationships2d Relationships
        {
            get
            {
                // Stays null unless construction succeeds. The finally block below uses that to
                // decide whether to log.
                Relationships2d relationshipsObj = null;

                if (m_bIsLogging == true)
                {
                    m_log.LogFunctionStart("Arc2d.Relationships", this, 1);
                }
                try
                {
                    // The inner try sends failures to HandleRADError. The outer try exists so the
                    // finally logging runs even when HandleRADError throws.
                    try
                    {
                        Valnovex.RAD2D.Interop.RAD2D.ObjectType parentType = Valnovex.RAD2D.Interop.RAD2D.ObjectType.igArcGeometry2d;

                        if (parentType.ToString() == "")
                        {
                            throw new RAD2dNullReturned("parentType returned is null", m_log);
                        }

                        // Like AttributeSets, the relationships object is built from the arc's
                        // identity, persist key, document and igArcGeom2d rather than from a COM
                        // reference.
                        relationshipsObj = new Relationships2d(this.OIDRoadmap, this.ComPersistKey, this.Document, parentType);

                    }
                    catch (Exception e)
                    {
                        HandleRADError(e, "Error in Arc2d.RelationShips wrapper method");
                    }
                }
                finally
                {
                    // The return value and end entry are logged only when a result exists, so a
                    // failed call leaves a start entry with no matching end in the log.
                    if (m_bIsLogging == true && relationshipsObj != null)
                    {
                        m_log.LogParameter<DrawingObjectBase>("Return", relationshipsObj);
                        m_log.LogFunctionEnd("Arc2d.Relationships");
                    }
                }

                return relationshipsObj;

            }
        }

        ///<summary>
        ///Removes all the segmented line styles associated with the owning object.
        ///</summary>

        public void RemoveAllSegmentedStyles()
        {
            if (ReadOnly == false)
            {
                if (m_bIsLogging == true)
                {
                    m_log.LogFunctionStart("Arc2d.RemoveAllSegmentedStyles", this, 1);
                }
                try
                {
                    var radArc = ComRadArc2d;

                    if (radArc == null)
                    {
                        throw new Rad2dInvalidComObject("Arc2d object retrieved from COM is null", m_log);
                    }

                    // Clears every segmented style in one COM call. SegmentedStyleCount reads its
                    // value from COM, so no cached count needs resetting here.
                    radArc.RemoveAllSegmentedStyles();

                }

                catch (Exception e)
                {
                    HandleRADError(e, "Error in Arc2d.RemoveAllSegmentedStyles wrapper method");
                }
                if (m_bIsLogging == true)
                {
                    m_log.LogFunctionEnd("Arc2d.RemoveAllSegmentedStyles");
                }
            }
        }

        /// <summary>
        /// Removes all segmented style sets within the specified range.
        /// </summary>
        /// <param name="x1">X coordinate of the start point.</param>
        /// <param name="y1">Y coordinate of the start point.</param>
        /// <param name="x2">X coordinate of the end point.</param>
        /// <param name="y2">Y coordinate of the end point.</param>
        public void RemoveAllSegmentedStylesBetween(double x1, double y1, double x2, double y2)
        {
            if (ReadOnly == false)
            {
                if (m_bIsLogging == true)
                {
                    m_log.LogFunctionStart("Arc2d.RemoveAllSegmentedStylesBetween", this, 4);
                    m_log.LogParameter("In", "System.Double", x1.ToString());
                    m_log.LogParameter("In", "System.Double", y1.ToString());
                    m_log.LogParameter("In", "System.Double", x2.ToString());
                    m_log.LogParameter("In", "System.Double", y2.ToString());
                }
                try
                {
                    var radArc = ComRadArc2d;

                    if (radArc == null)
                    {
                        throw new Rad2dInvalidComObject("Arc2d object retrieved from COM is null", m_log);
                    }

                    // The two points bound the range passed to COM. They are forwarded in the
                    // order given, with no sorting in the wrapper.
                    radArc.RemoveAllSegmentedStylesBetween(x1, y1, x2, y2);
                }

                catch (Exception e)
                {
                    HandleRADError(e, "Error in Arc2d.RemoveAllSegmentedStyles wrapper method");
                }
                if (m_bIsLogging == true)
                {
                    m_log.LogFunctionEnd("Arc2d.RemoveAllSegmentedStylesBetween");
                }
            }
        }

        ///<summary>
        ///Removes the segmented line style from the owning object along a single segment.
        ///</summary>
        ///<param name="index">Index specifying which segment to change</param>

        public void RemoveSegmentedStyle(int index)
        {
            if (ReadOnly == false)
            {
                if (m_bIsLogging == true)
                {
                    m_log.LogFunctionStart("Arc2d.RemoveSegmentedStyle", this, 1);
                    m_log.LogParameter("In", "System.Int32", index.ToString());
                }
                try
                {
                    var radArc = ComRadArc2d;

                    if (radArc == null)
                    {
                        throw new Rad2dInvalidComObject("Arc2d object retrieved from COM is null", m_log);
                    }

                    // index names one segmented style, the same index used by GetSegmentedStyle
                    // and SetSegmentedStyle. The wrapper checks no range, so any limit comes from
                    // COM and reaches the caller through HandleRADError.
                    radArc.RemoveSegmentedStyle(index);

                }

                catch (Exception e)
                {
                    HandleRADError(e, "Error in Arc2d.GetSegmentedStyle wrapper method");
                }
                if (m_bIsLogging == true)
                {
                    m_log.LogFunctionEnd("Arc2d.RemoveSegmentedStyle");
                }

            }
        }

        ///<summary>
        ///Scales the owning object about the point (0.0, 0.0) by the specified factor.
        ///</summary>
        ///<param name="factor">Specified factor</param>

        public void ScaleObject(double factor)
        {
            if (ReadOnly == false)
            {
                if (m_bIsLogging == true)
                {
                    m_log.LogFunctionStart("Arc2d.ScaleObject", this, 1);
                    m_log.LogParameter("In", "System.Double", factor.ToString());
                }
                try
                {
                    var radArc = ComRadArc2d;

                    if (radArc == null)
                    {
                        throw new Rad2dInvalidComObject("Arc2d object retrieved from COM is null", m_log);
                    }

                    // The factor goes to COM unchanged. The wrapper applies no check for zero or
                    // negative values, and later getters read the scaled geometry from COM.
                    radArc.ScaleObject(factor);

                }
                catch (Exception e)
                {
                    HandleRADError(e, "Error in Arc2d.ScaleObject wrapper method");
                }
                if (m_bIsLogging == true)
                {
                    m_log.LogFunctionEnd("Arc2d.ScaleObject");
                }
            }
        }

        ///<summary>
        ///Returns the number of segemented linear styles applied to the arc
        ///</summary>
        ///<returns>Integer</returns>
        public int SegmentedStyleCount
        {
            get
            {
                // Returned as 0 when the COM read fails and HandleRADError returns, so 0 alone
                // does not prove the arc has no segmented styles.
                int segmentedStyleCount = 0;
                if (m_bIsLogging == true)
                {
                    m_log.LogFunctionStart("Arc2d.SegmentedStyleCount", this, 1);
                }
                try
                {
                    // Read from COM on every access, so it reflects styles added or removed
                    // through any path.
                    segmentedStyleCount = ComRadArc2d.SegmentedStyleCount;
                }
                catch (Exception e)
                {
                    HandleRADError(e, "Error in Arc2d.SegmentedStyleCount wrapper method");
                }
                if (m_bIsLogging == true)
                {
                    m_log.LogParameter("Return", "System.Int32", segmentedStyleCount.ToString());
                    m_log.LogFunctionEnd("Arc2d.SegmentedStyleCount");
                }
                return segmentedStyleCount;
            }


        }

        ///<summary>
        ///Sets the coordinate of the center point of the arc
        ///</summary>
        ///<param name="x">x coordinate value of the arc's center </param>
        ///<param name="y">y coordinate value of the arc's center</param>

        public void SetCenterPoint(double x, double y)
        {
            if (ReadOnly == false)
            {
                if (m_bIsLogging == true)
                {
                    m_log.LogFunctionStart("Arc2d.SetCenterPoint", this, 2);
                    m_log.LogParameter("In", "System.Double", x.ToString());
                    m_log.LogParameter("In", "System.Double", y.ToString());
                }
                try
                {
                    var radArc = ComRadArc2d;

                    if (radArc == null)
                    {
                        throw new Rad2dInvalidComObject("Arc2d object retrieved from COM is null", m_log);
                    }

                    // The wrapper keeps no copy of the geometry, so later reads of points, radius
                    // or angles see whatever COM holds after this change.
                    radArc.SetCenterPoint(x, y);

                }
                catch (Exception e)
                {
                    HandleRADError(e, "Error in Arc2d.SetCenterPoint wrapper method");
                }
                if (m_bIsLogging == true)
                {
                    m_log.LogFunctionEnd("Arc2d.SetCenterPoint");
                }

            }


        }

        ///<summary>
        ///Sets the coordinate of the end point of the arc
        ///</summary>
        ///<param name="x">x coordinate value of the arc's end point</param>
        ///<param name="y">y coordinate value of the arc's end point</param>

        public void SetEndPoint(double x, double y)
        {
            if (ReadOnly == false)
            {
                if (m_bIsLogging == true)
                {
                    m_log.LogFunctionStart("Arc2d.SetEndPoint", this, 2);
                    m_log.LogParameter("In", "System.Double", x.ToString());
                    m_log.LogParameter("In", "System.Double", y.ToString());
                }
                try
                {
                    var radArc = ComRadArc2d;

                    if (radArc == null)
                    {
                        throw new Rad2dInvalidComObject("Arc2d object retrieved from COM is null", m_log);
                    }
                    // Forwarded as given. Any adjustment of the rest of the arc happens in COM,
                    // and getters read it back from there.
                    radArc.SetEndPoint(x, y);

                }

                catch (Exception e)
                {
                    HandleRADError(e, "Error in Arc2d.SetEndPoint wrapper method");
                }
                if (m_bIsLogging == true)
                {
                    m_log.LogFunctionEnd("Arc2d.SetEndPoint");
                }

            }
        }

        ///<summary>
        ///Sets the geometric information of the arc
        ///</summary>
        ///<param name="arcGeomObj">ArcGeometry2d geometry object </param>

        public void SetGeometry(ArcGeometry2d arcGeomObj)
        {
            if (ReadOnly == false)
            {
                if (m_bIsLogging == true)
                {
                    m_log.LogFunctionStart("Arc2d.SetGeometry", this, 1);
                    m_log.LogParameter("In", arcGeomObj);

                }
                try
                {
                    var radArc = ComRadArc2d;

                    if (radArc == null)
                    {
                        throw new Rad2dInvalidComObject("Arc2d object retrieved from COM is null", m_log);
                    }
                    // A null arcGeomObj throws NullReferenceException here. Otherwise the
                    // wrapper's internal COM geometry must be non-null before it is applied.
                    var radArcGeometry2d = arcGeomObj.GetInternalComRadArcGeometry2d();

                    if (radArcGeometry2d == null)
                    {
                        throw new Rad2dInvalidComObject("ArcGeometry2d object retrieved from COM is null", m_log);
                    }

                    // The arc takes the whole geometry in one COM call, so a GetGeometry result
                    // can be applied back here unchanged.
                    radArc.SetGeometry(radArcGeometry2d);

                }
                catch (Exception e)
                {
                    HandleRADError(e, "Error in Arc2d.SetGeometry wrapper method");
                }
                if (m_bIsLogging == true)
                {
                    m_log.LogFunctionEnd("Arc2d.SetGeometry");
                }
            }
        }

        ///<summary>
        ///Sets the major axis of the ellipse
        ///</summary>
        ///<param name="x">x coordinate value along the arc</param>
        ///<param name="y">y coordinate value along the arc</param>

        public void SetMajorAxis(double x, double y)
        {
            if (ReadOnly == false)
            {
                if (m_bIsLogging == true)
                {
                    m_log.LogFunctionStart("Arc2d.SetMajorAxis", this, 2);
                    m_log.LogParameter("In", "System.Double", x.ToString());
                    m_log.LogParameter("In", "System.Double", y.ToString());
                }
                try
                {

                    var radArc = ComRadArc2d;

                    if (radArc == null)
                    {
                        throw new Rad2dInvalidComObject("Arc2d object retrieved from COM is null", m_log);
                    }

                    // (x, y) is forwarded as the major axis. GetMajorAxis reads the same pair back
                    // from COM.
                    radArc.SetMajorAxis(x, y);

                }

                catch (Exception e)
                {
                    HandleRADError(e, "Error in Arc2d.SetMajorAxis wrapper method");
                }
                if (m_bIsLogging == true)
                {
                    m_log.LogFunctionEnd("Arc2d.SetMajorAxis");
                }
            }
        }

        ///<summary>
        ///Enables or disables a keypoint handler.
        ///</summary>
        ///<param name="keyPointHandler">object identifying the keyPoint handler.</param>

        public void SetKeyPointHandler(object keyPointHandler)
        {
            if (m_bIsLogging == true)
            {
                m_log.LogFunctionStart("Arc2d.SetKeyPointHandler", this, 2);
                // keyPointHandler.ToString() runs outside the try when logging is on, so a null
                // handler then throws straight to the caller.
                m_log.LogParameter("In", "object", keyPointHandler.ToString());
            }
            try
            {

                // The handler arrives as object and is cast to DrawingObjectBase. Anything else
                // fails with InvalidCastException, and a null handler with NullReferenceException;
                // both go through HandleRADError.
                object keyHandleObjCom = ((DrawingObjectBase)(keyPointHandler)).ComRadObject;


                if (keyHandleObjCom == null)
                {
                    throw new Rad2dInvalidComObject("KeyPointHandler object retrieved from COM is null", m_log);
                }

                var radArc = ComRadArc2d;

                if (radArc == null)
                {
                    throw new Rad2dInvalidComObject("Arc2d object retrieved from COM is null", m_log);
                }
                // Only the handler's COM object is passed on; the wrapper does not keep the
                // handler.
                radArc.SetKeyPointHandler(keyHandleObjCom);


            }
            catch (Exception e)
            {
                HandleRADError(e, "Error in Arc2d.SetKeyPointHandler wrapper method");
            }
            if (m_bIsLogging == true)
            {
                m_log.LogFunctionEnd("Arc2d.SetKeyPointHandler");
            }
        }

        ///<summary>
        ///Sets the segmented linear style along a single segment of the owning object.
        ///</summary>
        ///<param name="index">Index specifying which segment to change</param>
        ///<param name="linearStyle">Linear Style to be applied along the specified segment. Origianl style information of the segment is replaced.</param>

        public void SetSegmentedStyle(int index, LinearStyle linearStyle)
        {
            if (ReadOnly == true) return;
            if (m_bIsLogging == true)
            {
                m_log.LogFunctionStart("Arc2d.SetSegmentedStyle", this, 2);
                m_log.LogParameter("In", "System.Int32", index.ToString());
                m_log.LogParameter("In", linearStyle);

            }
            try
            {
                Valnovex.RAD2D.Interop.RAD2D.LinearStyle radlinearStyleObj = null;

                // Input is checked before COM is touched. A null style or a negative index raises
                // RAD2dInvalidInput, which takes the common error path.
                if (linearStyle == null || index < 0)
                {
                    throw new RAD2dInvalidInput("Line2d.SetSegmentedStyle failed", m_log);
                }
                var radArc = ComRadArc2d;

                if (radArc == null)
                {
                    throw new Rad2dInvalidComObject("Arc2d object retrieved from COM is null", m_log);
                }

                radlinearStyleObj = linearStyle.ComRadObject;

                if (radlinearStyleObj == null)
                {
                    throw new Rad2dInvalidComObject("LinearStyle object retrieved from COM is null", m_log);
                }

                // The style replaces whatever style the segment at index had.
                // ReleaseComLinearStyle runs in finally, whether or not that call succeeds.
                radArc.SetSegmentedStyle(index, radlinearStyleObj);


            }

            catch (Exception e)
            {
                HandleRADError(e, "Error in Arc2d.SetSegmentedStyle wrapper method");

            }
            finally
            {
                if (linearStyle != null)
                {
                    linearStyle.ReleaseComLinearStyle();
                }
            }
            if (m_bIsLogging == true)
            {
                m_log.LogFunctionEnd("Arc2d.SetSegmentedStyle");
            }
        }


        /////<summary>
        /////Sets start point of the arc
        /////</summary>
        /////<param name="x">x coordinate value of the arc's start point</param>
        /////<param name="y">y coordinate value of the arc's start point</param>

        public void SetStartPoint(double x, double y)
        {
            if (ReadOnly == true) return;
            if (m_bIsLogging == true)
            {
                m_log.LogFunctionStart("Arc2d.SetStartPoint", this, 2);
                m_log.LogParameter("In", "System.Double", x.ToString());
                m_log.LogParameter("In", "System.Double", y.ToString());

            }
            try
            {
                var radarc = ComRadArc2d;

                if (radarc == null)
                {
                    throw new Rad2dInvalidComObject("Arc2d object retrieved from COM is null", m_log);
                }

                // The start point goes to COM as given. GetStartPoint reads it back from the same
                // COM arc.
                radarc.SetStartPoint(x, y);

            }
            catch (Exception e)
            {
                HandleRADError(e, "Error in Arc2d.SetStartPoint wrapper method");
            }
            if (m_bIsLogging == true)
            {
                m_log.LogFunctionEnd("Arc2d.SetStartPoint");
            }
        }

        ///<summary>
        ///Returns the start angle of the arc
        ///</summary>
        ///<returns>Double</returns>


        public double StartAngle
        {
            get
            {
                // Returned as 0 if reading the angle fails and HandleRADError returns.
                double dStartAngle = 0;
                if (m_bIsLogging == true)
                {
                    m_log.LogFunctionStart("Arc2d.StartAngle", this, 1);
                }
                try
                {
                    var radarc = ComRadArc2d;
                    if(radarc == null)
                    {
                        throw new Rad2dInvalidComObject("Arc2d object retrieved from COM is null", m_log);
                    }
                    // Angles pass to and from COM unchanged. The wrapper does no unit conversion
                    // or normalising.
                    dStartAngle = radarc.StartAngle;
                }
                catch (Exception e)
                {
                    HandleRADError(e, "Error in Arc2d.StartAngle wrapper method");
                }
                if (m_bIsLogging == true)
                {
                    m_log.LogParameter("Return", "System.Double", dStartAngle.ToString());
                    m_log.LogFunctionEnd("Arc2d.StartAngle");
                }
                return dStartAngle;

            }


            set
            {
                if (ReadOnly == false)
                {
                    if (m_bIsLogging == true)
                    {
                        m_log.LogFunctionStart("Arc2d.StartAngle", this, 1);
                        m_log.LogParameter("In", "System.Double", value.ToString());
                    }
                    try
                    {
                        var radarc = ComRadArc2d;
                        if (radarc == null)
                        {
                            throw new Rad2dInvalidComObject("Arc2d object retrieved from COM is null", m_log);
                        }

                        // Set on the COM arc directly. SweepAngle is a separate COM property and
                        // is not touched by this setter.
                        radarc.StartAngle = value;
                    }
                    catch (Exception e)
                    {
                        HandleRADError(e, "Error in Arc2d.StartAngle wrapper property");
                    }
                    if (m_bIsLogging == true)
                    {
                        m_log.LogFunctionEnd("Arc2d.StartAngle");
                    }
                }

            }

        }

        ///<summary>
        ///Returns the sweep angle of the arc
        ///</summary>
        ///<returns>Double</returns>


        public double SweepAngle
        {
            get
            {
                // Returned as 0 when the COM read fails and HandleRADError returns.
                double dSweepAngle = 0;
                if (m_bIsLogging == true)
                {
                    m_log.LogFunctionStart("Arc2d.SweepAngle", this, 1);
                }
                try
                {

                    var radarc = ComRadArc2d;
                    if (radarc == null)
                    {
                        throw new Rad2dInvalidComObject("Arc2d object retrieved from COM is null", m_log);
                    }

                    // Read fresh from COM on every access, like StartAngle.
                    dSweepAngle = radarc.SweepAngle;
                }

                catch (Exception e)
                {
                    HandleRADError(e, "Error in Arc2d.SweepAngle wrapper method");
                }
                if (m_bIsLogging == true)
                {
                    m_log.LogParameter("Return", "System.Double", dSweepAngle.ToString());
                    m_log.LogFunctionEnd("Arc2d.SweepAngle");
                }

                return dSweepAngle;
            }


            set
            {
                if (ReadOnly == false)
                {
                    if (m_bIsLogging == true)
                    {
                        m_log.LogFunctionStart("Arc2d.SweepAngle", this, 1);
                        m_log.LogParameter("In", "System.Double", value.ToString());
                    }
                    try
                    {
                        var radarc = ComRadArc2d;
                        if (radarc == null)
                        {
                            throw new Rad2dInvalidComObject("Arc2d object retrieved from COM is null", m_log);
                        }
                        // Forwarded as given, with no normalising or range check in the wrapper.
                        radarc.SweepAngle = value;

                    }
                    catch (Exception e)
                    {
                        HandleRADError(e, "Error in Arc2d.SweepAngle wrapper method");
                    }
                    if (m_bIsLogging == true)
                    {
                        m_log.LogFunctionEnd("Arc2d.SweepAngle");
                    }
                }
            }

        }

        ///<summary>
        ///Trims an element between input values
        ///</summary>
        ///<param name="x">Defines the axis about which to rotate the point that was clicked.</param>
        ///<param name="y">Defines the axis about which to rotate the point that was clicked.</param>
        ///<param name="cutObj1">First surface to cut arc. If this is null, only cutObj2 is used.</param>
        ///<param name="cutObj2">second surface to cut arc. If this is null, and cutObj1 is specified, then the arc is cut at the first intersection with cutObj1. If both cutObj1 and cutObj2 are null then an error is issued.</param>

        public void Trim(double x, double y, DrawingObjectBase cutObj1, DrawingObjectBase cutObj2)
        {
            if (ReadOnly == true) return;
            if (m_bIsLogging == true)
            {
                m_log.LogFunctionStart("Arc2d.Trim", this, 4);
                m_log.LogParameter("In", "System.Double", x.ToString());
                m_log.LogParameter("In", "System.Double", y.ToString());
                m_log.LogParameter("In", cutObj1);
                m_log.LogParameter("In", cutObj2);

            }
            try
            {

                var radArc = ComRadArc2d;

                if (radArc == null)
                {
                    throw new Rad2dInvalidComObject("Arc2d object retrieved from COM is null", m_log);
                }

                // A null cut object is passed to COM as null. A non-null one must yield a COM
                // object, or HandleRADError is called before the COM Trim runs.
                object radCutObj1 = cutObj1 == null ? null : cutObj1.ComRadObject;

                if (cutObj1 != null && radCutObj1 == null)
                {
                    throw new Rad2dInvalidComObject(" object retrieved from COM is null", m_log);
                }

                object radCutObj2 = cutObj2 == null ? null : cutObj2.ComRadObject;

                if (cutObj2 != null && radCutObj2 == null)
                {
                    throw new Rad2dInvalidComObject("Arc2d object retrieved from COM is null", m_log);
                }

                // The pick point and both cut objects go to COM unchanged. The COM Trim decides
                // which part of the arc remains.
                radArc.Trim(x, y, radCutObj1, radCutObj2);


            }
            catch (Exception e)
            {
                HandleRADError(e, "Error in Arc2d.Trim wrapper method");

            }
            if (m_bIsLogging == true)
            {
                m_log.LogFunctionEnd("Arc2d.Trim");
            }
        }

        ///<summary>
        ///Returns the object type to which the DrawingObjectBase wraps
        ///</summary>
        ///<returns>ObjectType</returns>

        public override ObjectType Type
        {
            get
            {
                // Starts as igUnknownType, which is returned if reading the COM Type fails and
                // HandleRADError returns.
                ObjectType objectType = ObjectType.igUnknownType;
                if (m_bIsLogging == true)
                {
                    m_log.LogFunctionStart("Arc2d.Type", this, 1);
                }
                try
                {
                    var radArc = ComRadArc2d;

                    // The type is read from the COM arc each time, not taken from the
                    // radObjectType given to the constructor, so it reports what COM says now.
                    Valnovex.RAD2D.Interop.RAD2D.ObjectType arc2objType = radArc.Type;
                    objectType = (ObjectType)arc2objType;
                }
                catch (Exception e)
                {
                    HandleRADError(e, "Error in Arc2d.Type wrapper method");
                }
                if (m_bIsLogging == true)
                {
                    m_log.LogParameter("Return", objectType.GetType().ToString(), objectType.ToString());
                    m_log.LogFunctionEnd("Arc2d.Type");
                }
                return objectType;
            }

        }
        #endregion

        #region Framework Methods
        internal override
        void Dispose()
        {
            // Dispose(true) runs first. Finalization is then suppressed so the finalizer does not
            // repeat the release.
            Dispose(true);
            GC.SuppressFinalize(this);
        }
        protected override void Dispose(bool bDisposing)
        {
            // A second call returns at once once the flag is set.
            if (m_bDisposed) return;
            // This class holds nothing of its own to release on the managed path, so all release
            // work lives in base.Dispose.
            if (bDisposing)
            {
            }
            base.Dispose(bDisposing);
            // The flag is set only after base.Dispose returns. If that throws, a later call will
            // try again.
            m_bDisposed = true;
        }
        #endregion
    }
}
