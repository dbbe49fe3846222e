/*
 * Wraps an engine B-spline curve so tests can read and edit its nodes, poles, knots, weights,
 * geometry, layer and segmented styles, and can trim, extend, corner-trim or scale it. Each member
 * fetches the live COM curve through ComRadBSplineCurve2d, calls the engine inside a try block,
 * hands any exception to HandleRADError, and then returns either the engine's value or a preset
 * default. With logging on, each call writes a start entry, its inputs, its outputs and an end
 * entry, in that order. Style, attribute-set and relationship wrappers are rebuilt on each read
 * from the roadmap, the cached persist key and the document.
 */
using System;
using System.Collections.ObjectModel;
using System.Reflection;
using System.Runtime.InteropServices;
using Valnovex.RAD2D.Exceptions;
using Valnovex.RAD2D.Interop.RAD2D;
using RadInterop = Valnovex.RAD2D.Interop.RAD2D;

namespace Valnovex.RAD2D
{
    /// <summary>
    /// Wrapper around a RAD2D B-spline curve.
    /// </summary>
    public class BSplineCurve2d : DrawingObjectBaseEx
    {
        /// <summary>
        /// Set after the first disposal has gone to the base. Any later Dispose(bool) call on this
        /// instance then does nothing, so base disposal runs once.
        /// </summary>
        private bool m_bDisposed = false;

        /// <summary>
        /// Internal, so only code in this assembly creates these wrappers. All four arguments go
        /// unchanged to the base constructor.
        /// </summary>
        internal BSplineCurve2d(RadInterop.BSplineCurve2d bsplineCurve2d, RadInterop.ObjectType radObjectType, string oidRoadmap, bool readOnlyFlag)
            : base(bsplineCurve2d, (ObjectType)radObjectType, oidRoadmap, readOnlyFlag)
        {
        }

        /// <summary>
        /// Runs only when Dispose was not called, because Dispose suppresses finalization for this
        /// instance.
        /// </summary>
        ~BSplineCurve2d()
        {
            // False marks a call from the finalizer rather than from Dispose. The base decides
            // what that changes.
            Dispose(false);
        }

        /// <summary>
        /// Every member reads the curve through this property on each call instead of keeping a
        /// reference. A wrapper whose COM object is gone is therefore caught at the point of use.
        /// </summary>
        internal RadInterop.BSplineCurve2d ComRadBSplineCurve2d
        {
            get
            {
                // The cast throws InvalidCastException if the base holds a COM object of another
                // interface. A null reference passes the cast and is handled just below.
                RadInterop.BSplineCurve2d comObject = (RadInterop.BSplineCurve2d)ComRadObject;
                if (comObject == null)
                {
                    // Members read this property inside their try blocks, so this exception
                    // reaches HandleRADError like an engine failure. Only ComPersistKey replaces
                    // it with an exception of its own.
                    throw new Rad2dStalePointerException("BSplineCurve2d is invalid/stale.", m_log);
                }
                return comObject;
            }
        }

        /// <summary>
        /// The curve's engine key as an integer, read on first use and kept in m_iComPersistKey.
        /// AttributeSets, Relationships and every style wrapper are built from it.
        /// </summary>
        private int ComPersistKey
        {
            get
            {
                // Zero means not yet read, so a key that parses to 0 is read from the engine again
                // on every access. Example: a key of "1234" is parsed to 1234 once, and later
                // reads return it without calling the engine.
                if (m_iComPersistKey == 0)
                {
                    string sKey = null;
                    try
                    {
                        // The stale-pointer check in ComRadBSplineCurve2d runs inside this try. A
                        // missing COM curve therefore ends up as the same expected-object
                        // exception as a failed key read.
                        sKey = ComRadBSplineCurve2d.get_Key(false);
                    }
                    catch
                    {
                        // The caught exception is dropped and this one is thrown in its place, so
                        // the engine's cause is not passed on.
                        throw new Rad2dExpectedObjectIsNullException("Could not get PersistKey from Com Object", m_log);
                    }

                    // On failure TryParse stores 0, which leaves the cache in its not-read state.
                    // A null key, or a non-numeric one such as "A7", reaches this throw.
                    if (!int.TryParse(sKey, out m_iComPersistKey))
                    {
                        throw new Rad2dExpectedObjectIsNullException("Could not get PersistKey from Com Object", m_log);
                    }
                }
                return m_iComPersistKey;
            }
        }

        #region Public methods and properties

        /// <summary>
        /// Adds a segmented style between two points on the curve.
        /// </summary>
        public void AddSegmentedStyle(double X1, double Y1, double X2, double Y2, LinearStyle linearStyle = null)
        {
            // Read-only wrappers return here before logging, so the call leaves no trace in the
            // log and raises no error. The other ReadOnly checks in this class behave the same
            // way.
            if (ReadOnly)
            {
                return;
            }

            if (m_bIsLogging)
            {
                m_log.LogFunctionStart("BSplineCurve2d.AddSegmentedStyle", this, 5);
                m_log.LogParameter("In", "System.Double", X1.ToString());
                m_log.LogParameter("In", "System.Double", Y1.ToString());
                m_log.LogParameter("In", "System.Double", X2.ToString());
                m_log.LogParameter("In", "System.Double", Y2.ToString());
                m_log.LogParameter("In", linearStyle);
            }

            try
            {
                RadInterop.BSplineCurve2d oCurve = ComRadBSplineCurve2d;
                // With no style, Missing.Value is sent, so the COM call treats its optional style
                // argument as omitted.
                if (linearStyle == null)
                {
                    oCurve.AddSegmentedStyle(X1, Y1, X2, Y2, Missing.Value);
                }
                else
                {
                    // ComRadObject yields a COM reference to the style, and ReleaseComLinearStyle
                    // hands it back once the engine call has used it.
                    RadInterop.LinearStyle oComStyle = linearStyle.ComRadObject;
                    try
                    {
                        oCurve.AddSegmentedStyle(X1, Y1, X2, Y2, oComStyle);
                    }
                    finally
                    {
                        linearStyle.ReleaseComLinearStyle();
                    }
                }
            }
            catch (Exception e)
            {
                // The catch also covers the stale-curve check and the style fetch above, so all
                // three report with this message.
                HandleRADError(e, "BSplineCurve2d.AddSegmentedStyle failed");
            }

            if (m_bIsLogging)
            {
                // The end entry is written only when the call succeeds or HandleRADError returns.
                // If HandleRADError throws, the log holds a start entry with no matching end.
                m_log.LogFunctionEnd("BSplineCurve2d.AddSegmentedStyle");
            }
        }

        /// <summary>
        /// Adds a segmented style between two curve parameters.
        /// </summary>
        public void AddSegmentedStyleByParameter(double p1, double p2, LinearStyle LinearStyle)
        {
            if (ReadOnly)
            {
                return;
            }

            if (m_bIsLogging)
            {
                m_log.LogFunctionStart("BSplineCurve2d.AddSegmentedStyleByParameter", this, 5);
                m_log.LogParameter("In", "System.Double", p1.ToString());
                m_log.LogParameter("In", "System.Double", p2.ToString());
                m_log.LogParameter("In", LinearStyle);
            }

            try
            {
                RadInterop.BSplineCurve2d oCurve = ComRadBSplineCurve2d;
                // Unlike AddSegmentedStyle, there is no default-style path here. A null
                // LinearStyle throws at this line inside the try, so it is reported through
                // HandleRADError.
                RadInterop.LinearStyle oComStyle = LinearStyle.ComRadObject;
                // A wrapper with no COM style is skipped without an engine call or an error, so
                // the method returns as if it had succeeded.
                if (oComStyle != null)
                {
                    oCurve.AddSegmentedStyleByParameter(p1, p2, oComStyle);
                    LinearStyle.ReleaseComLinearStyle();
                }
            }
            catch (Exception e)
            {
                HandleRADError(e, "BSplineCurve2d.AddSegmentedStyleByParameter failed");
            }

            if (m_bIsLogging)
            {
                m_log.LogFunctionEnd("BSplineCurve2d.AddSegmentedStyleByParameter");
            }
        }

        /// <summary>
        /// Gets the area enclosed by the curve.
        /// </summary>
        public double Area
        {
            get
            {
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("BSplineCurve2d.Area", this, 1);
                }

                // Starts at 0 so that, if HandleRADError returns instead of throwing, the property
                // gives 0 and the log records 0. The other getters follow the same
                // default-then-overwrite shape.
                double dArea = 0d;
                try
                {
                    dArea = ComRadBSplineCurve2d.Area;
                }
                catch (Exception e)
                {
                    HandleRADError(e, "");
                }

                if (m_bIsLogging)
                {
                    m_log.LogParameter("Return", "System.Double", dArea.ToString());
                    m_log.LogFunctionEnd("BSplineCurve2d.Area");
                }
                return dArea;
            }
        }

        /// <summary>
        /// Gets the attribute sets of the curve.
        /// </summary>
        public override AttributeSets AttributeSets
        {
            get
            {
                // Stays null if building the wrapper fails and HandleRADError returns.
                AttributeSets oAttributeSets = null;
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("BSplineCurve2d.AttributeSets", this, 1);
                }

                try
                {
                    // A new wrapper is made on every read from the roadmap, persist key, document
                    // and curve type, so two reads give two distinct objects. Reading
                    // ComPersistKey here may call the engine and can throw.
                    oAttributeSets = new AttributeSets(OIDRoadmap, ComPersistKey, this.Document, RadInterop.ObjectType.igBsplineCurve2d);
                    if (oAttributeSets == null)
                    {
                        throw new RAD2dNullReturned("oAttributeSets failed", m_log);
                    }
                }
                catch (Exception e)
                {
                    HandleRADError(e, "oAttributeSets failed");
                }

                if (m_bIsLogging)
                {
                    m_log.LogParameter<AttributeSet>("Return", oAttributeSets);
                    m_log.LogFunctionEnd("BSplineCurve2d.AttributeSets");
                }
                return oAttributeSets;
            }
        }

        /// <summary>
        /// Trims the curve and a target object to their common corner.
        /// </summary>
        public void CornerTrim(double xKeep, double yKeep, DrawingObjectBase targetObj, double xTargetKeep, double yTargetKeep)
        {
            if (ReadOnly)
            {
                return;
            }

            if (m_bIsLogging)
            {
                m_log.LogFunctionStart("BSplineCurve2d.CornerTrim", this, 5);
                m_log.LogParameter("In", "System.Double", xKeep.ToString());
                m_log.LogParameter("In", "System.Double", yKeep.ToString());
                m_log.LogParameter("In", targetObj);
                m_log.LogParameter("In", "System.Double", xTargetKeep.ToString());
                m_log.LogParameter("In", "System.Double", yTargetKeep.ToString());
            }

            try
            {
                // A null target throws here inside the try, so it is reported through
                // HandleRADError. The target goes to the engine as its plain COM object, and both
                // keep points are passed unchanged.
                object oTarget = targetObj.ComRadObject;
                ComRadBSplineCurve2d.CornerTrim(xKeep, yKeep, oTarget, xTargetKeep, yTargetKeep);
            }
            catch (Exception e)
            {
                HandleRADError(e, "");
            }

            if (m_bIsLogging)
            {
                m_log.LogFunctionEnd("BSplineCurve2d.CornerTrim");
            }
        }

        /// <summary>
        /// Deletes the node at the given index.
        /// </summary>
        public void DeleteNode(int index)
        {
            if (ReadOnly)
            {
                return;
            }

            if (m_bIsLogging)
            {
                m_log.LogFunctionStart("BSplineCurve2d.DeleteNode", this, 1);
                m_log.LogParameter("In", "System.Int32", index.ToString());
            }

            try
            {
                // The index goes to the engine unchanged. Its base and the handling of an
                // out-of-range value are up to the engine, and any error it raises reaches
                // HandleRADError.
                ComRadBSplineCurve2d.DeleteNode(index);
            }
            catch (Exception e)
            {
                HandleRADError(e, "");
            }

            if (m_bIsLogging)
            {
                m_log.LogFunctionEnd("BSplineCurve2d.DeleteNode");
            }
        }

        /// <summary>
        /// Extends the curve at the given end to a target object.
        /// </summary>
        public void Extend(double x, double y, DrawingObjectBase targetObj)
        {
            if (ReadOnly)
            {
                return;
            }

            if (m_bIsLogging)
            {
                m_log.LogFunctionStart("BSplineCurve2d.Extend", this, 3);
                m_log.LogParameter("In", "System.Double", x.ToString());
                m_log.LogParameter("In", "System.Double", y.ToString());
                m_log.LogParameter("In", targetObj);
            }

            try
            {
                // As in CornerTrim, the target is passed as its raw COM object, and a null target
                // throws inside the try.
                object oTarget = targetObj.ComRadObject;
                ComRadBSplineCurve2d.Extend(x, y, oTarget);
            }
            catch (Exception e)
            {
                HandleRADError(e, "");
            }

            if (m_bIsLogging)
            {
                m_log.LogFunctionEnd("BSplineCurve2d.Extend");
            }
        }

        /// <summary>
        /// Gets the geometric form of the curve.
        /// </summary>
        public Geom2dFormConstants Form
        {
            get
            {
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("BSplineCurve2d.Form", this, 0);
                }

                // Unknown is what callers get if the engine read fails and HandleRADError returns.
                Geom2dFormConstants eForm = Geom2dFormConstants.igGeom2dFormUnknown;
                try
                {
                    eForm = (Valnovex.RAD2D.Geom2dFormConstants)ComRadBSplineCurve2d.Form;
                }
                catch (Exception e)
                {
                    HandleRADError(e, "");
                }

                if (m_bIsLogging)
                {
                    m_log.LogParameter("Return", eForm.GetType().ToString(), eForm.ToString());
                    m_log.LogFunctionEnd("BSplineCurve2d.Form");
                }
                return eForm;
            }
        }

        /// <summary>
        /// Gets the centroid of the curve.
        /// </summary>
        public void GetCentroid(out double x, out double y)
        {
            // C# requires out parameters to be assigned before they are passed by ref to the
            // engine. These zeros are also the starting values callers see when logging is on.
            x = 0d;
            y = 0d;
            if (m_bIsLogging)
            {
                m_log.LogFunctionStart("BSplineCurve2d.GetCentroid", this, 2);
            }

            try
            {
                ComRadBSplineCurve2d.GetCentroid(ref x, ref y);
            }
            catch (Exception e)
            {
                HandleRADError(e, "");
            }

            if (m_bIsLogging)
            {
                m_log.LogParameter("In", "System.Double", x.ToString());
                m_log.LogParameter("In", "System.Double", y.ToString());
                m_log.LogFunctionEnd("BSplineCurve2d.GetCentroid");
            }
        }

        /// <summary>
        /// Gets the parameters at which the curve is discontinuous.
        /// </summary>
        public void GetDiscontinuities(out int NumDisc, out double[] DiscArray)
        {
            NumDisc = 0;
            // Zero and an empty array, not null, mean that the array logger and callers see no
            // entries after a handled failure.
            DiscArray = new double[0];
            if (m_bIsLogging)
            {
                m_log.LogFunctionStart("BSplineCurve2d.GetDiscontinuities", this, 2);
            }

            try
            {
                // The EX call takes the array by ref, so the engine may replace DiscArray with an
                // array of its own. NumDisc is set by the same call.
                ComRadBSplineCurve2d.GetDiscontinuitiesEX(ref NumDisc, ref DiscArray);
            }
            catch (Exception e)
            {
                HandleRADError(e, "");
            }

            if (m_bIsLogging)
            {
                m_log.LogParameter("Out", "System.Int32", NumDisc.ToString());
                m_log.LogParameter<double>("Out", DiscArray);
                m_log.LogFunctionEnd("BSplineCurve2d.GetDiscontinuities");
            }
        }

        /// <summary>
        /// Gets the geometry of the curve.
        /// </summary>
        public BSplineCurveGeometry2d GetGeometry()
        {
            if (m_bIsLogging)
            {
                m_log.LogFunctionStart("BSplineCurve2d.GetGeometry", this, 0);
            }

            BSplineCurveGeometry2d oGeometry = null;
            try
            {
                RadInterop.BSplineCurve2d oCurve = ComRadBSplineCurve2d;
                // The COM geometry is wrapped in a BSplineCurveGeometry2d before it leaves this
                // method, so callers never handle the raw COM object.
                RadInterop.BSplineCurveGeometry2d oComGeometry = oCurve.GetGeometry();
                oGeometry = new BSplineCurveGeometry2d(oComGeometry);
                if (oGeometry == null)
                {
                    throw new RAD2dNullReturned("BSplineCurve2d GetGeometry failed", m_log);
                }
            }
            catch (Exception e)
            {
                HandleRADError(e, "");
            }

            if (m_bIsLogging)
            {
                m_log.LogParameter("Return", oGeometry);
                m_log.LogFunctionEnd("BSplineCurve2d.GetGeometry");
            }
            // Null if the engine call fails and HandleRADError returns.
            return oGeometry;
        }

        /// <summary>
        /// Gets the key point at the given index.
        /// </summary>
        public override void GetKeyPoint(int index, out double x, out double y, out double z, out KeyPointType keyPointType, out HandleType handleType)
        {
            x = 0d;
            y = 0d;
            z = 0d;
            // A start key point with no handle is the result callers see if the engine call fails
            // and HandleRADError returns.
            keyPointType = KeyPointType.igKeyPointStart;
            handleType = HandleType.igHandleNone;
            // The engine writes the two enums into these locals, which are copied to the out
            // parameters only after the call returns. A failed call therefore leaves keyPointType
            // and handleType at the defaults above, while x, y and z are passed to the engine
            // directly by ref.
            Interop.RAD2D.KeyPointType eComKeyPointType = default(Interop.RAD2D.KeyPointType);
            Interop.RAD2D.HandleType eComHandleType = default(Interop.RAD2D.HandleType);

            if (m_bIsLogging)
            {
                m_log.LogFunctionStart("BSplineCurve2d.GetKeyPoint", this, 6);
                m_log.LogParameter("In", "System.Int32", index.ToString());
            }

            try
            {
                ComRadBSplineCurve2d.GetKeyPoint(index, ref x, ref y, ref z, ref eComKeyPointType, ref eComHandleType);
                keyPointType = (Valnovex.RAD2D.KeyPointType)eComKeyPointType;
                handleType = (Valnovex.RAD2D.HandleType)eComHandleType;
            }
            catch (Exception e)
            {
                HandleRADError(e, "");
            }

            if (m_bIsLogging)
            {
                m_log.LogParameter("Out", "System.Double", x.ToString());
                m_log.LogParameter("Out", "System.Double", y.ToString());
                m_log.LogParameter("Out", "System.Double", z.ToString());
                m_log.LogParameter("Out", keyPointType.GetType().ToString(), keyPointType.ToString());
                m_log.LogParameter("Out", handleType.GetType().ToString(), handleType.ToString());
                m_log.LogFunctionEnd("BSplineCurve2d.GetKeyPoint");
            }
        }

        /// <summary>
        /// Gets the index of the node nearest to the given point.
        /// </summary>
        public int GetNearestNode(double x, double y)
        {
            // Returned unchanged after a handled failure, so a caller cannot tell that case from a
            // real nearest node at index 0.
            int iNode = 0;
            if (m_bIsLogging)
            {
                m_log.LogFunctionStart("BSplineCurve2d.GetNearestNode", this, 2);
                m_log.LogParameter("In", "System.Double", x.ToString());
                m_log.LogParameter("In", "System.Double", y.ToString());
            }

            try
            {
                iNode = ComRadBSplineCurve2d.GetNearestNode(x, y);
            }
            catch (Exception e)
            {
                HandleRADError(e, "");
            }

            if (m_bIsLogging)
            {
                // Only the inputs are logged; the returned index is not.
                m_log.LogFunctionEnd("BSplineCurve2d.GetNearestNode");
            }
            return iNode;
        }

        /// <summary>
        /// Gets the coordinates of the node at the given index.
        /// </summary>
        public void GetNode(int index, out double x, out double y)
        {
            x = 0d;
            y = 0d;
            if (m_bIsLogging)
            {
                m_log.LogFunctionStart("BSplineCurve2d.GetNode", this, 3);
                m_log.LogParameter("In", "System.Int32", index.ToString());
            }

            try
            {
                ComRadBSplineCurve2d.GetNode(index, ref x, ref y);
            }
            catch (Exception e)
            {
                HandleRADError(e, "");
            }

            if (m_bIsLogging)
            {
                m_log.LogParameter("Out", "System.Double", x.ToString());
                m_log.LogParameter("Out", "System.Double", y.ToString());
                m_log.LogFunctionEnd("BSplineCurve2d.GetNode");
            }
        }

        /// <summary>
        /// Gets the order, poles, knots and weights of the curve.
        /// </summary>
        public void GetOrderPolesKnotsWeights(out int Order, out int NumPoles, out double[] PoleArray, out bool Periodic, out double[] KnotArray, out double[] WeightArray)
        {
            // All six outputs get empty defaults before the call, so the logging below never meets
            // a null array after a handled failure.
            Order = 0;
            NumPoles = 0;
            Periodic = false;
            PoleArray = new double[0];
            KnotArray = new double[0];
            WeightArray = new double[0];

            if (m_bIsLogging)
            {
                m_log.LogFunctionStart("BSplineCurve2d.GetOrderPolesKnotsWeights", this, 6);
            }

            try
            {
                // The weights slot of the EX call is typed as object, so it goes through this
                // local and is cast back afterwards. Poles and knots arrive directly as double
                // arrays.
                object oWeights = new double[0];
                // PoleArray holds two values per pole, the same length that
                // SetOrderPolesKnotsWeights logs as 2 * NumPoles. Example: four poles give eight
                // doubles.
                ComRadBSplineCurve2d.GetOrderPolesKnotsWeightsEX(ref Order, ref NumPoles, ref PoleArray, ref Periodic, ref KnotArray, ref oWeights);
                // If the engine returns anything other than a double array, the cast throws and is
                // handled like an engine failure.
                WeightArray = (double[])oWeights;
            }
            catch (Exception e)
            {
                HandleRADError(e, "");
            }

            if (m_bIsLogging)
            {
                m_log.LogParameter("Out", "System.Int32", Order.ToString());
                m_log.LogParameter("Out", "System.Int32", NumPoles.ToString());
                m_log.LogParameter<double>("Out", PoleArray);
                m_log.LogParameter("Out", "System.Boolean", Periodic.ToString());
                m_log.LogParameter<double>("Out", KnotArray);
                m_log.LogParameter<double>("Out", WeightArray);
                m_log.LogFunctionEnd("BSplineCurve2d.GetOrderPolesKnotsWeights");
            }
        }

        /// <summary>
        /// Gets the geometry of an offset of part of the curve.
        /// </summary>
        public BSplineCurveGeometry2d GetPartialOffsetGeometry(double sParam, double eParam, double distance, OffsetSideConstants side, double dirParam)
        {
            BSplineCurveGeometry2d oGeometry = null;
            if (m_bIsLogging)
            {
                m_log.LogFunctionStart("BSplineCurve2d.GetPartialOffsetGeometry", this, 5);
                m_log.LogParameter("In", "System.Double", sParam.ToString());
                m_log.LogParameter("In", "System.Double", eParam.ToString());
                m_log.LogParameter("In", "System.Double", distance.ToString());
                m_log.LogParameter("In", side.GetType().ToString(), side.ToString());
                m_log.LogParameter("In", "System.Double", dirParam.ToString());
            }

            try
            {
                // sParam and eParam bound the stretch of curve, distance and side set the offset,
                // and dirParam goes to the engine unchanged. The result is wrapped the same way as
                // in GetGeometry.
                RadInterop.BSplineCurveGeometry2d oComGeometry = ComRadBSplineCurve2d.GetPartialOffsetGeometry(sParam, eParam, distance, (Valnovex.RAD2D.Interop.RAD2D.OffsetSideConstants)side, dirParam);
                oGeometry = new BSplineCurveGeometry2d(oComGeometry);
                if (oGeometry == null)
                {
                    throw new RAD2dNullReturned("BSplineCurve2d.GetPartialOffsetGeometry failed", m_log);
                }
            }
            catch (Exception e)
            {
                HandleRADError(e, "");
            }

            if (m_bIsLogging)
            {
                // Only the inputs are logged; the returned geometry is not.
                m_log.LogFunctionEnd("BSplineCurve2d.GetPartialOffsetGeometry");
            }
            return oGeometry;
        }

        /// <summary>
        /// Gets the coordinates of the pole at the given index.
        /// </summary>
        public void GetPole(int index, out double x, out double y)
        {
            x = 0d;
            y = 0d;
            if (m_bIsLogging)
            {
                m_log.LogFunctionStart("BSplineCurve2d.GetPole", this, 3);
                m_log.LogParameter("In", "System.Int32", index.ToString());
            }

            try
            {
                // Reads one pole by index. PoleCount gives how many poles the engine holds, and
                // index errors come back from the engine through HandleRADError.
                ComRadBSplineCurve2d.GetPole(index, ref x, ref y);
            }
            catch (Exception e)
            {
                HandleRADError(e, "");
            }

            if (m_bIsLogging)
            {
                m_log.LogParameter("Out", "System.Double", x.ToString());
                m_log.LogParameter("Out", "System.Double", y.ToString());
                m_log.LogFunctionEnd("BSplineCurve2d.GetPole");
            }
        }

        /// <summary>
        /// Inserts a node at the given index.
        /// </summary>
        public void InsertNode(int index, double x, double y)
        {
            if (ReadOnly)
            {
                return;
            }

            if (m_bIsLogging)
            {
                m_log.LogFunctionStart("BSplineCurve2d.InsertNode", this, 3);
                m_log.LogParameter("In", "System.Int32", index.ToString());
                m_log.LogParameter("In", "System.Double", x.ToString());
                m_log.LogParameter("In", "System.Double", y.ToString());
            }

            try
            {
                // The index is not checked against NodeCount here. Range errors come from the
                // engine and go to HandleRADError.
                ComRadBSplineCurve2d.InsertNode(index, x, y);
            }
            catch (Exception e)
            {
                HandleRADError(e, "");
            }

            if (m_bIsLogging)
            {
                m_log.LogFunctionEnd("BSplineCurve2d.InsertNode");
            }
        }

        /// <summary>
        /// Inserts a node along the curve near the given point and returns its index.
        /// </summary>
        public int InsertNodeAlong(double x, double y)
        {
            if (ReadOnly)
            {
                return 0;
            }

            if (m_bIsLogging)
            {
                m_log.LogFunctionStart("BSplineCurve2d.InsertNodeAlong", this, 2);
                m_log.LogParameter("In", "System.Double", x.ToString());
                m_log.LogParameter("In", "System.Double", y.ToString());
            }

            int iNode = 0;
            try
            {
                // The engine picks the insertion position from the point and returns the new
                // node's index. If the call fails and HandleRADError returns, 0 comes back
                // instead.
                iNode = ComRadBSplineCurve2d.InsertNodeAlong(x, y);
            }
            catch (Exception e)
            {
                HandleRADError(e, "");
            }

            if (m_bIsLogging)
            {
                m_log.LogFunctionEnd("BSplineCurve2d.InsertNodeAlong");
            }
            return iNode;
        }

        /// <summary>
        /// Returns whether the named attribute set is present on the curve.
        /// </summary>
        public override bool IsAttributeSetPresent(string sAttributeSet)
        {
            if (m_bIsLogging)
            {
                // The log uses the COM accessor's name, get_IsAttributeSetPresent, rather than
                // this method's name, so log searches must use that spelling.
                m_log.LogFunctionStart("BSplineCurve2d.get_IsAttributeSetPresent", this, 1);
                m_log.LogParameter("In", "System.String", sAttributeSet);
            }

            bool bPresent = false;
            try
            {
                // The answer comes from the engine directly, without building the AttributeSets
                // wrapper or reading the persist key.
                bPresent = ComRadBSplineCurve2d.get_IsAttributeSetPresent(sAttributeSet);
            }
            catch (Exception e)
            {
                HandleRADError(e, "");
            }

            if (m_bIsLogging)
            {
                m_log.LogFunctionEnd("BSplineCurve2d.get_IsAttributeSetPresent");
            }
            return bPresent;
        }

        /// <summary>
        /// Gets or sets the layer of the curve.
        /// </summary>
        public override string Layer
        {
            get
            {
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("BSplineCurve2d.Layer", this, 1);
                }

                // An empty string is returned if the engine read fails and HandleRADError returns.
                string sLayer = "";
                try
                {
                    sLayer = ComRadBSplineCurve2d.Layer;
                }
                catch (Exception e)
                {
                    HandleRADError(e, "");
                }

                if (m_bIsLogging)
                {
                    m_log.LogParameter("Return", "System.String", sLayer.ToString());
                    m_log.LogFunctionEnd("BSplineCurve2d.Layer");
                }
                return sLayer;
            }
            set
            {
                if (ReadOnly)
                {
                    return;
                }

                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("BSplineCurve2d.Layer", this, 1);
                    m_log.LogParameter("In", "System.String", value.ToString());
                }

                try
                {
                    // The new layer name goes to the engine unchanged, and the engine decides
                    // whether it accepts it.
                    ComRadBSplineCurve2d.Layer = value;
                }
                catch (Exception e)
                {
                    HandleRADError(e, "");
                }

                if (m_bIsLogging)
                {
                    m_log.LogFunctionEnd("BSplineCurve2d.Layer");
                }
            }
        }

        /// <summary>
        /// Gets the length of the curve.
        /// </summary>
        public double Length
        {
            get
            {
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("BSplineCurve2d.Length", this, 1);
                }

                // After a handled failure this stays 0, which callers cannot tell apart from a
                // zero-length curve.
                double dLength = 0d;
                try
                {
                    dLength = ComRadBSplineCurve2d.Length;
                }
                catch (Exception e)
                {
                    HandleRADError(e, "");
                }

                if (m_bIsLogging)
                {
                    m_log.LogParameter("Return", "System.Double", dLength.ToString());
                    m_log.LogFunctionEnd("BSplineCurve2d.Length");
                }
                return dLength;
            }
        }

        /// <summary>
        /// Gets the segment of the curve around the given point bounded by the intersecting objects.
        /// </summary>
        public void GetSegmentIntersections(double x, double y, Collection<DrawingObjectBase> IntersectingObjectsArray, out double StartX, out double StartY, out double EndX, out double EndY, out DrawingObjectBase StartCutObject, out DrawingObjectBase EndCutObject)
        {
            StartX = 0d;
            StartY = 0d;
            EndX = 0d;
            EndY = 0d;
            StartCutObject = null;
            EndCutObject = null;
            // The count covers two point coordinates, each intersecting object, four end
            // coordinates and two cut objects, giving Count + 8. Example: three intersecting
            // objects give 2 + 3 + 4 + 2 = 11.
            int iParameterCount = IntersectingObjectsArray.Count + 8;

            if (m_bIsLogging)
            {
                m_log.LogFunctionStart("BSplineCurve2d.GetSegmentIntersections", this, iParameterCount);
                m_log.LogParameter("In", "System.Double", x.ToString());
                m_log.LogParameter("In", "System.Double", y.ToString());
                m_log.LogParameter<DrawingObjectBase>("In", IntersectingObjectsArray);
            }

            try
            {
                // The COM objects are gathered in collection order into a plain object array, the
                // form the engine call takes. Count is passed separately alongside that array.
                object[] oComObjects = new object[IntersectingObjectsArray.Count];
                int i = 0;
                foreach (DrawingObjectBase oObject in IntersectingObjectsArray)
                {
                    oComObjects[i++] = oObject.ComRadObject;
                }

                object oStartCut = null;
                object oEndCut = null;
                RadInterop.BSplineCurve2d oCurve = ComRadBSplineCurve2d;
                // The segment end points come back by ref, and the two cut objects come back as
                // raw COM objects through the object slots.
                oCurve.GetSegmentIntersections(x, y, IntersectingObjectsArray.Count, oComObjects, ref StartX, ref StartY, ref EndX, ref EndY, ref oStartCut, ref oEndCut);
                // The wrapper cache maps each raw COM object back to its managed wrapper, so
                // callers get DrawingObjectBase instances rather than COM references.
                StartCutObject = (DrawingObjectBase)ApplicationStarter.WrapperCacheManager.GetWrappedObject(oStartCut);
                EndCutObject = (DrawingObjectBase)ApplicationStarter.WrapperCacheManager.GetWrappedObject(oEndCut);
                // Both ends must resolve to wrappers. If either lookup gives null, the method
                // throws inside the try, so the failure goes through HandleRADError.
                if (StartCutObject == null || EndCutObject == null)
                {
                    throw new RAD2dNullReturned("BSplineCurve2d.GetSegmentIntersections failed", m_log);
                }
            }
            catch (Exception e)
            {
                HandleRADError(e, "");
            }

            if (m_bIsLogging)
            {
                m_log.LogParameter("Out", "System.Double", StartX.ToString());
                m_log.LogParameter("Out", "System.Double", StartY.ToString());
                m_log.LogParameter("Out", "System.Double", EndX.ToString());
                m_log.LogParameter("Out", "System.Double", EndY.ToString());
                m_log.LogParameter("Out", StartCutObject);
                m_log.LogParameter("Out", EndCutObject);
                m_log.LogFunctionEnd("BSplineCurve2d.GetSegmentIntersections");
            }
        }

        /// <summary>
        /// Gets the segmented style at the given index with its end points.
        /// </summary>
        public void GetSegmentedStyle(int index, out double x1, out double y1, out double x2, out double y2, out LinearStyle linearStyle)
        {
            x1 = 0d;
            y1 = 0d;
            x2 = 0d;
            y2 = 0d;
            linearStyle = null;

            if (m_bIsLogging)
            {
                m_log.LogFunctionStart("BSplineCurve2d.GetSegmentedStyle", this, 6);
                m_log.LogParameter("In", "System.Int32", index.ToString());
            }

            try
            {
                RadInterop.BSplineCurve2d oCurve = ComRadBSplineCurve2d;
                // Passed in as null so the engine can fill in its style object by ref.
                RadInterop.LinearStyle oComStyle = null;
                oCurve.GetSegmentedStyle(index, ref x1, ref y1, ref x2, ref y2, ref oComStyle);
                // The engine's style object is released at once, because the returned wrapper is
                // not built from it.
                Marshal.ReleaseComObject(oComStyle);
                // The wrapper is rebuilt from the roadmap, persist key, document, curve type and
                // this index. It names the segmented style by index rather than holding a COM
                // reference.
                linearStyle = new LinearStyle(OIDRoadmap, ComPersistKey, this.Document, RadInterop.ObjectType.igBsplineCurve2d, index);
                if (linearStyle == null)
                {
                    throw new RAD2dNullReturned("BSplineCurve2d GetSegmentedStyle failed", m_log);
                }
            }
            catch (Exception e)
            {
                HandleRADError(e, "");
            }

            if (m_bIsLogging)
            {
                m_log.LogParameter("Out", "System.Double", x1.ToString());
                m_log.LogParameter("Out", "System.Double", y1.ToString());
                m_log.LogParameter("Out", "System.Double", x2.ToString());
                m_log.LogParameter("Out", "System.Double", y2.ToString());
                m_log.LogParameter("Out", linearStyle);
                m_log.LogFunctionEnd("BSplineCurve2d.GetSegmentedStyle");
            }
        }

        /// <summary>
        /// Gets the segmented style at the given index with its curve parameters.
        /// </summary>
        public void GetSegmentedStyleByParameter(int index, out double p1, out double p2, out LinearStyle linearStyle)
        {
            p1 = 0d;
            p2 = 0d;
            linearStyle = null;

            if (m_bIsLogging)
            {
                m_log.LogFunctionStart("BSplineCurve2d.GetSegmentedStyleByParameter", this, 4);
                m_log.LogParameter("In", "System.Int32", index.ToString());
            }

            try
            {
                RadInterop.BSplineCurve2d oCurve = ComRadBSplineCurve2d;
                RadInterop.LinearStyle oComStyle = null;
                // Works like GetSegmentedStyle, but the style's ends come back as curve parameters
                // p1 and p2 instead of points.
                oCurve.GetSegmentedStyleByParameter(index, ref p1, ref p2, ref oComStyle);
                Marshal.ReleaseComObject(oComStyle);
                // Built with the same arguments as in GetSegmentedStyle, so both methods describe
                // the style at a given index the same way.
                linearStyle = new LinearStyle(OIDRoadmap, ComPersistKey, this.Document, RadInterop.ObjectType.igBsplineCurve2d, index);
                if (linearStyle == null)
                {
                    throw new Rad2dException("BSplineCurve2d.GetSegmentedStyleByParameter failed", m_log);
                }
            }
            catch (Exception e)
            {
                HandleRADError(e, "");
            }

            if (m_bIsLogging)
            {
                m_log.LogParameter("Out", "System.Double", p1.ToString());
                m_log.LogParameter("Out", "System.Double", p2.ToString());
                m_log.LogParameter("Out", linearStyle);
                m_log.LogFunctionEnd("BSplineCurve2d.GetSegmentedStyleByParameter");
            }
        }

        /// <summary>
        /// Gets the linear style of the curve.
        /// </summary>
        public LinearStyle LinearStyle
        {
            get
            {
                LinearStyle oLinearStyle = null;
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("BSplineCurve2d.LinearStyle", this, 1);
                }

                try
                {
                    // Passes 0 in the slot where the segmented-style getters pass a style index.
                    // Like those getters, it builds a new wrapper on every read.
                    oLinearStyle = new LinearStyle(OIDRoadmap, ComPersistKey, this.Document, RadInterop.ObjectType.igBsplineCurve2d, 0);
                    if (oLinearStyle == null)
                    {
                        throw new Rad2dException("BSplineCurve2d.LinearStyle failed", m_log);
                    }
                }
                catch (Exception e)
                {
                    HandleRADError(e, "");
                }

                if (m_bIsLogging)
                {
                    m_log.LogParameter("Return", oLinearStyle);
                    m_log.LogFunctionEnd("BSplineCurve2d.LinearStyle");
                }
                return oLinearStyle;
            }
        }

        /// <summary>
        /// Gets the number of nodes of the curve.
        /// </summary>
        public int NodeCount
        {
            get
            {
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("BSplineCurve2d.NodeCount", this, 1);
                }

                int iCount = 0;
                try
                {
                    // Read from the engine on every access and not cached here.
                    iCount = ComRadBSplineCurve2d.NodeCount;
                }
                catch (Exception e)
                {
                    HandleRADError(e, "");
                }

                if (m_bIsLogging)
                {
                    m_log.LogParameter("Return", "System.Int32", iCount.ToString());
                    m_log.LogFunctionEnd("BSplineCurve2d.NodeCount");
                }
                return iCount;
            }
        }

        /// <summary>
        /// Gets the order of the curve.
        /// </summary>
        public int Order
        {
            get
            {
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("BSplineCurve2d.Order", this, 1);
                }

                // Returned as 0 after a handled failure. A B-spline order is at least 1, so 0
                // marks that case.
                int iOrder = 0;
                try
                {
                    iOrder = ComRadBSplineCurve2d.Order;
                }
                catch (Exception e)
                {
                    HandleRADError(e, "");
                }

                if (m_bIsLogging)
                {
                    m_log.LogParameter("Return", "System.Int32", iOrder.ToString());
                    m_log.LogFunctionEnd("BSplineCurve2d.Order");
                }
                return iOrder;
            }
        }

        /// <summary>
        /// Gets the number of poles of the curve.
        /// </summary>
        public int PoleCount
        {
            get
            {
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("BSplineCurve2d.PoleCount", this, 1);
                }

                int iCount = 0;
                try
                {
                    iCount = ComRadBSplineCurve2d.PoleCount;
                }
                catch (Exception e)
                {
                    HandleRADError(e, "");
                }

                if (m_bIsLogging)
                {
                    m_log.LogParameter("Return", "System.Int32", iCount.ToString());
                    m_log.LogFunctionEnd("BSplineCurve2d.PoleCount");
                }
                return iCount;
            }
        }

        /// <summary>
        /// Gets the range box of the curve.
        /// </summary>
        public override void Range(out double xMinimum, out double yMinimum, out double xMaximum, out double yMaximum)
        {
            xMinimum = 0d;
            yMinimum = 0d;
            xMaximum = 0d;
            yMaximum = 0d;
            if (m_bIsLogging)
            {
                m_log.LogFunctionStart("BSplineCurve2d.Range", this, 4);
            }

            try
            {
                // The four bounds are filled by ref straight from the engine. The zeros above are
                // the starting values C# requires before out parameters can be passed by ref.
                ComRadBSplineCurve2d.Range(ref xMinimum, ref yMinimum, ref xMaximum, ref yMaximum);
            }
            catch (Exception e)
            {
                HandleRADError(e, "");
            }

            if (m_bIsLogging)
            {
                m_log.LogParameter("Out", "System.Double", xMinimum.ToString());
                m_log.LogParameter("Out", "System.Double", yMinimum.ToString());
                m_log.LogParameter("Out", "System.Double", xMaximum.ToString());
                m_log.LogParameter("Out", "System.Double", yMaximum.ToString());
                m_log.LogFunctionEnd("BSplineCurve2d.Range");
            }
        }

        /// <summary>
        /// Gets the relationships of the curve.
        /// </summary>
        public override Relationships2d Relationships
        {
            get
            {
                Relationships2d oRelationships = null;
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("BSplineCurve2d.Relationships", this, 1);
                }

                try
                {
                    // Built like AttributeSets, as a new wrapper from the roadmap, persist key,
                    // document and curve type on every read.
                    oRelationships = new Relationships2d(OIDRoadmap, ComPersistKey, this.Document, RadInterop.ObjectType.igBsplineCurve2d);
                    if (oRelationships == null)
                    {
                        throw new RAD2dNullReturned("Line2d.Relationships failed", m_log);
                    }
                }
                catch (Exception e)
                {
                    HandleRADError(e, "");
                }

                if (m_bIsLogging)
                {
                    m_log.LogParameter<DrawingObjectBase>("Return", oRelationships);
                    m_log.LogFunctionEnd("BSplineCurve2d.Relationships");
                }
                return oRelationships;
            }
        }

        /// <summary>
        /// Removes all segmented styles from the curve.
        /// </summary>
        public void RemoveAllSegmentedStyles()
        {
            if (ReadOnly)
            {
                return;
            }

            if (m_bIsLogging)
            {
                m_log.LogFunctionStart("BSplineCurve2d.RemoveAllSegmentedStyles", this, 1);
            }

            try
            {
                // Removes every segmented style in a single engine call rather than one index at a
                // time.
                ComRadBSplineCurve2d.RemoveAllSegmentedStyles();
            }
            catch (Exception e)
            {
                HandleRADError(e, "BSplineCurve2d.RemoveAllSegmentedStyles failed");
            }

            if (m_bIsLogging)
            {
                m_log.LogFunctionEnd("BSplineCurve2d.RemoveAllSegmentedStyles");
            }
        }

        /// <summary>
        /// Removes all segmented styles between two points on the curve.
        /// </summary>
        public void RemoveAllSegmentedStylesBetween(double x1, double y1, double x2, double y2)
        {
            if (ReadOnly)
            {
                return;
            }

            if (m_bIsLogging)
            {
                m_log.LogFunctionStart("BSplineCurve2d.RemoveAllSegmentedStylesBetween", this, 4);
                m_log.LogParameter("In", "System.Double", x1.ToString());
                m_log.LogParameter("In", "System.Double", y1.ToString());
                m_log.LogParameter("In", "System.Double", x2.ToString());
                m_log.LogParameter("In", "System.Double", y2.ToString());
            }

            try
            {
                // The two points are passed to the engine unchanged, and the engine decides which
                // styles lie between them.
                ComRadBSplineCurve2d.RemoveAllSegmentedStylesBetween(x1, y1, x2, y2);
            }
            catch (Exception e)
            {
                HandleRADError(e, "BSplineCurve2d.RemoveAllSegmentedStylesBetween failed");
            }

            if (m_bIsLogging)
            {
                m_log.LogFunctionEnd("BSplineCurve2d.RemoveAllSegmentedStylesBetween");
            }
        }

        /// <summary>
        /// Removes the segmented style at the given index.
        /// </summary>
        public void RemoveSegmentedStyle(int index)
        {
            if (ReadOnly)
            {
                return;
            }

            if (m_bIsLogging)
            {
                m_log.LogFunctionStart("BSplineCurve2d.RemoveSegmentedStyle", this, 1);
                m_log.LogParameter("In", "System.Double", index.ToString());
            }

            try
            {
                // The index addresses the same styles as GetSegmentedStyle and
                // SegmentedStyleCount. Range errors come from the engine.
                ComRadBSplineCurve2d.RemoveSegmentedStyle(index);
            }
            catch (Exception e)
            {
                HandleRADError(e, "BSplineCurve2d.RemoveSegmentedStyle failed");
            }

            if (m_bIsLogging)
            {
                m_log.LogFunctionEnd("BSplineCurve2d.RemoveSegmentedStyle");
            }
        }

        /// <summary>
        /// Scales the curve by the given factor.
        /// </summary>
        public void ScaleObject(double factor)
        {
            if (ReadOnly)
            {
                return;
            }

            if (m_bIsLogging)
            {
                m_log.LogFunctionStart("BSplineCurve2d.ScaleObject", this, 1);
                m_log.LogParameter("In", "System.Double", factor.ToString());
            }

            try
            {
                // The factor goes to the engine unchanged. No check is made here for zero or
                // negative values.
                ComRadBSplineCurve2d.ScaleObject(factor);
            }
            catch (Exception e)
            {
                HandleRADError(e, "");
            }

            if (m_bIsLogging)
            {
                m_log.LogFunctionEnd("BSplineCurve2d.ScaleObject");
            }
        }

        /// <summary>
        /// Gets the geometric scope of the curve.
        /// </summary>
        public Geom2dScopeConstants Scope
        {
            get
            {
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("BSplineCurve2d.Scope", this, 1);
                }

                // Unknown after a handled failure, like Form.
                Geom2dScopeConstants eScope = Geom2dScopeConstants.igGeom2dScopeUnknown;
                try
                {
                    eScope = (Valnovex.RAD2D.Geom2dScopeConstants)ComRadBSplineCurve2d.Scope;
                }
                catch (Exception e)
                {
                    HandleRADError(e, "");
                }

                if (m_bIsLogging)
                {
                    m_log.LogParameter("Return", eScope.GetType().ToString(), eScope.ToString());
                    m_log.LogFunctionEnd("BSplineCurve2d.Scope");
                }
                return eScope;
            }
        }

        /// <summary>
        /// Gets the number of segmented styles of the curve.
        /// </summary>
        public int SegmentedStyleCount
        {
            get
            {
                int iCount = 0;
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("BSplineCurve2d.SegmentedStyleCount", this, 1);
                }

                try
                {
                    // Read from the engine each time. It counts the styles that the index-taking
                    // style methods address.
                    iCount = ComRadBSplineCurve2d.SegmentedStyleCount;
                }
                catch (Exception e)
                {
                    HandleRADError(e, "");
                }

                if (m_bIsLogging)
                {
                    m_log.LogParameter("Return", "System.Int32", iCount.ToString());
                    m_log.LogFunctionEnd("BSplineCurve2d.SegmentedStyleCount");
                }
                return iCount;
            }
        }

        /// <summary>
        /// Sets the geometry of the curve.
        /// </summary>
        public void SetGeometry(BSplineCurveGeometry2d oBSplineCurveGeometry2d)
        {
            if (ReadOnly)
            {
                return;
            }

            if (m_bIsLogging)
            {
                m_log.LogFunctionStart("BSplineCurve2d.SetGeometry", this, 1);
                m_log.LogParameter("In", oBSplineCurveGeometry2d);
            }

            try
            {
                // The wrapper's internal COM geometry is handed to the engine. A null wrapper
                // throws here inside the try, which sends the error to HandleRADError.
                RadInterop.BSplineCurveGeometry2d oComGeometry = oBSplineCurveGeometry2d.GetInternalComRadBSplineCurveGeometry2d();
                ComRadBSplineCurve2d.SetGeometry(oComGeometry);
            }
            catch (Exception e)
            {
                HandleRADError(e, "");
            }

            if (m_bIsLogging)
            {
                m_log.LogFunctionEnd("BSplineCurve2d.SetGeometry");
            }
        }

        /// <summary>
        /// Moves the node at the given index.
        /// </summary>
        public void SetNode(int index, double x, double y)
        {
            if (ReadOnly)
            {
                return;
            }

            if (m_bIsLogging)
            {
                m_log.LogFunctionStart("BSplineCurve2d.SetNode", this, 3);
                m_log.LogParameter("In", "System.Int32", index.ToString());
                m_log.LogParameter("In", "System.Double", x.ToString());
                m_log.LogParameter("In", "System.Double", y.ToString());
            }

            try
            {
                ComRadBSplineCurve2d.SetNode(index, x, y);
            }
            catch (Exception e)
            {
                HandleRADError(e, "");
            }

            if (m_bIsLogging)
            {
                m_log.LogFunctionEnd("BSplineCurve2d.SetNode");
            }
        }

        /// <summary>
        /// Sets the order, poles, knots and weights of the curve.
        /// </summary>
        public void SetOrderPolesKnotsWeights(int Order, int NumPoles, ref double[] PoleArray, bool Periodic, double[] KnotArray, double[] WeightArray)
        {
            if (ReadOnly)
            {
                return;
            }

            if (m_bIsLogging)
            {
                m_log.LogFunctionStart("BSplineCurve2d.SetOrderPolesKnotsWeights", this, 6);
                m_log.LogParameter("In", "System.Int32", Order.ToString());
                m_log.LogParameter("In", "System.Int32", NumPoles.ToString());
                // Two values are logged per pole, so when logging is on PoleArray must hold at
                // least 2 * NumPoles doubles. Otherwise this loop throws outside the try, before
                // the engine is called. Example: NumPoles 3 logs six pole values.
                for (int i = 0; i < 2 * NumPoles; i++)
                {
                    m_log.LogParameter("In", "System.Double", PoleArray[i].ToString());
                }
                for (int i = 0; i < KnotArray.Length; i++)
                {
                    m_log.LogParameter("In", "System.Double", KnotArray[i].ToString());
                }
                // One weight is logged per pole, so WeightArray needs at least NumPoles entries
                // for this loop. KnotArray is logged at its full length.
                for (int i = 0; i < NumPoles; i++)
                {
                    m_log.LogParameter("In", "System.Double", WeightArray[i].ToString());
                }
                m_log.LogParameter("In", "System.Boolean", Periodic.ToString());
            }

            try
            {
                // PoleArray is passed by ref, so the engine may replace the caller's array
                // reference. The knot and weight arrays go in by value.
                ComRadBSplineCurve2d.SetOrderPolesKnotsWeights(Order, NumPoles, ref PoleArray, Periodic, KnotArray, WeightArray);
            }
            catch (Exception e)
            {
                HandleRADError(e, "");
            }

            if (m_bIsLogging)
            {
                m_log.LogFunctionEnd("BSplineCurve2d.SetOrderPolesKnotsWeights");
            }
        }

        /// <summary>
        /// Moves the pole at the given index.
        /// </summary>
        public void SetPole(int index, double x, double y)
        {
            if (ReadOnly)
            {
                return;
            }

            if (m_bIsLogging)
            {
                m_log.LogFunctionStart("BSplineCurve2d.SetPole", this, 3);
                m_log.LogParameter("In", "System.Int32", index.ToString());
                m_log.LogParameter("In", "System.Double", x.ToString());
                m_log.LogParameter("In", "System.Double", y.ToString());
            }

            try
            {
                ComRadBSplineCurve2d.SetPole(index, x, y);
            }
            catch (Exception e)
            {
                HandleRADError(e, "");
            }

            if (m_bIsLogging)
            {
                m_log.LogFunctionEnd("BSplineCurve2d.SetPole");
            }
        }

        /// <summary>
        /// Replaces the segmented style at the given index.
        /// </summary>
        public void SetSegmentedStyle(int index, LinearStyle linearStyle)
        {
            if (ReadOnly)
            {
                return;
            }

            if (m_bIsLogging)
            {
                m_log.LogFunctionStart("BSplineCurve2d.SetSegmentedStyle", this, 2);
                m_log.LogParameter("In", "System.Int32", index.ToString());
                m_log.LogParameter("In", linearStyle);
            }

            try
            {
                // A null style or a negative index is rejected before the engine is called. The
                // throw sits inside the try, so it goes to HandleRADError with the message given
                // below.
                if (linearStyle == null || index < 0)
                {
                    throw new RAD2dInvalidInput("Line2d.SetSegmentedStyle failed", m_log);
                }

                // The style goes to the engine as its raw COM object and is released afterwards,
                // as in AddSegmentedStyle.
                object oComStyle = linearStyle.ComRadObject;
                RadInterop.BSplineCurve2d oCurve = ComRadBSplineCurve2d;
                oCurve.SetSegmentedStyle(index, oComStyle);
                linearStyle.ReleaseComLinearStyle();
            }
            catch (Exception e)
            {
                HandleRADError(e, "BSplineCurve2d.SetSegmentedStyle failed");
            }

            if (m_bIsLogging)
            {
                m_log.LogFunctionEnd("BSplineCurve2d.SetSegmentedStyle");
            }
        }

        /// <summary>
        /// Trims the curve at the given point between two cutting objects.
        /// </summary>
        public void Trim(double x, double y, DrawingObjectBase cutObj1, DrawingObjectBase cutObj2)
        {
            if (ReadOnly)
            {
                return;
            }

            if (m_bIsLogging)
            {
                m_log.LogFunctionStart("BSplineCurve2d.Trim", this, 4);
                m_log.LogParameter("In", "System.Double", x.ToString());
                m_log.LogParameter("In", "System.Double", y.ToString());
                m_log.LogParameter("In", cutObj1);
                m_log.LogParameter("In", cutObj2);
            }

            try
            {
                // Both cutting objects go to the engine as raw COM objects. A null one throws here
                // inside the try.
                object oCut1 = cutObj1.ComRadObject;
                object oCut2 = cutObj2.ComRadObject;
                ComRadBSplineCurve2d.Trim(x, y, oCut1, oCut2);
            }
            catch (Exception e)
            {
                HandleRADError(e, "");
            }

            if (m_bIsLogging)
            {
                m_log.LogFunctionEnd("BSplineCurve2d.Trim");
            }
        }

        /// <summary>
        /// Gets the object type of the curve.
        /// </summary>
        public override ObjectType Type
        {
            get
            {
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("BSplineCurve2d.Type", this, 1);
                }

                // igUnknownType is returned after a handled failure. Otherwise the property gives
                // the type the live engine curve reports, not the type passed at construction.
                ObjectType eType = ObjectType.igUnknownType;
                try
                {
                    RadInterop.BSplineCurve2d oCurve = ComRadBSplineCurve2d;
                    eType = (Valnovex.RAD2D.ObjectType)oCurve.Type;
                }
                catch (Exception e)
                {
                    HandleRADError(e, "");
                }

                if (m_bIsLogging)
                {
                    m_log.LogParameter("Return", eType.GetType().ToString(), eType.ToString());
                    m_log.LogFunctionEnd("BSplineCurve2d.Type");
                }
                return eType;
            }
        }

        #endregion // Public methods and properties

        /// <summary>
        /// Releases the memory held by the object.
        /// </summary>
        internal override void Dispose()
        {
            // Explicit disposal runs the shared path with true, then stops the finalizer from
            // running it a second time.
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected override void Dispose(bool bDisposing)
        {
            // The guard ensures the base is disposed once, even if Dispose(bool) is reached more
            // than once for this instance.
            if (!m_bDisposed)
            {
                // Base disposal comes first and the flag is set after it. An exception from the
                // base therefore leaves the flag clear, and a later call tries again.
                base.Dispose(bDisposing);
                m_bDisposed = true;
            }
        }
    }
}
