/*
 * Wraps one rectangle in the engine's drawing and exposes it to automation callers as properties
 * and methods. Every member follows the same path: it logs its start when m_bIsLogging is set,
 * reaches the COM object through ComRadRectangle2d, sends any exception to HandleRADError, then
 * logs its results and returns. Whenever HandleRADError returns instead of throwing, the caller
 * gets the default value the member set up first. Members that change the drawing do nothing at
 * all while ReadOnly is true. The persist key is read once and cached, the DrawingObjects wrapper
 * is held only through a weak reference, and Drop disposes this wrapper once the engine has
 * removed the shape.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Collections.ObjectModel;

namespace Valnovex.RAD2D
{
    /// <summary>
    /// CLR wrapper for igrRectangleObject 
    /// The rectangle 2d object type defines a rectangle image within
    /// the design file. Any internal dimensions are ignored as the height
    /// and width are defined as the distance between the base corners of the rectangle.
    /// The AnchorPoint, CenterPoint, Height, and Width properties are a drawing
    /// of this rectangle 2d object.
    /// </summary>
    public class Rectangle2d : DrawingObjectBaseEx
    {
        //IDisposable constructs
        private bool m_bDisposed = false;
        /// <summary>
        /// Weak reference to the DrawingObjects wrapper built by the DrawingObjects getter. The
        /// wrapper can be collected once no caller holds it, and the getter then builds a new one.
        /// Dispose disposes it only if it is still alive at that moment.
        /// </summary>
        private WeakReference m_oDrawingObjects = null;

        /// <summary>
        /// Creates the Rectangle2d Wrapper object for which
        /// caller passes the COM Object pointer
        /// </summary>
        /// <param name="line2d"></param>
        /// <param name="radObjectType"></param>
        /// <param name="oidRoadmap"></param>
        /// <param name="readOnlyFlag"></param>
        internal Rectangle2d(Interop.RAD2D.Rectangle2d line2d,
            Interop.RAD2D.ObjectType radObjectType,
            string oidRoadmap, bool readOnlyFlag) : base(line2d, (ObjectType)radObjectType, oidRoadmap, readOnlyFlag)
        {
        }

        /// <summary>
        /// Finalizer path: Dispose(false) skips the DrawingObjects wrapper and runs only the base
        /// cleanup. It never runs after an explicit Dispose(), because that call suppresses
        /// finalization.
        /// </summary>
        ~Rectangle2d()
        {
            Dispose(false);
        }

        #region Private Properties

        /// <summary>
        /// COM Rectangle2d object private property
        /// </summary>
        private Interop.RAD2D.Rectangle2d ComRadRectangle2d
        {
            // Every member reaches the engine through this getter, so a released wrapper fails
            // with Rad2dStalePointerException rather than a null reference deep inside a call. If
            // ComRadObject holds some other COM type, the cast itself throws InvalidCastException.
            get
            {
                // Explicit cast of the base class's COM pointer to the rectangle interface,
                // checked for null just below.
                Interop.RAD2D.Rectangle2d rectangle2D = (Interop.RAD2D.Rectangle2d)ComRadObject;
                if (rectangle2D == null)
                {
                    throw new Exceptions.Rad2dStalePointerException("Rectangle2d is invalid/stale.", m_log);
                }

                return rectangle2D;
            }
        }

        /// <summary>
        /// Gets underlying's COm geometry PersistKey
        /// </summary>
        private int ComPersistKey
        {
            // Lazily reads the engine's string key and caches it as an int. Example: if get_Key
            // returns "1234", the getter stores 1234 in m_iComPersistKey, and later calls return
            // it without touching COM.
            get
            {
                // Zero marks "not yet read". A key that really parses to 0 is therefore fetched
                // and parsed again on every call.
                if (m_iComPersistKey == 0)
                {
                    String strKey = null;
                    try
                    {
                        // A bare catch replaces any COM failure with
                        // Rad2dExpectedObjectIsNullException, and the original exception is not
                        // kept.
                        strKey = ComRadRectangle2d.get_Key(false);
                    }
                    catch
                    {
                        throw new Exceptions.Rad2dExpectedObjectIsNullException("Could not get PersistKey from Com Object", m_log);
                    }

                    // If parsing fails, TryParse sets m_iComPersistKey to 0, so the cache stays
                    // marked unread. A non-numeric key such as "abc" raises the same exception as
                    // a COM failure.
                    if (!int.TryParse(strKey, out m_iComPersistKey))
                    {
                        throw new Exceptions.Rad2dExpectedObjectIsNullException("Could not get PersistKey from Com Object", m_log);
                    }
                }

                return m_iComPersistKey;
            }
        }
        #endregion

        #region Properties

        /// <summary> 
        /// Angle property is used to control the orientaton of the rectangle 2d
        /// giving the angle of rotation in degrees from the horizontal x axis
        /// Can be read and set
        /// </summary>
        public double Angle
        {
            // Reads the engine's rotation, which the summary gives in degrees from the x axis. The
            // result is 0.0 when the read fails and HandleRADError returns.
            get
            {
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("Rectangle2d.Angle", this, 1);
                }
                double angle = 0.0d;
                try
                {
                    angle = ComRadRectangle2d.Angle;
                }
                catch (Exception exc)
                {
                    HandleRADError(exc);
                }

                if (m_bIsLogging)
                {
                    m_log.LogParameter("In", "System.Double", angle.ToString());
                    m_log.LogFunctionEnd("Rectangle2d.Angle");
                }

                return angle;
            }
            set
            {
                // Writes while ReadOnly is true are dropped silently. No exception and no log
                // entry is produced.
                if (ReadOnly == false)
                {
                    if (m_bIsLogging)
                    {
                        m_log.LogFunctionStart("Rectangle2d.Angle", this, 1);
                        m_log.LogParameter("In", "System.String", value.ToString());
                    }
                    try
                    {
                        // The value goes to the engine unchanged, and any range check is left to
                        // the engine.
                        ComRadRectangle2d.Angle = value;
                    }
                    catch (Exception exc)
                    {
                        HandleRADError(exc);
                    }

                    if (m_bIsLogging)
                    {
                        m_log.LogFunctionEnd("Rectangle2d.Angle");
                    }
                }
            }
        }

        /// <summary>
        /// Area property gives the area of the rectangle2d object based on its Height and Width
        /// Cannot be set
        /// </summary>
        public double Area
        {
            // Read-only value computed by the engine. It has no setter, so changing Height or
            // Width is the only way to change it.
            get
            {
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("Rectangle2d.Area", this, 1);
                }
                // Stays 0.0 if the COM read fails and HandleRADError returns.
                double adArea = 0.0d;
                try
                {
                    adArea = ComRadRectangle2d.Area;
                }
                catch (Exception exc)
                {
                    HandleRADError(exc);
                }

                if (m_bIsLogging)
                {
                    m_log.LogParameter("Return", "System.Double", adArea.ToString());
                    m_log.LogFunctionEnd("Rectangle2d.Area");
                }

                return adArea;
            }
        }

        /// <summary>
        /// AttributeSets property returns the AttributesSets collection. The query consists of only a
        /// static attribute set which does not reference a database table. A query query
        ///  of only static attributes will still provide a valid attribute set collection and
        /// allow access to any data in the body of a drawing object.
        /// To save a static attribute set, it must be a valid attribute set
        /// (one which references a database table) for the attribute set to be saved.
        /// </summary>
        public override AttributeSets AttributeSets
        {
            // Builds a new AttributeSets object on every read. It is keyed by OIDRoadmap and the
            // persist key and tagged igRectangleAttributeSets.
            get
            {
                AttributeSets attributeSets = null;
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("Rectangle2d.AttributeSets", this, 1);
                }
                try
                {
                    // Reading ComPersistKey here may throw on the first access. That exception is
                    // caught below like any engine failure and passed to HandleRADError.
                    attributeSets = new AttributeSets(OIDRoadmap, ComPersistKey, this.Document,
                        Interop.RAD2D.ObjectType.igRectangle2d);

                    if (attributeSets == null)
                    {
                        throw new Exceptions.RAD2dNullReturned("Rectangle2d.AttributeSets failed", m_log);
                    }
                }
                catch (Exception exc)
                {
                    HandleRADError(exc);
                }

                if (m_bIsLogging)
                {
                    m_log.LogParameter("Return", attributeSets);
                    m_log.LogFunctionEnd("Rectangle2d.AttributeSets");
                }

                return attributeSets;
            }
        }

        /// <summary>
        /// DrawingObjects property returns an object which provides a view of the drawing object as a group.
        /// </summary>
        public DrawingObjects DrawingObjects
        {
            // Returns the cached wrapper while it is still alive. Otherwise it fetches the COM
            // collection again and wraps it anew.
            get
            {
                Interop.RAD2D.DrawingObjects drawingObjects;
                DrawingObjects oDrawingObjects = null;
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("Rectangle2d.DrawingObjects", this, 1);
                }

                try
                {
                    // The weak reference is reused only while its Target is live. A collected
                    // wrapper leads to a fresh COM fetch here.
                    if (m_oDrawingObjects != null)
                    {
                        oDrawingObjects = (DrawingObjects)m_oDrawingObjects.Target;
                    }
                    if (oDrawingObjects == null)
                    {
                        // A null collection from the engine is turned into RAD2dComFailure, which
                        // is then routed to HandleRADError along with the error message text.
                        drawingObjects = ComRadRectangle2d.DrawingObjects;
                        if (drawingObjects == null)
                        {
                            throw new Exceptions.RAD2dComFailure("Failed to get the ComObject.", m_log);

                        }

                        // Only a weak reference is stored, so the strong reference the caller gets
                        // back is what keeps this wrapper alive.
                        oDrawingObjects = new DrawingObjects(drawingObjects);
                        m_oDrawingObjects = new WeakReference(oDrawingObjects);
                    }
                }
                catch (Exception exc)
                {
                    HandleRADError(exc, "Error in getting Rectangle2d.DrawingObjects value.");
                }

                if (m_bIsLogging)
                {
                    m_log.LogParameter("Return", (object)oDrawingObjects);
                    m_log.LogFunctionEnd("Rectangle2d.DrawingObjects");
                }

                // Returns the local strong reference, which either the check above or the new
                // wrapper just assigned has filled.
                return oDrawingObjects;
            }
        }

        /// <summary>
        /// Index property returns the drawing order of the object, one less than
        /// the index held by the base class.
        /// </summary>
        public override int Index
        {
            // Shifts the base value down by one. For example, a base index of 1 is returned as 0.
            get
            {
                return base.Index - 1;
            }
        }

        /// <summary>
        /// Layer property is used to control the style layer displayed describing
        /// how the object is drawn
        /// </summary>
        public override string Layer
        {
            // Returns the engine's layer name, or an empty string if the read fails and
            // HandleRADError returns.
            get
            {
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("Rectangle2d.Layer", this, 1);
                }
                string layer = "";
                try
                {
                    layer = ComRadRectangle2d.Layer;
                }
                catch (Exception exc)
                {
                    HandleRADError(exc);
                }

                if (m_bIsLogging)
                {
                    m_log.LogParameter("Return", "System.String", layer);
                    m_log.LogFunctionEnd("Rectangle2d.Layer");
                }

                return layer;
            }
            // Ignored while ReadOnly is true. Otherwise the name is passed to the engine, which
            // decides whether the layer is valid.
            set
            {
                if (ReadOnly == false)
                {
                    if (m_bIsLogging)
                    {
                        m_log.LogFunctionStart("Rectangle2d.Layer", this, 1);
                        m_log.LogParameter("In", "System.String", value.ToString());
                    }
                    try
                    {
                        ComRadRectangle2d.Layer = value;
                    }
                    catch (Exception exc)
                    {
                        HandleRADError(exc);
                    }

                    if (m_bIsLogging)
                    {
                        m_log.LogFunctionEnd("Rectangle2d.Layer");
                    }
                }
            }
        }

        /// <summary>
        /// LinearStyle property returns the linear style for the object.
        /// </summary>
        public LinearStyle LinearStyle
        {
            // Builds a new LinearStyle on every read. It uses the same OIDRoadmap and persist key
            // as AttributeSets, so it depends on ComPersistKey succeeding.
            get
            {
                // Stays null if building the style fails and HandleRADError returns.
                LinearStyle linearStyle = null;
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("Rectangle2d.LinearStyle", this, 1);
                }
                //Object type for this object..Using Same Enum Value from AttributesSet
                Interop.RAD2D.ObjectType objectType = Interop.RAD2D.ObjectType.igRectangle2d;
                try
                {
                    //Calls constructor to get the LinearStyle
                    linearStyle = new LinearStyle(OIDRoadmap, ComPersistKey, this.Document, objectType, 0);
                    if (linearStyle == null)
                    {
                        throw new Exceptions.RAD2dNullReturned("Rectangle2d.LinearStyle failed", m_log);
                    }
                }
                catch (Exception exc)
                {
                    HandleRADError(exc);
                }

                if (m_bIsLogging)
                {
                    m_log.LogParameter("Return", linearStyle);
                    m_log.LogFunctionEnd("Rectangle2d.LinearStyle");
                }
                return linearStyle;
            }
        }

        /// <summary>
        /// Orientation property reads a rectangle 2d orientations.
        /// Orientation - Takes Coming value type is igGeom2dOrientationConstants
        /// </summary>
        public Geom2dOrientationConstants Orientation
        {
            // Converts the engine's orientation to the wrapper's enum.
            get
            {
                Geom2dOrientationConstants orient1;
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("Rectangle2d.Orientation", this, 1);
                }

                // Clockwise is the value returned if the COM read fails and HandleRADError
                // returns.
                orient1 = Geom2dOrientationConstants.igGeom2dOrientClockwise;
                try
                {
                    Interop.RAD2D.Geom2dOrientationConstants orientation = ComRadRectangle2d.Orientation;
                    // The enum cast maps by number, so it depends on the two enums sharing numeric
                    // values. A number with no named member still casts without error.
                    orient1 = (Geom2dOrientationConstants)orientation;
                }
                catch (Exception exc)
                {
                    HandleRADError(exc);
                }

                if (m_bIsLogging)
                {
                    m_log.LogParameter("Return", orient1.GetType().ToString(), orient1.ToString());
                    m_log.LogFunctionEnd("Rectangle2d.Orientation");
                }

                return orient1;
            }
            // Ignored while ReadOnly is true.
            set
            {
                if (ReadOnly == false)
                {
                    if (m_bIsLogging)
                    {
                        m_log.LogFunctionStart("Rectangle2d.Orientation", this, 1);
                        m_log.LogParameter("In", "System.String", value.ToString());

                    }
                    try
                    {
                        // Numeric cast back to the interop enum, the reverse of the getter's
                        // conversion.
                        ComRadRectangle2d.Orientation = (Interop.RAD2D.Geom2dOrientationConstants)value;
                    }
                    catch (Exception exc)
                    {
                        HandleRADError(exc);
                    }

                    if (m_bIsLogging)
                    {
                        m_log.LogFunctionEnd("Rectangle2d.Orientation");
                    }
                }
            }
        }

        /// <summary>
        /// Perimeter property gives the perimeter of the rectangle2d object based on its Height and Width
        /// Cannot be set
        /// </summary>
        public double Perimeter
        {
            // Read-only value computed by the engine from the current Height and Width.
            get
            {

                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("Rectangle2d.Perimeter", this, 1);
                }
                // Stays 0.0 if the COM read fails and HandleRADError returns.
                double adPerimeter = 0.0d;
                try
                {
                    adPerimeter = ComRadRectangle2d.Perimeter;
                }
                catch (Exception exc)
                {
                    HandleRADError(exc);
                }

                if (m_bIsLogging)
                {
                    m_log.LogParameter("Return", "System.Double", adPerimeter.ToString());
                    m_log.LogFunctionEnd("Rectangle2d.Perimeter");
                }

                return adPerimeter;
            }
        }

        /// <summary>
        /// Height property gives the height of rectangle2d object
        /// Can be read and set
        /// </summary>
        public double Height
        {
            // Returns the engine's height, or 0.0 if the read fails and HandleRADError returns.
            get
            {
                double objHeight;
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("Rectangle2d.Height", this, 1);
                }
                objHeight = 0.0d;
                // ComRadRectangle2d is read outside the try here. A stale pointer therefore
                // reaches the caller directly as Rad2dStalePointerException instead of going
                // through HandleRADError.
                Interop.RAD2D.Rectangle2d objRad2D = ComRadRectangle2d;
                try
                {
                    objHeight = objRad2D.Height;
                }
                catch (Exception exc)
                {
                    HandleRADError(exc);
                }

                if (m_bIsLogging)
                {
                    m_log.LogParameter("Return", "System.Double", objHeight.ToString());
                    m_log.LogFunctionEnd("Rectangle2d.Height");
                }

                return objHeight;
            }
            // Ignored while ReadOnly is true.
            set
            {
                if (ReadOnly == false)
                {
                    if (m_bIsLogging)
                    {
                        m_log.LogFunctionStart("Rectangle2d.Height", this, 1);
                        m_log.LogParameter("In", "System.String", value.ToString());
                    }
                    try
                    {
                        // Here the pointer is read inside the try, so a stale wrapper goes to
                        // HandleRADError.
                        Interop.RAD2D.Rectangle2d objRad2D = ComRadRectangle2d;
                        objRad2D.Height = value;
                    }
                    catch (Exception exc)
                    {
                        HandleRADError(exc);
                    }

                    if (m_bIsLogging)
                    {
                        m_log.LogFunctionEnd("Rectangle2d.Height");
                    }
                }
            }
        }

        /// <summary>
        /// IsAttributeSetPresent property indicates if rectangle2d object has a
        /// particular attribute set
        /// </summary>
        public override bool IsAttributeSetPresent(string sAttributeSetname)
        {
            // Asks the engine whether an attribute set with the given name is attached to this
            // rectangle.
            bool isAttributeSetPresent;
            if (m_bIsLogging)
            {
                m_log.LogFunctionStart("Rectangle2d.IsAttributeSetPresent", this, 2);
                m_log.LogParameter("In", "System.String", sAttributeSetname);
            }
            // False is the answer returned if the engine call fails and HandleRADError returns.
            isAttributeSetPresent = false;
            try
            {
                // The name is passed unchanged, and the engine does the lookup.
                isAttributeSetPresent = ComRadRectangle2d.get_IsAttributeSetPresent(sAttributeSetname);
            }
            catch (Exception exc)
            {
                HandleRADError(exc);
            }

            if (m_bIsLogging)
            {
                m_log.LogParameter("Return", "System.Boolean", isAttributeSetPresent.ToString());
                m_log.LogFunctionEnd("Rectangle2d.IsAttributeSetPresent");
            }

            return isAttributeSetPresent;
        }

        /// <summary>
        /// Type property returns the Type of a drawing object. To
        /// understand the type of object which values to use for setting
        /// up small drawing views see Showing a Design File
        /// </summary>
        public override ObjectType Type
        {
            // Converts the engine's object type to the wrapper's ObjectType enum.
            get
            {
                Interop.RAD2D.ObjectType objectType;
                // Both the pointer and the Type read sit outside the try, so their failures reach
                // the caller without going through HandleRADError.
                Interop.RAD2D.Rectangle2d objRad2d = ComRadRectangle2d;

                objectType = objRad2d.Type;

                Valnovex.RAD2D.ObjectType type1 = ObjectType.igUnknownType;
                try
                {
                    // Numeric enum cast between the interop and wrapper enums, which relies on the
                    // two sharing values.
                    type1 = (Valnovex.RAD2D.ObjectType)objectType;
                }
                catch (Exception exc)
                {
                    HandleRADError(exc);
                }

                return type1;
            }
        }

        /// <summary>
        /// Width property gives the Width of rectangle2d object
        /// Can be read and set
        /// </summary>
        public double Width
        {
            // Returns the engine's width, or 0.0 if the read fails and HandleRADError returns.
            get
            {
                double w;
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("Rectangle2d.Width", this, 1);
                }

                w = 0.0d;
                try
                {
                    // The pointer is read inside the try, so a stale wrapper goes to
                    // HandleRADError, unlike the Height getter.
                    Interop.RAD2D.Rectangle2d objRad2D = ComRadRectangle2d;
                    w = objRad2D.Width;
                }
                catch (Exception exc)
                {
                    HandleRADError(exc);
                }

                if (m_bIsLogging)
                {
                    m_log.LogParameter("Return", "System.Double", w.ToString());
                    m_log.LogFunctionEnd("Rectangle2d.Width");
                }

                return w;
            }
            // Ignored while ReadOnly is true.
            set
            {
                if (ReadOnly == false)
                {
                    if (m_bIsLogging)
                    {
                        m_log.LogFunctionStart("Rectangle2d.Width", this, 1);
                        m_log.LogParameter("In", "System.String", value.ToString());
                    }
                    try
                    {
                        Interop.RAD2D.Rectangle2d objRad2D = ComRadRectangle2d;
                        objRad2D.Width = value;
                    }
                    catch (Exception exc)
                    {
                        HandleRADError(exc);
                    }

                    if (m_bIsLogging)
                    {
                        m_log.LogFunctionEnd("Rectangle2d.Width");
                    }
                }
            }
        }
        #endregion

        #region Methods

        /// <summary>
        /// Drop method removes the drawing object from the drawing file.
        /// </summary>
        public void Drop()
        {
            // Does nothing while ReadOnly is true, so a read-only wrapper is neither removed nor
            // disposed.
            if (ReadOnly == false)
            {
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("Rectangle2d.Drop", this, 0);
                }

                try
                {
                    Interop.RAD2D.Rectangle2d objRad2D = ComRadRectangle2d;
                    // Removes the shape from the drawing. Once this succeeds, no further calls
                    // should be made through this wrapper.
                    objRad2D.Drop();
                    objRad2D = null;
                }
                catch (Exception exc)
                {
                    HandleRADError(exc);
                }

                if (m_bIsLogging)
                {
                    m_log.LogFunctionEnd("Rectangle2d.Drop");
                }
                // Runs even when the engine call failed and HandleRADError returned, so the
                // wrapper is always disposed and its finalizer suppressed after a writable Drop.
                Dispose();
            }
        }

        /// <summary>
        /// GetAnchorPoint method returns the  is used to obtain the coordinate values of AnchorPoint property of the rectangle 2d
        /// which is the actual location of bottom left corner of the rectangle 2d
        /// </summary>
        public void GetAnchorPoint(out double x, out double y)
        {
            // Out parameters must be assigned before they can be passed by ref to COM. If the call
            // fails, the caller receives (0, 0).
            x = 0;
            y = 0;

            if (m_bIsLogging)
            {
                m_log.LogFunctionStart("Rectangle2d.GetAnchorPoint", this, 2);
            }
            try
            {
                Interop.RAD2D.Rectangle2d objRad2D = ComRadRectangle2d;
                // The engine writes the bottom-left corner straight into x and y.
                objRad2D.GetAnchorPoint(ref x, ref y);
            }
            catch (Exception exc)
            {
                HandleRADError(exc);
            }

            if (m_bIsLogging)
            {
                m_log.LogParameter("Out", "System.Double", x.ToString());
                m_log.LogParameter("Out", "System.Double", y.ToString());
                m_log.LogFunctionEnd("Rectangle2d.GetAnchorPoint");
            }
        }

        /// <summary>
        /// GetCenterPoint method returns the x y coordinate of the rectangle2d object
        /// </summary>
        public void GetCenterPoint(out double x, out double y)
        {
            // Defaults of (0.0, 0.0) are returned if the engine call fails and HandleRADError
            // returns.
            x = 0.0;
            y = 0.0;

            if (m_bIsLogging)
            {
                m_log.LogFunctionStart("Rectangle2d.GetCenterPoint", this, 2);
            }
            try
            {
                Interop.RAD2D.Rectangle2d objRad2D = ComRadRectangle2d;
                // The engine fills x and y by ref with the rectangle's center.
                objRad2D.GetCenterPoint(ref x, ref y);
            }

            catch (Exception exc)
            {
                HandleRADError(exc);
            }

            if (m_bIsLogging)
            {
                m_log.LogParameter("Out", "System.Double", x.ToString());
                m_log.LogParameter("Out", "System.Double", y.ToString());
                m_log.LogFunctionEnd("Rectangle2d.GetCenterPoint");
            }
        }

        /// <summary>
        /// GetGeometry method returns the geometry composed of rectangle data of rectangle2d object
        /// </summary>
        public RectangleGeometry2d GetGeometry()
        {
            // Returns a new RectangleGeometry2d wrapping the engine's geometry object, or null if
            // the call fails and HandleRADError returns.
            RectangleGeometry2d geom2d;
            if (m_bIsLogging)
            {
                m_log.LogFunctionStart("Rectangle2d.GetGeometry", this, 1);
            }

            geom2d = null;
            try
            {
                // The geometry is fetched from the engine and wrapped again on each call, so
                // separate calls return separate wrappers.
                Interop.RAD2D.RectangleGeometry2d objRGeom = ComRadRectangle2d.GetGeometry();

                geom2d = new RectangleGeometry2d(objRGeom);
                if (geom2d == null)
                {
                    throw new Exceptions.RAD2dNullReturned("Rectangle2d.GetGeometry failed", m_log);
                }
            }
            catch (Exception exc)
            {
                HandleRADError(exc);
            }

            if (m_bIsLogging)
            {
                m_log.LogParameter("Return", geom2d);
                m_log.LogFunctionEnd("Rectangle2d.GetGeometry");
            }

            return geom2d;
        }

        /// <summary>
        /// GetKeyPoint method returns the coordinates for a designated key point on a rectangle 2d object
        /// x, y   - used to return the coordinates of the key point.
        /// z      - return value of 0
        /// KeyPointType - indicates the drawing key point of the rectangle.
        /// HandleType 
        /// </summary>
        public override void GetKeyPoint(int index, out double x, out double y, out double z, out KeyPointType KeyPointType, out HandleType HandleType)
        {
            // The defaults are zeros, igKeyPointStart and igHandleNone, and the caller receives
            // them unchanged if the engine call fails.
            x = 0;
            y = 0;
            z = 0;
            KeyPointType = KeyPointType.igKeyPointStart;
            HandleType = HandleType.igHandleNone;

            // The engine writes into these interop-typed temporaries, which are then cast by
            // number to the wrapper's KeyPointType and HandleType.
            Interop.RAD2D.KeyPointType tempkpt = Interop.RAD2D.KeyPointType.igKeyPointStart ;
            Interop.RAD2D.HandleType temphdlT = Interop.RAD2D.HandleType.igHandleNone ;
            if (m_bIsLogging)
            {
                m_log.LogFunctionStart("Rectangle2d.GetKeyPoint", this, 6);
                m_log.LogParameter("In", "System.Int32", index.ToString());
            }
            try
            {
                Interop.RAD2D.Rectangle2d objRad2D = ComRadRectangle2d;
                
                // The index is passed through as given, so the engine alone decides which indexes
                // are valid.
                objRad2D.GetKeyPoint(index, ref x, ref y, ref z, ref tempkpt, ref temphdlT);

                KeyPointType = (KeyPointType) tempkpt;
                HandleType = (HandleType) temphdlT;

            }
            catch (Exception exc)
            {
                HandleRADError(exc);
            }

            if (m_bIsLogging)
            {
                m_log.LogParameter("Out", "System.Double", x.ToString());
                m_log.LogParameter("Out", "System.Double", y.ToString());
                m_log.LogParameter("Out", "System.Double", z.ToString());
                m_log.LogParameter("Out", KeyPointType.GetType().ToString(),
                    KeyPointType.ToString());
                m_log.LogParameter("Out", HandleType.GetType().ToString(),
                    HandleType.ToString());
                m_log.LogFunctionEnd("Rectangle2d.GetKeyPoint");
            }
        }

        /// <summary>
        /// GetSegmentIntersections method returns the coordinate of the intersection point along a rectangle side
        /// with the IntersectingObjectsArray.
        /// </summary>
        public void GetSegmentIntersections(
            double x,
            double y,
            Collection<DrawingObjectBase> IntersectingObjectsArray,
            out double StartX, out double StartY, out double EndX, out double EndY,
            out DrawingObjectBase StartCutObject, out DrawingObjectBase EndCutObject)
        {
            // All outputs start at zero or null so that they are assigned on every path. Anything
            // the engine wrote before a later failure stays in them.
            StartX = 0.0;
            StartY = 0.0;
            EndX = 0.0;
            EndY = 0.0;
            StartCutObject = null;
            EndCutObject = null;

            // The count passed to LogFunctionStart is the list length plus 8. For example, 3
            // intersecting objects give 11. A null list throws NullReferenceException here, before
            // the try.
            int size = IntersectingObjectsArray.Count + 8;
            if (m_bIsLogging)
            {
                m_log.LogFunctionStart("Rectangle2d.GetSegmentIntersections", this, size);
                m_log.LogParameter("In", "System.Double", x.ToString());
                m_log.LogParameter("In", "System.Double", y.ToString());
                m_log.LogParameter("In", IntersectingObjectsArray);
            }

            int i = 0;
            try
            {
                // Each wrapper is unwrapped to its COM object in list order. The array length
                // matches the count passed to the engine.
                object[] objarr = new object[IntersectingObjectsArray.Count];

                foreach (DrawingObjectBase dr in IntersectingObjectsArray)
                {
                    objarr[i++] = dr.ComRadObject;
                }
                object objStart = null, objEnd = null;

                Interop.RAD2D.Rectangle2d objRad2D = ComRadRectangle2d;
                
                // The engine fills the start and end coordinates by ref, and returns the cutting
                // objects as raw COM objects in objStart and objEnd.
                objRad2D.GetSegmentIntersections(x, y, IntersectingObjectsArray.Count, objarr, ref StartX, ref StartY, ref EndX, ref EndY,
                    ref objStart, ref objEnd);

                // The cache maps each returned COM object back to its wrapper, and the result is
                // cast to DrawingObjectBase.
                StartCutObject =  (DrawingObjectBase)ApplicationStarter.WrapperCacheManager.GetWrappedObject(objStart);
                EndCutObject = (DrawingObjectBase)ApplicationStarter.WrapperCacheManager.GetWrappedObject(objEnd);

                // If either wrapper is missing, the method throws. That exception is caught below
                // and passed to HandleRADError, while the coordinates already written stay in the
                // out parameters.
                if (StartCutObject == null || EndCutObject == null)
                {
                    throw new Exceptions.Rad2dExpectedObjectIsNullException(
                        "GetWrappeedObject method Failed in getting StartCutObject and EndCutObject");
                }
            }
            catch (Exception exc)
            {
                HandleRADError(exc);
            }

            if (m_bIsLogging)
            {
                m_log.LogParameter("Out", "System.Double", StartX.ToString());
                m_log.LogParameter("Out", "System.Double", StartY.ToString());
                m_log.LogParameter("Out", "System.Double", EndX.ToString());
                m_log.LogParameter("Out", "System.Double", EndY.ToString());
                m_log.LogParameter("Out", StartCutObject);
                m_log.LogParameter("Out", EndCutObject);
                m_log.LogFunctionEnd("Rectangle2d.GetSegmentIntersections");
            }
        }

        /// <summary>
        /// Range method returns the minimum and maximum coordinates enclosing
        /// the rectangle2d object
        /// </summary>
        public override void Range(out double XMinimum, out double YMinimum, out double XMaximum, out double YMaximum)
        {
            // The bounds stay at zero if the engine call fails and HandleRADError returns.
            XMinimum = 0;
            YMinimum = 0;
            XMaximum = 0;
            YMaximum = 0;

            if (m_bIsLogging)
            {
                m_log.LogFunctionStart("Rectangle2d.Range", this, 4);
            }
            try
            {
                Interop.RAD2D.Rectangle2d objRad2D = ComRadRectangle2d;
                // The engine fills the enclosing minimum and maximum coordinates by ref.
                objRad2D.Range(ref XMinimum, ref YMinimum, ref XMaximum, ref YMaximum);
            }
            catch (Exception exc)
            {
                HandleRADError(exc);
            }

            if (m_bIsLogging)
            {
                m_log.LogParameter("Out", "System.Double", XMinimum.ToString());
                m_log.LogParameter("Out", "System.Double", YMinimum.ToString());
                m_log.LogParameter("Out", "System.Double", XMaximum.ToString());
                m_log.LogParameter("Out", "System.Double", YMaximum.ToString());
                m_log.LogFunctionEnd("Rectangle2d.Range");
            }
        }

        /// <summary>
        /// ScaleObject method sets the scale factor of the drawing object
        /// </summary>

        public void ScaleObject(double Factor)
        {
            // Ignored while ReadOnly is true.
            if (ReadOnly == false)
            {
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("Rectangle2d.ScaleObject", this, 1);
                    m_log.LogParameter("In", "System.Double", Factor.ToString());
                }
                try
                {
                    Interop.RAD2D.Rectangle2d objRad2D = ComRadRectangle2d;
                    // The factor goes to the engine unchanged, so any check on zero or negative
                    // values is left to the engine.
                    objRad2D.ScaleObject(Factor);
                }
                catch (Exception exc)
                {
                    HandleRADError(exc);
                }

                if (m_bIsLogging)
                {
                    m_log.LogFunctionEnd("Rectangle2d.ScaleObject");
                }
            }
        }

        /// <summary>
        /// SetAnchorPoint method sets the bottom left corner of the rectangle 2d specifying the
        /// geometric location of rectangle 2d
        /// </summary>
        public void SetAnchorPoint(double x, double y)
        {
            // Ignored while ReadOnly is true.
            if (ReadOnly == false)
            {
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("Rectangle2d.SetAnchorPoint", this, 2);
                    m_log.LogParameter("In", "System.Double", x.ToString());
                    m_log.LogParameter("In", "System.Double", y.ToString());
                }
                try
                {
                    Interop.RAD2D.Rectangle2d objRad2D = ComRadRectangle2d;
                    // Moves the rectangle so that its bottom-left corner lands on (x, y).
                    objRad2D.SetAnchorPoint(x, y);
                }

                catch (Exception exc)
                {
                    HandleRADError(exc);
                }

                if (m_bIsLogging)
                {
                    m_log.LogFunctionEnd("Rectangle2d.SetAnchorPoint");
                }
            }
        }

        /// <summary>
        /// SetCenterPoint method sets the center of the rectangle 2d drawing primitive.
        /// </summary>
        public void SetCenterPoint(double x, double y)
        {
            // Ignored while ReadOnly is true.
            if (ReadOnly == false)
            {
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("Rectangle2d.SetCenterPoint", this, 2);
                    m_log.LogParameter("In", "System.Double", x.ToString());
                    m_log.LogParameter("In", "System.Double", y.ToString());

                }

                try
                {
                    Interop.RAD2D.Rectangle2d objRad2D = ComRadRectangle2d;
                    // Moves the rectangle so that its center lands on (x, y).
                    objRad2D.SetCenterPoint(x, y);
                }

                catch (Exception exc)
                {
                    HandleRADError(exc);
                }

                if (m_bIsLogging)
                {
                    m_log.LogFunctionEnd("Rectangle2d.SetCenterPoint");
                }

            }
        }

        /// <summary>
        /// SetGeometry method sets the geometry composed of rectangle data of rectangle 2d object
        /// </summary>
        public void SetGeometry(RectangleGeometry2d Obj)
        {
            // Ignored while ReadOnly is true.
            if (ReadOnly == false)
            {
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("Rectangle2d.SetGeometry", this, 2);
                    m_log.LogParameter("In", Obj);
                }

                try
                {
                    // A null Obj throws inside the try and is routed to HandleRADError. Otherwise
                    // the geometry's own COM object is handed to the engine.
                    Interop.RAD2D.RectangleGeometry2d objRGeom = Obj.GetInternalComRadRectangleGeometry2d();

                    ComRadRectangle2d.SetGeometry(objRGeom);
                }

                catch (Exception exc)
                {
                    HandleRADError(exc);
                }

                if (m_bIsLogging)
                {
                    m_log.LogFunctionEnd("Rectangle2d.SetGeometry");
                }
            }

        }

        /// <summary>
        /// Trim method trims the rectangle2d object at the desired position.
        /// </summary>
        public void Trim(double x, double y, DrawingObjectBase CutObj1, DrawingObjectBase CutObj2)
        {
            // Ignored while ReadOnly is true.
            if (ReadOnly == false)
            {
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("Rectangle2d.Trim", this, 4);
                    m_log.LogParameter("In", "System.Double", x.ToString());
                    m_log.LogParameter("In", "System.Double", y.ToString());
                    m_log.LogParameter("In", CutObj1);
                    m_log.LogParameter("In", CutObj2);
                }
                try
                {
                    Interop.RAD2D.Rectangle2d objRad2D = ComRadRectangle2d;
                    // Both cut objects are unwrapped to their COM objects. A null cut object
                    // throws here, inside the try, and goes to HandleRADError.
                    object objr1 = CutObj1.ComRadObject;
                    object objr2 = CutObj2.ComRadObject;
                    // The point and the two cutting objects are passed to the engine as they are.
                    objRad2D.Trim(x, y, objr1, objr2);
                
                }
                catch (Exception exc)
                {
                    HandleRADError(exc);
                }

                if (m_bIsLogging)
                {
                    m_log.LogFunctionEnd("Rectangle2d.Trim");
                }
            }
        }
        #endregion

       #region IDisposable Members

        /// <summary>
        /// Call a virtual member to determine if the calling method is igDisposing or 
        /// igFinalizing.  Then proceed from there.
        /// </summary>
        internal override void Dispose()
        {
            // Runs the disposing path, then suppresses the finalizer so cleanup does not run a
            // second time.
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Releases the cached drawing objects wrapper and the base resources
        /// </summary>
        /// <param name="bDisposing"></param>
        protected override void Dispose(bool bDisposing)
        {
            // The m_bDisposed guard makes repeated calls no-ops. For example, Drop followed by an
            // explicit Dispose releases resources only once.
            if (!m_bDisposed)
            {
                // The managed DrawingObjects wrapper is touched only on the disposing path,
                // because during finalization it may already have been finalized.
                if (bDisposing)
                {
                    // Disposes the cached wrapper only while the weak reference still holds a live
                    // target. A collected target needs no call.
                    if(m_oDrawingObjects != null)
                        if( m_oDrawingObjects.Target != null)
                        {
                            object objWeakDO = m_oDrawingObjects.Target;
                            if (objWeakDO != null)
                            {
                                ((DrawingObjects)objWeakDO).Dispose();
                                // Clears the field so this wrapper no longer points at the
                                // disposed DrawingObjects.
                                m_oDrawingObjects = null;
                            }
                        }
                }

                // The base cleanup runs exactly once per wrapper, on both the disposing and the
                // finalizing path, before the flag is set.
                base.Dispose(bDisposing);
                m_bDisposed = true;
            }
        }
        #endregion
    }
}
