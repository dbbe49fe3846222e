/*
 * Exposes a drawing-engine leader line to managed automation code by forwarding each property and
 * method to the COM leader reached through ComRadLeader. Nearly every member follows one pattern:
 * seed the out values or the return value with a default, log a start entry and the inputs when
 * m_bIsLogging is set, make the COM call inside a try block, send any exception to HandleRADError,
 * then log the outputs and an end entry. COM objects that come back are turned into wrappers
 * through the shared WrapperCacheManager, and wrappers passed in are unwrapped through their
 * ComRadObject. Most setters do nothing when ReadOnly is true, and disposal runs base cleanup
 * once.
 */
using System;
using System.Linq;

using RadInterop = Valnovex.RAD2D.Interop.RAD2D;
using CCI = System.Runtime.InteropServices.Marshal;
using Valnovex.RAD2D.Exceptions;



namespace Valnovex.RAD2D
{
    /// <summary>
    /// Represents a Leader object.
    /// </summary>
    public class Leader : DrawingObjectBaseEx
    {
        #region Private Data

        /// <summary>
        /// Guards Dispose(bool) so base cleanup runs only once, whether it is reached from
        /// Dispose() or from the finalizer; it is set only after base.Dispose has returned.
        /// </summary>
        private bool m_bDisposed = false;
        #endregion


        #region Constructors and Destructor
        /// <summary>
        /// Passes the COM leader, its engine object type, the roadmap string and the read-only flag
        /// straight to the base class; the leader keeps no reference of its own and later reaches
        /// the COM object only through the base ComRadObject.
        /// </summary>
        internal Leader(RadInterop.Leader leader, RadInterop.ObjectType radObjectType, string oidRoadmap, bool readOnlyFlag)
            : base(leader, (ObjectType)radObjectType, oidRoadmap, readOnlyFlag)
        {

        }

        /// <summary>
        /// Destructor. Cleans up unmanaged COM objects.
        /// </summary>
        ~Leader()
        {
            // Runs from the finalizer with false; this path is skipped entirely once Dispose() has
            // called GC.SuppressFinalize, and otherwise m_bDisposed keeps base cleanup from
            // running twice.
            Dispose(false);
        }


        /// <summary>
        /// Every member reaches the engine through this property, so each call re-reads the base
        /// ComRadObject instead of holding a reference, and a pointer released after construction
        /// is detected on the next use.
        /// </summary>
        internal RadInterop.Leader ComRadLeader
        {
            get
            {
                // An explicit cast of null yields null, which the check below turns into a
                // stale-pointer error; a non-null object of another COM type makes the cast itself
                // throw InvalidCastException instead.
                RadInterop.Leader comRadLeader = (RadInterop.Leader)ComRadObject;
                if (comRadLeader == null)
                {
                    // Thrown from the getter, so when a member reads ComRadLeader inside its own
                    // try block the stale-pointer exception goes to HandleRADError just like an
                    // engine failure.
                    throw new Rad2dStalePointerException("Leader is invalid/stale.", m_log);
                }

                return comRadLeader;

            }
        }

        /// <summary>
        /// Lazily fetches the engine's persist key and caches it in m_iComPersistKey, where 0 means
        /// not yet fetched; the Style getter uses it to build its DimStyle wrapper.
        /// </summary>
        private int ComPersistKey
        {
            get
            {
                // Example: a first read whose engine key is "57" parses to 57 and stores it, and
                // later reads return 57 without a COM call; a key that parses to 0 looks the same
                // as the unfetched state, so it is requested again on every read.
                if(0 == m_iComPersistKey)
                {
                    string tempKey = null;
                    try
                    {
                        // Passes false to get_Key; any exception from this call, including a stale
                        // ComRadLeader, is replaced by the null-object exception below, so its
                        // original message does not travel with it.
                        tempKey = ComRadLeader.get_Key(false);
                    }
                    catch
                    {
                        throw new Rad2dExpectedObjectIsNullException("Could not get PersistKey from Com Object", m_log);
                    }

                    // TryParse writes straight into the cache field and leaves 0 there on failure,
                    // so a non-numeric key is not cached and the next access asks the engine again
                    // before throwing the same exception.
                    if (!Int32.TryParse(tempKey, out m_iComPersistKey))
                    {
                        throw new Rad2dExpectedObjectIsNullException("Could not get PersistKey from Com Object", m_log);
                    }
                }

                return m_iComPersistKey;
            }
        }
        #endregion


        /// <summary>
        /// Adds a new vertex to a leader line by performing the following steps in sequence: 1) writes a "Function Start" message
        /// to the automation log, 2) creates a new vertex in the Leader COM object, 3) handles all exceptions that occur during
        /// 2), and 4) writes a "Function End" message to the log.
        /// </summary>
        /// <param name="x"> The double typed setting for the X coordinate of the new vertex for a leader line.</param>
        /// <param name="y"> The double typed setting for the Y coordinate of the new vertex for a leader line.</param>
        /// <param name="z"> The double typed setting for the Z coordinate of the new vertex for a leader line.</param>
        public void AddVertex(double x, double y, double z)
        {
            // Inputs are logged before the engine call, so a call that fails still leaves its
            // arguments in the log; each double is written with ToString under the current
            // culture.
            if (m_bIsLogging)
            {
                m_log.LogFunctionStart("Leader.AddVertex", this, 3);
                m_log.LogParameter("In", "System.Double", x.ToString());
                m_log.LogParameter("In", "System.Double", y.ToString());
                m_log.LogParameter("In", "System.Double", z.ToString());
            }

            try
            {
                // The point is forwarded unchanged; the engine alone decides whether and where the
                // vertex is added, and any refusal or stale pointer surfaces as an exception
                // handed to HandleRADError.
                ComRadLeader.AddVertex(x, y, z);
            }
            catch(System.Exception ex)
            {
                HandleRADError(ex);
            }

            if (m_bIsLogging)
            {
                // The end entry is written after HandleRADError returns, so it appears in the log
                // only when the handler does not throw.
                m_log.LogFunctionEnd("Leader.AddVertex");
            }
        }


        /// <summary>
        /// Gets or sets whether automatic breaks will be placed in the leader line for associated text.
        /// </summary>
        public bool BreakLine
        {
            get
            {
                // True is only the fallback returned when the engine read fails and HandleRADError
                // returns without throwing; on success the engine's value replaces it.
                bool retVal = true;
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("Leader.BreakLine", this, 1);

                }

                try
                {
                    // Both the stale-pointer check inside ComRadLeader and a failing engine
                    // property read land in the single catch below.
                    retVal = ComRadLeader.BreakLine;
                }
                catch (System.Exception ex)
                {
                    HandleRADError(ex);
                }

                if (m_bIsLogging)
                {
                    // The return value is logged even after a handled failure, so the log then
                    // records the fallback true rather than a value read from the engine.
                    m_log.LogParameter("Return", "System.Boolean", retVal.ToString());
                    m_log.LogFunctionEnd("Leader.BreakLine");
                }

                return retVal;
            }
            set
            {
                // With ReadOnly true the setter returns at once without logging or touching the
                // engine, so the caller gets neither an error nor a log entry for the ignored
                // write.
                if (!ReadOnly)
                {
                    if (m_bIsLogging)
                    {
                        m_log.LogFunctionStart("Leader.BreakLine", this, 1);
                        m_log.LogParameter("In", "System.Boolean", value.ToString());
                    }

                    try
                    {
                        // The value is assigned directly; any checks on it belong to the engine,
                        // and a refusal arrives as an exception routed to HandleRADError.
                        ComRadLeader.BreakLine = value;
                    }
                    catch (System.Exception ex)
                    {
                        HandleRADError(ex);
                    }

                    if (m_bIsLogging)
                    {
                        m_log.LogFunctionEnd("Leader.BreakLine");
                    }
                }
            }
        }



        /// <summary>
        /// Gets or sets how text breaks are placed in a leader line. 
        /// </summary>
        public BreakLineAxisLockConstants BreakLineAxisLock
        {
            get
            {
                // igAlongClosestAxis is only the fallback for a handled failure; the property type
                // is the same enum the interop property returns, so no cast is needed in either
                // direction.
                BreakLineAxisLockConstants retVal = BreakLineAxisLockConstants.igAlongClosestAxis;
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("Leader.BreakLineAxisLock", this, 1);

                }

                try
                {
                    // A stale leader or an engine error here leaves retVal at its fallback and is
                    // passed to HandleRADError.
                    retVal = (Valnovex.RAD2D.BreakLineAxisLockConstants)ComRadLeader.BreakLineAxisLock;
                }
                catch (System.Exception ex)
                {
                    HandleRADError(ex);
                }

                if (m_bIsLogging)
                {
                    // GetType().ToString() logs the enum's full type name and ToString() its
                    // member name, or the plain number when the value matches no named member.
                    m_log.LogParameter("Return", retVal.GetType().ToString(), retVal.ToString());
                    m_log.LogFunctionEnd("Leader.BreakLineAxisLock");
                }

                return retVal;
            }
            set
            {
                // This setter has no ReadOnly branch, so it logs and forwards the value even for a
                // wrapper built with the read-only flag; any refusal comes back from the engine as
                // an exception handled below.
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("Leader.BreakLineAxisLock", this, 1);
                    m_log.LogParameter("In", value.GetType().ToString(), value.ToString());
                }

                try
                {
                    // The enum value is passed through as is, with no range check, so an undefined
                    // numeric value reaches the engine unchanged.
                    ComRadLeader.BreakLineAxisLock = (Valnovex.RAD2D.Interop.RAD2D.BreakLineAxisLockConstants)value;
                }
                catch (System.Exception ex)
                {
                    HandleRADError(ex);
                }

                if (m_bIsLogging)
                {
                    m_log.LogFunctionEnd("Leader.BreakLineAxisLock");
                }
            }
        }


        /// <summary>
        /// Gets or sets the text break's direction from the leader line. 
        /// </summary>
        public bool BreakLineDirection
        {

            get
            {
                // True is the fallback for a handled failure, as in BreakLine; the meaning of the
                // engine's boolean direction is not interpreted by this wrapper.
                bool retVal = true;
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("Leader.BreakLineDirection", this, 1);

                }

                try
                {
                    // Read inside the try so a stale pointer from ComRadLeader and an engine error
                    // share the same handling.
                    retVal = ComRadLeader.BreakLineDirection;
                }
                catch (System.Exception ex)
                {
                    HandleRADError(ex);
                }

                if (m_bIsLogging)
                {
                    m_log.LogParameter("Return", "System.Boolean", retVal.ToString());
                    m_log.LogFunctionEnd("Leader.BreakLineDirection");
                }

                return retVal;
            }
            set
            {
                // A read-only wrapper silently ignores the assignment, with no log entry and no
                // engine call.
                if (!ReadOnly)
                {
                    if (m_bIsLogging)
                    {
                        m_log.LogFunctionStart("Leader.BreakLineDirection", this, 1);
                        m_log.LogParameter("In", "System.Boolean", value.ToString());
                    }

                    try
                    {
                        // Forwarded unchanged; the engine decides whether the direction can be
                        // applied to this leader.
                        ComRadLeader.BreakLineDirection = value;
                    }
                    catch (System.Exception ex)
                    {
                        HandleRADError(ex);
                    }

                    if (m_bIsLogging)
                    {
                        m_log.LogFunctionEnd("Leader.BreakLineDirection");
                    }
                }
            }
        }


        /// <summary>
        /// Gets or sets the distance a leader line extends parallel to the associated text line before the automatic break.
        /// </summary>
        public double BreakLineDistance
        {

            get
            {
                // Zero is the fallback distance after a handled failure, so without the log a
                // caller cannot tell it apart from a real zero distance returned by the engine.
                double retVal = 0;
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("Leader.BreakLineDistance", this, 1);

                }

                try
                {
                    // The distance is returned in whatever units the engine uses for this
                    // property; no conversion happens in the wrapper.
                    retVal = ComRadLeader.BreakLineDistance;
                }
                catch (System.Exception ex)
                {
                    HandleRADError(ex);
                }

                if (m_bIsLogging)
                {
                    m_log.LogParameter("Return", "System.Double", retVal.ToString());
                    m_log.LogFunctionEnd("Leader.BreakLineDistance");
                }

                return retVal;
            }
            set
            {
                // The ReadOnly test comes before logging, so ignored writes never appear in the
                // log.
                if (!ReadOnly)
                {
                    if (m_bIsLogging)
                    {
                        m_log.LogFunctionStart("Leader.BreakLineDistance", this, 1);
                        m_log.LogParameter("In", "System.Double", value.ToString());
                    }

                    try
                    {
                        // Passed through unconverted and unchecked; a negative or zero distance is
                        // accepted or refused by the engine alone.
                        ComRadLeader.BreakLineDistance = value;
                    }
                    catch (System.Exception ex)
                    {
                        HandleRADError(ex);
                    }

                    if (m_bIsLogging)
                    {
                        m_log.LogFunctionEnd("Leader.BreakLineDistance");
                    }
                }
            }


        }


        /// <summary>
        /// Gets the leader line connect point's attachment method for when the other end represents a graphic.
        /// </summary>
        public ConnectAttachmentBehaviorConstants ConnectAttachmentBehavior
        {
            get
            {
                // No setter exists for this property; SetConnectObject is the member that hands a
                // ConnectAttachmentBehaviorConstants value to the engine. igConnectPointFixed is
                // returned only after a handled failure.
                ConnectAttachmentBehaviorConstants retVal = ConnectAttachmentBehaviorConstants.igConnectPointFixed;
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("Leader.ConnectAttachmentBehavior", this, 1);
                }

                try
                {
                    // Same enum type on both sides, so the engine value is returned and logged as
                    // received.
                    retVal = (Valnovex.RAD2D.ConnectAttachmentBehaviorConstants)ComRadLeader.ConnectAttachmentBehavior;
                }
                catch (System.Exception ex)
                {
                    HandleRADError(ex);
                }

                if (m_bIsLogging)
                {
                    m_log.LogParameter("Return", retVal.GetType().ToString(), retVal.ToString());
                    m_log.LogFunctionEnd("Leader.ConnectAttachmentBehavior");
                }

                return retVal;
            }

        }


        /// <summary>
        /// Gets or sets whether the leader line connection changes when connected object changes.
        /// </summary>
        public bool ConnectObjectAttachmentLock
        {
            get
            {
                // True is the fallback returned after a handled read failure, so it does not prove
                // the lock is set.
                bool retVal = true;
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("Leader.ConnectObjectAttachmentLock", this, 1);

                }

                try
                {
                    // Engine read inside the try; a stale pointer or engine error is handed to
                    // HandleRADError.
                    retVal = ComRadLeader.ConnectObjectAttachmentLock;
                }
                catch (System.Exception ex)
                {
                    HandleRADError(ex);
                }

                if (m_bIsLogging)
                {
                    m_log.LogParameter("Return", "System.Boolean", retVal.ToString());
                    m_log.LogFunctionEnd("Leader.ConnectObjectAttachmentLock");
                }

                return retVal;
            }
            set
            {
                // Writes are ignored on a read-only wrapper, without logging or an engine call.
                if (!ReadOnly)
                {
                    if (m_bIsLogging)
                    {
                        m_log.LogFunctionStart("Leader.ConnectObjectAttachmentLock", this, 1);
                        m_log.LogParameter("In", "System.Boolean", value.ToString());
                    }

                    try
                    {
                        // The flag is passed straight to the engine property, which applies it to
                        // the connected end of the leader.
                        ComRadLeader.ConnectObjectAttachmentLock = value;
                    }
                    catch (System.Exception ex)
                    {
                        HandleRADError(ex);
                    }

                    if (m_bIsLogging)
                    {
                        m_log.LogFunctionEnd("Leader.ConnectObjectAttachmentLock");
                    }
                }
            }

        }


        /// <summary>
        /// Obtains the coordinates of the current connect point (if set).
        /// </summary>
        /// <param name="ConnectObj"> The object at the connect point as returned by the Leader line system. </param>
        /// <param name="x"> The X coordinate of the connect point specified by the operator as returned by the Leader line system. </param>
        /// <param name="y"> The Y coordinate of the connect point specified by the operator as returned by the Leader line system. </param>
        /// <param name="z"> The Z coordinate of the connect point specified by the operator as returned by the Leader line system. </param>
        /// <param name="bKeypoint"> Whether the connect point's location is based on the current keypoint. </param>
        public void GetConnect(out DrawingObjectBase ConnectObj, out double x, out double y, out double z, out bool bKeypoint)
        {
            // Receives the raw COM object through the engine's ref parameter; only its wrapper is
            // ever handed to the caller.
            object tempObj = null;

            // Out parameters must be assigned on every path, so they are seeded here; these seeds
            // are also what the caller gets when the engine call fails and HandleRADError returns.
            ConnectObj = null;
            x = y = z = 0.0;
            bKeypoint = true;

            if (m_bIsLogging)
            {
                m_log.LogFunctionStart("Leader.GetConnect", this, 5);

            }

            try
            {
                // The engine fills the object, the three coordinates and the keypoint flag through
                // ref parameters, writing straight into the caller's out variables.
                ComRadLeader.GetConnect(out tempObj, out x, out y, out z, out bKeypoint);

                // The cache manager maps the COM object to its managed wrapper; the as cast yields
                // null both when no wrapper comes back and when the wrapper is not a
                // DrawingObjectBase.
                ConnectObj = ApplicationStarter.WrapperCacheManager.GetWrappedObject(tempObj) as DrawingObjectBase;

                if (ConnectObj == null)
                {
                    // Thrown inside the try, so a missing or unwrappable connect object goes
                    // through HandleRADError like an engine exception, while the coordinates
                    // already written by the engine stay in x, y and z.
                    throw new RAD2dNullReturned("Null ConnectObj object returned.", m_log);
                }
            }
            catch (System.Exception ex)
            {
                HandleRADError(ex);
            }


            if (m_bIsLogging)
            {
                // This LogParameter overload takes the wrapper itself, and it receives null when a
                // handled failure left ConnectObj unset.
                m_log.LogParameter("Out", ConnectObj);
                m_log.LogParameter("Out", "System.Double", x.ToString());
                m_log.LogParameter("Out", "System.Double", y.ToString());
                m_log.LogParameter("Out", "System.Double", z.ToString());
                m_log.LogParameter("Out", "System.Boolean", bKeypoint.ToString());
                m_log.LogFunctionEnd("Leader.GetConnect");
            }
        }


        /// <summary>
        /// Gets the drawing object at the connect point.
        /// </summary>
        /// <param name="ConnectObj"> The object at the connect point. </param>
        /// <param name="x"> The X coordinate where the connect point is currently located. </param>
        /// <param name="y"> The Y coordinate where the connect point is currently located. </param>
        /// <param name="bKeypoint"> Whether the connection is based on current keypoint.</param>
        public void GetConnectObject(out DrawingObjectBase ConnectObj, out double x, out double y, out bool bKeypoint)
        {
            // Holds the raw COM object the engine returns; it is converted to a wrapper before
            // anything reaches the caller.
            object tempObj = null;

            // Seeds for the out parameters, which the caller receives unchanged when the engine
            // call fails and the handler returns. Unlike GetConnect there is no z coordinate.
            ConnectObj = null;
            x = y = 0.0;
            bKeypoint = true;


            if (m_bIsLogging)
            {
                m_log.LogFunctionStart("Leader.GetConnectObject", this, 4);

            }

            try
            {
                // The engine writes the object, both coordinates and the keypoint flag through ref
                // parameters.
                ComRadLeader.GetConnectObject(out tempObj, out x, out y, out bKeypoint);

                // A null result means either no wrapper was found or it is not a
                // DrawingObjectBase; both cases raise the exception below.
                ConnectObj = ApplicationStarter.WrapperCacheManager.GetWrappedObject(tempObj) as DrawingObjectBase;

                if (ConnectObj == null)
                {
                    // Raised inside the try, so it reaches HandleRADError through the same catch
                    // as engine errors.
                    throw new RAD2dNullReturned("Null ConnectObj object returned.", m_log);
                }
            }
            catch (System.Exception ex)
            {
                HandleRADError(ex);
            }


            if (m_bIsLogging)
            {
                // Logs the out values even after a handled failure, when they still hold the seeds
                // or the partial results written before the error.
                m_log.LogParameter("Out", ConnectObj);
                m_log.LogParameter("Out", "System.Double", x.ToString());
                m_log.LogParameter("Out", "System.Double", y.ToString());
                m_log.LogParameter("Out", "System.Boolean", bKeypoint.ToString());
                m_log.LogFunctionEnd("Leader.GetConnectObject");
            }
        }


        /// <summary>
        /// Obtains the start point of the leader line and the object to which the start point is attached.
        /// </summary>
        /// <param name="StartObj"> The object to which the leader starting point is connected. </param>
        /// <param name="x"> The X coordinate of the leader line's start point. </param>
        /// <param name="y"> The Y coordinate of the leader line's start point. </param>
        /// <param name="bKeypoint"> Whether the leader line's start point has keypoint attachment.</param>
        public void GetStartObject(out DrawingObjectBase StartObj, out double x, out double y, out bool bKeypoint)
        {
            // Raw COM start object from the engine; it is wrapped before being handed back.
            object tempObj = null;

            // Seeds ensure every out parameter is assigned; a failing call followed by a returning
            // handler leaves these values in place.
            StartObj = null;
            x = y = 0.0;
            bKeypoint = true;
                                                
            if (m_bIsLogging)
            {
                m_log.LogFunctionStart("Leader.GetStartObject", this, 4);

            }

            try
            {
                // The engine fills the start object, its x and y and the keypoint flag in one call
                // through ref parameters.
                ComRadLeader.GetStartObject(out tempObj, out x, out y, out bKeypoint);

                // Same wrapping step as GetConnect: the shared WrapperCacheManager maps the COM
                // object, and the as cast rejects wrappers of other types.
                StartObj = ApplicationStarter.WrapperCacheManager.GetWrappedObject(tempObj) as DrawingObjectBase;

                // A null wrapper becomes a RAD2dNullReturned thrown inside the try, so it is
                // handled like an engine failure.
                if (StartObj == null)
                {
                    throw new RAD2dNullReturned("Null StartObj object returned.", m_log);
                }
            }
            catch (System.Exception ex)
            {
                HandleRADError(ex);
            }


            if (m_bIsLogging)
            {
                m_log.LogParameter("Out", StartObj);
                m_log.LogParameter("Out", "System.Double", x.ToString());
                m_log.LogParameter("Out", "System.Double", y.ToString());
                m_log.LogParameter("Out", "System.Boolean", bKeypoint.ToString());
                m_log.LogFunctionEnd("Leader.GetStartObject");
            }
        }


        /// <summary>
        /// Obtains the coordinate values of unconnected points.
        /// </summary>
        /// <param name="x"> The X coordinate of the leader line's free start point. </param>
        /// <param name="y"> The Y coordinate of the leader line's free start point. </param>
        /// <param name="z"> The Z coordinate of the leader line's free start point. </param>
        public void GetFreeSpacePoint(out double x, out double y, out double z)
        {
            // All three coordinates start at zero so they are assigned even when the engine call
            // fails.
            x = y = z = 0.0;

            if (m_bIsLogging)
            {
                m_log.LogFunctionStart("Leader.GetFreeSpacePoint", this, 3);
            }

            try
            {
                // The engine writes the free-space point directly into the caller's out variables
                // through ref parameters.
                ComRadLeader.GetFreeSpacePoint(out x, out y, out z);

            }
            catch (System.Exception ex)
            {
                HandleRADError(ex);
            }

            if (m_bIsLogging)
            {
                m_log.LogParameter("Out", "System.Double", x.ToString());
                m_log.LogParameter("Out", "System.Double", y.ToString());
                m_log.LogParameter("Out", "System.Double", z.ToString());
                m_log.LogFunctionEnd("Leader.GetFreeSpacePoint");
            }
        }



        /// <summary>
        /// Obtains information that is stored for each keypoint. This method does not change the leader object.
        /// </summary>
        /// <param name="index"> The index (1 based) to the key point. The first keypoint has index 1.</param>
        /// <param name="x"> The X coordinate on the key point. </param>
        /// <param name="y"> The Y coordinate on the key point. </param>
        /// <param name="z"> The Z coordinate on the key point. </param>
        /// <param name="keyPointType"> The <see cref="Valnovex.RAD2D.KeyPointType"/> of the key point. </param>
        /// <param name="handleType"> The <see cref="Valnovex.RAD2D.HandleType"/> of the key point. </param>
        public override void GetKeyPoint(int index, out double x, out double y, out double z, out KeyPointType keyPointType, out HandleType handleType)
        {
            // Wrapper-side defaults for the out parameters; they stay in place when the engine
            // call fails and the handler returns.
            keyPointType = KeyPointType.igKeyPointStart;
            handleType = HandleType.igHandleNone;
            x = y = z = 0.0;


            // Separate interop-typed locals are needed because the engine's ref parameters use the
            // interop enums, not the wrapper enums exposed to callers.
            RadInterop.KeyPointType tmpKeyPointType = default(RadInterop.KeyPointType);
            RadInterop.HandleType tmpHandleType = default(RadInterop.HandleType);

            if (m_bIsLogging)
            {
                m_log.LogFunctionStart("Leader.GetKeyPoint", this, 6);
                m_log.LogParameter("In", "System.Int32", index.ToString());               
            }

            try
            {
                // index is passed as given; per the summary it is 1-based, and any range check
                // happens in the engine, whose refusal goes to HandleRADError.
                ComRadLeader.GetKeyPoint(index, out x, out y, out z, out tmpKeyPointType, out tmpHandleType);
                // Casts convert between the interop and wrapper enums by numeric value, so each
                // wrapper enum must keep the same member values as its interop counterpart for the
                // result to mean the same thing.
                keyPointType = (KeyPointType)tmpKeyPointType;
                handleType = (HandleType)tmpHandleType;
            }
            catch (System.Exception ex)
            {
                HandleRADError(ex);
            }

            if (m_bIsLogging)
            {
                m_log.LogParameter("Out", "System.Double", x.ToString());
                m_log.LogParameter("Out", "System.Double", y.ToString());
                m_log.LogParameter("Out", "System.Double", z.ToString());
                // The logged type name is the wrapper enum's, because the value was already
                // converted from the interop enum.
                m_log.LogParameter("Out", keyPointType.GetType().ToString(), keyPointType.ToString());
                m_log.LogParameter("Out", handleType.GetType().ToString(), handleType.ToString());
                m_log.LogFunctionEnd("Leader.GetKeyPoint");
            }
        }


        /// <summary>
        /// Gets the parametric X-Y or X-Y-Z coordinates of a vertex on a leader line that has four or fewer vertices.
        /// The method does not change the leader object.
        /// </summary>
        /// <param name="index"> The index (1 based) to the vertex. The first vertex has index 1.</param>
        /// <param name="x"> The X coordinate of the vertex. </param>
        /// <param name="y"> The Y coordinate of the vertex. </param>
        /// <param name="z"> The Z coordinate of the vertex. </param>
        public void GetVertex(int index, out double x, out double y, out double z)
        {
            // Out values start at zero so they are defined even when the engine call fails.
            x = y = z = 0.0;
            // z is read into this local and copied out only after the engine call returns, so when
            // that call throws z keeps its seeded zero.
            double dZ = 0.0;

            if (m_bIsLogging)
            {
                m_log.LogFunctionStart("Leader.GetVertex", this, 4);
                m_log.LogParameter("In", "System.Int32", index.ToString());
            }

            try
            {
                // x and y are passed by ref directly, while the third coordinate goes through dZ;
                // index is 1-based per the summary and is checked only by the engine.
                ComRadLeader.GetVertex(index, out x, out y, ref dZ);
                // Reached only when the engine call returned normally.
                z = dZ;
            }
            catch (System.Exception ex)
            {
                HandleRADError(ex);
            }

            if (m_bIsLogging)
            {
                m_log.LogParameter("Out", "System.Double", x.ToString());
                m_log.LogParameter("Out", "System.Double", y.ToString());
                m_log.LogParameter("Out", "System.Double", z.ToString());
                m_log.LogFunctionEnd("Leader.GetVertex");
            }
        }


        /// <summary>
        /// Provides parametric X-Y or X-Y-Z coordinates of all the vertices on a leader line that has more than four vertices.
        /// The method does not change the leader object.
        /// </summary>
        /// <param name="VertexCount"> The number of vertices for the object. </param>
        /// <param name="Vertices"> The array parametrizing the X-Y or X-Y-Z coordinate values at each vertex with the first vertex
        /// at element 0 and coordinates in order they appear X-Y-Z.  The third member of the triplet is ignored for two dimensional
        /// objects.  For example, if Vertices is an array containing 6 double precision values (0.0, 1.0, 3.0, 2.0, 4.0, 5.0), then
        /// the X-Y coordinate values for the three vertices created (and returned) by this method will be (0.0, 1.0), (3.0, 2.0),
        /// and (4.0, 5.0), respectively.  The number of elements in the array must be equal to the VertexCount variable multiplied
        /// by three to account for the X, Y, and Z coordinate values for each vertex.</param>
        public void GetVertices(out int VertexCount, out double[] Vertices)
        {
            // Out parameters start as a zero count and an empty, non-null array, which is what the
            // caller gets when the engine call fails and the handler returns.
            VertexCount = 0;
            Vertices = new double[0];

            // Working buffer for the engine's ref parameter; its contents are trimmed into
            // Vertices afterwards.
            double[] tempVertices;
            int iCount, i;

            if (m_bIsLogging)
            {
                m_log.LogFunctionStart("Leader.GetVertices", this, 2);
            }

            try
            {
                //Array seems to get modified by the function to be bigger but one less than the specified size.  Make it a size bigger by making inarray bigger.
                iCount = ComRadLeader.VertexCount;
                // Sized for one more vertex than the leader reports. Example: VertexCount 3 gives
                // a buffer of (3 + 1) * 3 = 12 doubles; if the engine then reports 3 vertices,
                // Vertices gets 9 elements and the last 3 buffer slots are dropped.
                tempVertices = new double[(iCount + 1) * 3];
                // The engine sets VertexCount and fills tempVertices by ref, so it may leave a
                // different array in tempVertices; the copy below reads whatever array it left.
                ComRadLeader.GetVerticesEX(ref VertexCount, ref tempVertices);

                //Removes all extra array elements.
                Vertices = new double[VertexCount * 3];

                // Copies one X-Y-Z triplet per reported vertex from the working buffer into the
                // trimmed array.
                for(i=0; i<VertexCount; i++)
                {
                    // iCount, which held the vertex count, is reused here as the offset of vertex
                    // i's triplet: i = 2 gives offset 6, so elements 6, 7 and 8 are copied.
                    iCount = i * 3;
                    Vertices[iCount] = tempVertices[iCount];
                    Vertices[iCount + 1] = tempVertices[iCount + 1];
                    Vertices[iCount + 2] = tempVertices[iCount + 2];
                }
            }
            catch (System.Exception ex)
            {
                HandleRADError(ex);
            }

            if (m_bIsLogging)
            {
                m_log.LogParameter("Out", "System.Int32", VertexCount.ToString());
                // Logs the whole trimmed array through the array overload of LogParameter, or the
                // empty array after a handled failure.
                m_log.LogParameter("Out", Vertices);
                m_log.LogFunctionEnd("Leader.GetVertices");
            }
        }



        /// <summary>
        /// Gets or sets the behavior of the graphic end of the leader line (connect to graphic element or to notation). 
        /// Setting this property changes the leader line.
        /// </summary>
        public ConnectionBehaviorConstants GraphicConnectionBehavior
        {

            get
            {
                // igAutoSelectShape is only the fallback for a handled read failure.
                ConnectionBehaviorConstants retVal = ConnectionBehaviorConstants.igAutoSelectShape;
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("Leader.GraphicConnectionBehavior", this, 1);

                }

                try
                {
                    // Engine and wrapper share the ConnectionBehaviorConstants type, so the value
                    // passes through without a cast.
                    retVal = (Valnovex.RAD2D.ConnectionBehaviorConstants)ComRadLeader.GraphicConnectionBehavior;
                }
                catch (System.Exception ex)
                {
                    HandleRADError(ex);
                }

                if (m_bIsLogging)
                {
                    m_log.LogParameter("Return", retVal.GetType().ToString(), retVal.ToString());
                    m_log.LogFunctionEnd("Leader.GraphicConnectionBehavior");
                }

                return retVal;
            }
            set
            {
                // Ignored on a read-only wrapper; otherwise the value is logged and forwarded, and
                // per the summary the engine updates the leader line.
                if (!ReadOnly)
                {
                    if (m_bIsLogging)
                    {
                        m_log.LogFunctionStart("Leader.GraphicConnectionBehavior", this, 1);
                        m_log.LogParameter("In", value.GetType().ToString(), value.ToString());
                    }

                    try
                    {
                        ComRadLeader.GraphicConnectionBehavior = (Valnovex.RAD2D.Interop.RAD2D.ConnectionBehaviorConstants)value;
                    }
                    catch (System.Exception ex)
                    {
                        HandleRADError(ex);
                    }

                    if (m_bIsLogging)
                    {
                        m_log.LogFunctionEnd("Leader.GraphicConnectionBehavior");
                    }
                }
            }
        }


        /// <summary>
        /// Gets the X and Y coordinates of the end of the leader line that has graphic connection.
        /// </summary>
        /// <param name="x"> The X coordinate of the leader line end that has graphic connection. </param>
        /// <param name="y"> The Y coordinate of the leader line end that has graphic connection. </param>
        public void GraphicConnectionGetPoint(out double x, out double y)
        {
            // Both coordinates start at zero so they are defined even when the engine call fails.
            x = y = 0.0;

            if (m_bIsLogging)
            {
                m_log.LogFunctionStart("Leader.GraphicConnectionGetPoint", this, 2);
            }

            try
            {
                // The engine writes the graphic-connection end point into the caller's out
                // variables through ref parameters.
                ComRadLeader.GraphicConnectionGetPoint(out x, out y);

            }
            catch (System.Exception ex)
            {
                HandleRADError(ex);
            }

            if (m_bIsLogging)
            {
                m_log.LogParameter("Out", "System.Double", x.ToString());
                m_log.LogParameter("Out", "System.Double", y.ToString());
                m_log.LogFunctionEnd("Leader.GraphicConnectionGetPoint");
            }
        }


        /// <summary>
        /// Gets or sets the graphic connection keypoint identifier. Setting this property changes the leader line.
        /// </summary>
        public int GraphicConnectionKeypointID
        {
            get
            {
                // Zero is the fallback identifier after a handled failure; the wrapper gives no
                // meaning to particular identifier values.
                int retVal = 0;
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("Leader.GraphicConnectionKeypointID", this, 1);

                }

                try
                {
                    // The identifier is read from the engine on every access; nothing is cached.
                    retVal = ComRadLeader.GraphicConnectionKeypointID;
                }
                catch (System.Exception ex)
                {
                    HandleRADError(ex);
                }

                if (m_bIsLogging)
                {
                    m_log.LogParameter("Return", "System.Int32", retVal.ToString());
                    m_log.LogFunctionEnd("Leader.GraphicConnectionKeypointID");
                }

                return retVal;
            }
            set
            {
                // Ignored on a read-only wrapper, with no log and no engine call.
                if (!ReadOnly)
                {
                    if (m_bIsLogging)
                    {
                        m_log.LogFunctionStart("Leader.GraphicConnectionKeypointID", this, 1);
                        m_log.LogParameter("In", "System.Int32", value.ToString());
                    }

                    try
                    {
                        // The identifier is passed unchecked; whether it names a valid keypoint is
                        // up to the engine, and a refusal goes to HandleRADError.
                        ComRadLeader.GraphicConnectionKeypointID = value;
                    }
                    catch (System.Exception ex)
                    {
                        HandleRADError(ex);
                    }

                    if (m_bIsLogging)
                    {
                        m_log.LogFunctionEnd("Leader.GraphicConnectionKeypointID");
                    }
                }
            }
        }


        /// <summary>
        /// Gets or sets the graphic object connected to the leader line. Setting this property changes the leader line.
        /// </summary>
        public DrawingObjectBase GraphicConnectionObject
        {
            get
            {
                // Stays null when the read fails and the handler returns, so callers may get null
                // back from this getter.
                DrawingObjectBase retVal = null;

                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("Leader.GraphicConnectionObject", this, 1);

                }
                try
                {
                    // The engine returns the connected object as a plain object, which must be
                    // wrapped before it can be returned.
                    object comReturnObj = ComRadLeader.GraphicConnectionObject;

                    // Maps the COM object to its cached wrapper; the as cast gives null for a
                    // missing wrapper or one that is not a DrawingObjectBase.
                    retVal = ApplicationStarter.WrapperCacheManager.GetWrappedObject(comReturnObj) as DrawingObjectBase;

                    if (retVal == null)
                    {
                        // An unconnected end, reported as null, therefore becomes an exception
                        // routed through HandleRADError rather than a null return from the engine.
                        throw new RAD2dNullReturned("Null oConnectObject object returned.", m_log);
                    }
                }
                catch (System.Exception ex)
                {
                    HandleRADError(ex);
                }


                if (m_bIsLogging)
                {
                    // Logs the wrapper or, after a handled failure, null.
                    m_log.LogParameter("Return", retVal);
                    m_log.LogFunctionEnd("Leader.GraphicConnectionObject");
                }

                return retVal;
            }
            set
            {
                if (!ReadOnly)
                {
                    // value.ComRadObject is read before logging and outside the try block, so an
                    // exception from that read, including a null value, reaches the caller
                    // directly instead of HandleRADError.
                    object pComValue = value.ComRadObject;

                    if (m_bIsLogging)
                    {
                        m_log.LogFunctionStart("Leader.GraphicConnectionObject", this, 1);
                        m_log.LogParameter("In", value);
                    }

                    try
                    {
                        // The engine receives the raw COM object behind the wrapper, not the
                        // wrapper itself.
                        ComRadLeader.GraphicConnectionObject = pComValue;
                    }
                    catch (System.Exception ex)
                    {
                        HandleRADError(ex);
                    }

                    if (m_bIsLogging)
                    {
                        m_log.LogFunctionEnd("Leader.GraphicConnectionObject");
                    }
                }
            }
        }


        /// <summary>
        /// Obtains both the drawing object that has graphic connection and the common parent of all the shapes defining the graphic element. Shape defines the shape of a graphic element.
        /// </summary>
        /// <param name="oConnectObject"> The graphic object that connects to the leader line. </param>
        /// <param name="oConnectToGroupObject"> The common parent object of the graphics telements that are connected to the leader line. </param>
        public void GraphicConnectionObjectEX(out DrawingObjectBase oConnectObject, out Group oConnectToGroupObject)
        {
            // Both outputs start as null; the group output stays null whenever the engine reports
            // no group.
            oConnectObject = null;
            oConnectToGroupObject = null;


            if (m_bIsLogging)
            {
                m_log.LogFunctionStart("Leader.GraphicConnectionObjectEX", this, 2);
            }

            try
            {
                // Raw COM objects filled by the engine; declared inside the try because they are
                // used only there.
                object pConnectObject = null, pConnectGroup = null;

                // One engine call returns both the connected object and the common parent group
                // through ref parameters.
                ComRadLeader.GraphicConnectionObjectEX(out pConnectObject, out pConnectGroup);

                // The connected object is required: a null or wrongly typed wrapper throws below.
                oConnectObject = ApplicationStarter.WrapperCacheManager.GetWrappedObject(pConnectObject) as DrawingObjectBase;

                if (oConnectObject == null)
                {
                    throw new RAD2dNullReturned("Null oConnectObject object returned.", m_log);
                }

                // The group is optional; a null from the engine simply leaves
                // oConnectToGroupObject null and is not an error.
                if (pConnectGroup != null)
                {
                    // A group that does come back must wrap to a Group; the as cast yields null
                    // for any other wrapper type.
                    oConnectToGroupObject = ApplicationStarter.WrapperCacheManager.GetWrappedObject(pConnectGroup) as Group;

                    if (oConnectToGroupObject == null)
                    {
                        // Thrown only when the engine did return a group object but it could not
                        // be wrapped as a Group, so it goes through HandleRADError.
                        throw new RAD2dNullReturned("Null oConnectToGroupObject object returned.", m_log);
                    }

                }


            }
            catch (System.Exception ex)
            {
                HandleRADError(ex);
            }

            if (m_bIsLogging)
            {
                m_log.LogParameter("Out", oConnectObject);

                // The group is logged only when one was found, so the log shows one or two out
                // entries depending on the connection.
                if (null != oConnectToGroupObject) m_log.LogParameter("Out", oConnectToGroupObject);

                m_log.LogFunctionEnd("Leader.GraphicConnectionObjectEX");
            }
        }


        /// <summary>
        /// Sets the free, arbitrary, x, y position of the graphic end of the leader line.
        /// </summary>
        /// <param name="x"> The X coordinate of the leader line end that has graphic connection. </param>
        /// <param name="y"> The Y coordinate of the leader line end that has graphic connection. </param>
        public void GraphicConnectionSetPoint(double x, double y)
        {
            // Both inputs are logged before the call so a failed move still records the requested
            // point.
            if (m_bIsLogging)
            {
                m_log.LogFunctionStart("Leader.GraphicConnectionSetPoint", this, 2);
                m_log.LogParameter("In", "System.Double", x.ToString());
                m_log.LogParameter("In", "System.Double", y.ToString());
            }

            try
            {
                // Forwarded with no ReadOnly branch; the engine decides whether the free graphic
                // end can be moved.
                ComRadLeader.GraphicConnectionSetPoint(x, y);

            }
            catch (System.Exception ex)
            {
                HandleRADError(ex);
            }

            if (m_bIsLogging)
            {
                m_log.LogFunctionEnd("Leader.GraphicConnectionSetPoint");
            }
        }


        /// <summary>
        /// Gets or sets the connection type (element or placeholder) used to connect the graphic end of the leader line.
        /// </summary>
        public ConnectionTypeConstants GraphicConnectionType
        {
            get
            {
                // igElementBegin is only the fallback for a handled read failure.
                ConnectionTypeConstants retVal = ConnectionTypeConstants.igElementBegin;
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("Leader.GraphicConnectionType", this, 1);
                }

                try
                {
                    // The enum type matches the interop property, so the value is returned and
                    // logged as received.
                    retVal = (Valnovex.RAD2D.ConnectionTypeConstants)ComRadLeader.GraphicConnectionType;
                }
                catch (System.Exception ex)
                {
                    HandleRADError(ex);
                }

                if (m_bIsLogging)
                {
                    m_log.LogParameter("Return", retVal.GetType().ToString(), retVal.ToString());
                    m_log.LogFunctionEnd("Leader.GraphicConnectionType");
                }

                return retVal;
            }
            set
            {
                // Ignored on a read-only wrapper, without logging or an engine call.
                if (!ReadOnly)
                {
                    if (m_bIsLogging)
                    {
                        m_log.LogFunctionStart("Leader.GraphicConnectionType", this, 1);
                        m_log.LogParameter("In", value.GetType().ToString(), value.ToString());
                    }

                    try
                    {
                        ComRadLeader.GraphicConnectionType = (Valnovex.RAD2D.Interop.RAD2D.ConnectionTypeConstants)value;
                    }
                    catch (System.Exception ex)
                    {
                        HandleRADError(ex);
                    }

                    if (m_bIsLogging)
                    {
                        m_log.LogFunctionEnd("Leader.GraphicConnectionType");
                    }
                }
            }
        }

        /// <summary>
        /// Gets parametric X-Y-Z coordinates at the connection point of the leader line.
        /// </summary>
        /// <param name="x"> The connecting point's x parametric coordinate. </param>
        /// <param name="y"> The connecting point's y parametric coordinate. </param>
        /// <param name="z"> The connecting point's z parametric coordinate. </param>
        public void GetConnectPoint(out double x, out double y, out double z)
        {
            // All three coordinates start at zero so they are assigned even when the engine call
            // fails.
            x = y = z = 0.0;


            if (m_bIsLogging)
            {
                m_log.LogFunctionStart("Leader.GetConnectPoint", this, 3);
            }

            try
            {
                // The engine writes the connect point into the caller's out variables through ref
                // parameters.
                ComRadLeader.GetConnectPoint(out x, out y, out z);

            }
            catch (System.Exception ex)
            {
                HandleRADError(ex);
            }

            if (m_bIsLogging)
            {
                m_log.LogParameter("Out", "System.Double", x.ToString());
                m_log.LogParameter("Out", "System.Double", y.ToString());
                m_log.LogParameter("Out", "System.Double", z.ToString());
                m_log.LogFunctionEnd("Leader.GetConnectPoint");
            }
        }


        /// <summary>
        /// Sets parametric X-Y-Z coordinates at the connection point of the leader line. Specifying the X and Y coordinates effectively
        /// disconnects the leader line.Specifying the X, Y and Z coordinates effectively disconnects the leader line and removes the 
        /// leader line's association with XS graphic elements by setting the Graphic Display Mode to Coordinates. If the leader line is 
        /// already connected to an object, parametric information is recalculated to place the connection point at the specified coordinates.
        /// If the leader line is not connected to any object, counterpart points on both the leader line and the object are relocated to 
        /// the specified coordinates. If attached graphic object has modification lock set to locked (deactivated), interference is resolved
        /// first.
        /// </summary>
        /// <param name="x"> The connect point's x parametric coordinate. </param>
        /// <param name="y"> The connect point's y parametric coordinate. </param>
        /// <param name="z"> The connect point's z parametric coordinate. </param>
        public void SetConnectPoint(double x, double y, double z)
        {
            // All three inputs are logged first, so a refused change still shows the requested
            // point.
            if (m_bIsLogging)
            {
                m_log.LogFunctionStart("Leader.SetConnectPoint", this, 3);
                m_log.LogParameter("In", "System.Double", x.ToString());
                m_log.LogParameter("In", "System.Double", y.ToString());
                m_log.LogParameter("In", "System.Double", z.ToString());
            }

            try
            {
                // Forwarded unchanged; whether the point reconnects, disconnects or moves both
                // sides is decided entirely by the engine, as the summary describes.
                ComRadLeader.SetConnectPoint(x, y, z);

            }
            catch (System.Exception ex)
            {
                HandleRADError(ex);
            }

            if (m_bIsLogging)
            {
                m_log.LogFunctionEnd("Leader.SetConnectPoint");
            }
        }



        /// <summary>
        /// Modifies a connection using All-Or-Nothing try transaction semantics and geometry heuristics:
        /// If location (x,y) is close to keypoint AND close to object then it decides to connect to object.
        /// If location (x,y) no longer qualifies the connection, transaction fails (returns false). 
        /// </summary>
        /// <param name="x"> The x location for the connection point. </param>
        /// <param name="y"> The y location for the connection point. </param>
        /// <param name="bKeypoint"> Whether to connect to keypoint. TRUE = keypoint, FALSE = object. </param>
        /// <param name="bDisconnect"> Specifies whether to attempt to disconnect (remove) the existing connection. 
        /// TRUE = disconnect. If disconnect fails, a known error is returned:
        /// StaleObjectPtr or DisconnectFailure. </param>
        /// <param name="dTolerance"> The search tolerance to find an object to connect/detach. Always assume the units are in the
        /// current file's working units (Example: Inches or Meters). </param>
        public void ModifyConnectPoint(double x, double y, bool bKeypoint, bool bDisconnect, double dTolerance)
        {
            // All five arguments are logged before the engine call, including the tolerance, so a
            // failing modification still records what was asked.
            if (m_bIsLogging)
            {
                m_log.LogFunctionStart("Leader.ModifyConnectPoint", this, 5);
                m_log.LogParameter("In", "System.Double", x.ToString());
                m_log.LogParameter("In", "System.Double", y.ToString());
                m_log.LogParameter("In", "System.Boolean", bKeypoint.ToString());
                m_log.LogParameter("In", "System.Boolean", bDisconnect.ToString());
                m_log.LogParameter("In", "System.Double", dTolerance.ToString());
            }

            try
            {
                // Arguments are passed in the same order the wrapper receives them; the call has
                // no return value here, so the engine's failure reaches the caller only through
                // HandleRADError.
                ComRadLeader.ModifyConnectPoint(x, y, bKeypoint, bDisconnect, dTolerance);

            }
            catch (System.Exception ex)
            {
                HandleRADError(ex);
            }

            if (m_bIsLogging)
            {
                m_log.LogFunctionEnd("Leader.ModifyConnectPoint");
            }
        }

        /// <summary>
        /// Modifies a connection using All-Or-Nothing try transaction semantics and geometry heuristics:
        /// If location (x,y) is close to keypoint AND close to object then it decides to connect to object.
        /// If location (x,y) no longer qualifies the connection, transaction fails (returns false).
        /// </summary>
        /// <param name="x"> The x location for the connection point. </param>
        /// <param name="y"> The y location for the connection point. </param>
        /// <param name="bKeypoint"> Whether to connect to keypoint. TRUE = keypoint, FALSE = object. </param>
        /// <param name="bDisconnect"> Specifies whether to attempt to disconnect (remove) the existing connection. 
        /// TRUE = disconnect. If disconnect fails, a known error is returned:
        /// StaleObjectPtr or DisconnectFailure. </param>
        /// <param name="dTolerance"> The search tolerance to find an object to connect/detach. Always assume the units are in the
        /// current file's working units(Example: Inches or Meters). </param>    
        public void ModifyStartPoint(double x, double y, bool bKeypoint, bool bDisconnect, double dTolerance)
        {
            // Same logging layout as ModifyConnectPoint, applied to the start end of the leader.
            if (m_bIsLogging)
            {
                m_log.LogFunctionStart("Leader.ModifyStartPoint", this, 5);
                m_log.LogParameter("In", "System.Double", x.ToString());
                m_log.LogParameter("In", "System.Double", y.ToString());
                m_log.LogParameter("In", "System.Boolean", bKeypoint.ToString());
                m_log.LogParameter("In", "System.Boolean", bDisconnect.ToString());
                m_log.LogParameter("In", "System.Double", dTolerance.ToString());
            }

            try
            {
                // Forwarded unchanged in argument order; any engine failure is handled by
                // HandleRADError.
                ComRadLeader.ModifyStartPoint(x, y, bKeypoint, bDisconnect, dTolerance);

            }
            catch (System.Exception ex)
            {
                HandleRADError(ex);
            }

            if (m_bIsLogging)
            {
                m_log.LogFunctionEnd("Leader.ModifyStartPoint");
            }
        }


        /// <summary>
        /// Gets or sets the horizontal direction of the leader line.
        /// </summary>
        public HorizontalBreakLineDirectionConstants HorizontalBreakLineDirection
        {
            get
            {
                // igLeft is only the fallback for a handled read failure.
                HorizontalBreakLineDirectionConstants retVal = HorizontalBreakLineDirectionConstants.igLeft;
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("Leader.HorizontalBreakLineDirection", this, 1);
                }

                try
                {
                    // The engine's enum value is returned as received; no cast is needed.
                    retVal = (Valnovex.RAD2D.HorizontalBreakLineDirectionConstants)ComRadLeader.HorizontalBreakLineDirection;
                }
                catch (System.Exception ex)
                {
                    HandleRADError(ex);
                }

                if (m_bIsLogging)
                {
                    m_log.LogParameter("Return", retVal.GetType().ToString(), retVal.ToString());
                    m_log.LogFunctionEnd("Leader.HorizontalBreakLineDirection");
                }

                return retVal;
            }
            set
            {
                // Ignored on a read-only wrapper; otherwise logged and forwarded.
                if (!ReadOnly)
                {
                    if (m_bIsLogging)
                    {
                        m_log.LogFunctionStart("Leader.HorizontalBreakLineDirection", this, 1);
                        m_log.LogParameter("In", value.GetType().ToString(), value.ToString());
                    }

                    try
                    {
                        // Passed through with no range check, so any numeric enum value reaches
                        // the engine.
                        ComRadLeader.HorizontalBreakLineDirection = (Valnovex.RAD2D.Interop.RAD2D.HorizontalBreakLineDirectionConstants)value;
                    }
                    catch (System.Exception ex)
                    {
                        HandleRADError(ex);
                    }

                    if (m_bIsLogging)
                    {
                        m_log.LogFunctionEnd("Leader.HorizontalBreakLineDirection");
                    }
                }
            }

        }


        /// <summary>
        /// Inserts a new vertex at the specified place in a leader line.
        /// </summary>
        /// <param name="index"> The one-based index for a new vertex. For example, if index = 2, the new vertex becomes the second
        /// vertex in the leader line, and the previous second vertex becomes the third vertex. </param>
        /// <param name="x"> The new vertex' X coordinate. </param>
        /// <param name="y"> The new vertex' Y coordinate. </param>
        /// <param name="z"> The new vertex' Z coordinate. </param>
        public void InsertVertex(int index, double x, double y, double z)
        {
            // On a read-only wrapper the whole call is skipped, including logging, and the caller
            // gets no error.
            if (!ReadOnly)
            {
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("Leader.InsertVertex", this, 4);
                    m_log.LogParameter("In", "System.Int32", index.ToString());
                    m_log.LogParameter("In", "System.Double", x.ToString());
                    m_log.LogParameter("In", "System.Double", y.ToString());
                    m_log.LogParameter("In", "System.Double", z.ToString());
                }

                try
                {
                    // index is 1-based per the summary; the engine shifts the later vertices and
                    // performs any range check itself.
                    ComRadLeader.InsertVertex(index, x, y, z);
                }
                catch (System.Exception ex)
                {
                    HandleRADError(ex);
                }

                if (m_bIsLogging)
                {
                    m_log.LogFunctionEnd("Leader.InsertVertex");
                }
            }
        }


        /// <summary>
        /// Gets or sets the leader line's layer.
        /// </summary>
        public override string Layer
        {

            get
            {
                // Stays null when the read fails and the handler returns.
                string retVal = null;
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("Leader.Layer", this, 1);

                }

                try
                {
                    // The layer name is read from the engine on every access.
                    retVal = ComRadLeader.Layer;
                }
                catch (System.Exception ex)
                {
                    HandleRADError(ex);
                }

                if (m_bIsLogging)
                {
                    m_log.LogParameter("Return", "System.String", retVal);
                    m_log.LogFunctionEnd("Leader.Layer");
                }

                return retVal;
            }
            set
            {
                // Ignored on a read-only wrapper.
                if (!ReadOnly)
                {
                    if (m_bIsLogging)
                    {
                        m_log.LogFunctionStart("Leader.Layer", this, 1);
                        // The string is logged as given, without ToString, so a null value is
                        // handed to the logger as null.
                        m_log.LogParameter("In", "System.String", value);
                    }

                    try
                    {
                        // The name is forwarded unchanged; whether the layer exists is for the
                        // engine to decide.
                        ComRadLeader.Layer = value;
                    }
                    catch (System.Exception ex)
                    {
                        HandleRADError(ex);
                    }

                    if (m_bIsLogging)
                    {
                        m_log.LogFunctionEnd("Leader.Layer");
                    }
                }
            }

        }


        /// <summary>
        /// Gets the line type of the leader line. True: line type is regular leader line. False: line type is extension line. 
        /// </summary>
        public bool LeaderLine
        {

            get
            {
                // True is the fallback after a handled read failure.
                bool retVal = true;
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("Leader.Leader", this, 1);

                }

                try
                {
                    // The wrapper's LeaderLine maps to the engine property named Leader; per the
                    // summary, true means a regular leader line and false an extension line.
                    retVal = ComRadLeader.Leader;
                }
                catch (System.Exception ex)
                {
                    HandleRADError(ex);
                }

                if (m_bIsLogging)
                {
                    m_log.LogParameter("Return", "System.Boolean", retVal.ToString());
                    m_log.LogFunctionEnd("Leader.Leaderline");
                }

                return retVal;
            }
        }


        /// <summary>
        /// Gets or sets the behavior of the notation end of a leader line. (for notation connection style)
        /// </summary>
        public ConnectionBehaviorConstants NotationConnectionBehavior
        {
            get
            {
                // igAutoSelectShape is only the fallback for a handled read failure.
                ConnectionBehaviorConstants retVal = ConnectionBehaviorConstants.igAutoSelectShape;
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("Leader.NotationConnectionBehavior", this, 1);

                }

                try
                {
                    // Read from the engine on every access; the enum type is shared with the
                    // interop property.
                    retVal = (Valnovex.RAD2D.ConnectionBehaviorConstants)ComRadLeader.NotationConnectionBehavior;
                }
                catch (System.Exception ex)
                {
                    HandleRADError(ex);
                }

                if (m_bIsLogging)
                {
                    m_log.LogParameter("Return", retVal.GetType().ToString(), retVal.ToString());
                    m_log.LogFunctionEnd("Leader.NotationConnectionBehavior");
                }

                return retVal;
            }
            set
            {
                // Ignored on a read-only wrapper, with no log entry.
                if (!ReadOnly)
                {
                    if (m_bIsLogging)
                    {
                        m_log.LogFunctionStart("Leader.NotationConnectionBehavior", this, 1);
                        m_log.LogParameter("In", value.GetType().ToString(), value.ToString());
                    }

                    try
                    {
                        ComRadLeader.NotationConnectionBehavior = (Valnovex.RAD2D.Interop.RAD2D.ConnectionBehaviorConstants)value;
                    }
                    catch (System.Exception ex)
                    {
                        HandleRADError(ex);
                    }

                    if (m_bIsLogging)
                    {
                        m_log.LogFunctionEnd("Leader.NotationConnectionBehavior");
                    }
                }
            }
        }


        /// <summary>
        /// Gets the X and Y coordinates of the end of the leader line that has notation connection. (For notation connection style).
        /// </summary>
        /// <param name="x"> The X coordinate of the leader line end that has notation connection. </param>
        /// <param name="y"> The Y coordinate of the leader line end that has notation connection. </param>
        public void NotationConnectionGetPoint(out double x, out double y)
        {
            // Both coordinates start at zero so they are defined even when the engine call fails.
            x = y = 0.0;

            if (m_bIsLogging)
            {
                m_log.LogFunctionStart("Leader.NotationConnectionGetPoint", this, 2);
            }

            try
            {
                // The engine writes the notation end point into the caller's out variables.
                ComRadLeader.NotationConnectionGetPoint(out x, out y);

            }
            catch (System.Exception ex)
            {
                HandleRADError(ex);
            }

            if (m_bIsLogging)
            {
                m_log.LogParameter("Out", "System.Double", x.ToString());
                m_log.LogParameter("Out", "System.Double", y.ToString());
                m_log.LogFunctionEnd("Leader.NotationConnectionGetPoint");
            }
        }


        /// <summary>
        /// Gets or sets the notation connection keypoint identifier. (for notation connection style). 
        /// Setting this property changes the leader line.
        /// </summary>
        public int NotationConnectionKeypointID
        {
            get
            {
                // Zero is the fallback identifier after a handled failure.
                int retVal = 0;
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("Leader.NotationConnectionKeypointID", this, 1);

                }

                try
                {
                    // Not cached; each read asks the engine.
                    retVal = ComRadLeader.NotationConnectionKeypointID;
                }
                catch (System.Exception ex)
                {
                    HandleRADError(ex);
                }

                if (m_bIsLogging)
                {
                    m_log.LogParameter("Return", "System.Int32", retVal.ToString());
                    m_log.LogFunctionEnd("Leader.NotationConnectionKeypointID");
                }

                return retVal;
            }
            set
            {
                // Ignored on a read-only wrapper.
                if (!ReadOnly)
                {
                    if (m_bIsLogging)
                    {
                        m_log.LogFunctionStart("Leader.NotationConnectionKeypointID", this, 1);
                        m_log.LogParameter("In", "System.Int32", value.ToString());
                    }

                    try
                    {
                        // Passed unchecked; the engine validates the identifier and reports a
                        // refusal as an exception.
                        ComRadLeader.NotationConnectionKeypointID = value;
                    }
                    catch (System.Exception ex)
                    {
                        HandleRADError(ex);
                    }

                    if (m_bIsLogging)
                    {
                        m_log.LogFunctionEnd("Leader.NotationConnectionKeypointID");
                    }
                }
            }

        }


        /// <summary>
        /// Gets or sets the notation object connected to the leader line (for notation connection style). 
        /// Setting this property changes the leader line.
        /// </summary>
        public DrawingObjectBase NotationConnectionObject
        {
            get
            {
                // Remains null when the read fails and the handler returns, so null can reach the
                // caller.
                DrawingObjectBase retVal = null;

                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("Leader.NotationConnectionObject", this, 1);

                }
                try
                {
                    object comReturnObj = ComRadLeader.NotationConnectionObject;

                    // Same wrapping as GraphicConnectionObject: the shared cache maps the COM
                    // object, and a null or non-DrawingObjectBase result throws below.
                    retVal = ApplicationStarter.WrapperCacheManager.GetWrappedObject(comReturnObj) as DrawingObjectBase;

                    if (retVal == null)
                    {
                        throw new RAD2dNullReturned("Null oConnectObject object returned.", m_log);
                    }
                }
                catch (System.Exception ex)
                {
                    HandleRADError(ex);
                }


                if (m_bIsLogging)
                {
                    m_log.LogParameter("Return", retVal);
                    m_log.LogFunctionEnd("Leader.NotationConnectionObject");
                }

                return retVal;
            }
            set
            {
                if (!ReadOnly)
                {
                    // As in GraphicConnectionObject, value.ComRadObject is read outside the try,
                    // so a null value fails here before any logging and without HandleRADError.
                    object pComValue = value.ComRadObject;

                    if (m_bIsLogging)
                    {
                        m_log.LogFunctionStart("Leader.NotationConnectionObject", this, 1);
                        m_log.LogParameter("In", value);
                    }

                    try
                    {
                        // The engine receives the raw COM object behind the wrapper.
                        ComRadLeader.NotationConnectionObject = pComValue;
                    }
                    catch (System.Exception ex)
                    {
                        HandleRADError(ex);
                    }

                    if (m_bIsLogging)
                    {
                        m_log.LogFunctionEnd("Leader.NotationConnectionObject");
                    }
                }
            }
        }



        /// <summary>
        /// Sets the free, arbitrary, x, y position of the notation end of the leader line. (for notation connection style)
        /// </summary>
        /// <param name="x"> The X coordinate of the leader line end that has notation connection.</param>
        /// <param name="y"> The Y coordinate of the leader line end that has notation connection.</param>
        public void NotationConnectionSetPoint(double x, double y)
        {
            // Inputs are logged before the engine call.
            if (m_bIsLogging)
            {
                m_log.LogFunctionStart("Leader.NotationConnectionSetPoint", this, 2);
                m_log.LogParameter("In", "System.Double", x.ToString());
                m_log.LogParameter("In", "System.Double", y.ToString());
            }

            try
            {
                // Forwarded with no ReadOnly branch; any refusal comes back as an exception
                // handled below.
                ComRadLeader.NotationConnectionSetPoint(x, y);

            }
            catch (System.Exception ex)
            {
                HandleRADError(ex);
            }

            if (m_bIsLogging)
            {
                m_log.LogFunctionEnd("Leader.NotationConnectionSetPoint");
            }
        }



        /// <summary>
        /// Gets or sets the connection type (element or placeholder) used to connect the notation end of the leader line. (for notation connection style) 
        /// </summary>
        public ConnectionTypeConstants NotationConnectionType
        {
            get
            {
                // igElementBegin is only the fallback for a handled read failure.
                ConnectionTypeConstants retVal = ConnectionTypeConstants.igElementBegin;
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("Leader.NotationConnectionType", this, 1);
                }

                try
                {
                    retVal = (Valnovex.RAD2D.ConnectionTypeConstants)ComRadLeader.NotationConnectionType;
                }
                catch (System.Exception ex)
                {
                    HandleRADError(ex);
                }

                if (m_bIsLogging)
                {
                    m_log.LogParameter("Return", retVal.GetType().ToString(), retVal.ToString());
                    m_log.LogFunctionEnd("Leader.NotationConnectionType");
                }

                return retVal;
            }
            set
            {
                // Ignored on a read-only wrapper.
                if (!ReadOnly)
                {
                    if (m_bIsLogging)
                    {
                        m_log.LogFunctionStart("Leader.NotationConnectionType", this, 1);
                        m_log.LogParameter("In", value.GetType().ToString(), value.ToString());
                    }

                    try
                    {
                        ComRadLeader.NotationConnectionType = (Valnovex.RAD2D.Interop.RAD2D.ConnectionTypeConstants)value;
                    }
                    catch (System.Exception ex)
                    {
                        HandleRADError(ex);
                    }

                    if (m_bIsLogging)
                    {
                        m_log.LogFunctionEnd("Leader.NotationConnectionType");
                    }
                }
            }
        }



        /// <summary>
        /// Returns the leader object's name (RADName).
        /// </summary>
        /// <param name="RecurseFlag"> Specifies whether to return the full hierarchical name or just the leader line object's name. TRUE returns the
        /// whole hierarchical name, going back to the root (Model) of the Design File. The hierarchical name starts either from:
        /// \\Design_file_name\Mode[model_name] or--if using named views--from: 
        /// \\Design_file_name\Mode[model_name]\View[view_name] A hierarchical name with designations similar to Unix or MS-DOS directory 
        /// structures, separates the individual names for each element with a backslash (\\) as shown here. FALSE returns just the leader
        /// line object's name without the hierarchical path.</param>
        /// <returns> The Leader object's RAD name.</returns>
        public override string Name(bool RecurseFlag)
        {
            // Null is returned when the engine call fails and the handler returns.
            string retVal = null;
            if (m_bIsLogging)
            {
                m_log.LogFunctionStart("Leader.Name", this, 2);
                m_log.LogParameter("In", "System.Boolean", RecurseFlag.ToString());
            }

            try
            {
                // get_Name takes the recurse flag as its argument, so true and false yield the
                // hierarchical and the short name respectively, both built by the engine.
                retVal = ComRadLeader[RecurseFlag];

            }
            catch (System.Exception ex)
            {
                HandleRADError(ex);
            }

            if (m_bIsLogging)
            {
                m_log.LogParameter("Return", "System.String", retVal);
                m_log.LogFunctionEnd("Leader.Name");
            }

            return retVal;
        }


        /// <summary>
        /// Gets the range of a Leader object.
        /// </summary>
        /// <param name="xMinimum">The x-minimum value found in the group of drawing objects.</param>
        /// <param name="yMinimum">The y-minimum value found in the group of drawing objects.</param>
        /// <param name="xMaximum">The x-maximum value found in the group of drawing objects.</param>
        /// <param name="yMaximum">The y-maximum value found in the group of drawing objects.</param>
        public override void Range(out double xMinimum, out double yMinimum, out double xMaximum, out double yMaximum)
        {
            // All four bounds start at zero so they are defined even when the engine call fails.
            xMinimum = yMinimum = xMaximum = yMaximum = 0.0;


            if (m_bIsLogging)
            {
                m_log.LogFunctionStart("Leader.Range", this, 4);
            }

            try
            {
                // The engine writes the four bounds into the caller's out variables through ref
                // parameters, in minimum-x, minimum-y, maximum-x, maximum-y order.
                ComRadLeader.Range(out xMinimum, out yMinimum, out xMaximum, out yMaximum);

            }
            catch (System.Exception ex)
            {
                HandleRADError(ex);
            }

            if (m_bIsLogging)
            {
                m_log.LogParameter("Out", "System.Double", xMinimum.ToString());
                m_log.LogParameter("Out", "System.Double", yMinimum.ToString());
                m_log.LogParameter("Out", "System.Double", xMaximum.ToString());
                m_log.LogParameter("Out", "System.Double", yMaximum.ToString());
                m_log.LogFunctionEnd("Leader.Range");
            }
        }



        /// <summary>
        /// Removes a specified vertex from a leader line object.
        /// </summary>
        /// <param name="index"> The one-based index of the vertex to remove. </param>
        public void RemoveVertex(int index)
        {
            // A read-only wrapper skips the whole call, including logging.
            if (!ReadOnly)
            {
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("Leader.RemoveVertex", this, 1);
                    m_log.LogParameter("In", "System.Int32", index.ToString());
                }

                try
                {
                    // index is 1-based per the summary; range checking and renumbering of later
                    // vertices are the engine's job.
                    ComRadLeader.RemoveVertex(index);
                }
                catch (System.Exception ex)
                {
                    HandleRADError(ex);
                }

                if (m_bIsLogging)
                {
                    m_log.LogFunctionEnd("Leader.RemoveVertex");
                }
            }
        }


        /// <summary>
        /// Sets the parametric X-Y-Z coordinates of the connection point on a drawing object. Parameters of XS graphic elements will
        /// be modified to carry the connection point.
        /// </summary>
        /// <param name="ConnectObject"> The drawing object to which the leader will connect. </param>
        /// <param name="ConnectAttachmentBehavior"> The behavior type of the end point main coordinates. For example, in the case of 
        /// connection to a model or structure, the Graph_Position connectAttachmentBehavior effectively disconnects the leader line
        /// and removes the leader line's association with XS graphic elements by setting the Graphic Display Mode to coordinates.
        /// The Compute_Position Coord_Attach behavior specifies that when connect point's main coordinate changes, the leader line's
        /// connection point may also change, but all other coordinates change. </param>
        /// <param name="x"> The X coordinate of the point by which the new connection will carry. </param>
        /// <param name="y"> The Y coordinate of the point by which the new connection will carry. </param>
        /// <param name="bKeypoint"> Whether the new connection will be based on current keypoint.</param>
        public void SetConnectObject(DrawingObjectBase ConnectObject, ConnectAttachmentBehaviorConstants ConnectAttachmentBehavior, double x, double y, bool bKeypoint)
        {
            // The connect object is logged through the wrapper overload before it is unwrapped.
            if (m_bIsLogging)
            {
                m_log.LogFunctionStart("Leader.SetConnectObject", this, 5);
                m_log.LogParameter("In", ConnectObject);
                m_log.LogParameter("In", ConnectAttachmentBehavior.GetType().ToString(), ConnectAttachmentBehavior.ToString());
                m_log.LogParameter("In", "System.Double", x.ToString());
                m_log.LogParameter("In", "System.Double", y.ToString());
                m_log.LogParameter("In", "System.Boolean", bKeypoint.ToString());
            }

            try
            {
                // Unlike the property setters, ComRadObject is read inside the try, so a null
                // ConnectObject's exception is handed to HandleRADError.
                object pConnectObject = ConnectObject.ComRadObject;
                // The behavior enum is passed through unchanged alongside the raw COM object,
                // point and keypoint flag.
                ComRadLeader.SetConnectObject(pConnectObject, (Valnovex.RAD2D.Interop.RAD2D.ConnectAttachmentBehaviorConstants)ConnectAttachmentBehavior, x, y, bKeypoint);
            }
            catch (System.Exception ex)
            {
                HandleRADError(ex);
            }

            if (m_bIsLogging)
            {
                m_log.LogFunctionEnd("Leader.SetConnectObject");
            }
        }


        /// <summary>
        /// Sets the parametric X-Y-Z coordinates of the connection point on a drawing object. Parameters of XS graphic elements will
        /// be modified to carry the connection point.
        /// </summary>
        /// <param name="ConnectObject"> The drawing object to which the leader will connect. </param>
        /// <param name="x"> The X coordinate of the point by which the new connection will carry. </param>
        /// <param name="y"> The Y coordinate of the point by which the new connection will carry. </param>
        /// <param name="z"> The Z coordinate of the point by which the new connection will carry. </param>
        /// <param name="bKeypoint"> Whether the new connection will be based on current keypoint. </param>
        public void SetConnect(DrawingObjectBase ConnectObject, double x, double y, double z, bool bKeypoint)
        {
            if (m_bIsLogging)
            {
                m_log.LogFunctionStart("Leader.SetConnectObject", this, 5);
                m_log.LogParameter("In", ConnectObject);
                m_log.LogParameter("In", "System.Double", x.ToString());
                m_log.LogParameter("In", "System.Double", y.ToString());
                m_log.LogParameter("In", "System.Boolean", bKeypoint.ToString());
            }

            try
            {
                // Unwrapped inside the try, so a null ConnectObject goes to HandleRADError.
                object pConnectObject = ConnectObject.ComRadObject;
                // Unlike SetConnectObject this call carries a z coordinate and no attachment
                // behavior.
                ComRadLeader.SetConnect(pConnectObject, x, y, z, bKeypoint);
            }
            catch (System.Exception ex)
            {
                HandleRADError(ex);
            }

            if (m_bIsLogging)
            {
                m_log.LogFunctionEnd("Leader.SetConnect");
            }
        }


        /// <summary>
        /// Sets the drawing object to start the leader line and the attachment behavior.
        /// </summary>
        /// <param name="StartObject"> The drawing object that will connect to the leader's start point. </param>
        /// <param name="StartAttachmentBehavior"> The behavior type of the leader's start point. </param>
        /// <param name="x"> The X coordinate of the leader line's start connection point. </param>
        /// <param name="y"> The Y coordinate of the leader line's start connection point. </param>
        /// <param name="bKeypoint"> Whether the leader line's connection point based on current keypoint.</param>
        public void SetStartObject(DrawingObjectBase StartObject, StartAttachmentBehaviorConstants StartAttachmentBehavior, double x, double y, bool bKeypoint)
        {
            // The start object and every argument are logged before any engine work.
            if (m_bIsLogging)
            {
                m_log.LogFunctionStart("Leader.SetStartObject", this, 5);
                m_log.LogParameter("In", StartObject);
                m_log.LogParameter("In", StartAttachmentBehavior.GetType().ToString(), StartAttachmentBehavior.ToString());
                m_log.LogParameter("In", "System.Double", x.ToString());
                m_log.LogParameter("In", "System.Double", y.ToString());
                m_log.LogParameter("In", "System.Boolean", bKeypoint.ToString());
            }

            try
            {
                // Unwrapped inside the try, so a null StartObject reaches HandleRADError instead
                // of the caller directly.
                object pStartObject = StartObject.ComRadObject;
                // The start attachment behavior enum is passed to the engine unchanged with the
                // raw COM object.
                ComRadLeader.SetStartObject(pStartObject, (Valnovex.RAD2D.Interop.RAD2D.StartAttachmentBehaviorConstants)StartAttachmentBehavior, x, y, bKeypoint);
            }
            catch (System.Exception ex)
            {
                HandleRADError(ex);
            }

            if (m_bIsLogging)
            {
                m_log.LogFunctionEnd("Leader.SetStartObject");
            }
        }


        /// <summary>
        /// Gets the x, y position of the start point of the leader line.
        /// </summary>
        /// <param name="x"> The X coordinate of the leader line's start point.</param>
        /// <param name="y"> The Y coordinate of the leader line's start point.</param>
        public void GetStartPoint(out double x, out double y)
        {
            // Both coordinates start at zero so they are defined even on a handled failure.
            x = y = 0.0;


            if (m_bIsLogging)
            {
                m_log.LogFunctionStart("Leader.GetStartPoint", this, 2);
            }

            try
            {
                // The engine writes the start point into the caller's out variables through ref
                // parameters.
                ComRadLeader.GetStartPoint(out x, out y);

            }
            catch (System.Exception ex)
            {
                HandleRADError(ex);
            }

            if (m_bIsLogging)
            {
                m_log.LogParameter("Out", "System.Double", x.ToString());
                m_log.LogParameter("Out", "System.Double", y.ToString());
                m_log.LogFunctionEnd("Leader.GetStartPoint");
            }
        }


        /// <summary>
        /// Sets the free, arbitrary, x, y position of the end of the leader line that has graphic connection.
        /// </summary>
        /// <param name="x"> The new X coordinate of the leader line end that has graphic connection.</param>
        /// <param name="y"> The new Y coordinate of the leader line end that has graphic connection.</param>
        public void SetStartPoint(double x, double y)
        {
            // A read-only wrapper skips the move entirely, with no log and no error.
            if (!ReadOnly)
            { 

                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("Leader.SetStartPoint", this, 2);
                    m_log.LogParameter("In", "System.Double", x.ToString());
                    m_log.LogParameter("In", "System.Double", y.ToString());
                }

                try
                {
                    // Forwarded unchanged; whether a connected start point can be moved is the
                    // engine's decision.
                    ComRadLeader.SetStartPoint(x, y);

                }
                catch (System.Exception ex)
                {
                    HandleRADError(ex);
                }

                if (m_bIsLogging)
                {
                    m_log.LogFunctionEnd("Leader.SetStartPoint");
                }
            }
        }


        /// <summary>
        /// Sets the coordinates of free start and free end points of a leader line that is not connected to either an
        /// XS graphic element or an XnS notation. Has no effect if either start or end point of the leader line is
        /// connected.
        /// </summary>
        /// <param name="x"> The new X coordinate of the leader line end that has graphic connection.</param>
        /// <param name="y"> The new Y coordinate of the leader line end that has graphic connection.</param>
        /// <param name="z"> The new Z coordinate of the leader line end that has graphic connection.</param>
        public void SetFreeSpacePoint(double x, double y, double z)
        {
            // Skipped entirely on a read-only wrapper.
            if (!ReadOnly)
            {
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("Leader.SetFreeSpacePoint", this, 3);
                    m_log.LogParameter("In", "System.Double", x.ToString());
                    m_log.LogParameter("In", "System.Double", y.ToString());
                    m_log.LogParameter("In", "System.Double", z.ToString());
                }

                try
                {
                    // Per the summary the engine ignores this when either end is connected; the
                    // wrapper reports nothing extra in that case.
                    ComRadLeader.SetFreeSpacePoint(x, y, z);

                }
                catch (System.Exception ex)
                {
                    HandleRADError(ex);
                }

                if (m_bIsLogging)
                {
                    m_log.LogFunctionEnd("Leader.SetFreeSpacePoint");
                }
            }
        }


        /// <summary>
        /// Obtains the terminator settings at the end of the leader line.
        /// </summary>
        /// <param name="TerminatorObj"> The terminator that connects to the leader line. </param>
        /// <param name="x"> The parametric X coordinate of the terminator connection point. </param>
        /// <param name="y"> The parametric Y coordinate of the terminator connection point. </param>
        /// <param name="z"> The parametric Z coordinate of the terminator connection point. </param>
        /// <param name="bKeypoint"> Whether the connection is based on current keypoint. </param>
        public void GetTerminator(out DrawingObjectBase TerminatorObj, out double x, out double y, out double z, out bool bKeypoint)
        {
            // Raw COM terminator from the engine; it is wrapped before being returned.
            object tempObj = null;
                                                
            // Seeds for every out parameter, returned as they are when the engine call fails and
            // the handler returns.
            TerminatorObj = null;
            x = y = z = 0.0;
            bKeypoint = true;

            if (m_bIsLogging)
            {
                m_log.LogFunctionStart("Leader.SetTerminator", this, 5);

            }

            try
            {
                // The engine fills the terminator object, its point and the keypoint flag through
                // ref parameters.
                ComRadLeader.GetTerminator(out tempObj, out x, out y, out z, out bKeypoint);

                // Mapped to its cached wrapper; a null or non-DrawingObjectBase result throws
                // below.
                TerminatorObj = ApplicationStarter.WrapperCacheManager.GetWrappedObject(tempObj) as DrawingObjectBase;

                if (TerminatorObj == null)
                {
                    // A leader with no terminator, reported as null, becomes an exception inside
                    // the try and is handled by HandleRADError.
                    throw new RAD2dNullReturned("Null TerminatorObj object returned.", m_log);
                }
            }
            catch (System.Exception ex)
            {
                HandleRADError(ex);
            }


            if (m_bIsLogging)
            {
                m_log.LogParameter("Out", TerminatorObj);
                m_log.LogParameter("Out", "System.Double", x.ToString());
                m_log.LogParameter("Out", "System.Double", y.ToString());
                m_log.LogParameter("Out", "System.Double", z.ToString());
                m_log.LogParameter("Out", "System.Boolean", bKeypoint.ToString());
                m_log.LogFunctionEnd("Leader.SetTerminator");
            }
        }


        /// <summary>
        /// Specifies the terminator settings at the end of the leader line.
        /// </summary>
        /// <param name="terminatorObj"> The terminator that wil connect to the leader line. </param>
        /// <param name="x"> The parametric X coordinate of the terminator connection point. </param>
        /// <param name="y"> The parametric Y coordinate of the terminator connection point. </param>
        /// <param name="z"> The parametric Z coordinate of the terminator connection point. </param>
        /// <param name="bKeypoint"> Whether the connection is based on current keypoint. </param>
        public void SetTerminator(DrawingObjectBase terminatorObj, double x, double y, double z, bool bKeypoint)
        {
            // A read-only wrapper skips the whole call.
            if (!ReadOnly)
            { 
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("Leader.SetTerminator", this, 5);
                    m_log.LogParameter("In", terminatorObj);
                    m_log.LogParameter("In", "System.Double", x.ToString());
                    m_log.LogParameter("In", "System.Double", y.ToString());
                    m_log.LogParameter("In", "System.Double", z.ToString());
                    m_log.LogParameter("In", "System.Boolean", bKeypoint.ToString());
                }

                try
                {
                    // Unwrapped inside the try, so a null terminatorObj is handled by
                    // HandleRADError.
                    object pTerminator = terminatorObj.ComRadObject;
                    ComRadLeader.SetTerminator(pTerminator, x, y, z, bKeypoint);

                }
                catch (System.Exception ex)
                {
                    HandleRADError(ex);
                }

                if (m_bIsLogging)
                {
                    m_log.LogFunctionEnd("Leader.SetTerminator");
                }
            }
        }
        

        /// <summary>
        /// Specifies the location of a vertex of a leader line.
        /// </summary>
        /// <param name="index"> The index (1 based) to the vertex. The first vertex has index 1.</param>
        /// <param name="x"> The X coordinate of the vertex. </param>
        /// <param name="y"> The Y coordinate of the vertex. </param>
        /// <param name="z"> The Z coordinate of the vertex. </param>
        public void SetVertex(int index, double x, double y, double z)
        {
            // Ignored on a read-only wrapper, without logging.
            if (!ReadOnly)
            {
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("Leader.SetVertex", this, 4);
                    m_log.LogParameter("In", "System.Int32", index.ToString());
                    m_log.LogParameter("In", "System.Double", x.ToString());
                    m_log.LogParameter("In", "System.Double", y.ToString());
                    m_log.LogParameter("In", "System.Double", z.ToString());
                }

                try
                {
                    // index is 1-based per the summary and checked only by the engine.
                    ComRadLeader.SetVertex(index, x, y, z);

                }
                catch (System.Exception ex)
                {
                    HandleRADError(ex);
                }

                if (m_bIsLogging)
                {
                    m_log.LogFunctionEnd("Leader.SetVertex");
                }
            }
        }


        /// <summary>
        /// Specifies the parametric X-Y or X-Y-Z coordinates of all the vertices on a leader line that has more than four vertices.
        /// </summary>
        /// <param name="VertexCount"> The number of vertices for the object.</param>
        /// <param name="Vertices"> array parametrizing the X-Y or X-Y-Z coordinate values at each vertex with the first vertex at element 0 and 
        /// coordinates in order they appear X-Y-Z.  The third member of the triplet is ignored for two dimensional objects. 
        /// For example, if Vertices is an array containing 6 double precision values (0.0, 1.0, 3.0, 2.0, 4.0, 5.0), 
        /// then the X-Y coordinate values for the three vertices created (and returned) by this method will be (0.0, 1.0), (3.0, 2.0), and (4.0, 5.0), respectively.  
        /// The number of elements in the array must be equal to the VertexCount variable multiplied by three to account for the X, Y, and Z coordinate values for each vertex.</param>
        public void SetVertices(int VertexCount, ref double[] Vertices)
        {
            // All logging of the input array happens here, before the count and null checks below.
            if (m_bIsLogging)
            {
                // Loop counter declared inside the logging block because it is used only to walk
                // the array for the log.
                int i = 0;
                m_log.LogFunctionStart("Leader.SetVertices", this, 2);
                m_log.LogParameter("In", "System.Int32", VertexCount.ToString());

                // A null array is logged only by its count, so the loop cannot read from it.
                if (Vertices != null)
                {
                    // Reads three values per vertex, so the array must hold at least VertexCount *
                    // 3 elements. Example: VertexCount 2 with (0, 1, 0, 3, 2, 0) logs six values.
                    for (i = 0; i < VertexCount; i++)
                    {
                        m_log.LogParameter("In", "System.Double", Vertices[i * 3].ToString());
                        m_log.LogParameter("In", "System.Double", Vertices[i * 3 + 1].ToString());
                        m_log.LogParameter("In", "System.Double", Vertices[i * 3 + 2].ToString());
                    }
                }
            }

            // With a zero or negative count or a null array the engine is never called and no
            // error is raised; only the start and end log entries record the call.
            if ((VertexCount > 0) && (null != Vertices))
            {

                try
                {
                    // Passed by ref, so the caller's variable ends up referring to whatever array
                    // the engine leaves there after the call.
                    ComRadLeader.SetVertices(VertexCount, ref Vertices);
                }
                catch (System.Exception ex)
                {
                    HandleRADError(ex);
                }
            }

            if (m_bIsLogging)
            {
                m_log.LogFunctionEnd("Leader.SetVertices");
            }
        }


        /// <summary>
        /// Gets the attachment method for the leader line's start point. 
        /// </summary>
        public StartAttachmentBehaviorConstants StartAttachmentBehavior
        {
            get
            {
                // No setter exists here; SetStartObject is the member that sends a start
                // attachment behavior to the engine. igStartPointFixed is returned only after a
                // handled failure.
                StartAttachmentBehaviorConstants retVal = StartAttachmentBehaviorConstants.igStartPointFixed;
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("Leader.StartAttachmentBehavior", this, 1);
                }

                try
                {
                    // Same enum type on both sides, so no cast is needed.
                    retVal = (Valnovex.RAD2D.StartAttachmentBehaviorConstants)ComRadLeader.StartAttachmentBehavior;
                }
                catch (System.Exception ex)
                {
                    HandleRADError(ex);
                }

                if (m_bIsLogging)
                {
                    m_log.LogParameter("Return", retVal.GetType().ToString(), retVal.ToString());
                    m_log.LogFunctionEnd("Leader.StartAttachmentBehavior");
                }

                return retVal;
            }
        }



        /// <summary>
        /// Gets or sets whether connecting object changes will be reflected onto a leader line.
        /// </summary>
        public bool StartObjectAttachmentLock
        {
            get
            {
                // True is the fallback after a handled read failure.
                bool retVal = true;
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("Leader.StartObjectAttachmentLock", this, 1);

                }

                try
                {
                    retVal = ComRadLeader.StartObjectAttachmentLock;
                }
                catch (System.Exception ex)
                {
                    HandleRADError(ex);
                }

                if (m_bIsLogging)
                {
                    m_log.LogParameter("Return", "System.Boolean", retVal.ToString());
                    m_log.LogFunctionEnd("Leader.StartObjectAttachmentLock");
                }

                return retVal;
            }
            set
            {
                // Ignored on a read-only wrapper, with no log entry.
                if (!ReadOnly)
                {
                    if (m_bIsLogging)
                    {
                        m_log.LogFunctionStart("Leader.StartObjectAttachmentLock", this, 1);
                        m_log.LogParameter("In", "System.Boolean", value.ToString());
                    }

                    try
                    {
                        // The flag is forwarded unchanged to the engine property for the start
                        // end.
                        ComRadLeader.StartObjectAttachmentLock = value;
                    }
                    catch (System.Exception ex)
                    {
                        HandleRADError(ex);
                    }

                    if (m_bIsLogging)
                    {
                        m_log.LogFunctionEnd("Leader.StartObjectAttachmentLock");
                    }
                }
            }

        }


        /// <summary>
        /// Returns the DimStyle object that controls style for this leader object.
        /// </summary>
        public DimStyle Style
        {

            get
            {
                // Remains null when construction fails and the handler returns.
                DimStyle retVal = null;
                RadInterop.ObjectType newType;

                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("Leader.Style", this, 1);

                }

                try
                {
                    // The wrapper is created with the interop igLeader object type, the parent
                    // type by which DimStyle looks its owner up.
                    newType = RadInterop.ObjectType.igLeader;

                    // Each read builds a new DimStyle wrapper from this leader's roadmap, its
                    // cached persist key and its document, with the literal 0 passed as it stands.
                    // Reading ComPersistKey here may throw its own exception, which the catch
                    // below hands to HandleRADError.
                    retVal = new DimStyle(OIDRoadmap, ComPersistKey, Document, newType, 0);

   
                    if (retVal == null)
                    {
                        throw new RAD2dNullReturned("Null oDimStyle object returned.", m_log);
                    }
                }
                catch (System.Exception ex)
                {
                    HandleRADError(ex);
                }


                if (m_bIsLogging)
                {
                    // Logs the new wrapper, or null after a handled failure.
                    m_log.LogParameter("Return", retVal);
                    m_log.LogFunctionEnd("Leader.Style");
                }

                return retVal;
            }
        }



        /// <summary>
        /// Gets the type of a Leader object.
        /// </summary>
        public override ObjectType Type
        {
            get
            {
                // igUnknownType is returned when the engine read fails and the handler returns.
                ObjectType retVal = ObjectType.igUnknownType;
                RadInterop.ObjectType comReturnType;

                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("Leader.Type", this, 1);
                }

                try
                {
                    // The engine reports its type through the interop ObjectType enum.
                    comReturnType = ComRadLeader.Type;

                    // Cast by numeric value into the wrapper's ObjectType, so both enums must keep
                    // the same values for the logged and returned name to match the engine's
                    // meaning.
                    retVal = (ObjectType)comReturnType;

                }
                catch (System.Exception ex)
                {
                    HandleRADError(ex);
                }

                if (m_bIsLogging)
                {
                    m_log.LogParameter("Return", retVal.GetType().ToString(), retVal.ToString());
                    m_log.LogFunctionEnd("Leader.Type");
                }

                return retVal;
            }
        }


        /// <summary>
        /// Gets the number of vertices that make up a leader line.
        /// </summary>
        public int VertexCount
        {

            get
            {
                // Zero is the fallback count after a handled failure, the same value a vertex-less
                // leader would give.
                int retVal = 0;
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("Leader.VertexCount", this, 1);

                }

                try
                {
                    // Read from the engine on every access; GetVertices reads the same engine
                    // property to size its working buffer.
                    retVal = ComRadLeader.VertexCount;
                }
                catch (System.Exception ex)
                {
                    HandleRADError(ex);
                }

                if (m_bIsLogging)
                {
                    m_log.LogParameter("Return", "System.Int32", retVal.ToString());
                    m_log.LogFunctionEnd("Leader.VertexCount");
                }

                return retVal;
            }
        }

        /// <summary>
        /// Overrides the base's parameterless Dispose: cleanup runs with true, then finalization is
        /// suppressed so ~Leader will not start a second pass.
        /// </summary>
        internal override void Dispose()
        {
            // Passing true marks the explicit path, in contrast to the finalizer's false.
            Dispose(true);

            // Called after cleanup, so if Dispose(true) throws the finalizer stays registered.
            System.GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Shared by Dispose() and the finalizer; bDisposing is passed to the base unchanged, and
        /// this class has no fields of its own to release beyond the guard flag.
        /// </summary>
        protected override void Dispose(bool bDisposing)
        {
            // Makes repeated calls harmless: only the first call reaches base.Dispose.
            if (!m_bDisposed)
            {
                // The base class performs the actual release; this override adds only the
                // once-only guard.
                base.Dispose(bDisposing);

                // Set after base.Dispose returns, so an exception from the base leaves the flag
                // false and a later call would try again.
                m_bDisposed = true;
            }
        }

    }
}
