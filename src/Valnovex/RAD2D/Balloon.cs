/*
 * Exposes a balloon annotation as a managed object by forwarding each property and method to the
 * interop Balloon held by the base class. Every member follows the same path: optional start and
 * input logging, then a call through ComRadBalloon inside a try whose failures go to
 * HandleRADError, then optional logging of results and an end entry. Most setters and mutating
 * methods check ReadOnly first and skip the change silently. Enum values are converted by integer
 * value between the interop and wrapper enum types, and terminator objects come back through the
 * wrapper cache. The persist key is cached for building the DimStyle wrapper, and disposal runs
 * the base cleanup once.
 */
#region Using Directives

using System;
using System.Linq;

#region Interop.RAD2D

using Interop_RAD2D = Valnovex.RAD2D.Interop.RAD2D;

#endregion

using Valnovex.RAD2D.Exceptions;

#endregion


namespace Valnovex.RAD2D
{
    /// <summary>
    /// All state apart from the cached persist key and the disposed flag lives in the base class
    /// and the COM object, so this class is a thin forwarding layer.
    /// </summary>
    public class Balloon : DrawingObjectBaseEx
    {
        #region Constructors

        /// <summary>
        /// Hands the interop balloon, its object type, roadmap id and read-only flag to the base;
        /// the wrapper does no setup of its own, so every later call depends on the base still
        /// holding ComRadObject.
        /// </summary>
        internal Balloon(
            Valnovex.RAD2D.Interop.RAD2D.Balloon balloon,
            Valnovex.RAD2D.Interop.RAD2D.ObjectType radObjectType,
            string oidRoadmap,
            bool readOnlyFlag
            ) 
            : base(balloon, (ObjectType)radObjectType, oidRoadmap, readOnlyFlag)
        {
        }

        #endregion

        #region Destructors

        /// <summary>
        /// Runs the shared cleanup with false, the finalizer form of the dispose pattern; it does
        /// not run when Dispose() has already called GC.SuppressFinalize.
        /// </summary>
        ~Balloon()
        {
            Dispose(false);
        }

        #endregion

        #region Internal Properties

        /// <summary>
        /// Typed view of the base COM object that every member goes through, so a missing COM
        /// object surfaces as Rad2dStalePointerException instead of a NullReferenceException deeper
        /// inside a call.
        /// </summary>
        internal Valnovex.RAD2D.Interop.RAD2D.Balloon ComRadBalloon
        {
            get
            {
                // An explicit cast leaves null as null, but a COM object that does not support the
                // interop Balloon interface fails here with InvalidCastException before the null
                // check is reached.
                Interop_RAD2D.Balloon radBalloon = 
                    (Interop_RAD2D.Balloon)ComRadObject;

                if (radBalloon == null)
                {
                    throw new Rad2dStalePointerException(
                        "Balloon is invalid/stale.",
                        m_log);
                }

                return radBalloon;
            }
        }

        /// <summary>
        /// Integer form of the COM key, read on first use and cached in m_iComPersistKey; Style
        /// passes it on to build its DimStyle.
        /// </summary>
        private int ComPersistKey
        {
            get
            {
                // Zero is the not-yet-read marker, so a key that really parses to 0 is fetched and
                // parsed again on every access.
                if (m_iComPersistKey == 0)
                {
                    string sRadRevisionKey = null;

                    try
                    {
                        // get_Key(false) returns the key as a string; any failure here, including
                        // a stale balloon from ComRadBalloon, is reported as
                        // Rad2dExpectedObjectIsNullException instead of the original exception.
                        sRadRevisionKey = ComRadBalloon.get_Key(false);
                    }
                    catch
                    {
                        throw new Rad2dExpectedObjectIsNullException(
                            "Could not get PersistKey from Com Object",
                            m_log);
                    }

                    // TryParse writes the cache field directly: "1234" caches 1234, while a null
                    // or non-numeric string such as "K12" sets the field to 0 and throws, so the
                    // next access tries again.
                    if (!int.TryParse(
                        sRadRevisionKey,
                        out m_iComPersistKey))
                    {
                        throw new Rad2dExpectedObjectIsNullException(
                            "Could not get PersistKey from Com Object",
                            m_log);
                    }
                }

                return m_iComPersistKey;
            }
        }

        #endregion


        #region Public Methods

        /// <summary>
        /// Adds a vertex with the given coordinates through the COM balloon; where it lands among
        /// the existing vertices is decided by the COM object.
        /// </summary>
        public void AddVertex(double x, double y, double z)
        {
            // Each coordinate is logged as its own In entry, in x, y, z order, before the COM
            // call, so the inputs are recorded even when that call fails.
            if (m_bIsLogging)
            {
                m_log.LogFunctionStart(
                    "Balloon.AddVertex",
                    this,
                    3);

                m_log.LogParameter(
                    "In",
                    typeof(System.Double).FullName,
                    x.ToString());

                m_log.LogParameter(
                    "In",
                    typeof(System.Double).FullName,
                    y.ToString());

                m_log.LogParameter(
                    "In",
                    typeof(System.Double).FullName,
                    z.ToString());
            }

            // COM errors are routed to HandleRADError with an empty message; the end-of-call log
            // entry is written only if HandleRADError returns.
            try
            {
                ComRadBalloon.AddVertex(
                    x,
                    y,
                    z);
            }
            catch (Exception e)
            {
                HandleRADError(
                    e,
                    "");
            }

            if (m_bIsLogging)
            {
                m_log.LogFunctionEnd("Balloon.AddVertex");
            }
        }
        
        /// <summary>
        /// Number of sides, passed unchanged to and from the COM balloon with no range check in
        /// this wrapper.
        /// </summary>
        public int BalloonSides
        {
            get
            {
                // Stays 0 when the COM read fails and HandleRADError returns, so callers then get
                // 0 rather than an exception.
                int i = 0;

                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart(
                        "Balloon.BalloonSides",
                        this,
                        1);
                }

                try
                {
                    i = ComRadBalloon.BalloonSides;
                }
                catch (Exception e)
                {
                    string sMessage = "Failed to rerurn BalloonSides.";

                    HandleRADError(
                        e,
                        sMessage);
                }

                if (m_bIsLogging)
                {
                    // The return value is logged after the try, so a failed read is logged as 0.
                    m_log.LogParameter(
                        "Return",
                        typeof(System.Int32).FullName,
                        i.ToString());

                    m_log.LogFunctionEnd("Balloon.BalloonSides");
                }

                return i;
            }

            set
            {
                // When ReadOnly is true the assignment is dropped with no logging and no error, so
                // callers cannot tell from the setter that nothing changed.
                if (!this.ReadOnly)
                {
                    if (m_bIsLogging)
                    {
                        m_log.LogFunctionStart(
                            "Balloon.BalloonSides",
                            this,
                            1);

                        m_log.LogParameter(
                            "In",
                            typeof(System.Int32).FullName,
                            value.ToString());
                    }

                    try
                    {
                        ComRadBalloon.BalloonSides = value;
                    }
                    catch (Exception e)
                    {
                        HandleRADError(
                            e,
                            "");
                    }

                    if (m_bIsLogging)
                    {
                        m_log.LogFunctionEnd("Balloon.BalloonSides");
                    }
                }
            }
        }

        /// <summary>
        /// Balloon size as a double, passed through unchanged in both directions.
        /// </summary>
        public double BalloonSize
        {
            get
            {
                // This 0 is what callers see when the COM read fails and HandleRADError does not
                // throw.
                double dBalloonSize = 0;

                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart(
                        "Balloon.BalloonSize",
                        this,
                        1);
                }

                try
                {
                    dBalloonSize = ComRadBalloon.BalloonSize;
                }
                catch (Exception e)
                {
                    string sMessage = "Failed to return BalloonSize.";

                    HandleRADError(e, sMessage);
                }

                if (m_bIsLogging)
                {
                    m_log.LogParameter(
                        "Return",
                        typeof(System.Double).FullName,
                        dBalloonSize.ToString());

                    m_log.LogFunctionEnd("Balloon.BalloonSize");
                }

                return dBalloonSize;
            }
            set
            {
                // A read-only object keeps its current size; the new value is ignored silently.
                if (!this.ReadOnly)
                {
                    if (m_bIsLogging)
                    {
                        m_log.LogFunctionStart(
                            "Balloon.BalloonSize",
                            this,
                            1);

                        m_log.LogParameter(
                            "In",
                            typeof(System.Double).FullName,
                            value.ToString());
                    }

                    try
                    {
                        // The value is not validated here, so zero or negative sizes go to the COM
                        // object as they are.
                        ComRadBalloon.BalloonSize = value;
                    }
                    catch (Exception e)
                    {
                        HandleRADError(e, "");
                    }

                    if (m_bIsLogging)
                    {
                        m_log.LogFunctionEnd("Balloon.BalloonSize");
                    }
                }
            }
        }

        /// <summary>
        /// Balloon text, read from and written to the COM balloon as a plain string.
        /// </summary>
        public string BalloonText
        {
            get
            {
                // Starts null, so a failed read whose error HandleRADError absorbs returns null
                // rather than an empty string.
                string sBalloonText = null;

                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart(
                        "Balloon.BalloonText",
                        this,
                        1);
                }

                try
                {
                    sBalloonText = ComRadBalloon.BalloonText;
                }
                catch (Exception e)
                {
                    string sMessage = "Failed to return BalloonText.";

                    HandleRADError(e, sMessage);
                }

                if (m_bIsLogging)
                {
                    m_log.LogParameter(
                        "Return",
                        typeof(System.String).FullName,
                        sBalloonText);

                    m_log.LogFunctionEnd("Balloon.BalloonText");
                }

                return sBalloonText;
            }

            set
            {
                // Same silent skip on read-only objects as the other setters.
                if (!this.ReadOnly)
                {
                    if (m_bIsLogging)
                    {
                        m_log.LogFunctionStart(
                            "Balloon.BalloonText",
                            this,
                            1);

                        m_log.LogParameter(
                            "In",
                            typeof(System.String).FullName,
                            value);
                    }

                    try
                    {
                        ComRadBalloon.BalloonText = value;
                    }
                    catch (Exception e)
                    {
                        // This setter passes a fixed message to HandleRADError, where the other
                        // setters pass an empty one.
                        HandleRADError(
                            e,
                            "Unexpected exception in Balloon.BalloonText.");
                    }

                    if (m_bIsLogging)
                    {
                        m_log.LogFunctionEnd("Balloon.BalloonText");
                    }
                }
            }
        }

        /// <summary>
        /// Converts between the interop DimBalloonTypeConstants and the wrapper enum of the same
        /// name by integer value, so both enums must keep matching numeric members.
        /// </summary>
        public DimBalloonTypeConstants BalloonType
        {
            get
            {
                // new on an enum yields its zero value, which is returned when the COM read fails
                // and HandleRADError returns.
                DimBalloonTypeConstants actualBalloonType =
                    new DimBalloonTypeConstants();

                Interop_RAD2D.DimBalloonTypeConstants radBalloonType;

                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart(
                        "Balloon.BalloonType",
                        this,
                        1);
                }

                try
                {
                    radBalloonType = ComRadBalloon.BalloonType;

                    // The cast copies the underlying integer; a COM value with no matching wrapper
                    // member still casts, and its ToString then logs a bare number.
                    actualBalloonType = (DimBalloonTypeConstants)radBalloonType;
                }
                catch (Exception e)
                {
                    string sMessage = "Failed to return BalloonType.";

                    HandleRADError(e, sMessage);
                }

                if (m_bIsLogging)
                {
                    // GetType().ToString() logs the wrapper enum's full type name and ToString()
                    // its member name.
                    m_log.LogParameter(
                        "Return",
                        actualBalloonType.GetType().ToString(),
                        actualBalloonType.ToString());

                    m_log.LogFunctionEnd("Balloon.BalloonType");
                }

                return actualBalloonType;
            }

            // Casts the wrapper value back to the interop enum by integer value before assigning
            // it.
            set
            {
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart(
                        "Balloon.BalloonType",
                        this,
                        1);

                    m_log.LogParameter(
                        "In",
                        value.GetType().ToString(),
                        value.ToString());
                }

                try
                {
                    // An undefined wrapper value is passed on unchanged as its integer.
                    ComRadBalloon.BalloonType = (Interop_RAD2D.DimBalloonTypeConstants)value;
                }
                catch (Exception e)
                {
                    HandleRADError(e, "");
                }

                if (m_bIsLogging)
                {
                    m_log.LogFunctionEnd("Balloon.BalloonType");
                }
            }
        }

        /// <summary>
        /// Flag forwarded to and from the COM balloon; false is returned when a read fails and
        /// HandleRADError returns.
        /// </summary>
        public bool BreakLine
        {
            get
            {
                bool bBreakLine = false;

                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart(
                        "Balloon.BreakLine",
                        this,
                        1);
                }

                try
                {
                    bBreakLine = ComRadBalloon.BreakLine;
                }
                catch (Exception e)
                {
                    string sMessage = "Failed to return BreakLine.";

                    HandleRADError(e, sMessage);
                }

                if (m_bIsLogging)
                {
                    m_log.LogParameter(
                        "Return",
                        typeof(System.Boolean).FullName,
                        bBreakLine.ToString());

                    m_log.LogFunctionEnd("Balloon.BreakLine");
                }

                return bBreakLine;
            }

            set
            {
                if (!this.ReadOnly)
                {
                    if (m_bIsLogging)
                    {
                        m_log.LogFunctionStart(
                            "Balloon.BreakLine",
                            this,
                            1);

                        m_log.LogParameter(
                            "In",
                            typeof(System.Boolean).FullName,
                            value.ToString());
                    }

                    try
                    {
                        ComRadBalloon.BreakLine = value;
                    }
                    catch (Exception e)
                    {
                        HandleRADError(e, "");
                    }

                    if (m_bIsLogging)
                    {
                        m_log.LogFunctionEnd("Balloon.BreakLine");
                    }
                }
            }
        }

        /// <summary>
        /// Flag forwarded as is; what true and false mean for the break line is defined by the COM
        /// object.
        /// </summary>
        public bool BreakLineDirection
        {
            get
            {
                bool bDirection = false;

                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart(
                        "Balloon.BreakLineDirection",
                        this,
                        1);
                }

                try
                {
                    bDirection = ComRadBalloon.BreakLineDirection;
                }
                catch (Exception e)
                {
                    string sMessage = "Failed to return BreakLineDirection.";

                    HandleRADError(e, sMessage);
                }

                if (m_bIsLogging)
                {
                    m_log.LogParameter(
                        "Return",
                        typeof(System.Boolean).FullName,
                        bDirection.ToString());

                    m_log.LogFunctionEnd("Balloon.BreakLineDirection");
                }

                return bDirection;
            }

            set
            {
                if (!ReadOnly)
                {
                    if (m_bIsLogging)
                    {
                        m_log.LogFunctionStart(
                            "Balloon.BreakLineDirection",
                            this,
                            1);

                        m_log.LogParameter(
                            "In",
                            typeof(System.Boolean).FullName,
                            value.ToString());
                    }

                    try
                    {
                        ComRadBalloon.BreakLineDirection = value;
                    }
                    catch (Exception e)
                    {
                        HandleRADError(e, "");
                    }

                    if (m_bIsLogging)
                    {
                        m_log.LogFunctionEnd(
                            "Balloon.BreakLineDirection");
                    }
                }
            }
        }

        /// <summary>
        /// Distance forwarded unchanged as a double in both directions, with 0 returned when a read
        /// fails and HandleRADError returns.
        /// </summary>
        public double BreakLineDistance
        {
            get
            {
                double dDistance = 0;

                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart(
                        "Balloon.BreakLineDistance",
                        this,
                        1);
                }

                try
                {
                    dDistance = ComRadBalloon.BreakLineDistance;
                }
                catch (Exception e)
                {
                    string sMessage = "Failed to return BreakLineDistance.";

                    HandleRADError(e, sMessage);
                }

                if (m_bIsLogging)
                {
                    m_log.LogParameter(
                        "Return",
                        typeof(System.Double).FullName,
                        dDistance.ToString());

                    m_log.LogFunctionEnd("Balloon.BreakLineDistance");
                }

                return dDistance;
            }

            set
            {
                if (!this.ReadOnly)
                {
                    if (m_bIsLogging)
                    {
                        m_log.LogFunctionStart(
                            "Balloon.BreakLineDistance",
                            this,
                            1);

                        m_log.LogParameter(
                            "In",
                            typeof(System.Double).FullName,
                            value.ToString());
                    }

                    try
                    {
                        ComRadBalloon.BreakLineDistance = value;
                    }
                    catch (Exception e)
                    {
                        HandleRADError(e, "");
                    }

                    if (m_bIsLogging)
                    {
                        m_log.LogFunctionEnd(
                            "Balloon.BreakLineDistance");
                    }
                }
            }
        }

        /// <summary>
        /// Fills x, y and z from the COM balloon's free-space point; the out values are zeroed
        /// first because C# requires them assigned before they can be passed by ref to the COM
        /// call.
        /// </summary>
        public void GetFreeSpacePoint(
            out double x, 
            out double y, 
            out double z)
        {
            x = 0;
            y = 0;
            z = 0;

            if (m_bIsLogging)
            {
                m_log.LogFunctionStart(
                    "Balloon.GetFreeSpacePoint",
                    this,
                    3);
            }

            try
            {
                // Passed by ref, so the COM method writes straight into the caller's variables.
                ComRadBalloon.GetFreeSpacePoint(
                    ref x, 
                    ref y, 
                    ref z);
            }
            catch (Exception e)
            {
                HandleRADError(e, "");
            }

            // All three coordinates are logged as Out entries after the call, whether or not it
            // succeeded.
            if (m_bIsLogging)
            {
                m_log.LogParameter(
                    "Out",
                    typeof(System.Double).FullName,
                    x.ToString());

                m_log.LogParameter(
                    "Out",
                    typeof(System.Double).FullName,
                    y.ToString());

                m_log.LogParameter(
                    "Out",
                    typeof(System.Double).FullName,
                    z.ToString());

                m_log.LogFunctionEnd("Balloon.GetFreeSpacePoint");
            }
        }

        /// <summary>
        /// Returns the coordinates, kind and handle of the key point at index, translating the two
        /// interop enums into the wrapper enums.
        /// </summary>
        public override void GetKeyPoint(
            int index, 
            out double x, 
            out double y, 
            out double z, 
            out KeyPointType keyPointType, 
            out HandleType handleType)
        {
            // Every out value gets a default first: zeros, igKeyPointStart and igHandleNone are
            // what callers receive when the COM call fails and HandleRADError returns.
            x = 0;
            y = 0;
            z = 0;
            keyPointType = KeyPointType.igKeyPointStart;
            handleType = HandleType.igHandleNone;

            // Interop-typed locals are needed because the COM method takes its enums by ref in
            // interop types; they are converted only after the call returns.
            Interop_RAD2D.KeyPointType radKeyPointType =
                Interop_RAD2D.KeyPointType.igKeyPointStart;

            Interop_RAD2D.HandleType radHandleType =
                Interop_RAD2D.HandleType.igHandleNone;

            if (m_bIsLogging)
            {
                m_log.LogFunctionStart(
                    "Balloon.GetKeyPoint",
                    this,
                    6);

                m_log.LogParameter(
                    "In",
                    typeof(System.Int32).FullName,
                    index.ToString());
            }

            try
            {
                ComRadBalloon.GetKeyPoint(
                    index, 
                    ref x, 
                    ref y, 
                    ref z, 
                    ref radKeyPointType, 
                    ref radHandleType);

                // Casting copies the integer value, so each wrapper enum must mirror the interop
                // enum's numbering for the names to match.
                keyPointType = (KeyPointType)radKeyPointType;
                handleType = (HandleType)radHandleType;
            }
            catch (Exception e)
            {
                HandleRADError(e, "");
            }

            if (m_bIsLogging)
            {
                m_log.LogParameter(
                    "Out",
                    typeof(System.Double).FullName,
                    x.ToString());

                m_log.LogParameter(
                    "Out",
                    typeof(System.Double).FullName,
                    y.ToString());

                m_log.LogParameter(
                    "Out",
                    typeof(System.Double).FullName,
                    z.ToString());

                m_log.LogParameter(
                    "Out",
                    keyPointType.GetType().ToString(),
                    keyPointType.ToString());

                m_log.LogParameter(
                    "Out",
                    handleType.GetType().ToString(),
                    handleType.ToString());

                m_log.LogFunctionEnd("Balloon.GetKeyPoint");
            }
        }

        /// <summary>
        /// Reads what the balloon's leader ends on: the object, the point and the key-point flag,
        /// with the object handed back as its managed wrapper.
        /// </summary>
        public void GetTerminator(
            out DrawingObjectBase terminatorObj,
            out double x, 
            out double y, 
            out double z, 
            out bool keyPoint)
        {
            terminatorObj = null;
            // keyPoint starts true, so a failed call that HandleRADError absorbs reports true
            // together with a null object and zero coordinates.
            keyPoint = true;
            x = 0;
            y = 0;
            z = 0;

            // Raw COM object filled in by the call; it is mapped to a wrapper rather than handed
            // to callers directly.
            Object objTerminator = null;

            if (m_bIsLogging)
            {
                m_log.LogFunctionStart(
                    "Balloon.GetTerminator",
                    this,
                    5);
            }

            try
            {
                ComRadBalloon.GetTerminator(
                    ref objTerminator,
                    ref x, 
                    ref y, 
                    ref z, 
                    ref keyPoint);

                // The wrapper cache maps the COM object to its managed wrapper, which is then cast
                // to DrawingObjectBase; a wrapper of another type would throw InvalidCastException
                // here.
                terminatorObj = (DrawingObjectBase)
                    ApplicationStarter.WrapperCacheManager.GetWrappedObject(
                    objTerminator);

                // A missing wrapper is turned into RAD2dNullReturned inside the try, so it reaches
                // HandleRADError like any COM failure.
                if (terminatorObj == null)
                {
                    throw new RAD2dNullReturned(
                        "Null TerminalObject returned.",
                        m_log);
                }
            }
            catch (Exception e)
            {
                HandleRADError(e, "");
            }

            if (m_bIsLogging)
            {
                // The terminator goes through the object overload of LogParameter and may be null
                // here when the call or lookup failed.
                m_log.LogParameter(
                    "Out",
                    terminatorObj);

                m_log.LogParameter(
                    "Out",
                    typeof(System.Double).FullName,
                    x.ToString());

                m_log.LogParameter(
                    "Out",
                    typeof(System.Double).FullName,
                    y.ToString());

                m_log.LogParameter(
                    "Out",
                    typeof(System.Double).FullName,
                    z.ToString());

                m_log.LogParameter(
                    "Out",
                    typeof(System.Boolean).FullName,
                    keyPoint.ToString());

                m_log.LogFunctionEnd("Balloon.GetTerminator");
            }
        }

        /// <summary>
        /// Reads the coordinates of the vertex at index; which index values are valid is decided by
        /// the COM object.
        /// </summary>
        public void GetVertex(
            int index, 
            out double x, 
            out double y, 
            out double z)
        {
            x = 0;
            y = 0;
            z = 0;

            if (m_bIsLogging)
            {
                m_log.LogFunctionStart(
                    "Balloon.GetVertex",
                    this,
                    4);

                m_log.LogParameter(
                    "In",
                    typeof(System.Int32).FullName,
                    index.ToString());
            }

            try
            {
                // z is read through a local and copied out only after the call returns, so a
                // failing call always leaves z at 0, while x and y are passed to the COM call
                // directly.
                double zTemp = 0.0;

                ComRadBalloon.GetVertex(
                    index, 
                    ref x, 
                    ref y, 
                    ref zTemp);

                z = zTemp;
            }
            catch (Exception e)
            {
                HandleRADError(e, "");
            }

            if (m_bIsLogging)
            {
                m_log.LogParameter(
                    "Out",
                    typeof(System.Double).FullName,
                    x.ToString());

                m_log.LogParameter(
                    "Out",
                    typeof(System.Double).FullName,
                    y.ToString());

                m_log.LogParameter(
                    "Out",
                    typeof(System.Double).FullName,
                    z.ToString());

                m_log.LogFunctionEnd("Balloon.GetVertex");
            }
        }

        /// <summary>
        /// Copies all vertex coordinates into a new flat array of x, y, z triples and reports how
        /// many vertices it holds.
        /// </summary>
        public void GetVertices(
            out int VertexCount, 
            out double[] Vertices)
        {
            VertexCount = 0;

            // The count is read outside the try and before logging starts, so a stale balloon here
            // throws Rad2dStalePointerException straight to the caller without passing through
            // HandleRADError.
            int iMaxSizeOfVertices =
                this.ComRadBalloon.VertexCount;

            // The buffer has room for one vertex more than the count: for 4 vertices it holds (4 +
            // 1) * 3 = 15 doubles.
            double[] outputArray = new double[(iMaxSizeOfVertices + 1) * 3];

            if (m_bIsLogging)
            {
                m_log.LogFunctionStart(
                    "Balloon.GetVertices",
                    this,
                    2);
            }

            try
            {
                // VertexCount comes back from GetVerticesEX, so the size of the result follows
                // what that call reports rather than the count read above.
                ComRadBalloon.GetVerticesEX(ref VertexCount, ref outputArray);                
            }
            catch (Exception e)
            {
                HandleRADError(e, "");
            }

            // Only the reported triples are kept: with VertexCount 4 the result holds 12 doubles
            // and the spare slots are dropped; if the call fails and HandleRADError returns,
            // VertexCount stays 0 and the array is empty.
            Vertices = new double[VertexCount * 3];

            for (int i = 0; (i < VertexCount); i++)
            {
                // Vertex i occupies slots i*3 to i*3+2, so vertex 2 is copied from slots 6, 7 and
                // 8.
                int iIndex = i * 3;

                Vertices[iIndex] = outputArray[iIndex];
                Vertices[iIndex + 1] = outputArray[iIndex + 1];
                Vertices[iIndex + 2] = outputArray[iIndex + 2];
            }

            if (m_bIsLogging)
            {
                // The count is logged before the array so the log shows how many triples to
                // expect.
                m_log.LogParameter(
                    "Out",
                    typeof(System.Int32).FullName,
                    VertexCount.ToString());

                m_log.LogParameter<double>(
                    "Out",
                    Vertices);

                m_log.LogFunctionEnd("Balloon.GetVertices");
            }
        }

        /// <summary>
        /// Inserts a vertex with the given coordinates at index; on a read-only object nothing is
        /// logged or sent.
        /// </summary>
        public void InsertVertex(int index, double x, double y, double z)
        {
            if (!this.ReadOnly)
            {
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart(
                        "Balloon.InsertVertex",
                        this,
                        4);

                    m_log.LogParameter(
                        "In",
                        typeof(System.Int32).FullName,
                        index.ToString());

                    m_log.LogParameter(
                        "In",
                        typeof(System.Double).FullName,
                        x.ToString());

                    m_log.LogParameter(
                        "In",
                        typeof(System.Double).FullName,
                        y.ToString());

                    m_log.LogParameter(
                        "In",
                        typeof(System.Double).FullName,
                        z.ToString());
                }

                try
                {
                    // Index handling, including out-of-range values, is left to the COM call, and
                    // its errors go to HandleRADError.
                    ComRadBalloon.InsertVertex(index, x, y, z);
                }
                catch (Exception e)
                {
                    HandleRADError(e, "");
                }

                if (m_bIsLogging)
                {
                    m_log.LogFunctionEnd("Balloon.InsertVertex");
                }
            }
        }

        /// <summary>
        /// Overrides the base layer accessor so the layer name is read and written on the COM
        /// balloon directly.
        /// </summary>
        public override string Layer
        {
            get
            {
                // null is returned when the read fails and HandleRADError returns.
                string sLayerName = null;

                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart(
                        "Balloon.Layer",
                        this,
                        1);
                }

                try
                {
                    sLayerName = ComRadBalloon.Layer;
                }
                catch (Exception e)
                {
                    HandleRADError(e, "");
                }

                if (m_bIsLogging)
                {
                    m_log.LogParameter(
                        "Return",
                        typeof(System.String).FullName,
                        sLayerName);

                    m_log.LogFunctionEnd("Balloon.Layer");
                }

                return sLayerName;
            }
            set
            {
                // A read-only object keeps its layer; the new name is dropped silently.
                if (!this.ReadOnly)
                {
                    if (m_bIsLogging)
                    {
                        m_log.LogFunctionStart(
                            "Balloon.Layer",
                            this,
                            1);

                        m_log.LogParameter(
                            "In",
                            typeof(System.String).FullName,
                            value);
                    }

                    try
                    {
                        // The name is passed unchanged; whether an unknown layer name is accepted
                        // is up to the COM object.
                        ComRadBalloon.Layer = value;
                    }
                    catch (Exception e)
                    {
                        HandleRADError(e, "");
                    }

                    if (m_bIsLogging)
                    {
                        m_log.LogFunctionEnd("Balloon.Layer");
                    }
                }
            }
        }

        /// <summary>
        /// Read-only view of the COM balloon's Leader flag; this wrapper offers no setter for it.
        /// </summary>
        public bool LeaderLine
        {
            get
            {
                // Starts true, so a failed read whose error HandleRADError absorbs reports the
                // leader as present.
                bool bLeader = true;

                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart(
                        "Balloon.Leader",
                        this,
                        1);
                }

                try
                {
                    bLeader = ComRadBalloon.Leader;
                }
                catch (Exception e)
                {
                    HandleRADError(e, "");
                }

                if (m_bIsLogging)
                {
                    m_log.LogParameter(
                        "Return",
                        typeof(System.Boolean).FullName,
                        bLeader.ToString());

                    m_log.LogFunctionEnd("Balloon.Leaderline");
                }

                return bLeader;
            }
        }

        /// <summary>
        /// Overrides the base name lookup by passing RecurseFlag to the COM get_Name accessor and
        /// returning its string, or null when the call fails and HandleRADError returns.
        /// </summary>
        public override string Name(bool RecurseFlag)
        {
            string sName = null;

            if (m_bIsLogging)
            {
                m_log.LogFunctionStart(
                    "Balloon.Name",
                    this,
                    2);

                m_log.LogParameter(
                    "In",
                    typeof(System.Boolean).FullName,
                    RecurseFlag.ToString());
            }

            try
            {
                sName = ComRadBalloon.get_Name(RecurseFlag);
            }
            catch (Exception e)
            {
                HandleRADError(e, "");
            }
            

            if (m_bIsLogging)
            {
                m_log.LogParameter(
                    "Return",
                    typeof(System.String).FullName,
                    sName);

                m_log.LogFunctionEnd("Balloon.Name");
            }

            return sName;
        }

        /// <summary>
        /// Gives the balloon's 2D bounding box as minimum and maximum x and y, filled in by the COM
        /// Range call.
        /// </summary>
        public override void Range(
            out double xMinimum, 
            out double yMinimum, 
            out double xMaximum, 
            out double yMaximum)
        {
            // Zeroed first because out parameters must be assigned before they can be passed by
            // ref; these zeros are what callers see if the call fails without writing them.
            xMinimum = 0;
            yMinimum = 0;
            xMaximum = 0;
            yMaximum = 0;

            if (m_bIsLogging)
            {
                m_log.LogFunctionStart(
                    "Balloon.Range",
                    this,
                    1);
            }

            try
            {
                // Only x and y bounds come back; the COM call takes no z values.
                ComRadBalloon.Range(
                    ref xMinimum, 
                    ref yMinimum, 
                    ref xMaximum, 
                    ref yMaximum);
            }
            catch (Exception e)
            {
                HandleRADError(e, "");
            }


            if (m_bIsLogging)
            {
                m_log.LogParameter(
                    "Out",
                    typeof(System.Double).FullName,
                    xMinimum.ToString());

                m_log.LogParameter(
                    "Out",
                    typeof(System.Double).FullName,
                    yMinimum.ToString());

                m_log.LogParameter(
                    "Out",
                    typeof(System.Double).FullName,
                    xMaximum.ToString());

                m_log.LogParameter(
                    "Out",
                    typeof(System.Double).FullName,
                    yMaximum.ToString());

                m_log.LogFunctionEnd("Balloon.Range");
            }
        }

        /// <summary>
        /// Removes the vertex at index through the COM balloon; skipped entirely, including
        /// logging, on read-only objects.
        /// </summary>
        public void RemoveVertex(int index)
        {
            if (!this.ReadOnly)
            {
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart(
                        "Balloon.RemoveVertex",
                        this,
                        1);

                    m_log.LogParameter(
                            "In",
                            typeof(System.Int32).FullName,
                            index.ToString());
                }

                try
                {
                    ComRadBalloon.RemoveVertex(index);
                }
                catch (Exception e)
                {
                    HandleRADError(e, "");
                }

                if (m_bIsLogging)
                {
                    m_log.LogFunctionEnd("Balloon.RemoveVertex");
                }
            }
        }

        /// <summary>
        /// Moves the balloon's free-space point to (x, y, z), the value GetFreeSpacePoint later
        /// reads; a no-op on read-only objects.
        /// </summary>
        public void SetFreeSpacePoint(double x, double y, double z)
        {
            if (!this.ReadOnly)
            {
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart(
                        "Balloon.SetFreeSpacePoint",
                        this,
                        1);

                    m_log.LogParameter(
                        "In",
                        typeof(System.Double).FullName,
                        x.ToString());

                    m_log.LogParameter(
                        "In",
                        typeof(System.Double).FullName,
                        y.ToString());

                    m_log.LogParameter(
                        "In",
                        typeof(System.Double).FullName,
                        z.ToString());
                }

                try
                {
                    // Coordinates go to the COM call unchanged, and its errors go to
                    // HandleRADError.
                    ComRadBalloon.SetFreeSpacePoint(x, y, z);
                }
                catch (Exception e)
                {
                    HandleRADError(e, "");
                }

                if (m_bIsLogging)
                {
                    m_log.LogFunctionEnd("Balloon.SetFreeSpacePoint");
                }
            }
        }

        /// <summary>
        /// Attaches the balloon's leader end to terminatorObj at (x, y, z), passing the wrapper's
        /// underlying COM object rather than the wrapper itself.
        /// </summary>
        public void SetTerminator(
            DrawingObjectBase terminatorObj, 
            double x, 
            double y, 
            double z, 
            bool keyPoint)
        {
            if (!this.ReadOnly)
            {
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart(
                        "Balloon.SetTerminator",
                        this,
                        1);

                    m_log.LogParameter(
                        "In",
                        terminatorObj);

                    m_log.LogParameter(
                        "In",
                        typeof(System.Double).FullName,
                        x.ToString());

                    m_log.LogParameter(
                        "In",
                        typeof(System.Double).FullName,
                        y.ToString());

                    m_log.LogParameter(
                        "In",
                        typeof(System.Double).FullName,
                        z.ToString());
                }

                try
                {
                    // The COM method needs the raw COM object, so the wrapper is unwrapped here; a
                    // null terminatorObj throws NullReferenceException on this line, inside the
                    // try, and so goes to HandleRADError.
                    Object terminatorObject = terminatorObj.ComRadObject;

                    ComRadBalloon.SetTerminator(
                        terminatorObject, 
                        x, 
                        y, 
                        z, 
                        keyPoint);
                }
                catch (Exception e)
                {
                    HandleRADError(e, "");
                }

                if (m_bIsLogging)
                {
                    m_log.LogFunctionEnd("Balloon.SetTerminator");
                }
            }
        }

        /// <summary>
        /// Overwrites the vertex at index with new coordinates; read-only objects are left
        /// untouched and nothing is logged.
        /// </summary>
        public void SetVertex(int index, double x, double y, double z)
        {
            if (!this.ReadOnly)
            {
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart(
                        "Balloon.SetVertex",
                        this,
                        4);

                    m_log.LogParameter(
                        "In",
                        typeof(System.Int32).FullName,
                        index.ToString());

                    m_log.LogParameter(
                        "In",
                        typeof(System.Double).FullName,
                        x.ToString());

                    m_log.LogParameter(
                        "In",
                        typeof(System.Double).FullName,
                        y.ToString());

                    m_log.LogParameter(
                        "In",
                        typeof(System.Double).FullName,
                        z.ToString());
                }

                try
                {
                    ComRadBalloon.SetVertex(index, x, y, z);
                }
                catch (Exception e)
                {
                    HandleRADError(e, "");
                }

                if (m_bIsLogging)
                {
                    m_log.LogFunctionEnd("Balloon.SetVertex");
                }
            }
        }

        /// <summary>
        /// Replaces the balloon's vertices with VertexCount entries from Vertices in one COM call.
        /// </summary>
        public void SetVertices(int VertexCount, ref double[] Vertices)
        {
            if (m_bIsLogging)
            {
                m_log.LogFunctionStart(
                    "Balloon.SetVertices",
                    this,
                    2);

                m_log.LogParameter(
                    "In",
                    typeof(System.Int32).FullName,
                    VertexCount.ToString());

                m_log.LogParameter<double>(
                    "Ref",
                    Vertices);
            }

            // A zero or negative count, or a null array, skips the COM call, so the existing
            // vertices stay as they are while the start and end are still logged.
            if ((VertexCount > 0) && (Vertices != null))
            {
                try
                {
                    // Vertices is passed by ref to match the COM signature, so the COM call
                    // receives the caller's array reference.
                    ComRadBalloon.SetVertices(VertexCount, ref Vertices);
                }
                catch (Exception e)
                {
                    HandleRADError(e, "");
                }
            }

            if (m_bIsLogging)
            {
                m_log.LogFunctionEnd("Balloon.SetVertices");
            }
        }

        /// <summary>
        /// Builds a fresh DimStyle wrapper on every read from the balloon's roadmap id, persist key
        /// and document, so two reads return separate objects.
        /// </summary>
        public DimStyle Style
        {
            get
            {
                DimStyle style = null;

                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart(
                        "Balloon.Style",
                        this,
                        1);
                }

                try
                {
                    // Constant object type passed to the DimStyle constructor together with a
                    // final argument of 0.
                    const Valnovex.RAD2D.Interop.RAD2D.ObjectType rad2dRADObjectType = 
                        Interop_RAD2D.ObjectType.igBalloon;

                    // ComPersistKey may throw Rad2dExpectedObjectIsNullException here; it is
                    // caught below and passed to HandleRADError, leaving style null if that
                    // returns.
                    style = new DimStyle(
                        this.OIDRoadmap,
                        this.ComPersistKey,
                        this.Document,
                        rad2dRADObjectType,
                        0);
                    
                    if (style == null)
                    {
                        throw new RAD2dNullReturned(
                            "Null DimStyle returned.",
                            m_log);
                    }
                }
                catch (Exception e)
                {
                    HandleRADError(e, "");
                }

                if (this.m_bIsLogging)
                {
                    // The style goes through the object overload of LogParameter, so a null result
                    // is logged as well.
                    m_log.LogParameter(
                        "Return",
                        style);

                    m_log.LogFunctionEnd("Balloon.Style");
                }

                return style;
            }
        }

        /// <summary>
        /// Asks the COM balloon for its own type on every read rather than using the type given to
        /// the constructor.
        /// </summary>
        public override ObjectType Type
        {
            get
            {
                ObjectType oType = ObjectType.igUnknownType;

                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart(
                        "Balloon.Type",
                        this,
                        1);
                }

                try
                {
                    Interop_RAD2D.ObjectType radObjectType;

                    // The COM value is cast to the interop ObjectType and then to the wrapper
                    // ObjectType by integer value; igUnknownType remains when the read fails and
                    // HandleRADError returns.
                    radObjectType = (Interop_RAD2D.ObjectType)
                        ComRadBalloon.Type;

                    oType = (ObjectType)radObjectType;
                }
                catch (Exception e)
                {
                    HandleRADError(e, "");
                }

                if (m_bIsLogging)
                {
                    m_log.LogParameter(
                        "Return",
                        oType.GetType().ToString(),
                        oType.ToString());

                    m_log.LogFunctionEnd("Balloon.Type");
                }

                return oType;
            }
        }

        /// <summary>
        /// Current number of vertices reported by the COM balloon, or 0 when the read fails and
        /// HandleRADError returns; GetVertices reads the same COM property directly to size its
        /// buffer.
        /// </summary>
        public int VertexCount
        {
            get
            {
                int iVertexCount = 0;

                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart(
                        "Balloon.VertexCount",
                        this,
                        1);
                }

                try
                {
                    iVertexCount = ComRadBalloon.VertexCount;
                }
                catch (Exception e)
                {
                    HandleRADError(e, "");
                }

                if (m_bIsLogging)
                {
                    m_log.LogParameter(
                        "Return",
                        typeof(System.Int32).FullName,
                        iVertexCount.ToString());

                    m_log.LogFunctionEnd("Balloon.VertexCount");
                }

                return iVertexCount;
            }
        }

        #endregion

        #region Internal Overriden Methods

        /// <summary>
        /// Explicit cleanup: runs the shared dispose with true, then removes the object from
        /// finalization so the finalizer does not run the cleanup again.
        /// </summary>
        internal override void Dispose()
        {
            Dispose(true);

            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// The m_bDisposed guard lets repeated calls, from Dispose() or the finalizer, run the base
        /// cleanup only once.
        /// </summary>
        protected override void Dispose(bool bDisposing)
        {
            if (!m_bDisposed)
            {
                base.Dispose(bDisposing);

                // Set after the base cleanup, so if base.Dispose throws the flag stays false and a
                // later call tries again.
                m_bDisposed = true;
            }
        }

        #endregion Overriden Methods

        #region Private Instance Fields

        /// <summary>
        /// Private to this class, so it guards only Balloon's own Dispose override.
        /// </summary>
        private bool m_bDisposed = false;

        #endregion Private Instance Fields
    }
}
