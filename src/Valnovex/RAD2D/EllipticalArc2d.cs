/*
 * Exposes one elliptical-arc object of the drawing engine through a managed wrapper, and every
 * member follows the same path. It logs entry and inputs when logging is on, fetches the engine
 * object through ComRadEllipticalArc2d, and unwraps any wrapper arguments to their ComRadObject.
 * It then calls the matching engine member, sends any exception to HandleRADError, and logs
 * outputs on exit. Most mutating members return at once, with no logging, when ReadOnly is set.
 * Style, attribute-set and relationship results are built from OIDRoadmap, the cached
 * ComPersistKey, Document and the fixed object-type constant rather than from an engine reference.
 * Most segment-style indices are 0-based on this side and shifted up by one before they reach the
 * engine.
 */
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using Valnovex.RAD2D;
using Valnovex.RAD2D.Interop.RAD2D;
using Valnovex.RAD2D.Exceptions;

namespace Valnovex.RAD2D
{
    /// <summary>
    /// Members used here but not declared here come from the base class chain: ComRadObject, m_log,
    /// m_bIsLogging, ReadOnly, OIDRoadmap, Document, m_iComPersistKey and HandleRADError.
    /// </summary>
    public class EllipticalArc2d : DrawingObjectBaseEx
    {
        /// <summary>
        /// Engine object-type value passed as the parent type to every AttributeSets,
        /// Relationships2d and LinearStyle wrapper built in this class; the Type property reads the
        /// live type from the engine instead of using it.
        /// </summary>
        private const Interop.RAD2D.ObjectType EllipticalArcObjectType = Interop.RAD2D.ObjectType.igEllipticalArc2d;

        /// <summary>
        /// Set only after the first Dispose(bool) pass completes, so later calls from Dispose() or
        /// the finalizer skip both the local work and base.Dispose.
        /// </summary>
        private bool m_bDisposed = false;

        // Constructors and Finalizers.
        //----------------------------------------------------------------------------------
        internal EllipticalArc2d(Interop.RAD2D.EllipticalArc2d Elliparc, Interop.RAD2D.ObjectType radObjectType, string oidRoadmap, bool readOnlyFlag) : base(Elliparc, (ObjectType)radObjectType, oidRoadmap, readOnlyFlag)
        {

        }

        /// <summary>
        /// Runs on the finalizer thread only when Dispose() has not suppressed finalization, and
        /// passes false so the branch meant for managed objects is skipped, since those may already
        /// have been finalized.
        /// </summary>
        ~EllipticalArc2d()
        {
            Dispose(false);
        }

        // Internal Properties
        //----------------------------------------------------------------------------------
        private Interop.RAD2D.EllipticalArc2d ComRadEllipticalArc2d
        {
            // Casts the base ComRadObject on every access. A null reference becomes
            // Rad2dStalePointerException, and a reference of another engine type fails the cast
            // with InvalidCastException. Every caller in this class reads it inside a try block,
            // so both exceptions reach a catch rather than escaping straight to the user of the
            // wrapper.
            get
            {
                Interop.RAD2D.EllipticalArc2d thisEllipticalArc2d = (Interop.RAD2D.EllipticalArc2d)ComRadObject;
                if (thisEllipticalArc2d == null)
                {
                    throw new Rad2dStalePointerException("EllipticalArc2d is invalid/stale.");
                }
                return thisEllipticalArc2d;
            }
        }
        private int ComPersistKey
        {
            get
            {
                // m_iComPersistKey is both the cache and its own empty marker, where 0 means not
                // yet fetched. A key read as "1234" is stored as 1234, and later reads skip the
                // engine. A key that parses to 0 is stored as 0, so it is fetched again on every
                // access.
                if (m_iComPersistKey == 0)
                {
                    string persistKeyStr = null;
                    try
                    {
                        persistKeyStr = ComRadEllipticalArc2d.get_Key(false);
                    }
                    catch
                    {
                        // Any failure of the engine read, including the stale-pointer exception
                        // from ComRadEllipticalArc2d, is replaced by this exception, which is
                        // built only from a message and the logger, so the original exception
                        // object is not passed on.
                        throw new Rad2dExpectedObjectIsNullException("Could not get PersistKey from Com Object", m_log);
                    }

                    // TryParse writes 0 to the field whenever it fails, for example on null, on
                    // "12.5", or on "99999999999", which is outside Int32 range. A failed
                    // conversion therefore leaves the cache in its not-fetched state before the
                    // throw below.
                    bool conversionSuccessFlag = Int32.TryParse(persistKeyStr, out m_iComPersistKey);

                    if (conversionSuccessFlag == false)
                    {
                        throw new Rad2dExpectedObjectIsNullException("Could not get PersistKey from Com Object", m_log);
                    }
                }
                return m_iComPersistKey;
            }
        }

        // Public Methods
        //----------------------------------------------------------------------------------
        public void AddSegmentedStyle(double x1, double y1, double x2, double y2, LinearStyle linearStyle = null)
        {
            // Passes two points and an optional style to the engine's AddSegmentedStyle; a
            // read-only drawing returns at once, as in the other mutating members.
            if (ReadOnly) return;
            if (m_bIsLogging)
            {
                m_log.LogFunctionStart("EllipticalArc2d.AddSegmentedStyle", this, 5);
                m_log.LogParameter("In", "System.Double", x1.ToString());
                m_log.LogParameter("In", "System.Double", y1.ToString());
                m_log.LogParameter("In", "System.Double", x2.ToString());
                m_log.LogParameter("In", "System.Double", y2.ToString());
                m_log.LogParameter("In", linearStyle);
            }

            // Every engine interaction sits in this try block, so validation throws, stale-pointer
            // throws and engine errors all end up in the same catch below.
            try
            {
                Interop.RAD2D.EllipticalArc2d thisRadEllipArc2d = ComRadEllipticalArc2d;

                if (thisRadEllipArc2d == null)
                {
                    throw new Rad2dInvalidComObject("this.ComRadEllipticalArc2d returned null COM object", m_log);
                }

                if (linearStyle == null)
                {
                    // With no style given, Missing.Value is sent in the style position, so the COM
                    // call is made as if that optional argument had been left out.
                    thisRadEllipArc2d.AddSegmentedStyle(x1, y1, x2, y2, System.Reflection.Missing.Value);
                }
                else
                {
                    Interop.RAD2D.LinearStyle comLinearStyle = null;

                    // Unwraps the caller's LinearStyle to its engine object; a null result is
                    // reported as an invalid COM object instead of being passed to the engine as
                    // null.
                    comLinearStyle = linearStyle.ComRadObject;

                    if (comLinearStyle == null)
                    {
                        throw new Rad2dInvalidComObject("ComRadLinearStyle returned null COM object", m_log);
                    }

                    thisRadEllipArc2d.AddSegmentedStyle(x1, y1, x2, y2, comLinearStyle);
                }
            }
            catch (Exception e)
            {
                // HandleRADError receives every failure with a per-method message; if it returns
                // instead of throwing, control carries on through finally to the exit log.
                HandleRADError(e, "Error in EllipticalArc2d.AddSegmentedStyle wrapper method");
            }
            finally
            {
                // Runs whether the engine call succeeded, failed, or was never reached, so
                // ReleaseComLinearStyle is applied to every style the caller supplied to this
                // method.
                if (linearStyle != null)
                {
                    linearStyle.ReleaseComLinearStyle();
                }
            }

            if (m_bIsLogging)
            {
                m_log.LogFunctionEnd("EllipticalArc2d.AddSegmentedStyle");
            }

        }

        /// <summary>
        /// Same flow as AddSegmentedStyle, but the span is given as two numbers, p1 and p2, and a
        /// style is required: a null style raises RAD2dInvalidInput before anything is unwrapped.
        /// A read-only drawing returns at once here too.
        /// </summary>
        public void AddSegmentedStyleByParameter(double p1, double p2, LinearStyle linearStyle)
        {
            if (ReadOnly) return;
            if (m_bIsLogging)
            {
                m_log.LogFunctionStart("EllipticalArc2d.AddSegmentedStyleByParameter", this, 5);
                m_log.LogParameter("In", "System.Double", p1.ToString());
                m_log.LogParameter("In", "System.Double", p2.ToString());
                m_log.LogParameter("In", linearStyle);
            }

            try
            {
                Interop.RAD2D.EllipticalArc2d thisRadEllipArc2d = ComRadEllipticalArc2d;
                Interop.RAD2D.LinearStyle comLinearStyle = null;

                if (thisRadEllipArc2d == null)
                {
                    throw new Rad2dInvalidComObject("this.ComRadEllipticalArc2d returned null COM object", m_log);
                }

                if (linearStyle == null)
                {
                    throw new RAD2dInvalidInput("LinearStyle object is null", m_log);
                }

                comLinearStyle = linearStyle.ComRadObject;

                if (comLinearStyle == null)
                {
                    throw new Rad2dInvalidComObject("ComRadObject returned null COM object", m_log);
                }

                thisRadEllipArc2d.AddSegmentedStyleByParameter(p1, p2, comLinearStyle);
            }
            catch (Exception e)
            {
                HandleRADError(e, "Error in EllipticalArc2d.AddSegmentedStyleByParameter wrapper method");
            }
            finally
            {
                // The null test is needed because linearStyle is still null in finally when the
                // invalid-input throw above was taken.
                if (linearStyle != null)
                {
                    linearStyle.ReleaseComLinearStyle();
                }
            }

            if (m_bIsLogging)
            {
                m_log.LogFunctionEnd("EllipticalArc2d.AddSegmentedStyleByParameter");
            }

        }

        /// <summary>
        /// Builds a new AttributeSets on every read from the roadmap, the cached persist key, the
        /// document and the type constant; this getter makes no engine call of its own apart from a
        /// first ComPersistKey fetch. If the key cannot be read and HandleRADError returns, null is
        /// returned.
        /// </summary>
        public override AttributeSets AttributeSets
        {
            get
            {
                AttributeSets AttrSet = null;

                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("EllipticalArc2d.AttributeSets", this, 1);
                }

                try
                {
                    AttrSet = new AttributeSets(OIDRoadmap, ComPersistKey, Document, EllipticalArcObjectType);
                }
                catch (Exception e)
                {
                    HandleRADError(e, "Error in EllipticalArc2d.AttributeSets wrapper method");
                }

                if (m_bIsLogging)
                {
                    m_log.LogParameter("Return", AttrSet);
                    m_log.LogFunctionEnd("EllipticalArc.AttributeSets");
                }

                return AttrSet;
            }
        }

        /// <summary>
        /// Reads the engine's controlling segment style and returns the engine object itself, typed
        /// as object. A null from the engine is treated as an error, so a successful read never
        /// yields null. After a failure that HandleRADError lets return, the result is null.
        /// </summary>
        public object ControllingSegmentedStyle
        {
            get
            {
                LinearStyle LinStyle = null;
                object ComLinStyle = null;

                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("EllipticalArc2d.ControllingSegmentedStyle", this, 1);
                }

                try
                {
                    Interop.RAD2D.EllipticalArc2d thisRadEllipArc2d = ComRadEllipticalArc2d;

                    if (thisRadEllipArc2d == null)
                    {
                        throw new Rad2dInvalidComObject("this.ComRadEllipticalArc2d returned null COM object", m_log);
                    }

                    ComLinStyle = thisRadEllipArc2d.ControllingSegmentedStyle;

                    if (ComLinStyle == null)
                    {
                        throw new Rad2dInvalidComObject("ControllingSegmentedStyle returned null COM object", m_log);
                    }

                    // The cast to the interop LinearStyle throws InvalidCastException if the
                    // engine returned another kind of object, and that sends the call to
                    // HandleRADError.
                    LinStyle = new LinearStyle((Interop.RAD2D.LinearStyle)ComLinStyle);
                }
                catch (Exception e)
                {
                    HandleRADError(e, "Error in EllipticalArc2d.ControllingSegmentedStyle wrapper method");
                }

                if (m_bIsLogging)
                {
                    m_log.LogParameter("Return", ComLinStyle);
                    m_log.LogFunctionEnd("EllipticalArc2d.ControllingSegmentedStyle");
                }

                return ComLinStyle;
            }
        }

        /// <summary>
        /// Corner-trims this arc against targetObj, passing the keep point for this arc and the
        /// keep point for the target to the engine unchanged. On a read-only drawing the whole
        /// call, logging included, is skipped. The target is checked before this arc is fetched, so
        /// a null target is reported as invalid input even when this arc is stale.
        /// </summary>
        public void CornerTrim(double xKeep, double yKeep, DrawingObjectBase targetObj, double xTargetKeep, double yTargetKeep)
        {
            if (!ReadOnly)
            {
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("EllipticalArc2d.CornerTrim", this, 5);
                    m_log.LogParameter("In", "System.Double", xKeep.ToString());
                    m_log.LogParameter("In", "System.Double", yKeep.ToString());
                    m_log.LogParameter("In", targetObj);
                    m_log.LogParameter("In", "System.Double", xTargetKeep.ToString());
                    m_log.LogParameter("In", "System.Double", yTargetKeep.ToString());
                }

                try
                {
                    if (targetObj == null)
                    {
                        throw new RAD2dInvalidInput("Input parameter target object is null", m_log);
                    }

                    // Only the target's engine object is sent to the engine; its type is not
                    // checked here, so any drawing wrapper is accepted.
                    object comTargetObj = targetObj.ComRadObject;

                    if (comTargetObj == null)
                    {
                        throw new Rad2dInvalidComObject("object retrieved from COM is null", m_log);
                    }

                    Interop.RAD2D.EllipticalArc2d thisRadEllipArc2d = ComRadEllipticalArc2d;

                    if (thisRadEllipArc2d == null)
                    {
                        throw new Rad2dInvalidComObject("this.ComRadEllipticalArc2d returned null COM object", m_log);
                    }

                    thisRadEllipArc2d.CornerTrim(xKeep, yKeep, comTargetObj, xTargetKeep, yTargetKeep);
                }
                catch (Exception e)
                {
                    HandleRADError(e, "Error in EllipticalArc2d.CornerTrim wrapper method");
                }

                if (m_bIsLogging)
                {
                    m_log.LogFunctionEnd("EllipticalArc2d.CornerTrim");
                }
            }
        }

        /// <summary>
        /// Extends this arc toward targetObj, passing (x, y) to the engine unchanged. No ReadOnly
        /// check is made, so it also runs on read-only drawings. A null target, or a target without
        /// an engine object, is rejected before this arc is fetched.
        /// </summary>
        public void Extend(double x, double y, DrawingObjectBase targetObj)
        {
            if (m_bIsLogging)
            {
                m_log.LogFunctionStart("EllipticalArc2d.Extend", this, 3);
                m_log.LogParameter("In", "System.Double", x.ToString());
                m_log.LogParameter("In", "System.Double", y.ToString());
                m_log.LogParameter("In", targetObj);
            }

            try
            {
                if (targetObj == null)
                {
                    throw new RAD2dInvalidInput("Input parameter targetobject is null", m_log);
                }

                object comTargetObj = targetObj.ComRadObject;

                if (comTargetObj == null)
                {
                    throw new Rad2dInvalidComObject("COMRADobject is null ", m_log);
                }

                Interop.RAD2D.EllipticalArc2d thisRadEllipArc2d = ComRadEllipticalArc2d;

                if (thisRadEllipArc2d == null)
                {
                    throw new Rad2dInvalidComObject("object retrieved from COM is null", m_log);
                }

                thisRadEllipArc2d.Extend(x, y, comTargetObj);
            }
            catch (Exception e)
            {
                HandleRADError(e, "Error in EllipticalArc2d.Extend wrapper method");
            }

            if (m_bIsLogging)
            {
                m_log.LogFunctionEnd("EllipticalArc2d.Extend");
            }

        }

        /// <summary>
        /// Outputs start at 0.0 for two reasons: C# requires out parameters to be assigned on every
        /// path, and the engine writes through ref. If the call fails and HandleRADError returns,
        /// the caller gets (0, 0), which looks the same as a real center at the origin.
        /// </summary>
        public void GetCenterPoint(out double x, out double y)
        {
            x = 0.0;
            y = 0.0;

            if (m_bIsLogging)
            {
                m_log.LogFunctionStart("EllipticalArc2d.GetCenterPoint", this, 2);
            }

            try
            {
                Interop.RAD2D.EllipticalArc2d thisRadEllipArc2d = ComRadEllipticalArc2d;

                if (ComRadEllipticalArc2d == null)
                {
                    throw new Rad2dInvalidComObject("this.ComRadEllipticalArc2d returned null COM object", m_log);
                }

                thisRadEllipArc2d.GetCenterPoint(ref x, ref y);
            }
            catch (Exception e)
            {
                HandleRADError(e, "Error in EllipticalArc2d.GetCenterPoint wrapper method");
            }

            if (m_bIsLogging)
            {
                m_log.LogParameter("Out", "System.Double", x.ToString());
                m_log.LogParameter("Out", "System.Double", y.ToString());
                m_log.LogFunctionEnd("EllipticalArc2d.GetCenterPoint");
            }

        }

        /// <summary>
        /// Same pattern as GetCenterPoint: the engine fills x and y by reference, and both stay 0.0
        /// when the read fails.
        /// </summary>
        public void GetEndPoint(out double x, out double y)
        {
            x = 0.0;
            y = 0.0;

            if (m_bIsLogging)
            {
                m_log.LogFunctionStart("EllipticalArc2d.GetEndPoint", this, 2);
            }

            try
            {
                Interop.RAD2D.EllipticalArc2d thisRadEllipArc2d = ComRadEllipticalArc2d;

                if (ComRadEllipticalArc2d == null)
                {
                    throw new Rad2dInvalidComObject("this.ComRadEllipticalArc2d returned null COM object", m_log);
                }

                thisRadEllipArc2d.GetEndPoint(ref x, ref y);
            }
            catch (Exception e)
            {
                HandleRADError(e, "Error in EllipticalArc2d.GetEndPoint wrapper method");
            }

            if (m_bIsLogging)
            {
                m_log.LogParameter("Out", "System.Double", x.ToString());
                m_log.LogParameter("Out", "System.Double", y.ToString());
                m_log.LogFunctionEnd("EllipticalArc2d.GetEndPoint");
            }

        }

        /// <summary>
        /// Asks the engine for the arc's geometry object and wraps it in a new
        /// EllipticalArcGeometry2d, so each call returns a separate wrapper. A null engine result
        /// is treated as an error, and null is returned when HandleRADError returns.
        /// </summary>
        public EllipticalArcGeometry2d GetGeometry()
        {
            EllipticalArcGeometry2d ellParc2diGeom = null;

            if (m_bIsLogging)
            {
                m_log.LogFunctionStart("EllipticalArc2d.GetEndPoint", this, 1);
            }

            try
            {

                Interop.RAD2D.EllipticalArc2d thisRadEllipArc2d = ComRadEllipticalArc2d;

                if (ComRadEllipticalArc2d == null)
                {
                    throw new Rad2dInvalidComObject("this.ComRadEllipticalArc2d returned null COM object", m_log);
                }

                Interop.RAD2D.EllipticalArcGeometry2d comEllParc2diGeom = thisRadEllipArc2d.GetGeometry();

                if (comEllParc2diGeom == null)
                {
                    throw new Rad2dInvalidComObject("GetGeometry returned null COM object", m_log);
                }

                ellParc2diGeom = new EllipticalArcGeometry2d(comEllParc2diGeom);
            }
            catch (Exception e)
            {
                HandleRADError(e, "Error in EllipticalArc2d.GetGeometry wrapper method");
            }

            if (m_bIsLogging)
            {
                m_log.LogParameter("Return", ellParc2diGeom);
                m_log.LogFunctionEnd("EllipticalArc2d.GetEndPoint");
            }

            return ellParc2diGeom;
        }

        /// <summary>
        /// Reads one key point, passing index to the engine exactly as given. The igNullKeyPoint
        /// and igHandleNone defaults are what the caller sees after a failed read that
        /// HandleRADError lets return. z is passed by reference alongside x and y and stays 0.0 on
        /// failure.
        /// </summary>
        public override void GetKeyPoint(int index, out Double x, out Double y, out Double z, out KeyPointType keyPointType, out HandleType handleType)
        {
            x = 0.0;
            y = 0.0;
            z = 0.0;
            keyPointType = KeyPointType.igNullKeyPoint;
            handleType = HandleType.igHandleNone;

            if (m_bIsLogging)
            {
                m_log.LogFunctionStart("EllipticalArc2d.GetKeyPoint", this, 6);
                m_log.LogParameter("In", "System.Int32", index.ToString());
            }

            try
            {
                Interop.RAD2D.EllipticalArc2d thisRadEllipArc2d = ComRadEllipticalArc2d;

                if (ComRadEllipticalArc2d == null)
                {
                    throw new Rad2dInvalidComObject("this.ComRadEllipticalArc2d returned null COM object", m_log);
                }

                Interop.RAD2D.KeyPointType comKeyPointType = default(Interop.RAD2D.KeyPointType);
                Interop.RAD2D.HandleType comHandleType = default(Interop.RAD2D.HandleType);
                thisRadEllipArc2d.GetKeyPoint(index, ref x, ref y, ref z, ref comKeyPointType, ref comHandleType);
                keyPointType = (KeyPointType)comKeyPointType;
                handleType = (HandleType)comHandleType;
            }
            catch (Exception e)
            {
                HandleRADError(e, "Error in EllipticalArc2d.GetKeyPoint wrapper method");
            }

            if (m_bIsLogging)
            {
                m_log.LogParameter("Out", "System.Double", x.ToString());
                m_log.LogParameter("Out", "System.Double", y.ToString());
                m_log.LogParameter("Out", "System.Double", z.ToString());
                m_log.LogParameter("Out", keyPointType.GetType().ToString(), keyPointType.ToString());
                m_log.LogParameter("Out", handleType.GetType().ToString(), handleType.ToString());
                m_log.LogFunctionEnd("EllipticalArc2d.GetKeyPoint");
            }

        }

        /// <summary>
        /// Passes x and y by reference to the engine's GetMajorAxis; both stay 0.0 on failure.
        /// </summary>
        public void GetMajorAxis(out double x, out double y)
        {
            x = 0.0;
            y = 0.0;

            if (m_bIsLogging)
            {
                m_log.LogFunctionStart("EllipticalArc2d.GetMajorAxis", this, 2);
            }

            try
            {
                Interop.RAD2D.EllipticalArc2d thisRadEllipArc2d = ComRadEllipticalArc2d;

                if (ComRadEllipticalArc2d == null)
                {
                    throw new Rad2dInvalidComObject("this.ComRadEllipticalArc2d returned null COM object", m_log);
                }

                thisRadEllipArc2d.GetMajorAxis(ref x, ref y);
            }
            catch (Exception e)
            {
                HandleRADError(e, "Error in EllipticalArc2d.GetMajorAxis wrapper method");
            }

            if (m_bIsLogging)
            {
                m_log.LogParameter("Out", "System.Double", x.ToString());
                m_log.LogParameter("Out", "System.Double", y.ToString());
                m_log.LogFunctionEnd("EllipticalArc2d.GetMajorAxis");
            }

        }

        /// <summary>
        /// Mirror of GetMajorAxis for the minor axis; x and y stay 0.0 on failure.
        /// </summary>
        public void GetMinorAxis(out double x, out double y)
        {
            x = 0.0;
            y = 0.0;

            if (m_bIsLogging)
            {
                m_log.LogFunctionStart("EllipticalArc2d.GetMinorAxis", this, 2);
            }

            try
            {
                Interop.RAD2D.EllipticalArc2d thisRadEllipArc2d = ComRadEllipticalArc2d;

                if (ComRadEllipticalArc2d == null)
                {
                    throw new Rad2dInvalidComObject("this.ComRadEllipticalArc2d returned null COM object", m_log);
                }

                thisRadEllipArc2d.GetMinorAxis(ref x, ref y);
            }
            catch (Exception e)
            {
                HandleRADError(e, "Error in EllipticalArc2d.GetMinorAxis wrapper method");
            }

            if (m_bIsLogging)
            {
                m_log.LogParameter("Out", "System.Double", x.ToString());
                m_log.LogParameter("Out", "System.Double", y.ToString());
                m_log.LogFunctionEnd("EllipticalArc2d.GetMinorAxis");
            }

        }

        /// <summary>
        /// Sends the engine a point plus the engine objects of every wrapper in
        /// IntersectingObjectsArray. It gets back start and end points and start and end cut
        /// objects. The cut objects come back as engine references and are mapped to wrappers
        /// through ApplicationStarter.WrapperCacheManager, so the caller receives DrawingObjectBase
        /// instances typed as object. A null collection fails at Count with NullReferenceException,
        /// which goes to HandleRADError.
        /// </summary>
        public void GetSegmentIntersections(double x, double y, Collection<DrawingObjectBase> IntersectingObjectsArray,
            out double startX, out double startY, out double endX, out double endY, out object startCutObject, out object endCutObject)
        {
            startX = 0.0;
            startY = 0.0;
            endX = 0.0;
            endY = 0.0;
            startCutObject = null;
            endCutObject = null;

            if (m_bIsLogging)
            {
                m_log.LogFunctionStart("EllipticalArc2d.GetSegmentIntersections", this, 10);
                m_log.LogParameter("In", "System.Double", x.ToString());
                m_log.LogParameter("In", "System.Double", y.ToString());
                m_log.LogParameter("In", IntersectingObjectsArray);
            }

            try
            {
                // The array is sized from Count and filled in collection order, so element i
                // belongs to the i-th wrapper. Three wrappers give a three-element array and a
                // count of 3; an empty collection sends an empty array and a count of 0.
                object[] intObjArray = new object[IntersectingObjectsArray.Count];

                object comStartCutObject = null;
                object comEndCutObject = null;

                int i = 0;
                foreach (DrawingObjectBase drawingObj in IntersectingObjectsArray)
                {
                    // Each element is the wrapper's engine object exactly as returned, null
                    // included.
                    intObjArray[i++] = drawingObj.ComRadObject;

                    if (m_bIsLogging)
                    {
                        m_log.LogParameter("In", drawingObj);
                    }
                }

                Interop.RAD2D.EllipticalArc2d thisRadEllipArc2d = ComRadEllipticalArc2d;

                if (thisRadEllipArc2d == null)
                {
                    throw new Rad2dInvalidComObject("this.ComRadEllipticalArc2d returned null COM object", m_log);
                }

                thisRadEllipArc2d.GetSegmentIntersections(x, y, IntersectingObjectsArray.Count, intObjArray,
                                                          ref startX, ref startY, ref endX, ref endY,
                                                          ref comStartCutObject, ref comEndCutObject);

                // The cast throws InvalidCastException if the cache returns something other than a
                // DrawingObjectBase. A null result casts to null and is rejected just below, so a
                // successful call always yields two non-null cut objects.
                startCutObject = (DrawingObjectBase)ApplicationStarter.WrapperCacheManager.GetWrappedObject(comStartCutObject);
                endCutObject = (DrawingObjectBase)ApplicationStarter.WrapperCacheManager.GetWrappedObject(comEndCutObject);

                if (startCutObject == null)
                {
                    throw new Rad2dInvalidComObject("EllipticalArc2d.GetSegmentIntersections wrapper method failed : GetSegmentIntersections returned null StartCut object", m_log);
                }

                if (endCutObject == null)
                {
                    throw new Rad2dInvalidComObject("EllipticalArc2d.GetSegmentIntersections wrapper method failed : GetSegmentIntersections returned null EndCut object", m_log);
                }
            }
            catch (Exception e)
            {
                HandleRADError(e, "Error in EllipticalArc2d.GetSegmentIntersections wrapper method");
            }

            if (m_bIsLogging)
            {
                m_log.LogParameter("Out", "System.Double", startX.ToString());
                m_log.LogParameter("Out", "System.Double", startY.ToString());
                m_log.LogParameter("Out", "System.Double", endX.ToString());
                m_log.LogParameter("Out", "System.Double", endY.ToString());
                m_log.LogParameter("Out", startCutObject);
                m_log.LogParameter("Out", endCutObject);
                m_log.LogFunctionEnd("EllipticalArc2d.GetSegmentIntersections");
            }

        }

        /// <summary>
        /// Takes a 0-based index and adds one before calling the engine, so index 0 reads the
        /// engine's segment style 1. The engine's style object is used only to confirm that one
        /// exists, and is released at once. The returned LinearStyle is built from roadmap, persist
        /// key, document, the type constant and the shifted index.
        /// </summary>
        public void GetSegmentedStyle(int index, out double x1, out double y1, out double x2, out double y2, out LinearStyle linearStyle)
        {
            x1 = 0.0;
            y1 = 0.0;
            x2 = 0.0;
            y2 = 0.0;
            linearStyle = null;

            if (m_bIsLogging)
            {
                m_log.LogFunctionStart("EllipticalArc2d.GetSegmentedStyle", this, 6);
                m_log.LogParameter("In", "System.Int32", index.ToString());
            }

            try
            {
                Interop.RAD2D.EllipticalArc2d thisRadEllipArc2d = ComRadEllipticalArc2d;
                Interop.RAD2D.LinearStyle comLinearStyle = null;

                if (thisRadEllipArc2d == null)
                {
                    throw new Rad2dInvalidComObject("this.ComRadEllipticalArc2d returned null COM object", m_log);
                }

                // Example: a caller index of 2 becomes 3 here, and that same 3 is stored in the
                // returned LinearStyle, so the wrapper carries the engine's 1-based number.
                index = index + 1;

                thisRadEllipArc2d.GetSegmentedStyle(index, ref x1, ref y1, ref x2, ref y2, ref comLinearStyle);

                if (comLinearStyle == null)
                {
                    throw new Rad2dInvalidComObject("ComRadLinearStyle returned null COM object", m_log);
                }

                // Marshal.ReleaseComObject decrements the runtime callable wrapper's reference
                // count, so this temporary engine reference is dropped before the method returns.
                int iRef = Marshal.ReleaseComObject(comLinearStyle);

                linearStyle = new LinearStyle(OIDRoadmap, ComPersistKey, Document, EllipticalArcObjectType, index);
            }
            catch (Exception e)
            {
                HandleRADError(e, "Error in EllipticalArc2d.GetSegmentedStyle wrapper method");
            }

            if (m_bIsLogging)
            {
                m_log.LogParameter("Out", "System.Double", x1.ToString());
                m_log.LogParameter("Out", "System.Double", y1.ToString());
                m_log.LogParameter("Out", "System.Double", x2.ToString());
                m_log.LogParameter("Out", "System.Double", y2.ToString());
                m_log.LogParameter("Out", linearStyle);
                m_log.LogFunctionEnd("EllipticalArc2d.GetSegmentedStyle");
            }

        }

        /// <summary>
        /// Reads the p1, p2 pair and the style of one segment style. Here the index goes to the
        /// engine, and into the returned LinearStyle, exactly as passed with no shift, so index 1
        /// reaches the engine as 1. The engine's style object is released at once, as in
        /// GetSegmentedStyle.
        /// </summary>
        public void GetSegmentedStyleByParameter(int index, out double p1, out double p2, out LinearStyle linearStyle)
        {
            p1 = 0.0;
            p2 = 0.0;
            linearStyle = null;

            if (m_bIsLogging)
            {
                m_log.LogFunctionStart("EllipticalArc2d.GetSegmentedStyleByParameter", this, 4);
                m_log.LogParameter("In", "System.Int32", index.ToString());
            }

            try
            {

                Interop.RAD2D.EllipticalArc2d thisRadEllipArc2d = ComRadEllipticalArc2d;

                if (thisRadEllipArc2d == null)
                {
                    throw new Rad2dInvalidComObject("this.ComRadEllipticalArc2d returned null COM object", m_log);
                }

                Interop.RAD2D.LinearStyle comLinearStyle = null;

                thisRadEllipArc2d.GetSegmentedStyleByParameter(index, ref p1, ref p2, ref comLinearStyle);

                if (comLinearStyle == null)
                {
                    throw new Rad2dInvalidComObject("ComRadLinearStyle returned null COM object", m_log);
                }

                int iRef = Marshal.ReleaseComObject(comLinearStyle);

                linearStyle = new LinearStyle(OIDRoadmap, ComPersistKey, Document, EllipticalArcObjectType, index);
            }
            catch (Exception e)
            {
                HandleRADError(e, "Error in EllipticalArc2d.GetSegmentedStyleByParameter wrapper method");
            }

            if (m_bIsLogging)
            {
                m_log.LogParameter("Out", "System.Double", p1.ToString());
                m_log.LogParameter("Out", "System.Double", p2.ToString());
                m_log.LogParameter("Out", linearStyle);
                m_log.LogFunctionEnd("EllipticalArc2d.GetSegmentedStyleByParameter");
            }

        }

        /// <summary>
        /// Calls the engine through ComRadEllipticalArc2d directly, relying on that getter's
        /// stale-pointer exception rather than a separate null check; x and y stay 0.0 on failure.
        /// </summary>
        public void GetStartPoint(out double x, out double y)
        {
            x = 0.0;
            y = 0.0;

            if (m_bIsLogging)
            {
                m_log.LogFunctionStart("EllipticalArc2d.GetStartPoint", this, 2);
            }

            try
            {
                ComRadEllipticalArc2d.GetStartPoint(ref x, ref y);
            }
            catch (Exception e)
            {
                HandleRADError(e, "Error in EllipticalArc2d.GetSegmentedStyleByParameter wrapper method");
            }

            if (m_bIsLogging)
            {
                m_log.LogParameter("Out", "System.Double", x.ToString());
                m_log.LogParameter("Out", "System.Double", y.ToString());
                m_log.LogFunctionEnd("EllipticalArc2d.GetStartPoint");
            }

        }

        /// <summary>
        /// Asks the engine directly, passing the set name unchanged. false is returned both when
        /// the set is absent and when the call fails and HandleRADError returns.
        /// </summary>
        public override bool IsAttributeSetPresent(string sAttributeSetName)
        {
            bool presentAttrSet = false;

            if (m_bIsLogging)
            {
                m_log.LogFunctionStart("EllipticalArc2d.IsAttributeSetPresent", this, 2);
                m_log.LogParameter("In", "System.String", sAttributeSetName);
            }

            try
            {
                presentAttrSet = ComRadEllipticalArc2d.get_IsAttributeSetPresent(sAttributeSetName);
            }
            catch (Exception e)
            {
                HandleRADError(e, "Error in EllipticalArc2d.IsAttributeSetPresent wrapper method");
            }

            if (m_bIsLogging)
            {
                m_log.LogParameter("Return", "System.Boolean", presentAttrSet.ToString());
                m_log.LogFunctionEnd("EllipticalArc2d.IsAttributeSetPresent");
            }

            return presentAttrSet;
        }

        /// <summary>
        /// Example: a base Index of 4 reads as 3 here, and a base Index of 0 would read as -1.
        /// </summary>
        public override Int32 Index
        {
            // In this case Com index is 1-based, while index we want is 0-based.
            get { return base.Index - 1; }

        }

        /// <summary>
        /// The getter starts from a single space, not null or an empty string, so a failed read
        /// returns " " once HandleRADError returns. The setter passes value to the engine
        /// unchanged, and on read-only drawings it is skipped entirely, with no logging.
        /// </summary>
        public override String Layer
        {
            get
            {
                String layer = " ";

                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("EllipticalArc2d.Layer", this, 1);
                }

                try
                {
                    Interop.RAD2D.EllipticalArc2d thisRadEllipArc2d = ComRadEllipticalArc2d;

                    if (thisRadEllipArc2d == null)
                    {
                        throw new Rad2dInvalidComObject("this.ComRadEllipticalArc2d returned null COM object", m_log);
                    }

                    layer = thisRadEllipArc2d.Layer;
                }
                catch (Exception e)
                {
                    HandleRADError(e, "Error in EllipticalArc2d.Layer wrapper get method");
                }

                if (m_bIsLogging)
                {
                    m_log.LogParameter("Return", "System.String", layer);
                    m_log.LogFunctionEnd("EllipticalArc2d.Layer");
                }

                return layer;
            }

            set
            {
                if (!ReadOnly)
                {
                    if (m_bIsLogging)
                    {
                        m_log.LogFunctionStart("EllipticalArc2d.Layer", this, 1);
                        m_log.LogParameter("In", "System.String", value);
                    }

                    try
                    {
                        Interop.RAD2D.EllipticalArc2d thisRadEllipArc2d = ComRadEllipticalArc2d;

                        if (thisRadEllipArc2d == null)
                        {
                            throw new Rad2dInvalidComObject("this.ComRadEllipticalArc2d returned null COM object", m_log);
                        }

                        thisRadEllipArc2d.Layer = value;
                    }
                    catch (Exception e)
                    {
                        HandleRADError(e, "Error in EllipticalArc2d.Layer wrapper set method");
                    }

                    if (m_bIsLogging)
                    {
                        m_log.LogFunctionEnd("EllipticalArc2d.Layer");
                    }

                }
            }
        }

        /// <summary>
        /// The getter never hands out the engine's style object. It builds a new LinearStyle from
        /// roadmap, persist key, document and the type constant with index 0, while styles from
        /// GetSegmentedStyle carry the shifted segment index.
        /// </summary>
        public LinearStyle LinearStyle
        {
            get
            {
                LinearStyle linearStyle = null;

                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("EllipticalArc2d.LinearStyle", this, 1);
                }

                try
                {
                    Interop.RAD2D.EllipticalArc2d thisRadEllipArc2d = ComRadEllipticalArc2d;

                    if (thisRadEllipArc2d == null)
                    {
                        throw new Rad2dInvalidComObject("this.ComRadEllipticalArc2d returned null COM object", m_log);
                    }
                    Interop.RAD2D.ObjectType parentType = EllipticalArcObjectType;

                    if (parentType == 0)
                    {
                        throw new Rad2dInvalidComObject("ParentType returned from the RAD2D objecttype is null", m_log);
                    }

                    linearStyle = new LinearStyle(OIDRoadmap, ComPersistKey, Document, parentType, 0);

                    if (linearStyle == null)
                    {
                        throw new Rad2dExpectedObjectIsNullException("LinearStyle returned null object", m_log);
                    }
                }
                catch (Exception e)
                {
                    HandleRADError(e, "Error in EllipticalArc2d.LinearStyle wrapper method");
                }

                if (m_bIsLogging)
                {
                    m_log.LogParameter("Return", linearStyle);
                    m_log.LogFunctionEnd("EllipticalArc2d.LinearStyle");
                }

                return linearStyle;
            }

            // Gives the arc the engine object of value, then calls ReleaseComLinearStyle on value
            // in finally, whether or not that succeeded. A null value fails at value.ComRadObject
            // with NullReferenceException, which goes to HandleRADError; the null test in finally
            // keeps the release step from failing the same way.
            set
            {
                if (!ReadOnly)
                {
                    if (m_bIsLogging)
                    {
                        m_log.LogFunctionStart("EllipticalArc2d.LinearStyle", this, 1);
                        m_log.LogParameter("In", value);
                    }

                    try
                    {
                        Interop.RAD2D.EllipticalArc2d thisRadEllipArc2d = ComRadEllipticalArc2d;

                        if (thisRadEllipArc2d == null)
                        {
                            throw new Rad2dInvalidComObject("this.ComRadEllipticalArc2d returned null COM object", m_log);
                        }

                        thisRadEllipArc2d.LinearStyle = value.ComRadObject;
                    }
                    catch (Exception e)
                    {
                        HandleRADError(e, "Error in EllipticalArc2d.LinearStyle wrapper method");
                    }
                    finally
                    {
                        if (value != null)
                        {
                            value.ReleaseComLinearStyle();
                        }
                    }

                    if (m_bIsLogging)
                    {
                        m_log.LogFunctionEnd("EllipticalArc2d.LinearStyle");
                    }

                }
            }
        }

        /// <summary>
        /// Reads and writes the engine's major radius with no conversion. The getter returns 0.0
        /// when the read fails, and the setter is skipped on read-only drawings.
        /// </summary>
        public double MajorRadius
        {
            get
            {
                double major = 0.0;

                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("EllipticalArc2d.MajorRadius", this, 1);
                }

                try
                {
                    Interop.RAD2D.EllipticalArc2d thisRadEllipArc2d = ComRadEllipticalArc2d;

                    if (thisRadEllipArc2d == null)
                    {
                        throw new Rad2dInvalidComObject("ComRadEllipticalArc2d method returned null COM object", m_log);
                    }

                    major = thisRadEllipArc2d.MajorRadius;
                }
                catch (Exception e)
                {
                    HandleRADError(e, "Error in EllipticalArc2d.MajorRadius wrapper get method");
                }

                if (m_bIsLogging)
                {
                    m_log.LogParameter("In", "System.Int32", major.ToString());
                    m_log.LogFunctionEnd("EllipticalArc2d.MajorRadius");
                }

                return major;
            }

            set
            {
                if (!ReadOnly)
                {
                    // Reads the logger's current state once into loggingStatus instead of using
                    // the m_bIsLogging field, so the start and end entries of this call always
                    // pair up even if logging is switched during the call.
                    bool loggingStatus = m_log.IsLogging();

                    if (loggingStatus)
                    {
                        m_log.LogFunctionStart("EllipticalArc2d.MajorRadius", this, 1);
                        m_log.LogParameter("In", "System.String", value.ToString());
                    }

                    try
                    {
                        Interop.RAD2D.EllipticalArc2d thisRadEllipArc2d = ComRadEllipticalArc2d;

                        if (thisRadEllipArc2d == null)
                        {
                            throw new Rad2dInvalidComObject("this.ComRadEllipticalArc2d returned null COM object", m_log);
                        }

                        thisRadEllipArc2d.MajorRadius = value;
                    }
                    catch (Exception e)
                    {
                        HandleRADError(e, "Error in EllipticalArc2d.MajorRadius wrapper set method");
                    }

                    if (loggingStatus)
                    {
                        m_log.LogFunctionEnd("EllipticalArc2d.MajorRadius");
                    }

                }
            }
        }

        /// <summary>
        /// Reads and writes the engine's minor radius unchanged. The getter returns 0.0 on failure,
        /// and the setter is skipped without logging on read-only drawings.
        /// </summary>
        public double MinorRadius
        {

            get
            {
                double minor = 0.0;

                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("EllipticalArc2d.MinorRadius", this, 1);
                }

                try
                {
                    Interop.RAD2D.EllipticalArc2d thisRadEllipArc2d = ComRadEllipticalArc2d;

                    if (thisRadEllipArc2d == null)
                    {
                        throw new Rad2dInvalidComObject("this.ComRadEllipticalArc2d returned null COM object", m_log);
                    }

                    minor = thisRadEllipArc2d.MinorRadius;
                }
                catch (Exception e)
                {
                    HandleRADError(e, "Error in EllipticalArc2d.MinorRadius wrapper get method");
                }

                if (m_bIsLogging)
                {
                    m_log.LogParameter("In", "System.Int32", minor.ToString());
                    m_log.LogFunctionEnd("EllipticalArc2d.MinorRadius");
                }

                return minor;
            }

            set
            {
                if (!ReadOnly)
                {
                    if (m_bIsLogging)
                    {
                        m_log.LogFunctionStart("EllipticalArc2d.MinorRadius", this, 1);
                        m_log.LogParameter("In", "System.String", value.ToString());
                    }

                    try
                    {
                        Interop.RAD2D.EllipticalArc2d thisRadEllipArc2d = ComRadEllipticalArc2d;

                        if (thisRadEllipArc2d == null)
                        {
                            throw new Rad2dInvalidComObject("this.ComRadEllipticalArc2d returned null COM object", m_log);
                        }

                        thisRadEllipArc2d.MinorRadius = value;
                    }
                    catch (Exception e)
                    {
                        HandleRADError(e, "Error in EllipticalArc2d.MinorRadius wrapper set method");
                    }

                    if (m_bIsLogging)
                    {
                        m_log.LogFunctionEnd("EllipticalArc2d.MinorRadius");
                    }

                }
            }
        }

        /// <summary>
        /// The getter converts the engine value to int and then back to Geom2dOrientationConstants,
        /// so any numeric value the engine returns is passed through, even one with no named
        /// constant. After a failure the result is the enum value 0. The setter assigns value
        /// directly.
        /// </summary>
        public Geom2dOrientationConstants Orientation
        {
            get
            {
                int orientation = 0;

                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("EllipticalArc2d.Orientation", this, 1);
                }

                try
                {
                    Interop.RAD2D.EllipticalArc2d thisRadEllipArc2d = ComRadEllipticalArc2d;

                    if (thisRadEllipArc2d == null)
                    {
                        throw new Rad2dInvalidComObject("this.ComRadEllipticalArc2d method returned null COM object", m_log);
                    }

                    orientation = (int)thisRadEllipArc2d.Orientation;

                }
                catch (Exception e)
                {
                    HandleRADError(e, "Error in EllipticalArc2d.Orientation wrapper get method");
                }

                if (m_bIsLogging)
                {
                    m_log.LogParameter("Return", "System.Int32", orientation.ToString());
                    m_log.LogFunctionEnd("EllipticalArc2d.Orientation");
                }

                return (Geom2dOrientationConstants)orientation;
            }

            set
            {
                if (!ReadOnly)
                {
                    if (m_bIsLogging)
                    {
                        m_log.LogFunctionStart("EllipticalArc2d.Orientation", this, 1);
                        m_log.LogParameter("In", "System.String", value.ToString());
                    }

                    try
                    {
                        Interop.RAD2D.EllipticalArc2d thisRadEllipArc2d = ComRadEllipticalArc2d;

                        if (thisRadEllipArc2d == null)
                        {
                            throw new Rad2dInvalidComObject("Mirror method returned null COM object", m_log);
                        }

                        thisRadEllipArc2d.Orientation = (Valnovex.RAD2D.Interop.RAD2D.Geom2dOrientationConstants)value;
                    }
                    catch (Exception e)
                    {
                        HandleRADError(e, "Error in EllipticalArc2d.Orientation wrapper set method");
                    }

                    if (m_bIsLogging)
                    {
                        m_log.LogFunctionEnd("EllipticalArc2d.Orientation");
                    }

                }
            }
        }

        /// <summary>
        /// Fills the engine's range through four ref arguments in min-x, min-y, max-x, max-y order,
        /// the same order as the out parameters. All four stay 0.0 on failure, which reads as a
        /// zero-size range at the origin.
        /// </summary>
        public override void Range(out double xMinimum, out double yMinimum, out double xMaximum, out double yMaximum)
        {
            xMaximum = 0.0;
            yMaximum = 0.0;
            xMinimum = 0.0;
            yMinimum = 0.0;

            if (m_bIsLogging)
            {
                m_log.LogFunctionStart("EllipticalArc2d.Range", this, 4);
            }

            try
            {
                Interop.RAD2D.EllipticalArc2d thisRadEllipArc2d = ComRadEllipticalArc2d;

                if (thisRadEllipArc2d == null)
                {
                    throw new Rad2dInvalidComObject("Mirror method returned null COM object", m_log);
                }

                thisRadEllipArc2d.Range(ref xMinimum, ref yMinimum, ref xMaximum, ref yMaximum);
            }
            catch (Exception e)
            {
                HandleRADError(e, "Error in EllipticalArc2d.Range wrapper method");
            }

            if (m_bIsLogging)
            {
                m_log.LogParameter("Out", "System.Double", xMinimum.ToString());
                m_log.LogParameter("Out", "System.Double", yMinimum.ToString());
                m_log.LogParameter("Out", "System.Double", xMaximum.ToString());
                m_log.LogParameter("Out", "System.Double", yMaximum.ToString());
                m_log.LogFunctionEnd("EllipticalArc2d.Range");
            }

        }

        /// <summary>
        /// Like AttributeSets, builds a new Relationships2d on every read from roadmap, persist
        /// key, document and the type constant. Null is returned if the persist key cannot be read
        /// and HandleRADError returns.
        /// </summary>
        public override Relationships2d Relationships
        {
            get
            {
                Relationships2d relationships = null;

                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("EllipticalArc2d.Relationships", this, 1);
                }

                try
                {
                    Interop.RAD2D.ObjectType parentType = EllipticalArcObjectType;
                    relationships = new Relationships2d(OIDRoadmap, ComPersistKey, Document, parentType);
                }
                catch (Exception e)
                {
                    HandleRADError(e, "Error in EllipticalArc2d.Relationships wrapper method");
                }

                if (m_bIsLogging)
                {
                    m_log.LogParameter("Return", relationships);
                    m_log.LogFunctionEnd("EllipticalArc2d.Relationships");
                }

                return relationships;
            }
        }

        /// <summary>
        /// One engine call with no arguments; skipped without logging on read-only drawings.
        /// </summary>
        public void RemoveAllSegmentedStyles()
        {
            if (!ReadOnly)
            {
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("EllipticalArc2d.RemoveAllSegmentedStyles", this, 0);
                }

                try
                {
                    Interop.RAD2D.EllipticalArc2d thisRadEllipArc2d = ComRadEllipticalArc2d;

                    if (thisRadEllipArc2d == null)
                    {
                        throw new Rad2dInvalidComObject("this.ComRadEllipticalArc2d method returned null COM object", m_log);
                    }

                    thisRadEllipArc2d.RemoveAllSegmentedStyles();
                }
                catch (Exception e)
                {
                    HandleRADError(e, "Error in EllipticalArc2d.RemoveAllSegmentedStyles wrapper method");
                }


                if (m_bIsLogging)
                {
                    m_log.LogFunctionEnd("EllipticalArc2d.RemoveAllSegmentedStyles");
                }

            }
        }

        /// <summary>
        /// Passes both points to the engine unchanged; which styles fall between them is decided by
        /// the engine.
        /// </summary>
        public void RemoveAllSegmentedStylesBetween(double x1, double y1, double x2, double y2)
        {
            if (!ReadOnly)
            {
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("EllipticalArc2d.RemoveAllSegmentedStyles", this, 4);
                    m_log.LogParameter("In", "System.Double", x1.ToString());
                    m_log.LogParameter("In", "System.Double", y1.ToString());
                    m_log.LogParameter("In", "System.Double", x2.ToString());
                    m_log.LogParameter("In", "System.Double", y2.ToString());
                }

                try
                {
                    Interop.RAD2D.EllipticalArc2d thisRadEllipArc2d = ComRadEllipticalArc2d;

                    if (thisRadEllipArc2d == null)
                    {
                        throw new Rad2dInvalidComObject("this.ComRadEllipticalArc2d method returned null COM object", m_log);
                    }

                    thisRadEllipArc2d.RemoveAllSegmentedStylesBetween(x1, y1, x2, y2);
                }
                catch (Exception e)
                {
                    HandleRADError(e, "Error in EllipticalArc2d.RemoveAllSegmentedStylesBetween wrapper method");
                }

                if (m_bIsLogging)
                {
                    m_log.LogFunctionEnd("EllipticalArc2d.RemoveAllSegmentedStylesBetween");
                }

            }
        }

        /// <summary>
        /// Takes a 0-based index like GetSegmentedStyle, so index 0 removes the engine's style 1.
        /// Negative indices are not rejected here, so -1 reaches the engine as 0.
        /// </summary>
        public void RemoveSegmentedStyle(int index)
        {
            if (!ReadOnly)
            {
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("EllipticalArc2d.RemoveSegmentedStyle", this, 0);
                    m_log.LogParameter("In", "System.Int32", index.ToString());
                }

                try
                {
                    Interop.RAD2D.EllipticalArc2d thisRadEllipArc2d = ComRadEllipticalArc2d;

                    if (thisRadEllipArc2d == null)
                    {
                        throw new Rad2dInvalidComObject("this.ComRadEllipticalArc2d method returned null COM object", m_log);
                    }

                    index = index + 1;

                    thisRadEllipArc2d.RemoveSegmentedStyle(index);
                }
                catch (Exception e)
                {
                    HandleRADError(e, "Error in EllipticalArc2d.RemoveSegmentedStyle wrapper method");
                }

                if (m_bIsLogging)
                {
                    m_log.LogFunctionEnd("EllipticalArc2d.RemoveSegmentedStyle");
                }

            }
        }

        /// <summary>
        /// Reads and writes the engine's rotation angle as given, with no unit conversion on this
        /// side. The getter returns 0.0 on failure.
        /// </summary>
        public double RotationAngle
        {
            get
            {
                double rotAngle = 0.0;

                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("EllipticalArc2d.RotationAngle", this, 1);
                }

                try
                {
                    Interop.RAD2D.EllipticalArc2d thisRadEllipArc2d = ComRadEllipticalArc2d;

                    if (thisRadEllipArc2d == null)
                    {
                        throw new Rad2dInvalidComObject("this.ComRadEllipticalArc2d method returned null COM object", m_log);
                    }

                    rotAngle = thisRadEllipArc2d.RotationAngle;
                }
                catch (Exception e)
                {
                    HandleRADError(e, "Error in EllipticalArc2d.RotationAngle wrapper method");
                }

                if (m_bIsLogging)
                {
                    m_log.LogParameter("Return", "System.Double", rotAngle.ToString());
                    m_log.LogFunctionEnd("EllipticalArc2d.RotationAngle");
                }

                return rotAngle;
            }

            set
            {
                if (!ReadOnly)
                {
                    if (m_bIsLogging)
                    {
                        m_log.LogFunctionStart("EllipticalArc2d.RotationAngle", this, 1);
                        m_log.LogParameter("In", "System.Double", value.ToString());
                    }

                    try
                    {
                        Interop.RAD2D.EllipticalArc2d thisRadEllipArc2d = ComRadEllipticalArc2d;

                        if (thisRadEllipArc2d == null)
                        {
                            throw new Rad2dInvalidComObject("this.ComRadEllipticalArc2d method returned null COM object", m_log);
                        }

                        thisRadEllipArc2d.RotationAngle = value;
                    }
                    catch (Exception e)
                    {
                        HandleRADError(e, "Error in EllipticalArc2d.RemoveAllSegmentedStylesBetween wrapper method");
                    }

                    if (m_bIsLogging)
                    {
                        m_log.LogFunctionEnd("EllipticalArc2d.RotationAngle");
                    }

                }
            }
        }

        /// <summary>
        /// Passes factor to the engine unchanged. There is no range check here, so a factor of 0 or
        /// a negative factor reaches the engine.
        /// </summary>
        public void ScaleObject(Double factor)
        {
            if (!ReadOnly)
            {
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("EllipticalArc2d.ScaleObject", this, 1);
                    m_log.LogParameter("In", "System.Double", factor.ToString());
                }

                try
                {
                    Interop.RAD2D.EllipticalArc2d thisRadEllipArc2d = ComRadEllipticalArc2d;

                    if (thisRadEllipArc2d == null)
                    {
                        throw new Rad2dInvalidComObject("this.ComRadEllipticalArc2d method returned null COM object", m_log);
                    }

                    thisRadEllipArc2d.ScaleObject(factor);
                }
                catch (Exception e)
                {
                    HandleRADError(e, "Error in EllipticalArc2d.ScaleObject wrapper method");
                }

                if (m_bIsLogging)
                {
                    m_log.LogFunctionEnd("EllipticalArc2d.ScaleObject");
                }

            }
        }

        /// <summary>
        /// Read straight from the engine; a failed read returns 0, the same value an arc with no
        /// segment styles reports.
        /// </summary>
        public int SegmentedStyleCount
        {
            get
            {
                int count = 0;

                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("EllipticalArc2d.SegmentedStyleCount", this, 1);
                }

                try
                {
                    count = ComRadEllipticalArc2d.SegmentedStyleCount;
                }
                catch (Exception e)
                {
                    HandleRADError(e, "Error in EllipticalArc2d.SegmentedStyleCount wrapper method");
                }

                if (m_bIsLogging)
                {
                    m_log.LogParameter("Return", "System.Int32", count.ToString());
                    m_log.LogFunctionEnd("EllipticalArc2d.SegmentedStyleCount");
                }

                return count;
            }
        }

        /// <summary>
        /// Sends x and y to the engine's SetMajorAxis unchanged; skipped without logging on
        /// read-only drawings.
        /// </summary>
        public void SetMajorAxis(double x, double y)
        {
            if (!ReadOnly)
            {
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("EllipticalArc2d.SetMajorAxis", this, 2);
                    m_log.LogParameter("In", "System.Double", x.ToString());
                    m_log.LogParameter("In", "System.Double", y.ToString());
                }

                try
                {
                    Interop.RAD2D.EllipticalArc2d thisRadEllipArc2d = ComRadEllipticalArc2d;

                    if (thisRadEllipArc2d == null)
                    {
                        throw new Rad2dInvalidComObject("this.ComRadEllipticalArc2d method returned null COM object", m_log);
                    }

                    thisRadEllipArc2d.SetMajorAxis(x, y);
                }
                catch (Exception e)
                {
                    HandleRADError(e, "Error in EllipticalArc2d.SetMajorAxis wrapper method");
                }

                if (m_bIsLogging)
                {
                    m_log.LogFunctionEnd("EllipticalArc2d.SetMajorAxis");
                }

            }
        }

        /// <summary>
        /// Sends x and y to the engine's SetMinorAxis unchanged; skipped without logging on
        /// read-only drawings.
        /// </summary>
        public void SetMinorAxis(double x, double y)
        {
            if (!ReadOnly)
            {
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("EllipticalArc2d.SetMinorAxis", this, 2);
                    m_log.LogParameter("In", "System.Double", x.ToString());
                    m_log.LogParameter("In", "System.Double", y.ToString());
                }

                try
                {
                    Interop.RAD2D.EllipticalArc2d thisRadEllipArc2d = ComRadEllipticalArc2d;

                    if (thisRadEllipArc2d == null)
                    {
                        throw new Rad2dInvalidComObject("this.ComRadEllipticalArc2d method returned null COM object", m_log);
                    }

                    thisRadEllipArc2d.SetMinorAxis(x, y);
                }
                catch (Exception e)
                {
                    HandleRADError(e, "Error in EllipticalArc2d.SetMinorAxis wrapper method");
                }

                if (m_bIsLogging)
                {
                    m_log.LogFunctionEnd("EllipticalArc2d.SetMinorAxis");
                }

            }
        }

        /// <summary>
        /// Unwraps the geometry wrapper, such as one from GetGeometry, through
        /// GetInternalComRadEllipticalArcGeometry2d and applies it to the arc. A null
        /// ellipticalArcGeomObj fails with NullReferenceException, which goes to HandleRADError.
        /// </summary>
        public void SetGeometry(EllipticalArcGeometry2d ellipticalArcGeomObj)
        {
            if (!ReadOnly)
            {
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("EllipticalArc2d.SetGeometry", this, 1);
                    m_log.LogParameter("In", ellipticalArcGeomObj);
                }

                try
                {
                    Interop.RAD2D.EllipticalArc2d thisRadEllipArc2d = ComRadEllipticalArc2d;

                    if (thisRadEllipArc2d == null)
                    {
                        throw new Rad2dInvalidComObject("this.ComRadEllipticalArc2d method returned null COM object", m_log);
                    }

                    Interop.RAD2D.EllipticalArcGeometry2d comEllipArcGeomObj = ellipticalArcGeomObj.GetInternalComRadEllipticalArcGeometry2d();

                    if (comEllipArcGeomObj == null)
                    {
                        throw new Rad2dInvalidComObject("GetInternalComRadEllipticalArcGeometry2d method returned null COM object", m_log);
                    }

                    thisRadEllipArc2d.SetGeometry(comEllipArcGeomObj);
                }
                catch (Exception e)
                {
                    HandleRADError(e, "Error in EllipticalArc2d.SetGeometry wrapper method");
                }

                if (m_bIsLogging)
                {
                    m_log.LogFunctionEnd("EllipticalArc2d.SetGeometry");
                }

            }
        }

        /// <summary>
        /// Accepts any object but casts it to DrawingObjectBase to reach its engine object. Another
        /// type raises InvalidCastException and null raises NullReferenceException, and both go to
        /// HandleRADError. No ReadOnly check is made.
        /// </summary>
        public void SetKeyPointHandler(object keyPointHandler)
        {
            if (m_bIsLogging)
            {
                m_log.LogFunctionStart("EllipticalArc2d.SetKeyPointHandler", this, 1);
                m_log.LogParameter("In", keyPointHandler);
            }

            try
            {
                object keyPointHandle = ((DrawingObjectBase)keyPointHandler).ComRadObject;

                if (keyPointHandle == null)
                {
                    throw new RAD2dInvalidInput("Cannot get the valid handle object from COM", m_log);
                }

                Interop.RAD2D.EllipticalArc2d thisRadEllipArc2d = ComRadEllipticalArc2d;

                if (thisRadEllipArc2d == null)
                {
                    throw new Rad2dInvalidComObject("GetInternalComRadEllipticalArcGeometry2d method returned null COM object", m_log);
                }

                thisRadEllipArc2d.SetKeyPointHandler(keyPointHandle);
            }
            catch (Exception e)
            {
                HandleRADError(e, "Error in EllipticalArc2d.SetKeyPointHandler wrapper method");
            }

            if (m_bIsLogging)
            {
                m_log.LogFunctionEnd("EllipticalArc2d.SetKeyPointHandler");
            }

        }

        /// <summary>
        /// Replaces one segment style by 0-based index. A null style or a negative index is
        /// rejected as invalid input before the engine is touched, and index 2 reaches the engine
        /// as 3. ReleaseComLinearStyle on the passed style runs in finally, so the style is
        /// released whether or not the engine call succeeds.
        /// </summary>
        public void SetSegmentedStyle(int index, LinearStyle linearStyle)
        {
            if (!ReadOnly)
            {
                bool loggingStatus = m_log.IsLogging();

                if (loggingStatus)
                {
                    m_log.LogFunctionStart("EllipticalArc2d.SetSegmentedStyle", this, 2);
                    m_log.LogParameter("In", "System.Int32", index.ToString());
                    m_log.LogParameter("In", linearStyle);
                }

                try
                {
                    object comLinearStyle = null;

                    if (linearStyle == null || index < 0)
                    {
                        throw new RAD2dInvalidInput("Elliptical2dArc2d.SetSegmentedStyle failed", m_log);
                    }

                    Interop.RAD2D.EllipticalArc2d thisRadEllipArc2d = ComRadEllipticalArc2d;

                    if (thisRadEllipArc2d == null)
                    {
                        throw new Rad2dInvalidComObject("this.ComRadEllipticalArc2d method returned null COM object", m_log);
                    }

                    comLinearStyle = linearStyle.ComRadObject;

                    if (comLinearStyle == null)
                    {
                        throw new Rad2dInvalidComObject("GetComLinearStyle method returned null COM object", m_log);
                    }

                    index = index + 1;

                    thisRadEllipArc2d.SetSegmentedStyle(index, comLinearStyle);
                }
                catch (Exception e)
                {
                    HandleRADError(e, "Error in EllipticalArc2d.SetSegmentedStyle wrapper method");
                }
                finally
                {
                    if (linearStyle != null)
                    {
                        linearStyle.ReleaseComLinearStyle();
                    }
                }

                if (loggingStatus)
                {
                    m_log.LogFunctionEnd("EllipticalArc2d.SetSegmentedStyle");
                }

            }
        }

        /// <summary>
        /// Sends the new center (x, y) to the engine in one call; read-only drawings skip it
        /// without logging.
        /// </summary>
        public void SetCenterPoint(double x, double y)
        {
            if (!ReadOnly)
            {
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("EllipticalArc2d.SetCenterPoint", this, 2);
                    m_log.LogParameter("In", "System.Double", x.ToString());
                    m_log.LogParameter("In", "System.Double", y.ToString());
                }

                try
                {
                    Interop.RAD2D.EllipticalArc2d thisRadEllipArc2d = ComRadEllipticalArc2d;

                    if (thisRadEllipArc2d == null)
                    {
                        throw new Rad2dInvalidComObject("this.ComRadEllipticalArc2d returned null object", m_log);
                    }

                    thisRadEllipArc2d.SetCenterPoint(x, y);
                }
                catch (Exception e)
                {
                    HandleRADError(e, "Error in m_bIsLogging2d.SetCenterPoint wrapper method");
                }

                if (m_bIsLogging)
                {
                    m_log.LogFunctionEnd("EllipticalArc2d.SetCenterPoint");
                }

            }
        }

        /// <summary>
        /// Sends the new end point (x, y) to the engine in one call; read-only drawings skip it
        /// without logging.
        /// </summary>
        public void SetEndPoint(double x, double y)
        {
            if (!ReadOnly)
            {
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("EllipticalArc2d.SetEndPoint", this, 2);
                    m_log.LogParameter("In", "System.Double", x.ToString());
                    m_log.LogParameter("In", "System.Double", y.ToString());
                }

                try
                {
                    Interop.RAD2D.EllipticalArc2d thisRadEllipArc2d = ComRadEllipticalArc2d;

                    if (thisRadEllipArc2d == null)
                    {
                        throw new Rad2dInvalidComObject("this.ComRadEllipticalArc2d returned null object", m_log);
                    }

                    thisRadEllipArc2d.SetEndPoint(x, y);
                }
                catch (Exception e)
                {
                    HandleRADError(e, "Error in m_bIsLogging2d.SetEndPoint wrapper method");
                }

                if (m_bIsLogging)
                {
                    m_log.LogFunctionEnd("EllipticalArc2d.SetEndPoint");
                }

            }
        }

        /// <summary>
        /// Sends the new start point (x, y) to the engine in one call; read-only drawings skip it
        /// without logging.
        /// </summary>
        public void SetStartPoint(double x, double y)
        {
            if (!ReadOnly)
            {
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("EllipticalArc2d.SetStartPoint", this, 2);
                    m_log.LogParameter("In", "System.Double", x.ToString());
                    m_log.LogParameter("In", "System.Double", y.ToString());
                }

                try
                {
                    Interop.RAD2D.EllipticalArc2d thisRadEllipArc2d = ComRadEllipticalArc2d;

                    if (thisRadEllipArc2d == null)
                    {
                        throw new Rad2dInvalidComObject("this.ComRadEllipticalArc2d returned null object", m_log);
                    }

                    thisRadEllipArc2d.SetStartPoint(x, y);
                }
                catch (Exception e)
                {
                    HandleRADError(e, "Error in m_bIsLogging2d.SetCenterPoint wrapper method");
                }

                if (m_bIsLogging)
                {
                    m_log.LogFunctionEnd("EllipticalArc2d.SetStartPoint");
                }

            }
        }

        /// <summary>
        /// Reads and writes the engine's start angle unchanged. The getter returns 0.0 on failure,
        /// and the setter is skipped on read-only drawings.
        /// </summary>
        public double StartAngle
        {
            get
            {
                double startAngle = 0.0;

                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("EllipticalArc2d.StartAngle", this, 1);
                }

                try
                {
                    Interop.RAD2D.EllipticalArc2d thisRadEllipArc2d = ComRadEllipticalArc2d;

                    if (thisRadEllipArc2d == null)
                    {
                        throw new Rad2dInvalidComObject("this.ComRadEllipticalArc2d returned null object", m_log);
                    }

                    startAngle = thisRadEllipArc2d.StartAngle;
                }
                catch (Exception e)
                {
                    HandleRADError(e, "Error in m_bIsLogging2d.StartAngle wrapper get method");
                }

                if (m_bIsLogging)
                {
                    m_log.LogParameter("Return", "System.Double", startAngle.ToString());
                    m_log.LogFunctionEnd("EllipticalArc2d.StartAngle");
                }

                return startAngle;
            }

            set
            {
                if (!ReadOnly)
                {
                    if (m_bIsLogging)
                    {
                        m_log.LogFunctionStart("EllipticalArc2d.StartAngle", this, 1);
                        m_log.LogParameter("In", "System.Double", value.ToString());
                    }

                    try
                    {
                        Interop.RAD2D.EllipticalArc2d thisRadEllipArc2d = ComRadEllipticalArc2d;

                        if (thisRadEllipArc2d == null)
                        {
                            throw new Rad2dInvalidComObject("this.ComRadEllipticalArc2d returned null object", m_log);
                        }

                        thisRadEllipArc2d.StartAngle = value;
                    }
                    catch (Exception e)
                    {
                        HandleRADError(e, "Error in m_bIsLogging2d.StartAngle wrapper set method");
                    }

                    if (m_bIsLogging)
                    {
                        m_log.LogFunctionEnd("EllipticalArc2d.StartAngle");
                    }

                }
            }
        }

        /// <summary>
        /// Reads and writes the engine's sweep angle unchanged. The getter returns 0.0 on failure,
        /// and the setter is skipped on read-only drawings.
        /// </summary>
        public double SweepAngle
        {
            get
            {
                double sweepAngle = 0.0;

                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("EllipticalArc2d.SweepAngle", this, 1);
                }

                try
                {
                    Interop.RAD2D.EllipticalArc2d thisRadEllipArc2d = ComRadEllipticalArc2d;

                    if (thisRadEllipArc2d == null)
                    {
                        throw new Rad2dInvalidComObject("this.ComRadEllipticalArc2d returned null object", m_log);
                    }

                    sweepAngle = thisRadEllipArc2d.SweepAngle;
                }
                catch (Exception e)
                {
                    HandleRADError(e, "Error in m_bIsLogging2d.SweepAngle wrapper method");
                }

                if (m_bIsLogging)
                {
                    m_log.LogParameter("Return", "System.Double", sweepAngle.ToString());
                    m_log.LogFunctionEnd("EllipticalArc2d.SweepAngle");
                }

                return sweepAngle;
            }

            set
            {
                if (!ReadOnly)
                {
                    if (m_bIsLogging)
                    {
                        m_log.LogFunctionStart("EllipticalArc2d.SweepAngle", this, 1);
                        m_log.LogParameter("In", "System.Double", value.ToString());
                    }

                    try
                    {

                        Interop.RAD2D.EllipticalArc2d thisRadEllipArc2d = ComRadEllipticalArc2d;

                        if (thisRadEllipArc2d == null)
                        {
                            throw new Rad2dInvalidComObject("this.ComRadEllipticalArc2d returned null object", m_log);
                        }

                        thisRadEllipArc2d.SweepAngle = value;
                    }
                    catch (Exception e)
                    {
                        HandleRADError(e, "Error in m_bIsLogging2d.SweepAngle wrapper method");
                    }

                    if (m_bIsLogging)
                    {
                        m_log.LogFunctionEnd("EllipticalArc2d.SweepAngle");
                    }

                }
            }
        }

        /// <summary>
        /// Passes (x, y) and the engine objects of the two cut objects, in the order given, to the
        /// engine's Trim. Unlike CornerTrim and Extend, the arc is fetched before the arguments are
        /// checked. A null cutObj1 or cutObj2 fails with NullReferenceException, which goes to
        /// HandleRADError.
        /// </summary>
        public void Trim(double x, double y, DrawingObjectBase cutObj1, DrawingObjectBase cutObj2)
        {
            if (!ReadOnly)
            {
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("EllipticalArc2d.Trim", this, 4);
                    m_log.LogParameter("In", "System.Double", x.ToString());
                    m_log.LogParameter("In", "System.Double", y.ToString());
                    m_log.LogParameter("In", cutObj1);
                    m_log.LogParameter("In", cutObj2);
                }

                try
                {
                    Interop.RAD2D.EllipticalArc2d thisRadEllipArc2d = ComRadEllipticalArc2d;

                    if (thisRadEllipArc2d == null)
                    {
                        throw new Rad2dInvalidComObject("this.ComRadEllipticalArc2d returned null object", m_log);
                    }

                    Object comCutObj1 = cutObj1.ComRadObject;

                    if (comCutObj1 == null)
                    {
                        throw new Rad2dInvalidComObject("object retrieved from COM is null", m_log);
                    }

                    Object comCutObj2 = cutObj2.ComRadObject;

                    if (comCutObj2 == null)
                    {
                        throw new Rad2dInvalidComObject("object retrieved from COM is null", m_log);
                    }

                    thisRadEllipArc2d.Trim(x, y, comCutObj1, comCutObj2);

                }
                catch (Exception e)
                {
                    HandleRADError(e, "Error in m_bIsLogging2d.Trim wrapper method");
                }

                if (m_bIsLogging)
                {
                    m_log.LogFunctionEnd("EllipticalArc2d.Trim");
                }

            }
        }

        /// <summary>
        /// Asks the engine for the object's type on every read rather than returning the stored
        /// constant; if the read fails and HandleRADError returns, igSymbol2d is reported.
        /// </summary>
        public override ObjectType Type
        {
            get
            {
                ObjectType retType;

                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("EllipticalArc2d.Type", this, 1);
                }

                retType = ObjectType.igSymbol2d;

                try
                {
                    ObjectType comRetType = (Valnovex.RAD2D.ObjectType)ComRadEllipticalArc2d.Type;
                    retType = comRetType;
                }
                catch (Exception e)
                {
                    HandleRADError(e, "Error in getting EllipticalArc2d.Type value.");
                }

                if (m_bIsLogging)
                {
                    m_log.LogParameter("Return", retType.GetType().ToString(), retType.ToString());
                    m_log.LogFunctionEnd("EllipticalArc2d.Type");
                }

                return retType;
            }
        }
        /// <summary>
        /// Runs the disposing path and then suppresses finalization, so the finalizer never calls
        /// Dispose(false) on an object already disposed this way.
        /// </summary>
        internal override void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// The flag check makes any second call a no-op. Release work is done by base.Dispose on
        /// both the disposing and finalizer paths, and the flag is set only afterwards, so if
        /// base.Dispose throws, a later call runs it again.
        /// </summary>
        protected override void Dispose(bool bDisposing)
        {
            if (!m_bDisposed)
            {
                if (bDisposing)
                {
                    // Dispose Managed Objects referenced by this.
                }
                base.Dispose(bDisposing);
                m_bDisposed = true;
            }
        }
    }
}
