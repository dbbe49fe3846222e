/*
 * Exposes one engine point object to automation callers by forwarding each property and method to
 * the COM object returned by ComRadPoint2d. ComRadPoint2d casts the base class's ComRadObject and
 * throws a stale-pointer exception when no point is there, so every member checks the pointer
 * before it reaches the engine. The attribute sets, relationships and line style are not read from
 * the COM object. Each is built as a new wrapper from four values: the roadmap OID, the persist
 * key (cached after the first lookup), the document and the igPoint2d type. Most members log a
 * start entry, their parameters and an end entry around the call and send exceptions to
 * HandleRADError. If that handler returns, the member gives back the default it set before the
 * call. Setters do nothing when ReadOnly is true, and disposal defers to the base class once per
 * instance.
 */
using System;
using Valnovex.RAD2D.Interop.RAD2D;
using Valnovex.RAD2D.Exceptions;
using Microsoft.CSharp.RuntimeBinder;
using RADPoint2d = Valnovex.RAD2D.Interop.RAD2D.Point2d;
using RADPointGeometry2d = Valnovex.RAD2D.Interop.RAD2D.PointGeometry2d;
using RADObjectType = Valnovex.RAD2D.Interop.RAD2D.ObjectType;
using RADKeyPointType = Valnovex.RAD2D.Interop.RAD2D.KeyPointType;
using RADHandleType = Valnovex.RAD2D.Interop.RAD2D.HandleType;
namespace Valnovex.RAD2D
{
    /// <summary>
    /// This class contains the state and behavior of a Two Dimension Point
    /// </summary>
    public class Point2d : DrawingObjectBaseEx
    {
        #region Fields

        /// <summary>
        /// Set at the end of Dispose(bool) so that its body, including the call to base.Dispose,
        /// runs at most once for this instance.
        /// </summary>
        bool m_bDisposed = false;

        #endregion

        #region COM Constructors Methods

        /// <summary>
        /// Constructor called when getting the Point from the API Functions
        /// </summary>
        /// <param name="pnt2d">The Point from the API Function</param>
        /// <param name="radObjectType">The type of this object</param>
        /// <param name="oidRoadmap">The Roadmap to use by default</param>
        /// <param name="readOnlyFlag">True if this is to be Read-Only, false otherwise</param>
        internal Point2d(RADPoint2d pnt2d, RADObjectType radObjectType, string oidRoadmap, bool readOnlyFlag)
            : base(pnt2d, (ObjectType)radObjectType, oidRoadmap, readOnlyFlag)
        {
        }
        /// <summary>
        /// Finalizer path: passes false so that only the unmanaged-release work runs. After an
        /// explicit Dispose() it is suppressed and does not run.
        /// </summary>
        ~Point2d()
        {
            Dispose(false);
        }
        #endregion end of COM Constructors Methods

        #region COM Properties Pattern

        /// <summary>
        /// RAD 2D COM Point2d representation
        ///  simplifies cast operation for RADPoint2d into a safe method
        /// </summary>
        private RADPoint2d ComRadPoint2d
        {
            get
            {
                // Casting a null reference gives null, so a released or absent COM object is
                // caught by the check below rather than by the cast.
                RADPoint2d comPoint2d = (RADPoint2d)ComRadObject;
                
                if (comPoint2d == null)
                {
                    // The x and y accessors read this property outside any try block, so there
                    // this exception reaches the caller directly. Other members catch it and pass
                    // it to HandleRADError.
                    throw new Rad2dStalePointerException("Point2d is invalid/stale.");
                }
                return comPoint2d;
            }
        }

        /// <summary>
        /// The persist key of the COM object.
        /// </summary>
        private int ComPersistKey
        {
            get
            {
                //only query the API for this value on the very first request.
                if (0 == m_iComPersistKey)
                {
                    string sComPersistKey = null;

                    try
                    {
                        // Any exception from this call, including the stale-pointer exception from
                        // ComRadPoint2d, is replaced by the exception thrown below. Callers
                        // therefore see one exception type whether the pointer or the key lookup
                        // failed.
                        sComPersistKey = ComRadPoint2d.get_Key(false);
                    }
                    catch
                    {
                        throw new Rad2dExpectedObjectIsNullException("Could not get PersistKey from Com Object", m_log);
                    }


                    // TryParse writes straight into the cache field. For example "1234" caches
                    // 1234 and later calls skip the query. A null, empty or non-numeric string
                    // such as "12a" fails and leaves the field at 0, so the next access queries
                    // the engine again.
                    if (!int.TryParse(sComPersistKey, out m_iComPersistKey))
                    {
                        throw new Rad2dExpectedObjectIsNullException("Could not get PersistKey from Com Object", m_log);
                    }
                }

                return m_iComPersistKey;
            }
        }
        #endregion Com Properties Pattern

        #region Simulation Methods

        #region Properties
        /// <summary>
        /// Retrieves a list of attributes for the drawing object.  In certain instances, users
        /// of this functions may want to restrict what attributes are visible.  For example,
        /// a user may only want "RouteSection" attributes returned because the p&amp;id object may
        /// have 100+ attributes.
        /// </summary>
        public override AttributeSets AttributeSets
        {
            get
            {
                AttributeSets tAttributeSets = null;

                if (m_bIsLogging) { m_log.LogFunctionStart("Point2d.AttributeSets", this, 1); }

                try
                {
                    // Building the set needs ComPersistKey, so a stale pointer or an unreadable
                    // key fails here and goes to HandleRADError. If the handler returns, the
                    // getter logs and returns null.
                    tAttributeSets = new AttributeSets(OIDRoadmap, ComPersistKey, Document, Interop.RAD2D.ObjectType.igPoint2d);
                }
                catch (Exception ex)
                {
                    HandleRADError(ex, "Point2d.AttributeSets wrapper method failed");
                }

                if (m_bIsLogging)
                {
                    m_log.LogParameter("Return", tAttributeSets);
                    m_log.LogFunctionEnd("Point2d.AttributeSets");
                }

                return tAttributeSets;
            }

        }

        /// <summary>
        /// Retrieves a list of relationships for the point.  If there are no relationship
        /// for a RAD 2D object.  An empty list is returned.
        /// </summary>
        public override Relationships2d Relationships
        {
            get
            {
                Relationships2d arReationship = null;
                // Reads the logging state once per call so that the start and end entries stay
                // consistent for this call.
                bool bIsLogging = m_log.IsLogging();

                if (bIsLogging) { m_log.LogFunctionStart("Point2d.Relationships", this, 1); }

                try
                {

                    RADObjectType objectType = Interop.RAD2D.ObjectType.igPoint2d;

                    // A new Relationships2d is built on every read, so two reads give two separate
                    // objects over the same persist key and document.
                    arReationship = new Relationships2d(OIDRoadmap, ComPersistKey, Document, objectType);

                }
                catch (Exception ex)
                {
                    HandleRADError(ex, "Error in Point2d.RelationShips wrapper method");
                }

                if (bIsLogging)
                {
                    m_log.LogParameter("Return", arReationship);
                    m_log.LogFunctionEnd("Point2d.Relationships");
                }
                return arReationship;
            }
        }

        /// <summary>
        /// Returns the LinearStyle of the Point2d.  Does not Create a new Linear
        /// </summary>
        public LinearStyle LinearStyle
        {
            get
            {
                LinearStyle ls = null;
                bool bIsLogging = m_log.IsLogging();

                if (bIsLogging) { m_log.LogFunctionStart("Point2d.LinearStyle", this, 1); }


                try
                {
                    RADObjectType objectType = Interop.RAD2D.ObjectType.igPoint2d;
                    // Like AttributeSets, a new LinearStyle is built on each access from the
                    // roadmap, persist key, document and igPoint2d type. The final argument is
                    // passed as the literal 0. Null is returned if construction fails and
                    // HandleRADError returns.
                    ls = new LinearStyle(OIDRoadmap, ComPersistKey, Document, objectType, 0);
                }
                catch (Exception ex)
                {
                    HandleRADError(ex, "Error in Point2d.LinearStyle wrapper method");
                }

                if (bIsLogging)
                {
                    m_log.LogParameter("Return", (object)ls);
                    m_log.LogFunctionEnd("Point2d.LinearStyle");
                }
                return ls;
            }
        }

        /// <summary>
        /// Sets and Gets the 'x' component of the 2D Point.
        /// </summary>
        public double x
        {
            get
            {
                bool bIsLogging = m_log.IsLogging();

                if (bIsLogging) { m_log.LogFunctionStart("Point2d.x", this, 1); }

                // Unlike the members with try blocks, a stale pointer or a COM failure here
                // propagates to the caller without passing through HandleRADError.
                RADPoint2d comPoint2d = ComRadPoint2d;
                double dX = comPoint2d.x;

                if (bIsLogging)
                {
                    m_log.LogParameter("Return", "System.Double", dX.ToString());
                    m_log.LogFunctionEnd("Point2d.x");
                }

                return dX;
            }
            set
            {
                bool bIsLogging = m_log.IsLogging();

                // When ReadOnly is true, the assignment is dropped without a log entry or an
                // exception, and the engine keeps its previous x.
                if (!ReadOnly)
                {
                    if (bIsLogging) { m_log.LogFunctionStart("Point2d.x", this, 1); m_log.LogParameter("In", "System.Double", value.ToString()); }

                    RADPoint2d comPoint2d = ComRadPoint2d;
                    comPoint2d.x = value;

                    if (bIsLogging) { m_log.LogFunctionEnd("Point2d.x"); }
                }
            }
        }

        /// <summary>
        /// Sets and Gets the 'y' component of the 2D Point.
        /// </summary>
        public double y
        {
            get
            {
                bool bIsLogging = m_log.IsLogging();

                if (bIsLogging) { m_log.LogFunctionStart("Point2d.SmartFrame2d", this, 1); }


                RADPoint2d comPoint2d = ComRadPoint2d;
                double dY = comPoint2d.y;

                if (bIsLogging)
                {
                    m_log.LogParameter("Return", "System.Double", dY.ToString());
                    m_log.LogFunctionEnd("Point2d.y");
                }

                return dY;
            }
            set
            {
                bool bIsLogging = m_log.IsLogging();

                // Same rule as the x setter: a read-only point ignores the new y without reporting
                // it.
                if (!ReadOnly)
                {
                    if (bIsLogging) { m_log.LogFunctionStart("Point2d.y", this, 1); m_log.LogParameter("In", "System.Double", value.ToString()); }

                    RADPoint2d comPoint2d = ComRadPoint2d;
                    comPoint2d.y = value;

                    if (bIsLogging) { m_log.LogFunctionEnd("Point2d.y"); }
                }

            }
        }
        /// <summary>
        /// Returns the Layer of the DrawingObject
        /// </summary>
        public override string Layer
        {
            get
            {
                // Starts as a single space, and that space is what callers get if reading the
                // layer fails and HandleRADError returns.
                string sLayer = " ";
                RADPoint2d comPoint2d;

                if (m_bIsLogging) { m_log.LogFunctionStart("Point2d.Layer", this, 1); }

                try
                {
                    comPoint2d = ComRadPoint2d;
                    if (comPoint2d == null)
                    {
                        throw new Rad2dInvalidComObject("Point2d object retrieved from COM is null", m_log);
                    }
                    sLayer = comPoint2d.Layer;
                }
                catch (Exception ex)
                {
                    HandleRADError(ex, "Error in Point2d.Layer wrapper method");
                }
                    
                if (m_bIsLogging) { m_log.LogParameter("Return", "System.String", sLayer); m_log.LogFunctionEnd("Point2d.GetLayerGroupDisplay"); }

                return sLayer;
            }
            set
            {
                RADPoint2d comPoint2d;

                if (!ReadOnly)
                {
                    // The incoming layer name is logged before the engine call, so it appears in
                    // the log even when the assignment then fails.
                    if (m_bIsLogging) { m_log.LogFunctionStart("Point2d.Layer", this, 1); m_log.LogParameter("In", "System.String", value); }

                    try
                    {
                        comPoint2d = ComRadPoint2d;
                        if (comPoint2d == null)
                        {
                            throw new Rad2dInvalidComObject("Point2d object retrieved from COM is null", m_log);
                        }
                        // The string is handed to the engine unchanged. An empty string or null
                        // goes through as is, and any rejection by the engine comes back as an
                        // exception that goes to HandleRADError.
                        comPoint2d.Layer = value;
                    }
                    catch (Exception ex)
                    {
                        HandleRADError(ex, "Error in Point2d.Layer wrapper method");
                    }

                    if (m_bIsLogging) { m_log.LogFunctionEnd("Point2d.Layer"); }
                }
            }
        }
        /// <summary>
        /// Gets the object type of the 2D Point.
        /// </summary>
        public override ObjectType Type
        {
            get
            {
                // igUnknownType is the result when the COM read fails and HandleRADError returns.
                ObjectType eRetVal = ObjectType.igUnknownType;
                RADPoint2d comPoint2d;

                if (m_bIsLogging) { m_log.LogFunctionStart("Point2d.Type", this, 1); }

                try
                {
                    comPoint2d = ComRadPoint2d;
                    if (comPoint2d == null)
                    {
                        throw new Rad2dInvalidComObject("Point2d object retrieved from COM is null", m_log);
                    }
                    RADObjectType tempType = comPoint2d.Type;
                    // Casting between enums keeps the underlying number, so each engine type value
                    // becomes the wrapper ObjectType member with the same numeric value.
                    eRetVal = (ObjectType)tempType;
                }
                catch (Exception ex)
                {
                    HandleRADError(ex, "Error in Point2d.Type wrapper method");
                }

                if (m_bIsLogging) { m_log.LogParameter("Return", eRetVal.GetType().ToString(), eRetVal.ToString()); m_log.LogFunctionEnd("Point2d.Type"); }

                return eRetVal;
            }
        }

        /// <summary>
        /// Determines if there is an Attribute Set with the given key for this drawing object
        /// </summary>
        /// <param name="Name">The Attribute Set</param>
        /// <returns></returns>
        public override bool IsAttributeSetPresent(string Name)
        {
            // False is returned both when the set is absent and when the query fails and
            // HandleRADError returns, so a caller cannot tell these cases apart from the result.
            bool bRetVal = false;
            RADPoint2d comPoint2d;

            if (m_bIsLogging) { m_log.LogFunctionStart("Point2d.IsAttributeSetPresent", this, 2); m_log.LogParameter("In", "System.String", Name); }


            try
            {
                comPoint2d = ComRadPoint2d;
                if (comPoint2d == null)
                {
                    throw new Rad2dInvalidComObject("this.ComRadArc2d object retrieved from COM is null", m_log);
                }
                // Name is passed to the engine without checks or trimming, so matching follows the
                // engine's own rules.
                bRetVal = comPoint2d.get_IsAttributeSetPresent(Name);
            }
            catch (Exception ex)
            {
                HandleRADError(ex, "Error in Point2d.IsAttributeSetPresent wrapper method");
            }
                    
            if (m_bIsLogging) { m_log.LogParameter("Return", "System.Boolean", bRetVal.ToString()); m_log.LogFunctionEnd("Point2d.IsAttributeSetPresent"); }

            return bRetVal;
        }

        #endregion


        /// <summary>
        /// Retrieves the value of a single 2D KeyPoint.
        /// </summary>
        /// <param name="index">The key point index.</param>
        /// <param name="x">The x-component of the returned key point.</param>
        /// <param name="y">The y-component of the returned key point.</param>
        /// <param name="z">The z-component of the returned key point.</param>
        /// <param name="KeyPointType">The type of the returned key point.</param>
        /// <param name="HandleType">The smart handle of the returned key point.</param>

        public override void GetKeyPoint(int index, out double x, out double y, out double z, out KeyPointType KeyPointType, out HandleType HandleType)
        {
            // Out parameters must be assigned on every path. These zeros and the enum values below
            // are what the caller receives if the engine call fails and HandleRADError returns.
            x = 0;
            y = 0;
            z = 0;
            KeyPointType = KeyPointType.igKeyPointCallback;
            HandleType = HandleType.igHandleConnectedToNext;
            // The engine writes its own enum types, so they are collected in these locals and
            // converted to the wrapper enums only after the call succeeds.
            RADKeyPointType comKeyPointType = default(RADKeyPointType);
            RADHandleType comHandleType = default(RADHandleType);
            RADPoint2d comPoint2d;

            if (m_bIsLogging)
            {
                m_log.LogFunctionStart("Point2d.GetKeyPoint", this, 6);
                m_log.LogParameter("In", "System.Int32", index.ToString());
            }


            try
            {
                comPoint2d = ComRadPoint2d;
                if (comPoint2d == null)
                {
                    throw new Rad2dInvalidComObject("this.COMRADArc2d object retrieved from COM is invalid", m_log);
                }
                // The out doubles go to the engine by ref, so it writes x, y and z directly. The
                // index is not range-checked here, and an out-of-range index shows up only as an
                // engine exception.
                comPoint2d.GetKeyPoint(index, ref x, ref y, ref z, ref comKeyPointType, ref comHandleType);
                // Enum casts keep the numeric value, mapping each engine key point and handle
                // value to the wrapper member with the same number.
                KeyPointType = (KeyPointType)comKeyPointType;
                HandleType = (HandleType)comHandleType;
            }
            catch (Exception ex)
            {
                HandleRADError(ex, "Error in Point2d.GetKeyPoint wrapper method");
            }

            if (m_bIsLogging)
            {
                m_log.LogParameter("Out", "System.Double", x.ToString());
                m_log.LogParameter("Out", "System.Double", y.ToString());
                m_log.LogParameter("Out", "System.Double", z.ToString());
                m_log.LogParameter("Out", KeyPointType.GetType().ToString(), KeyPointType.ToString());
                m_log.LogParameter("Out", HandleType.GetType().ToString(), HandleType.ToString());
                
                m_log.LogFunctionEnd("Point2d.GetKeyPoint");
            }
        }

        /// <summary>
        /// Retrieves the coordinates of the 2D Point.
        /// </summary>
        /// <param name="x">The x-component of the point.</param>
        /// <param name="y">The y-component of the point.</param>
        public void GetPoint(out double x, out double y)
        {
            // Both coordinates default to 0, so a failed read that HandleRADError lets through
            // returns the origin rather than leaving the values unassigned.
            x = 0;
            y = 0;
            RADPoint2d comPoint2d;

            if (m_bIsLogging) { m_log.LogFunctionStart("Point2d.GetPoint", this, 2); }

            try
            {
                comPoint2d = ComRadPoint2d;
                if (comPoint2d == null)
                {
                    throw new Rad2dInvalidComObject("this.COMRADArc2d object retrieved from COM is null", m_log);
                }
                // Reads both coordinates in one engine call, whereas the x and y properties each
                // make a separate call.
                comPoint2d.GetPoint(ref x, ref y);
            }
            catch (Exception ex)
            {
                HandleRADError(ex, "Error in Point2d.GetPoint wrapper method");
            }

            if (m_bIsLogging)
            {
                m_log.LogParameter("Out", "System.Double", x.ToString());
                m_log.LogParameter("Out", "System.Double", y.ToString());
                m_log.LogFunctionEnd("Point2d.GetPoint");
            }
        }
        
        /// <summary>
        /// Returns the bounding XY rectangle of the Point2d
        /// </summary>
        /// <param name="XMinimum">Minimum x value</param>
        /// <param name="YMinimum">Minimum y value</param>
        /// <param name="XMaximum">Maximum x value</param>
        /// <param name="YMaximum">Maximum y value</param>
        public override void Range(out double XMinimum, out double YMinimum, out double XMaximum, out double YMaximum)
        {
            // All four bounds start at 0, which is what the caller gets if the engine call fails
            // and the handler returns.
            XMinimum = 0;
            YMinimum = 0;
            XMaximum = 0;
            YMaximum = 0;
            RADPoint2d comPoint2d;

            if (m_bIsLogging) { m_log.LogFunctionStart("Point2d.Range", this, 4); }

            try
            {
                comPoint2d = ComRadPoint2d;
                if (comPoint2d == null)
                {
                    throw new RAD2dNullReturned("Point2d  object is null", m_log);
                }
                // The engine fills the bounds through the ref arguments in the order XMinimum,
                // YMinimum, XMaximum, YMaximum, matching the out parameter order.
                comPoint2d.Range(ref XMinimum, ref YMinimum, ref XMaximum, ref YMaximum);
            }
            catch (Exception ex)
            {
                HandleRADError(ex, "Error in Point2d.Range wrapper method");
            }

            if (m_bIsLogging)
            {
                m_log.LogParameter("Out", "System.Double", XMinimum.ToString());
                m_log.LogParameter("Out", "System.Double", YMinimum.ToString());
                m_log.LogParameter("Out", "System.Double", XMaximum.ToString());
                m_log.LogParameter("Out", "System.Double", YMaximum.ToString());
                m_log.LogFunctionEnd("Point2d.Range");
            }
        }

        #region Set and Get Methods

        /// <summary>
        /// Gets the Geometry of the 2D Point.
        /// </summary>
        public PointGeometry2d GetGeometry()
        {
            PointGeometry2d pnt2dGeom = null;
            RADPoint2d comPoint2d;
            RADPointGeometry2d comPoint2dGeom = null;
            if (m_bIsLogging) { m_log.LogFunctionStart("Point2d.GetGeometry", this, 1); }

            try
            {
                comPoint2d = ComRadPoint2d;
                if (comPoint2d == null)
                {
                    throw new Rad2dInvalidComObject("this.COMRADArc2d object retrieved from COM is invalid", m_log);
                }

                
                // The engine's geometry object is checked for null before wrapping. A null result
                // becomes RAD2dNullReturned, which is handled below, so the method then returns
                // null.
                comPoint2dGeom = comPoint2d.GetGeometry();
                if (comPoint2dGeom == null)
                {
                    throw new RAD2dNullReturned("ArcGeometry2d object is null", m_log);
                }
                
                // The new PointGeometry2d holds the COM geometry returned by the engine, so it is
                // built afresh on every call.
                pnt2dGeom = new PointGeometry2d(comPoint2dGeom);
            }
            catch (Exception ex)
            {
                HandleRADError(ex, "Error in Arc2d.GetGeometry wrapper method");
            }            

            if (m_bIsLogging)
            {
                m_log.LogParameter("Return", (object)pnt2dGeom);
                m_log.LogFunctionEnd("Point2d.GetGeometry");
            }
            return pnt2dGeom;
        }

        /// <summary>
        /// Sets the Geometry of the 2D Point.
        /// </summary>
        public void SetGeometry(PointGeometry2d Obj)
        {
            RADPoint2d comPoint2d;

            // As with the other setters, a read-only point skips both logging and the engine call.
            if (!ReadOnly)
            {
                if (m_bIsLogging) { m_log.LogFunctionStart("Point2d.SetGeometry", this, 1); m_log.LogParameter("In", (object)Obj); }

            
                try
                {
                    comPoint2d = ComRadPoint2d;
                    if (comPoint2d == null)
                    {
                        throw new Rad2dInvalidComObject("Point2d object retrieved from COM is null", m_log);
                    }
                    // The engine receives the COM geometry held inside the wrapper. A null Obj
                    // raises NullReferenceException inside the try, so it reaches HandleRADError
                    // rather than the caller directly.
                    comPoint2d.SetGeometry(Obj.GetInternalComRadPointGeometry2d());
                }
                catch (Exception ex)
                {
                    HandleRADError(ex, "Error in Point2d.SetGeometry wrapper method");
                }
            
                if (m_bIsLogging)
                {
                
                    m_log.LogFunctionEnd("Point2d.SetGeometry");
                }
            }
        }

        /// <summary>
        /// Sets the coordinates of the 2D Point.
        /// </summary>
        public void SetPoint(double x, double y)
        {
            bool bIsLogging = m_log.IsLogging();
            RADPoint2d comPoint2d;

            if (!ReadOnly)
            {
                if (bIsLogging)
                {
                    m_log.LogFunctionStart("Point2d.SetPoint", this, 2);

                    m_log.LogParameter("In", "System.Double", x.ToString());
                    m_log.LogParameter("In", "System.Double", y.ToString());
                }


                try
                {
                    comPoint2d = ComRadPoint2d;
                    if (comPoint2d == null)
                    {
                        throw new Rad2dInvalidComObject("Point2d object retrieved from COM is null", m_log);
                    }
                    // Both coordinates are set in one engine call, unlike assigning x and then y
                    // through the properties.
                    comPoint2d.SetPoint(x, y);
                }
                catch (Exception ex)
                {
                    HandleRADError(ex, "Error in Point2d.SetKeyPoint wrapper method");
                }

                if (bIsLogging) { m_log.LogFunctionEnd("Point2d.SetPoint"); }
            }
        }

        #endregion Get and Set Methods

        #endregion Simulation Methods

        #region Dispose/Destructor

        /// <summary>
        /// Release all resources.
        /// </summary>
        internal override void Dispose()
        {
            // Runs the managed-and-unmanaged path first, then suppresses finalization so the
            // finalizer does not repeat the work.
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Release all managed and unmanaged resources.
        /// </summary>
        /// <param name="bDisposing">If true, appears to be disposing managed resources, but that is not guaranteed.</param>
        protected override void Dispose(bool bDisposing)
        {
            // A second Dispose call, or a finalizer after an explicit dispose, finds the flag set
            // and does nothing, so base.Dispose is reached only once from this class.
            if (!m_bDisposed)
            {
                if (bDisposing)
                {
                }
                //release unmanaged objects
                base.Dispose(bDisposing);
                // Note that these objects have been disposed.

                m_bDisposed = true;
            }
        }

        #endregion

    
    }

}
