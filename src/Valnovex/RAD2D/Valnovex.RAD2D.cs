/*
 * Wraps one line-string object from the drawing engine so scripts can read and change it. Scripts
 * can work on its vertices, segmented linear styles, geometry and layer, and can trim or extend it
 * against another drawing object. Most members follow the same path: check that the drawing is
 * writable (for most edits), log entry and inputs, get the live COM pointer through
 * ComRadLineString2d, make one COM call, send any exception to HandleRADError, then log outputs
 * and the exit. Attribute sets, relationships and linear styles are not kept as COM pointers. They
 * are rebuilt from the roadmap OID, the document, a cached persist key and a fixed object type, so
 * the helper wrappers can find this object again. Style wrappers passed in are released after the
 * COM call that uses them, and disposal runs only once.
 */
namespace Valnovex.RAD2D
{
    using System;
    using System.Diagnostics.CodeAnalysis;
    using Valnovex.RAD2D.Exceptions;
    using Valnovex.RAD2D.Interop.RAD2D;
    using System.Reflection;

    /// <summary>
    /// This class represents a lineString2d
    /// </summary>
    public class LineString2d : DrawingObjectBaseEx
    {
        /// <summary>
        /// Set after the first Dispose(bool) call. Later calls, from the finalizer or from code,
        /// then return without reaching base.Dispose again.
        /// </summary>
        [SuppressMessage("Microsoft.StyleCop.CSharp.ReadabilityRules",
            "SA1201:ElementsMustAppearInTheCorrectOrder",
            Justification = "Reviewed.")]
        private bool m_bDisposed = false;

        /// <summary>
        /// Object type used when line string objects are looked up by their persist key
        /// </summary>
        private const ObjectType LineString2dObjectType = ObjectType.igLineString2d;

        /// <summary>
        /// Initializes a new instance of the <see cref="LineString2d"/> class.
        /// Constructor sets the members of the base class.
        /// </summary>
        /// <param name="lineString2d">Object represents COM pointer to the lineString2d interface</param>
        /// <param name="radObjectType">Object represents COM pointer to the ObjectType</param>
        /// <param name="oidRoadmap">String type variable represents OID for the drawing</param>
        /// <param name="readOnlyFlag">bool type variable represents read write status of the drawing file</param>
        [SuppressMessage("StyleCop.CSharp.ReadabilityRules",
            "SA1650:ElementDocumentationMustBeSpelledCorrectly",
            Justification = "Reviewed.")]
        internal LineString2d(
             Interop.RAD2D.LineString2d lineString2d,
             ObjectType radObjectType,
             string oidRoadmap,
              bool readOnlyFlag)
            : base(lineString2d, radObjectType, oidRoadmap, readOnlyFlag)
        {
        }

        /// <summary>
        /// Destructor of the class
        /// </summary>
        ~LineString2d()
        {
            // The finalizer passes false so the base class can tell a finalizer cleanup from an
            // explicit Dispose(), which passes true.
            this.Dispose(false);
        }

        /// <summary>
        /// Gets the Com lineString
        /// </summary>
        internal Interop.RAD2D.LineString2d ComRadLineString2d
        {
            get
            {
                // Casts the base class's ComRadObject to the line-string interface on every
                // access, so each member uses whatever pointer the base holds right now. A pointer
                // of a different interface fails this explicit cast with InvalidCastException.
                Interop.RAD2D.LineString2d lineString2d = (Interop.RAD2D.LineString2d)this.ComRadObject;

                // A null pointer means the COM object is gone or was never set. It is reported as
                // stale here, before any member tries a COM call on it.
                if (lineString2d == null)
                {
                    throw new Rad2dStalePointerException("LineString2d is invalid/stale.");
                }

                return lineString2d;
            }
        }

        /// <summary>
        /// Gets Persistkey fromComRadObject
        /// </summary>
        private int ComPersistKey
        {
            get
            {
                // m_iComPersistKey comes from the base class and acts as a cache, where 0 means
                // not fetched yet. Once a key such as "1234" has been parsed to 1234, later reads
                // return it without asking COM. A key that parses to 0 looks the same as an empty
                // cache, so it is requested from COM again on every access.
                if (this.m_iComPersistKey == 0)
                {
                    string persistKey = null;
                    try
                    {
                        // get_Key(false) returns the key as a string. Any COM failure, including
                        // the stale-pointer exception from ComRadLineString2d, is replaced by
                        // Rad2dExpectedObjectIsNullException with the logger attached, and the
                        // original exception is not kept.
                        persistKey = this.ComRadLineString2d.get_Key(false);
                    }
                    catch
                    {
                        throw new
                            Rad2dExpectedObjectIsNullException(
                                "Could not get PersistKey from Com Object", this.m_log);
                    }

                    // TryParse writes straight into the cached field. A null or non-numeric key
                    // fails here and throws, and TryParse leaves the field at 0, so the next
                    // access tries COM again.
                    if (!Int32.TryParse(persistKey, out this.m_iComPersistKey))
                    {
                        throw
                            new Rad2dExpectedObjectIsNullException(
                                "Could not get PersistKey from Com Object", this.m_log);
                    }
                }

                return this.m_iComPersistKey;
            }
        }

        /// <summary>
        /// wrapper method for AddSegmentedStyle
        /// </summary>
        /// <param name="X1">X coordinate of one end of segmented styles under line string</param>
        /// <param name="Y1">Y coordinate of one end of segmented styles under line string</param>
        /// <param name="X2">X coordinate of another end of segmented styles under line string</param>
        /// <param name="Y2">Y coordinate of another end of segmented styles under line string</param>
        /// <param name="LinearStyle"> Linear style to be added to line string</param>
        [SuppressMessage(
            "StyleCop.CSharp.MaintainabilityRules", 
            "SA1407:ArithmeticExpressionsMustDeclarePrecedence", 
            Justification = "Reviewed.")]
        public void AddSegmentedStyle(double X1, double Y1, double X2, double Y2, LinearStyle LinearStyle = null)
        {
            // On a read-only drawing the whole call is skipped. Nothing is logged, no COM call is
            // made and no error is raised, so the caller gets no sign that no style was added.
            if (this.ReadOnly == false)
            {
                if (this.m_bIsLogging == true)
                {
                    // The start entry takes the method name, this wrapper and a count. The five
                    // LogParameter calls after it record the arguments in declaration order, and
                    // the LogFunctionEnd below closes the entry.
                    this.m_log.LogFunctionStart("LineString2d.AddSegmentedStyle", this, 5);
                    this.m_log.LogParameter("In", "System.Double", X1.ToString());
                    this.m_log.LogParameter("In", "System.Double", Y1.ToString());
                    this.m_log.LogParameter("In", "System.Double", X2.ToString());
                    this.m_log.LogParameter("In", "System.Double", Y2.ToString());
                    this.m_log.LogParameter("In", LinearStyle);
                }

                try
                {
                    // Any failure to get the pointer, including a stale pointer, is raised inside
                    // this try and so reaches HandleRADError with this method's message.
                    Interop.RAD2D.LineString2d lineString2d = this.ComRadLineString2d;
                    if (lineString2d == null)
                    {
                        throw
                            new Rad2dInvalidComObject(
                                "this.ComRadLineString2d object is null",
                                this.m_log);
                    }

                    // With no style given, Missing.Value is passed so the COM method sees its
                    // optional style argument as omitted rather than as a null pointer. Which
                    // style it then applies is left to COM.
                    if (LinearStyle == null)
                    {
                        lineString2d.AddSegmentedStyle(
                            X1,
                            Y1,
                            X2,
                            Y2,
                            System.Reflection.Missing.Value);
                    }
                    else
                    {
                        // The wrapper's ComRadObject must really be the LinearStyle interface. The
                        // 'as' cast gives null for any other object, and that is reported as an
                        // invalid COM object instead of being passed to COM.
                        var ComLinearStyle2d = LinearStyle.ComRadObject as Interop.RAD2D.LinearStyle;
                        if (ComLinearStyle2d == null)
                        {
                            throw new
                            Rad2dInvalidComObject(
                                "ComRadLinearStyle method returned null com object",
                                this.m_log);
                        }

                        lineString2d.AddSegmentedStyle(X1, Y1, X2, Y2, ComLinearStyle2d);
                        // The style wrapper's COM reference is released only after the engine has
                        // used it. If AddSegmentedStyle throws, this line is skipped.
                        LinearStyle.ReleaseComLinearStyle();
                    }
                }
                catch (Exception ex)
                {
                    string custMsg = "Error in LineString2d.AddSegmentedStyle wrapper method";
                    // Every failure in the try ends up here, including the null checks and the
                    // invalid-style case. If HandleRADError returns instead of throwing, execution
                    // goes on to the end-of-function log entry.
                    this.HandleRADError(ex, custMsg);
                }

                // The end entry is written only when the call completes or HandleRADError returns.
                // An exception that escapes the handler leaves the start entry without a matching
                // end.
                if (this.m_bIsLogging == true)
                {
                    this.m_log.LogFunctionEnd("LineString2d.AddSegmentedStyle");
                }
            }
        }

        /// <summary>
        /// wrapper class for AddSegmentedStyleByParameter
        /// </summary>
        /// <param name="p1">Parameter p1 adds defined style to line string</param>
        /// <param name="p2">Parameter p2 adds defined style to line string</param>
        /// <param name="LinearStyle"> Linear style to be added to line string</param>
        public void AddSegmentedStyleByParameter(double p1, double p2, LinearStyle LinearStyle)
        {
            // Same read-only rule as AddSegmentedStyle: the call is silently skipped for read-only
            // drawings.
            if (this.ReadOnly == false)
            {
                if (this.m_bIsLogging == true)
                {
                    this.m_log.LogFunctionStart("LineString2d.AddSegmentedStyleByParameter", this, 3);
                    this.m_log.LogParameter("In", "System.Double", p1.ToString());
                    this.m_log.LogParameter("In", "System.Double", p2.ToString());
                    this.m_log.LogParameter("In", LinearStyle);
                }

                try
                {
                    Interop.RAD2D.LineString2d lineString2d = this.ComRadLineString2d;
                    if (lineString2d == null)
                    {
                        throw
                            new Rad2dInvalidComObject(
                                "this.ComRadLineString2d object is null",
                                this.m_log);
                    }

                    // Unlike AddSegmentedStyle, a style is required here. A null argument is
                    // rejected before any COM call, and this exception is created without the
                    // logger.
                    if (LinearStyle == null)
                    {
                        throw new
                            Rad2dExpectedObjectIsNullException("LinearStyle object is null");
                    }

                    // Same interface check as AddSegmentedStyle: a wrapper holding anything other
                    // than a LinearStyle gives null and is rejected next.
                    var ComLinearStyle2d = LinearStyle.ComRadObject as Interop.RAD2D.LinearStyle;

                    if (ComLinearStyle2d == null)
                    {
                        throw new
                        Rad2dInvalidComObject(
                            "ComRadLinearStyle method returned null com object",
                            this.m_log);
                    }

                    if (ComLinearStyle2d != null)
                    {
                        // Gets the COM pointer again through ComRadLineString2d; it comes from the
                        // same ComRadObject as the local above. p1 and p2 are forwarded unchanged,
                        // and the style wrapper is released once the engine has it.
                        this.ComRadLineString2d.AddSegmentedStyleByParameter(p1, p2, ComLinearStyle2d);
                        LinearStyle.ReleaseComLinearStyle();
                    }
                }
                catch (Exception ex)
                {
                    this.HandleRADError(ex, "Error in LineString2d.AddSegmentedStyleByParameter method");
                }

                if (this.m_bIsLogging == true)
                {
                    this.m_log.LogFunctionEnd("LineString2d.AddSegmentedStyleByParameter");
                }
            }
        }

        /// <summary>
        /// wrapper class for Add Vertex
        /// </summary>
        /// <param name="x">X coordinate to be added to line string</param>
        /// <param name="y">Y coordinate to be added to line string</param>
        public void AddVertex(double x, double y)
        {
            // Vertex addition is skipped without error for read-only drawings.
            if (this.ReadOnly == false)
            {
                if (this.m_bIsLogging == true)
                {
                    this.m_log.LogFunctionStart("LineString2d.AddVertex", this, 2);
                    this.m_log.LogParameter("In", "System.Double", x.ToString());
                    this.m_log.LogParameter("In", "System.Double", y.ToString());
                }

                try
                {
                    // The point goes straight to COM, and this wrapper keeps no vertex list of its
                    // own. VertexCount and GetVertices read the new state the next time they are
                    // called.
                    this.ComRadLineString2d.AddVertex(x, y);
                }
                catch (Exception e)
                {
                    this.HandleRADError(e, "Error in LineString2d.AddVertex wrapper method ");
                }

                if (this.m_bIsLogging == true)
                {
                    this.m_log.LogFunctionEnd("LineString2d.AddVertex");
                }
            }
        }

        /// <summary>
        /// wrapper class for Area
        /// This read-only property returns the area of the line string.
        /// </summary>
        public double Area
        {
            get
            {
                double area = 0.0;
                if (this.m_bIsLogging == true)
                {
                    this.m_log.LogFunctionStart("LineString2d.Area", this, 1);
                }

                // A stale pointer raises inside this try from ComRadLineString2d and is sent to
                // HandleRADError with the Area message.
                try
                {
                    Interop.RAD2D.LineString2d lineString2d = this.ComRadLineString2d;
                    if (lineString2d == null)
                    {
                        throw new
                            Rad2dInvalidComObject("this.ComRADLineString2d returned null object", this.m_log);
                    }

                    area = lineString2d.Area;
                }
                catch (Exception ex)
                {
                    this.HandleRADError(ex, "LineString2d.Area wrapper method failed");
                }

                if (this.m_bIsLogging == true)
                {
                    this.m_log.LogParameter("Return", "System.Double", area.ToString());
                    this.m_log.LogFunctionEnd("LineString2d.Area");
                }

                return area;
            }
        }

        /// <summary>
        /// wrapper class for AttributeSets
        /// This read-only collection property returns the attribute sets
        /// that are associated with this node.
        /// </summary>
        public override AttributeSets AttributeSets
        {
            get
            {
                // Stays null if building the collection fails and HandleRADError returns, so
                // callers must be ready for a null result.
                AttributeSets attributeSet = null;
                if (this.m_bIsLogging == true)
                {
                    this.m_log.LogFunctionStart("LineString2d.AttributeSets", this, 1);
                }

                try
                {
                    // The collection is built from identifiers, not a COM pointer: roadmap OID,
                    // persist key, document and the line-string object type. The first read of
                    // ComPersistKey can throw here, and that failure is handled like any other.
                    attributeSet = new AttributeSets(this.OIDRoadmap, this.ComPersistKey, this.Document, (Interop.RAD2D.ObjectType)LineString2dObjectType);
                }
                catch (Exception ex)
                {
                    this.HandleRADError(ex, "Error in LineString2d.AttributeSets wrapper method");
                }

                if (this.m_bIsLogging == true)
                {
                    this.m_log.LogParameter("Return", attributeSet);
                    this.m_log.LogFunctionEnd("LineString2d.AttributeSets");
                }

                return attributeSet;
            }
        }

        /// <summary>
        /// wrapper method for Closed
        /// This Boolean read-only property returns TRUE if the linestring is closed;
        /// otherwise, it returns FALSE.This property is a read-only property.
        /// </summary>
        public bool Closed
        {
            get
            {
                // Closed has no try block, so a stale pointer or COM error reaches the caller
                // directly instead of passing through HandleRADError. With logging on, the value
                // is read from COM twice, once for the log and once for the return.
                if (this.m_bIsLogging == true)
                {
                    this.m_log.LogFunctionStart("LineString2d.Closed", this, 1);
                }

                if (this.m_bIsLogging == true)
                {
                    this.m_log.LogParameter("Return", "System.Boolean", ComRadLineString2d.Closed.ToString());
                    this.m_log.LogFunctionEnd("LineString2d.Closed");
                }

                return this.ComRadLineString2d.Closed;
            }
        }

        /// <summary>
        /// Wrapper method for ControlingSegmentedStyle
        /// This read-only property retrieves the style that represents all of the segmented
        /// styles on this linestring.
        /// </summary>
        public object ControllingSegmentedStyle
        {
            get
            {
                // Null until the COM read succeeds. If any step below fails and HandleRADError
                // returns, null is what callers receive.
                object controllingseg2d = null;
                LinearStyle linearStyle = null;
                if (this.m_bIsLogging == true)
                {
                    this.m_log.LogFunctionStart("LineString2d.ControllingSegmentedStyle", this, 1);
                }

                try
                {
                    Interop.RAD2D.LineString2d lineString2d = this.ComRadLineString2d;
                    if (lineString2d == null)
                    {
                        throw
                            new
                            Rad2dInvalidComObject(
                                "this.ComRadLineString2d returned null COM object",
                                this.m_log);
                    }

                    // The engine returns the controlling style as a plain object. A null result is
                    // treated as an error rather than returned as "no style".
                    controllingseg2d = lineString2d.ControllingSegmentedStyle;

                    if (controllingseg2d == null)
                    {
                        throw
                            new
                            Rad2dInvalidComObject(
                                "ControllingSegmentedStyle returned null COM object",
                                this.m_log);
                    }

                    // The explicit cast throws InvalidCastException if the engine returned a
                    // different interface, and that exception goes to HandleRADError like the null
                    // cases.
                    linearStyle = new LinearStyle((Interop.RAD2D.LinearStyle)controllingseg2d);
                }
                catch (Exception ex)
                {
                    this.HandleRADError(ex, "Error in LineString2d.ControllingSegmentedStyle wrapper method");
                }

                if (this.m_bIsLogging == true)
                {
                    this.m_log.LogParameter("Return", controllingseg2d);
                    this.m_log.LogFunctionEnd("LineString2d.ControllingSegmentedStyle");
                }

               // Callers receive the COM object itself, typed as object, not a LinearStyle
               // wrapper.
               return controllingseg2d;
            }
        }

        /// <summary>
        /// wrapper method for CornerTrim
        /// </summary>
        /// <param name="xKeep">X Coordinate of this line string to keep in trim</param>
        /// <param name="yKeep">Y Coordinate of this line string to keep in trim</param>
        /// <param name="targetObj">The target object for the corner trim</param>
        /// <param name="xTargetKeep">X Coordinate of the target linestring to keep in trim</param>
        /// <param name="yTargetKeep">Y Coordinate of the target linestring to keep in trim</param>
        public void CornerTrim(double xKeep, double yKeep, DrawingObjectBase targetObj, double xTargetKeep, double yTargetKeep)
        {
            // Trimming is skipped without error for read-only drawings.
            if (this.ReadOnly == false)
            {
                if (this.m_bIsLogging == true)
                {
                    this.m_log.LogFunctionStart("LineString2d.CornerTrim", this, 5);
                    this.m_log.LogParameter(
                        "In",
                        "System.Double",
                        xKeep.ToString());
                    this.m_log.LogParameter(
                        "In",
                        "System.Double",
                        yKeep.ToString());
                    this.m_log.LogParameter(
                        "In",
                        targetObj);
                    this.m_log.LogParameter(
                        "In",
                        "System.Double",
                        xTargetKeep.ToString());
                    this.m_log.LogParameter(
                        "In",
                        "System.Double",
                        yTargetKeep.ToString());
                }

                try
                {
                    // The target is checked before the COM call, so a missing argument surfaces as
                    // RAD2dInvalidInput through HandleRADError rather than as a COM error.
                    if (targetObj == null)
                    {
                        throw new
                            RAD2dInvalidInput("Input parameter targetobject is null", this.m_log);
                    }

                    object value = null;
                    // Only the target's underlying COM object is passed to the engine. A target
                    // whose pointer is already null is rejected below before the trim is
                    // attempted.
                    value = targetObj.ComRadObject;
                    if (value == null)
                    {
                        throw
                            new
                            Rad2dInvalidComObject("object retrieved from COM is null", this.m_log);
                    }

                    // The keep points go to COM unchanged and in the same order as the wrapper's
                    // parameters: this object's pair first, then the target, then the target's
                    // pair.
                    this.ComRadLineString2d.CornerTrim(
                        xKeep,
                        yKeep,
                        value,
                        xTargetKeep,
                        yTargetKeep);
                }
                catch (Exception e)
                {
                    this.HandleRADError(e, "Error in LineString2d.CornerTrim wrapper method");
                }

                if (this.m_bIsLogging == true)
                {
                    this.m_log.LogFunctionEnd("LineString2d.CornerTrim");
                }
            }
        }

        /// <summary>
        /// wrapper method for Drop
        /// </summary>
        public void Drop()
        {
                // The whole operation is the single COM call below with logging around it. This
                // wrapper keeps its pointer afterwards, so later members still go through
                // ComRadLineString2d and its stale check.
                if (this.m_bIsLogging == true)
                {
                    this.m_log.LogFunctionStart("LineString2d.Drop", this, 0);
                }

                try
                {
                    this.ComRadLineString2d.Drop();
                }
                catch (Exception e)
                {
                    this.HandleRADError(e, "Error in LineString2d.Drop wrapper method");
                }

                if (this.m_bIsLogging == true)
                {
                    this.m_log.LogFunctionEnd("LineString2d.Drop");
                }
            
        }

        /// <summary>
        /// wrapper method for Extend
        /// </summary>
        /// <param name="x">X coordinate of the line string to extend</param>
        /// <param name="y">Y coordinate of the Line string to extend</param>
        /// <param name="targetObj">Target object for the extension</param>
        public void Extend(double x, double y, DrawingObjectBase targetObj)
        {
            if (this.m_bIsLogging == true)
            {
                this.m_log.LogFunctionStart("LineString2d.Extend", this, 3);
                this.m_log.LogParameter("In", "System.Double", x.ToString());
                this.m_log.LogParameter("In", "System.Double", y.ToString());
                this.m_log.LogParameter("In", targetObj);
            }

            try
            {
                // Same target checks as CornerTrim: a null target is invalid input, and a target
                // with a null COM object is an invalid COM object. Both go through HandleRADError.
                if (targetObj == null)
                {
                    throw new
                        RAD2dInvalidInput("Input parameter targetobject is null", this.m_log);
                }

                object value = null;
                value = targetObj.ComRadObject;
                if (value == null)
                {
                    throw
                        new
                        Rad2dInvalidComObject("COMRADobject is null ", this.m_log);
                }

                // x, y and the target's COM object are forwarded unchanged, and any extension
                // rules are applied by the engine.
                this.ComRadLineString2d.Extend(x, y, value);
            }
            catch (Exception e)
            {
                this.HandleRADError(e, "Error in LineString2d.Extend wrapper method");
            }

            if (this.m_bIsLogging == true)
            {
                this.m_log.LogFunctionEnd("LineString2d.Extend");
            }
        }

        /// <summary>
        /// wrapper method for GetCentroid
        /// </summary>
        /// <param name="x">X coordinate retrieved from Centroid</param>
        /// <param name="y">Y coordinate retrieved from Centroid</param>
        public void GetCentroid(out double x,out double y)
        {
            // The outs are zeroed first so they are definitely assigned and read as (0, 0) if the
            // COM call fails and HandleRADError returns. On success COM overwrites them through
            // ref.
            x = 0.0;
            y = 0.0;

            if (this.m_bIsLogging == true)
            {
                this.m_log.LogFunctionStart("LineString2d.GetCentroid", this, 2);
            }

            try
            {
                this.ComRadLineString2d.GetCentroid(ref x, ref y);
            }
            catch (Exception e)
            {
                this.HandleRADError(e, "Error in LineString2d.GetCentroid wrapper method");
            }

            // There are no inputs to record, so only the two outputs are logged, after the call.
            // On failure they show the zero defaults.
            if (this.m_bIsLogging == true)
            {
                this.m_log.LogParameter(
                    "Out",
                    "System.Double",
                    x.ToString());
                this.m_log.LogParameter(
                    "Out",
                    "System.Double",
                    y.ToString());
                this.m_log.LogFunctionEnd("LineString2d.GetCentroid");
            }
        }

        /// <summary>
        /// wrapper method for GetGeometry
        /// </summary>
        /// <returns>Geometry of the line string</returns>
        public LineStringGeometry2d GetGeometry()
        {
            LineStringGeometry2d lineStringGeometry2d = null;
            if (this.m_bIsLogging == true)
            {
                this.m_log.LogFunctionStart("LineString2d.GetGeometry", this, 0);
            }

            try
            {
                // The COM geometry is wrapped in a new LineStringGeometry2d on every call, so two
                // calls give two separate wrapper objects. A null COM result is treated as an
                // error.
                Interop.RAD2D.LineStringGeometry2d lineStringGeometry = this.ComRadLineString2d.GetGeometry();
                if (lineStringGeometry == null)
                {
                   throw new
                       Rad2dInvalidComObject(
                           "GetGeometry returned null COM object",
                           this.m_log);
                }

                lineStringGeometry2d = new LineStringGeometry2d(lineStringGeometry);
            }
            catch (Exception e)
            {
                this.HandleRADError(e, "Error in LineString2d.GetGeometry wrapper method");
            }

            if (this.m_bIsLogging == true)
            {
                this.m_log.LogParameter(
                    "Return",
                    lineStringGeometry2d);
                this.m_log.LogFunctionEnd("LineString2d.GetGeometry");
            }

            // Null when the COM call or the null check failed and HandleRADError returned.
            return lineStringGeometry2d;
        }

        /// <summary>
        /// Wrapper method for Get Key point
        /// </summary>
        /// <param name="index">index of element to get key point from</param>
        /// <param name="x">X coordinate retrieved for the element key point</param>
        /// <param name="y">Y coordinate retrieved for the element key point</param>
        /// <param name="z">Z coordinate retrieved for the element key point</param>
        /// <param name="keyPointType">Keypoint type retrieved for the element key point</param>
        /// <param name="handleType">handle type retrieved for the element key point</param>
        public override void GetKeyPoint(int index, out double x, out double y, out double z, out KeyPointType keyPointType, out HandleType handleType)
        {
            // Every out value gets a neutral default first: zero coordinates, igNullKeyPoint and
            // igHandleNone. This is what the caller sees if the COM call fails and HandleRADError
            // returns.
            x = 0.0;
            y = 0.0;
            z = 0.0;
            keyPointType = KeyPointType.igNullKeyPoint;
			handleType = HandleType.igHandleNone;
			
			// The two enum values are fetched into locals and copied to the outs only after the
			// COM call returns. A failing call therefore leaves keyPointType and handleType at
			// their defaults, while the coordinates are passed by ref directly.
			Interop.RAD2D.KeyPointType comType = default(Interop.RAD2D.KeyPointType);
			Interop.RAD2D.HandleType comType2 = default(Interop.RAD2D.HandleType);


            if (this.m_bIsLogging == true)
            {
                this.m_log.LogFunctionStart("LineString2d.GetKeyPoint", this, 6);
                // Only the index is logged on entry; the five outputs are logged after the call,
                // whether it succeeded or not.
                this.m_log.LogParameter("In", "System.Int32", index.ToString());
            }

            try
            {
                this.ComRadLineString2d.GetKeyPoint(index,ref x, ref y, ref z, ref comType, ref comType2);
                keyPointType = (Valnovex.RAD2D.KeyPointType)comType;
                handleType = (Valnovex.RAD2D.HandleType)comType2;
                
            }
            catch(Exception e)
            {
                this.HandleRADError(e, "Error in LineString2d.GetKeyPoint wrapper method");
            }

            if (this.m_bIsLogging == true)
            {
                this.m_log.LogParameter(
                    "Out",
                    "System.Double",
                    x.ToString());
                this.m_log.LogParameter(
                    "Out",
                    "System.Double",
                    y.ToString());
                this.m_log.LogParameter(
                    "Out",
                    "System.Double",
                    z.ToString());
                this.m_log.LogParameter(
                    "Out",
                    keyPointType.GetType().ToString(),
                    keyPointType.ToString());
                this.m_log.LogParameter(
                    "Out",
                    handleType.GetType().ToString(),
                    handleType.ToString());
                this.m_log.LogFunctionEnd("LineString2d.GetKeyPoint");
            }
        }

        /// <summary>
        /// wrapper method for Get Segmented style
        /// </summary>
        /// <param name="index">Index value for the Segmented style</param>
        /// <param name="X1">X1 coordinate of segmented styles</param>
        /// <param name="Y1">Y1 coordinate of segmented styles</param>
        /// <param name="X2">X2 coordinate of segmented styles</param>
        /// <param name="Y2">Y2 coordinate of segmented styles</param>
        /// <param name="linearStyle">Linear Style to retrieve</param>
        public void GetSegmentedStyle(int index, out double X1, out double Y1, out double X2, out double Y2, out LinearStyle linearStyle)
        {
            // All outs start as zeros and a null style. On failure, if HandleRADError returns,
            // callers get those values.
            X1 = 0.0;
            Y1 = 0.0;
            X2 = 0.0;
            Y2 = 0.0;
            linearStyle = null;

            if (this.m_bIsLogging == true)
            {
                this.m_log.LogFunctionStart("LineString2d.GetSegmentedStyle", this, 6);
                this.m_log.LogParameter("In", "System.Int32", index.ToString());
            }

            try
            {
                Interop.RAD2D.LineString2d lineString2d = this.ComRadLineString2d;
                if (lineString2d == null)
                {
                    throw new
                        Rad2dInvalidComObject(
                            "this.ComRadLineString2d returned null COM object",
                            this.m_log);
                }

                Interop.RAD2D.LinearStyle ComLinearStyle2d = null;
                // index selects which segmented style to read. COM fills the two end points
                // through ref and returns the style's COM object in the last argument.
                lineString2d.GetSegmentedStyle(index,ref X1, ref Y1, ref X2, ref Y2, ref ComLinearStyle2d);

                // A missing style is an error, so the out wrapper is only created when COM really
                // returned a style.
                if (ComLinearStyle2d == null)
                {
                    throw new
                        Rad2dInvalidComObject(
                            "ComRadLinearStyle returned null COM object",
                            this.m_log);
                }

                // The COM style is released at once with Marshal.ReleaseComObject, which lowers
                // the runtime wrapper's reference count; the returned count is not used. The
                // pointer is not kept because the wrapper built next is given identifiers instead.
                int counts = System.Runtime.InteropServices.Marshal.ReleaseComObject(ComLinearStyle2d);
                // The new LinearStyle wrapper gets the roadmap OID, persist key, document, the
                // line-string object type and the same index the caller asked for. For example,
                // index 2 is passed on as 2. Reading ComPersistKey here can throw on first access.
                linearStyle = new LinearStyle(
                    this.OIDRoadmap,
                    this.ComPersistKey,
                    this.Document, 
                    (Interop.RAD2D.ObjectType)LineString2dObjectType, 
                    index);
            }
            catch (Exception e)
            {
                this.HandleRADError(e, "Error in LineString2d.GetSegmentedStyle wrapper method");
            }

            // The outs are logged even when the call failed. In that case the log shows the zero
            // defaults and a null style.
            if (this.m_bIsLogging == true)
            {
                this.m_log.LogParameter(
                    "Out",
                    "System.Double",
                    X1.ToString());
                this.m_log.LogParameter(
                   "Out",
                   "System.Double",
                   Y1.ToString());
                this.m_log.LogParameter(
                    "Out",
                    "System.Double",
                    X2.ToString());
                this.m_log.LogParameter(
                    "Out",
                    "System.Double",
                    Y2.ToString());
                this.m_log.LogParameter(
                    "Out",
                    linearStyle);
                this.m_log.LogFunctionEnd("LineString2d.GetSegmentedStyle");
            }
        }

        /// <summary>
        /// wrapper method for GetSegmentedStyleByParameter
        /// </summary>
        /// <param name="index">index of Linear Style to get</param>
        /// <param name="p1">Parameter P1 to get Segmented Styles</param>
        /// <param name="p2">Parameter P2 to get segmented styles</param>
        /// <param name="linearStyle">Linear Style to work on</param>
        public void GetSegmentedStyleByParameter(int index, out double p1, out double p2, out LinearStyle linearStyle)
        {
            // Defaults used if the call fails and HandleRADError returns: two zero parameters and
            // no style.
            p1 = 0.0;
            p2 = 0.0;
            linearStyle = null;

            if (this.m_bIsLogging == true)
            {
                this.m_log.LogFunctionStart("LineString2d.GetSegmentedStyleByParameter", this, 4);
                this.m_log.LogParameter("In", "System.Int32", index.ToString());
            }

            try
            {
                Interop.RAD2D.LineString2d lineString2d = this.ComRadLineString2d;

                if (lineString2d == null)
                {
                    throw new
                        Rad2dInvalidComObject(
                            "this.ComRadLineString2d returned null COM object",
                            this.m_log);
                }

                Interop.RAD2D.LinearStyle ComLinearStyle2d = null;
                // Same flow as GetSegmentedStyle, except COM fills two parameter values through
                // ref instead of two end points, plus the style's COM object.
                lineString2d.GetSegmentedStyleByParameter(
                    index,
                    ref p1,
                    ref p2,
                    ref ComLinearStyle2d);

                if (ComLinearStyle2d == null)
                {
                    throw new
                        Rad2dInvalidComObject(
                            "ComRadLinearStyle returned null COM object",
                            this.m_log);
                }

                // Released right away, as in GetSegmentedStyle. The wrapper below carries key,
                // object type and index instead of the pointer.
                int counts = System.Runtime.InteropServices.Marshal.ReleaseComObject(ComLinearStyle2d);
                linearStyle = new LinearStyle(
                    this.OIDRoadmap,
                    this.ComPersistKey,
                    this.Document,
                    (Interop.RAD2D.ObjectType)LineString2dObjectType,
                    index);
            }
            catch (Exception e)
            {
                this.HandleRADError(e, "Error in LineString2d.GetSegmentedStyleByParameter wrapper method");
            }

            if (this.m_bIsLogging == true)
            {
                this.m_log.LogParameter(
                    "Out",
                    "System.Double",
                    p1.ToString());
                this.m_log.LogParameter(
                   "Out",
                   "System.Double",
                   p2.ToString());
                this.m_log.LogParameter(
                    "Out",
                    linearStyle);
                this.m_log.LogFunctionEnd("LineString2d.GetSegmentedStyleByParameter");
            }
        }

        /// <summary>
        /// wrapper method for GetVertex
        /// </summary>
        /// <param name="index">index of vertex to get</param>
        /// <param name="x">X coordinate to retrieve from vertex</param>
        /// <param name="y">Y coordinate to retrieve from vertex</param>
        public void GetVertex(int index, out double x, out double y)
        {
            // Zeroed so the outs are assigned and read as (0, 0) if the COM call fails and
            // HandleRADError returns.
            x = 0.0;
            y = 0.0;

            if (this.m_bIsLogging == true)
            {
                // Unlike most members, the index is logged after the call together with the
                // outputs, not in the start entry.
                this.m_log.LogFunctionStart("LineString2d.GetVertex", this, 3);
            }
            
            try
            {
                // index goes to COM unchecked. An out-of-range index fails on the COM side and is
                // sent to HandleRADError.
                this.ComRadLineString2d.GetVertex(index, ref x, ref y);
            }
            catch (Exception e)
            {
                this.HandleRADError(e, "Error in LineString2d.GetVertex wrapper method");
            }

            if (this.m_bIsLogging == true)
            {
                this.m_log.LogParameter(
                    "In",
                    "System.Int32",
                    index.ToString());
                this.m_log.LogParameter(
                    "Out",
                    "System.Double",
                    x.ToString());
                this.m_log.LogParameter(
                    "Out",
                    "System.Double",
                    y.ToString());
                this.m_log.LogFunctionEnd("LineString2d.GetVertex");
            }
        }

        /// <summary>
        /// wrapper method for GetVertices
        /// </summary>
        /// <param name="VertexCount">Vertex Count to retrieve</param>
        /// <param name="Vertices">Vertices to retrieve</param>
        [SuppressMessage(
            "StyleCop.CSharp.ReadabilityRules",
            "SA1650:ElementDocumentationMustBeSpelledCorrectly",
            Justification = "Reviewed.")]
        public void GetVertices(ref int VertexCount, ref double[] Vertices)
        {
            // The count is read outside the try, so a stale pointer here throws straight to the
            // caller before any logging happens.
            int count = this.ComRadLineString2d.VertexCount;

            // Vertices are exchanged as one flat array of two doubles per vertex, paired as
            // SetVertices logs them: 3 vertices need 6 elements, x0, y0, x1, y1, x2, y2.
            double[] dArray = new double[2 * count];

            if (this.m_bIsLogging == true)
            {
                this.m_log.LogFunctionStart("LineString2d.GetVertices", this, 2);
                // The incoming ref values are logged as they arrive, before COM overwrites them.
                this.m_log.LogParameter("Ref", "System.Int32", VertexCount.ToString());
                this.m_log.LogParameter("Ref", Vertices);
            }

            try
            {
                // COM can replace both the count and the array through ref. The caller's array is
                // then replaced, not filled in place, by a new one sized from the returned count:
                // VertexCount 4 gives an array of 8.
                this.ComRadLineString2d.GetVertices(ref VertexCount, ref dArray);
                Vertices = new double[2 * VertexCount];
                int count1 = 0;
                // Copies every element of the array COM returned, in order, into the new caller
                // array.
                foreach (double i in dArray)
                {
                    double k = (double)i;
                    Vertices[count1] = k;
                    count1++;
                }
            }
            catch (Exception e)
            {
                this.HandleRADError(e, "Error in LineString2d.GetVertices wrapper method");
            }

            if (this.m_bIsLogging == true)
            {
                this.m_log.LogFunctionEnd("LineString2d.GetVertices");
            }
        }

        /// <summary>
        /// wrapper method for Insert Vertex
        /// </summary>
        /// <param name="index">index at which the vertex is inserted</param>
        /// <param name="x">X coordinate of the vertex to insert</param>
        /// <param name="y">Y coordinate of the vertex to insert</param>
        public void InsertVertex(int index, double x, double y)
        {
            if (this.m_bIsLogging == true)
            {
                this.m_log.LogFunctionStart("LineString2d.InsertVertex", this, 3);
                this.m_log.LogParameter("In", "System.Int32", index.ToString());
                this.m_log.LogParameter("In", "System.Double", x.ToString());
                this.m_log.LogParameter("In", "System.Double", y.ToString());
            }

            try
            {
                // index and the point are forwarded unchanged. Checking the index is left to COM,
                // and any failure goes to HandleRADError.
                this.ComRadLineString2d.InsertVertex(index, x, y);
            }
            catch (Exception e)
            {
                this.HandleRADError(e, "Error in LineString2d.InsertVertex wrapper method");
            }

            if (this.m_bIsLogging == true)
            {
                this.m_log.LogFunctionEnd("LineString2d.InsertVertex");
            }
        }

        /// <summary>
        /// wrapper method for IsAttributeSetPresent
        /// </summary>
        /// <param name="sAttrName">string type variable representing name of attribute</param>
        /// <returns>bool value of presence of attribute</returns>
        public override bool IsAttributeSetPresent(string sAttrName)
        {
            // Both log entries are written before the COM query, and the query runs outside any
            // try. A COM failure or stale pointer therefore reaches the caller with the log entry
            // already closed.
            if (this.m_bIsLogging == true)
            {
                this.m_log.LogFunctionStart("LineString2d.get_IsAttributeSetPresent", this, 1);
                this.m_log.LogParameter("In", "System.String", sAttrName);
            }

            if (this.m_bIsLogging == true)
            {
                this.m_log.LogFunctionEnd("LineString2d.get_IsAttributeSetPresent");
            }

            return this.ComRadLineString2d.get_IsAttributeSetPresent(sAttrName);
        }

        /// <summary>
        /// wrapper method for Layer
        /// </summary>
        public override string Layer
        {
          get
            {
                // Starts as a single space. The getter returns that value if the COM read fails
                // and HandleRADError returns.
                string layer = " ";
                if (this.m_bIsLogging == true)
                {
                    this.m_log.LogFunctionStart("LineString2d.Layer", this, 1);
                }

                try
                {
                    layer = this.ComRadLineString2d.Layer;
                }
                catch (Exception e)
                {
                    this.HandleRADError(e, "Error in LineString2d.Layer wrapper get method");
                }

                if (this.m_bIsLogging == true)
                {
                    this.m_log.LogParameter(
                        "Return",
                        "System.String",
                        layer.ToString());
                    this.m_log.LogFunctionEnd("LineString2d.Layer");
                }

                return layer;
            }

          set
            {
                if (this.m_bIsLogging == true)
                {
                    this.m_log.LogFunctionStart("LineString2d.Layer", this, 1);
                    this.m_log.LogParameter(
                        "In",
                        "System.String",
                        value.ToString());
                }

                try
                {
                    // The name is handed to COM as given. This setter does no checking and no
                    // read-only test, so any rule about valid layer names is applied by the
                    // engine.
                    this.ComRadLineString2d.Layer = value;
                }
                catch (Exception e)
                {
                    this.HandleRADError(e, "Error in LineString2d.Layer wrapper set method");
                }

                if (this.m_bIsLogging == true)
                {
                    this.m_log.LogFunctionEnd("LineString2d.Layer");
                }
            }
        }

        /// <summary>
        /// wrapper method for Length
        /// </summary>
        public double Length
        {
            get
            {
                // 0.0 is returned when the COM read fails and HandleRADError returns, the same as
                // a zero-length line string.
                double length = 0.0;
                if (this.m_bIsLogging == true)
                {
                    this.m_log.LogFunctionStart("LineString2d.Length", this, 1);
                }

                try
                {
                    Interop.RAD2D.LineString2d comlinestring = this.ComRadLineString2d;
                    if (comlinestring == null)
                    {
                        throw
                            new Rad2dInvalidComObject(
                                "this.ComRadLineString2d returned null object",
                                this.m_log);
                    }

                    length = this.ComRadLineString2d.Length;
                }
                catch (Exception e)
                {
                    this.HandleRADError(e, "Error in LineString2d.Length wrapper get method");
                }

                if (this.m_bIsLogging == true)
                {
                    this.m_log.LogParameter(
                        "Return",
                        "System.Double",
                        length.ToString());
                    this.m_log.LogFunctionEnd("LineString2d.Length");
                }

                return length;
            }
        }
 
        /// <summary>
        /// Gets or sets the linear style used to draw all vertices on the node that
        /// do not have an overriding LinearStyle.
        /// </summary>
        public LinearStyle LinearStyle
        {
            get
            {
                LinearStyle linearStyle = null;
                if (this.m_bIsLogging == true)
                {
                    this.m_log.LogFunctionStart("LineString2d.LinearStyle", this, 1);
                }

                try
                {
                    // No COM call is made here. The wrapper is built from the same identifiers as
                    // the segmented-style wrappers, with index 0. Reading ComPersistKey is the
                    // only step that can fail, on first access when the key is not yet cached.
                    ObjectType objecttype = LineString2dObjectType;
                    linearStyle = new LinearStyle(this.OIDRoadmap, this.ComPersistKey, this.Document, (Interop.RAD2D.ObjectType)objecttype, 0);
                }
                catch (Exception e)
                {
                    this.HandleRADError(e, "Error in LineString2d.LinearStyle wrapper get method");
                }

                if (this.m_bIsLogging == true)
                {
                    this.m_log.LogParameter("Return", linearStyle);
                    this.m_log.LogFunctionEnd("LineString2d.LinearStyle");
                }

                return linearStyle;
            }

            set
            {
                // Assignments on a read-only drawing are ignored without logging or error.
                if (this.ReadOnly == false)
                {
                    if (this.m_bIsLogging == true)
                    {
                        this.m_log.LogFunctionStart(
                            "LineString2d.LinearStyle",
                            this,
                            1);
                        this.m_log.LogParameter(
                            "In",
                            value.ToString());
                    }

                    // The outer finally calls ReleaseComLinearStyle on the incoming wrapper after
                    // the assignment attempt. This happens whether the assignment succeeds, fails,
                    // or HandleRADError itself throws.
                    try
                    {
                        try
                        {
                            this.ComRadLineString2d.LinearStyle = value.ComRadObject as Interop.RAD2D.LinearStyle;
                        }
                        catch (Exception e)
                        {
                            this.HandleRADError(e, "Error in LineString2d.LinearStyle wrapper set  method");
                        }
                    }
                    finally
                    {
                        value.ReleaseComLinearStyle();
                    }

                    if (this.m_bIsLogging == true)
                    {
                        this.m_log.LogFunctionEnd("LineString2d.LinearStyle");
                    }
                }
            }
        }
  
        /// <summary>
        /// wrapper method for Range
        /// method method retrieves the range of the linestring.
        /// </summary>
        /// <param name="XMinimum">X coordinates of minimum point of Range</param>
        /// <param name="YMinimum">Y  coordinates of minimum point of Range</param>
        /// <param name="XMaximum"> X coordinates of maximum point of Range </param>
        /// <param name="YMaximum"> Y coordinates of maximum point of Range</param>
        public override void Range(out double XMinimum, out double YMinimum, out double XMaximum, out double YMaximum)
        {
            // All four outs are zeroed, so a failed call that HandleRADError lets return reports a
            // range of zero size at the origin.
            XMaximum = 0.0;
            YMaximum = 0.0;
            XMinimum = 0.0;
            YMinimum = 0.0;
            if (this.m_bIsLogging == true)
            {
                this.m_log.LogFunctionStart("LineString2d.Range", this, 4);
            }

            try
            {
                // COM fills the minimum corner and then the maximum corner through ref, in that
                // argument order.
                this.ComRadLineString2d.Range(
                    ref XMinimum,
                    ref YMinimum,
                    ref XMaximum,
                    ref YMaximum);
            }
            catch (Exception e)
            {
                this.HandleRADError(e, "Error in LineString2d.Range wrapper  method");
            }

            if (this.m_bIsLogging == true)
            {
                this.m_log.LogParameter(
                    "Out",
                    "System.Double",
                    XMinimum.ToString());
                this.m_log.LogParameter(
                    "Out",
                    "System.Double",
                    YMinimum.ToString());
                this.m_log.LogParameter(
                    "Out",
                    "System.Double",
                    XMaximum.ToString());
                this.m_log.LogParameter(
                    "Out",
                    "System.Double",
                    YMaximum.ToString());
                this.m_log.LogFunctionEnd("LineString2d.Range");
            }
        }
  
        /// <summary>
        /// wrapper method for Relationships
        /// This collection provides functions to get at the individual objects
        /// that stand in a relationship to some object.
        /// </summary>
        public override Relationships2d Relationships
        {
            get
            {
                Relationships2d relationships = null;
                if (this.m_bIsLogging == true)
                {
                    this.m_log.LogFunctionStart("LineString2d.Relationships", this, 1);
                }

                try
                {
                    ObjectType objecttype = LineString2dObjectType;
                    // Built like AttributeSets, from OID, persist key, document and object type
                    // rather than a COM pointer. The result stays null if this fails and
                    // HandleRADError returns.
                    relationships = new Relationships2d(this.OIDRoadmap, this.ComPersistKey, this.Document, (Interop.RAD2D.ObjectType)objecttype);
                }
                catch (Exception e)
                {
                    this.HandleRADError(e, "Error in LineString2d.RelationShips wrapper  method");
                }

                if (this.m_bIsLogging == true)
                {
                    this.m_log.LogParameter("Return", relationships);
                    this.m_log.LogFunctionEnd("LineString2d.Relationships");
                }

                return relationships;
            }
        }

        /// <summary>
        /// wrapper method for RemoveAllSegmentedStyles
        /// </summary>
        public void RemoveAllSegmentedStyles()
        {
            // Skipped without error for read-only drawings.
            if (this.ReadOnly == false)
            {
                if (this.m_bIsLogging == true)
                {
                    this.m_log.LogFunctionStart("LineString2d.RemoveAllSegmentedStyles", this, 0);
                }

                try
                {
                    // Removes every segmented style in one COM call. LinearStyle wrappers already
                    // returned by GetSegmentedStyle still carry the index they were built with.
                    this.ComRadLineString2d.RemoveAllSegmentedStyles();
                }
                catch (Exception e)
                {
                    this.HandleRADError(e, "Error in LineString2d.RemoveAllSegmentedStyles wrapper  method");
                }

                if (this.m_bIsLogging == true)
                {
                    this.m_log.LogFunctionEnd("LineString2d.RemoveAllSegmentedStyles");
                }
            }
        }

        /// <summary>
        /// wrapper method for RemoveAllSegmentedStylesBetween()
        /// </summary>
        /// <param name="X1">X1 coordinate of all segmented styles</param>
        /// <param name="Y1">Y1 coordinate of all segmented styles</param>
        /// <param name="X2">X2 coordinate of all segmented styles</param>
        /// <param name="Y2">Y2 coordinate of all segmented styles</param>
        public void RemoveAllSegmentedStylesBetween(double X1, double Y1, double X2, double Y2)
        {
            // Skipped without error for read-only drawings.
            if (this.ReadOnly == false)
            {
                if (this.m_bIsLogging == true)
                {
                    this.m_log.LogFunctionStart("LineString2d.RemoveAllSegmentedStylesBetween", this, 4);
                    this.m_log.LogParameter("In", "System.Double", X1.ToString());
                    this.m_log.LogParameter("In", "System.Double", Y1.ToString());
                    this.m_log.LogParameter("In", "System.Double", X2.ToString());
                    this.m_log.LogParameter("In", "System.Double", Y2.ToString());
                }

                try
                {
                    // Forwards the two points unchanged. Which styles count as lying between them
                    // is decided by COM.
                    this.ComRadLineString2d.RemoveAllSegmentedStylesBetween(X1, Y1, X2, Y2);
                }
                catch (Exception e)
                {
                    this.HandleRADError(e, "Error in LineString2d.RemoveAllSegmentedStyles wrapper  method");
                }

                if (this.m_bIsLogging == true)
                {
                    this.m_log.LogFunctionEnd("LineString2d.RemoveAllSegmentedStylesBetween");
                }
            }
        }

        /// <summary>
        /// wrapper method for RemoveSegmentedStyle
        /// </summary>
        /// <param name="index"> Index value of Segmented style to remove</param>
        public void RemoveSegmentedStyle(int index)
        {
            // Skipped without error for read-only drawings.
            if (this.ReadOnly == false)
            {
                if (this.m_bIsLogging == true)
                {
                    this.m_log.LogFunctionStart("LineString2d.RemoveSegmentedStyle", this, 1);
                    this.m_log.LogParameter("In", "System.Double", index.ToString());
                }

                try
                {
                    // After a removal, wrappers made earlier by GetSegmentedStyle or
                    // GetSegmentedStyleByParameter still hold the index they were built with. The
                    // index is not updated here.
                    this.ComRadLineString2d.RemoveSegmentedStyle(index);
                }
                catch (Exception e)
                {
                    this.HandleRADError(e, "Error in LineString2d.RemoveSegmentedStyle wrapper  method");
                }

                if (this.m_bIsLogging == true)
                {
                    this.m_log.LogFunctionEnd("LineString2d.RemoveSegmentedStyle");
                }
            }
        }

        /// <summary>
        /// wrapper method for Remove Vertex
        /// </summary>
        /// <param name="index">Index of the vertex to remove</param>
        public void RemoveVertex(int index)
        {
            if (this.m_bIsLogging == true)
            {
                this.m_log.LogFunctionStart("LineString2d.RemoveVertex", this, 1);
                this.m_log.LogParameter("In", "System.Int32", index.ToString());
            }

            try
            {
                // Removing a vertex changes VertexCount, so arrays sized from an earlier
                // GetVertices call no longer match the object.
                this.ComRadLineString2d.RemoveVertex(index);
            }
            catch (Exception e)
            {
                this.HandleRADError(e, "Error in LineString2d.RemoveVertex wrapper  method");
            }

            if (this.m_bIsLogging == true)
            {
                this.m_log.LogFunctionEnd("LineString2d.RemoveVertex");
            }
        }

        /// <summary>
        /// wrapper method for ScaleObject
        /// </summary>
        /// <param name="Factor">Factor value to scale LineString</param>
        public void ScaleObject(double Factor)
        {
            // Scaling is skipped without error for read-only drawings.
            if (this.ReadOnly == false)
            {
                if (this.m_bIsLogging == true)
                {
                    this.m_log.LogFunctionStart("LineString2d.ScaleObject", this, 1);
                    this.m_log.LogParameter("In", "System.Double", Factor.ToString());
                }

                try
                {
                    // Factor goes to COM unchecked, so how zero or negative factors are handled is
                    // up to the engine.
                    this.ComRadLineString2d.ScaleObject(Factor);
                }
                catch (Exception e)
                {
                    this.HandleRADError(e, "Error in LineString2d.ScaleObject wrapper method");
                }

                if (this.m_bIsLogging == true)
                {
                    this.m_log.LogFunctionEnd("LineString2d.ScaleObject");
                }
            }
        }

        /// <summary>
        /// wrapper method for SegmentedStyleCount
        /// This read-only property gets the current count of segmented styles on the
        /// object.
        /// </summary>
        public int SegmentedStyleCount
        {
            get
            {
                // Returns 0 on failure when HandleRADError returns, which looks the same as a line
                // string with no segmented styles.
                int styleCount = 0;
                if (this.m_bIsLogging == true)
                {
                    this.m_log.LogFunctionStart("LineString2d.SegmentedStyleCount", this, 1);
                }

                try
                {
                    styleCount = this.ComRadLineString2d.SegmentedStyleCount;
                }
                catch (Exception e)
                {
                    this.HandleRADError(e, "Error in LineString2d.SegmentedStyleCount wrapper method");
                }

                if (this.m_bIsLogging == true)
                {
                    this.m_log.LogParameter(
                        "Return",
                        "System.Int32",
                        styleCount.ToString());
                    this.m_log.LogFunctionEnd("LineString2d.SegmentedStyleCount");
                }

                return styleCount;
            }
        }

        /// <summary>
        /// wrapper method for SetGeometry
        /// </summary>
        /// <param name="lineStringGeometry2d">Geometry to set on the line string</param>
        public void SetGeometry(LineStringGeometry2d lineStringGeometry2d)
        {
            // Skipped without error for read-only drawings.
            if (this.ReadOnly == false)
            {
                if (this.m_bIsLogging == true)
                {
                    this.m_log.LogFunctionStart("LineString2d.SetGeometry", this, 1);
                    this.m_log.LogParameter(
                        "In",
                        lineStringGeometry2d);
                }

                try
                {
                    // The geometry wrapper must expose its COM geometry, and a null result is
                    // treated as an error. A null argument fails on this line with
                    // NullReferenceException, which is also sent to HandleRADError.
                    Interop.RAD2D.LineStringGeometry2d lineStringGeometry = lineStringGeometry2d.GetInternalComRadLineStringGeometry2d();
                    if (lineStringGeometry == null)
                    {
                        throw
                            new Rad2dInvalidComObject(
                                "GetInternalComRadLineStringGeometry2d method  returned null object",
                                this.m_log);
                    }

                    this.ComRadLineString2d.SetGeometry(lineStringGeometry);
                }
                catch (Exception e)
                {
                    this.HandleRADError(e, "Error in LineString2d.SetGeometry wrapper method");
                }

                if (this.m_bIsLogging == true)
                {
                    this.m_log.LogFunctionEnd("LineString2d.SetGeometry");
                }
            }
        }

        /// <summary>
        /// wrapper method for SetSegmentedStyle
        /// </summary>
        /// <param name="index">Index value to sets segmented style</param>
        /// <param name="linearStyle">Linear Style to be set</param>
        public void SetSegmentedStyle(int index, LinearStyle linearStyle)
        {
            if (this.ReadOnly == true)
            {
                return;
            }

            if (this.m_bIsLogging == true)
            {
                this.m_log.LogFunctionStart("LineString2d.SetSegmentedStyle", this, 2);
                this.m_log.LogParameter("In", "System.Int32", index.ToString());
                this.m_log.LogParameter("In", linearStyle);
            }

            try
            {
                object value = null;

                // A null style, or a negative index such as -1, is rejected before any COM work.
                // Like every other failure here, it reaches HandleRADError.
                if (linearStyle == null || index < 0)
                {
                    throw
                        new RAD2dInvalidInput("LineString2d.SetSegmentedStyle failed", this.m_log);
                }

                // value is typed object but holds the LinearStyle interface after this cast. A
                // wrapper holding another interface gives null and is rejected next.
                value = linearStyle.ComRadObject as Interop.RAD2D.LinearStyle;
                if (value == null)
                {
                    throw
                        new Rad2dInvalidComObject(
                            "GetComLinearStyle method returned null COM object",
                            this.m_log);
                }
                else
                {
                    Interop.RAD2D.LineString2d lineString2d = this.ComRadLineString2d;
                    if (lineString2d == null)
                    {
                        throw
                            new Rad2dInvalidComObject(
                                "this.ComRadLineString2d method returned null COM object",
                                this.m_log);
                    }

                    lineString2d.SetSegmentedStyle(
                      index,
                      value as Interop.RAD2D.LinearStyle);
                    // Released only on success. If SetSegmentedStyle throws, this line is skipped.
                    linearStyle.ReleaseComLinearStyle();
                }
            }
            catch (Exception e)
            {
                this.HandleRADError(e, "Error in LineString2d.SetSegmentedStyle wrapper method");
            }

            if (this.m_bIsLogging == true)
            {
                this.m_log.LogFunctionEnd("LineString2d.SetSegmentedStyle");
            }
        }

        /// <summary>
        /// wrapper method for SetVertex
        /// </summary>
        /// <param name="index">Index of the vertex to set</param>
        /// <param name="x">X coordinates of the vertex to set</param>
        /// <param name="y">Y coordinates of the vertex to set</param>
        public void SetVertex(int index, double x, double y)
        {
            if (this.m_bIsLogging == true)
            {
                this.m_log.LogFunctionStart("LineString2d.SetVertex", this, 3);
                this.m_log.LogParameter(
                    "In",
                    "System.Int32",
                    index.ToString());
                this.m_log.LogParameter(
                    "In",
                    "System.Double",
                    x.ToString());
                this.m_log.LogParameter(
                    "In",
                    "System.Double",
                    y.ToString());
            }

            try
            {
                // index and the point are forwarded unchanged. Failures go to HandleRADError with
                // the message below.
                this.ComRadLineString2d.SetVertex(index, x, y);
            }
            catch (Exception e)
            {
                this.HandleRADError(e, "Error in m_bIsLogging2d.SetVertex wrapper method");
            }

            if (this.m_bIsLogging == true)
            {
                this.m_log.LogFunctionEnd("LineString2d.SetVertex");
            }
        }

        /// <summary>
        /// wrapper method for SetVertices
        /// </summary>
        /// <param name="VertexCount">Vertex count to set</param>
        /// <param name="Vertices">array containing Double type values to set</param>
        [SuppressMessage(
            "StyleCop.CSharp.ReadabilityRules", 
            "SA1650:ElementDocumentationMustBeSpelledCorrectly", 
            Justification = "Reviewed.")]
        public void SetVertices(int VertexCount, ref double[] Vertices)
        {
            if (this.m_bIsLogging == true)
            {
                int count = 0;
                this.m_log.LogFunctionStart("LineString2d.SetVertices", this, 2);
                this.m_log.LogParameter(
                   "In",
                   "System.Int32",
                   VertexCount.ToString());
                // Logging walks VertexCount pairs, reading elements 2*i and 2*i+1, so the array
                // must hold at least twice VertexCount values. VertexCount 2 with {0, 0, 10, 5}
                // logs 0, 0, 10 and 5.
                if (Vertices != null)
                {
                    for (count = 0; count < VertexCount; count++)
                    {
                        this.m_log.LogParameter(
                                "In",
                                "System.Double",
                                Vertices[count * 2].ToString());
                        this.m_log.LogParameter(
                                   "In",
                                   "System.Double",
                                   Vertices[(count * 2) + 1].ToString());
                    }
                }
            }

            // With a count of zero or less, or no array, nothing is sent to COM and no error is
            // raised. There is no try here, so COM failures reach the caller directly instead of
            // going through HandleRADError.
            if (VertexCount > 0 && Vertices != null)
            {
                // The array is passed by ref, as the COM signature requires, so COM may replace
                // the caller's reference.
                this.ComRadLineString2d.SetVertices(VertexCount, ref Vertices);
            }

            if (this.m_bIsLogging == true)
            {
                this.m_log.LogFunctionEnd("LineString2d.SetVertices");
            }
        }

        /// <summary>
        /// wrapper method for Type
        /// This read-only property returns the type of this object.
        /// </summary>
        public override ObjectType Type
        {
            get
            {
                // igUnknownType is returned when the COM read fails and HandleRADError returns.
                ObjectType type = ObjectType.igUnknownType;
                if (this.m_bIsLogging == true)
                {
                    this.m_log.LogFunctionStart("LineString2d.Type", this, 1);
                }

                try
                {
                    Interop.RAD2D.LineString2d comlinestring = this.ComRadLineString2d;
                    if (comlinestring == null)
                    {
                        throw new
                            Rad2dInvalidComObject("this.ComRadLineString2d returned null object", this.m_log);
                    }

                    var objectType = comlinestring.Type;
                    type = (Valnovex.RAD2D.ObjectType)objectType;
                }
                catch (Exception e)
                {
                    this.HandleRADError(e, "Error in LineString2d.Type wrapper method");
                }

                if (this.m_bIsLogging == true)
                {
                    this.m_log.LogParameter(
                        "Return",
                        type.GetType().ToString(),
                        type.ToString());

                    this.m_log.LogFunctionEnd("LineString2d.Type");
                }

                return type;
            }
        }

        /// <summary>
        /// wrapper method for VertexCount
        /// </summary>
        public int VertexCount
        {
            get
            {
                // Asks the logger directly whether logging is on instead of reading m_bIsLogging.
                // There is no try, so a stale pointer reaches the caller; with logging on, the
                // count is read from COM twice.
                bool log = this.m_log.IsLogging();
                if (log)
                {
                    this.m_log.LogFunctionStart("LineString2d.VertexCount", this, 1);
                }

                if (log)
                {
                    this.m_log.LogParameter(
                        "Return",
                        "System.Int32",
                        this.ComRadLineString2d.VertexCount.ToString());
                    this.m_log.LogFunctionEnd("LineString2d.VertexCount");
                }

                return this.ComRadLineString2d.VertexCount;
            }
        }

        /// <summary>
        /// wrapper method for Dispose()
        /// </summary>
        internal override void Dispose()
        {
            // Runs Dispose(true), then tells the garbage collector to skip the finalizer, which
            // would otherwise call Dispose(false) later.
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// wrapper method for Dispose(bool)
        /// </summary>
        /// <param name="bDisposing">bool type variable</param>
        protected override void Dispose(bool bDisposing)
        {
            // Only the first call reaches base.Dispose, and later calls return without doing
            // anything. bDisposing tells the base whether the call came from Dispose() (true) or
            // the finalizer (false).
            if (this.m_bDisposed == false)
            {
                base.Dispose(bDisposing);
                // Set after the base call, so if base.Dispose throws, the flag stays false and a
                // later call tries again.
                this.m_bDisposed = true;
            }
        }
    }
}
