/*
 * Exposes one dependency network element, held as a COM object through ComRadObject, and reads and
 * writes its properties with late-bound dynamic calls. Every member follows the same shape. It
 * traces entry when m_bIsLogging is set, calls the COM object inside a try block and passes any
 * exception to HandleRADError. It then traces and returns the result, which keeps its default
 * value if the handler returns. Attribute sets and linear styles are rebuilt from the owning
 * Document wrapper, found in the shared wrapper cache, plus a unique key from ApplicationStarter.
 * Disposal runs once through the guarded Dispose(bool), either explicitly or from the finalizer.
 */
using System;
using System.Runtime.InteropServices;

namespace Valnovex.RAD2D
{
    /// <summary>
    /// Adds dependency-network-specific members and overrides on top of DrawingObjectBase, which
    /// supplies ComRadObject, logging and HandleRADError.
    /// </summary>
    public class DependencyObject : DrawingObjectBase
    {
        #region Constructor and Destructor.
        /// <summary>
        /// Internal, so only code in this assembly creates these wrappers; every argument is passed
        /// unchanged to DrawingObjectBase.
        /// </summary>
        internal DependencyObject(Object genericObject, Valnovex.RAD2D.Interop.RAD2D.ObjectType radObjectType, string oidRoadmap, bool readOnlyFlag)
            : base(genericObject, (ObjectType)radObjectType, oidRoadmap, readOnlyFlag)
        {
        }

        /// <summary>
        /// Runs only when Dispose was not called, because Dispose() suppresses finalization; false
        /// tells the disposal chain it is on the finalizer thread.
        /// </summary>
        ~DependencyObject()
        {
            // ensure that the COM reference is freed, but better to explicitly
            // call Dispose()
            Dispose(false);
        }
        #endregion

        /// <summary>
        /// Lets callers attach an arbitrary object to this wrapper without keeping that object
        /// alive.
        /// </summary>
        public object SpecificObject
        {
            get
            {
                // Callers receive the stored WeakReference itself, or null when nothing is
                // attached, and read its Target.
                return m_CustomObject;
            }
            set
            {
                // Assigning null detaches the object: any live target is cleared first, then the
                // reference is dropped.
                if (value == null)
                {
                    if (m_CustomObject != null && m_CustomObject.Target != null)
                    {
                        m_CustomObject.Target = null;    
                    }
                    m_CustomObject = null;
                }
                else
                {
                    // Each non-null assignment creates a new WeakReference, replacing any earlier
                    // one.
                    m_CustomObject = new WeakReference(value);
                }
            }
        }

        /// <summary>
        /// Builds a fresh AttributeSets wrapper on every read; the result is addressed by document
        /// and unique key rather than holding a COM collection.
        /// </summary>
        public override AttributeSets AttributeSets
        {
            get
            {
                AttributeSets returnValue = null;

                if (m_bIsLogging == true)
                {
                    m_log.LogFunctionStart("DependencyObject.AttributeSets", this, 1);
                }

                // The type tag tells AttributeSets which kind of owner the key refers to.
                RAD2D.Interop.RAD2D.ObjectType radObjectType = RAD2D.Interop.RAD2D.ObjectType.igDependencyNetworkObject;
                object interfaceOut = null;
                string sConvNum = null;
                bool bContinueFlag = false;

                dynamic radObject = null;
                Document Document = null;

                try
                {
                    radObject = ComRadObject;
                    interfaceOut = radObject.Document;
                    // Maps the COM document back to its existing Document wrapper through the
                    // shared cache, so the result belongs to the same wrapper other code uses.
                    Document = (Document)ApplicationStarter.WrapperCacheManager.GetWrappedObject(interfaceOut);

                    // Produces the unique key string for this COM object; that key is what
                    // AttributeSets uses to find the element again.
                    ApplicationStarter.GetUniqueKey(ComRadObject, out sConvNum, out bContinueFlag);

                    // The object's persist key (its key's integer form), by which the sets find it again.
                    returnValue = new AttributeSets(sConvNum, System.Convert.ToInt32(radObject.get_Key(false)), Document, radObjectType);

                    if (returnValue == null)
                    {
                        throw new Exceptions.RAD2dNullReturned("Null AttributeSets returned", m_log);
                    }
                }
                catch (Exception ex)
                {
                    // If the handler returns instead of throwing, the getter returns null.
                    HandleRADError(ex, "Error in DependencyObject.AttributeSets wrapper method");
                }

                if (m_bIsLogging == true)
                {
                    m_log.LogParameter<AttributeSet>("Return", returnValue);
                    m_log.LogFunctionEnd("DependencyObject.AttributeSets");
                }

                return returnValue;
            }
        }

        /// <summary>
        /// Passes straight through to the COM object's Layer property in both directions.
        /// </summary>
        public override string Layer
        {
            get
            {
                string returnValue = null;

                if (m_bIsLogging == true)
                {
                    m_log.LogFunctionStart("DependencyObject.Layer", this, 1);
                }

                try
                {
                    returnValue = ((dynamic)ComRadObject).Layer;
                }
                catch (Exception ex)
                {
                    HandleRADError(ex, "Error in DependencyObject.Layer wrapper method");
                }

                if (m_bIsLogging == true)
                {
                    m_log.LogParameter("Return", "System.String", returnValue);
                    m_log.LogFunctionEnd("DependencyObject.Layer");
                }

                return returnValue;
            }
            // The new layer value goes to COM unchanged; any rejection by COM is routed to
            // HandleRADError.
            set
            {
                if (m_bIsLogging == true)
                {
                    m_log.LogFunctionStart("DependencyObject.Layer", this, 1);
                }

                try
                {
                    ((dynamic)ComRadObject).Layer = value;
                }
                catch (Exception ex)
                {
                    HandleRADError(ex, "Error in DependencyObject.Layer wrapper method");
                }

                if (m_bIsLogging == true)
                {
                    m_log.LogFunctionEnd("DependencyObject.Layer");
                }
            }
        }

        /// <summary>
        /// Like AttributeSets, returns a wrapper rebuilt from document and unique key rather than
        /// the live COM style.
        /// </summary>
        public LinearStyle LinearStyle
        {
            get
            {
                LinearStyle returnValue = null;

                if (m_bIsLogging == true)
                {
                    m_log.LogFunctionStart("DependencyObject.LinearStyle", this, 1);
                }

                RAD2D.Interop.RAD2D.ObjectType radObjectType = RAD2D.Interop.RAD2D.ObjectType.igDependencyNetworkObject;
                object interfaceOut = null;
                string sConvNum = null;
                bool bContinueFlag = false;

                dynamic radObject = null;
                Document Document = null;

                try
                {
                    radObject = ComRadObject;
                    // The document is taken from the linear style's Parent, not from the element's
                    // own Document property.
                    interfaceOut = radObject.LinearStyle.Parent;
                    Document = (Document)ApplicationStarter.WrapperCacheManager.GetWrappedObject(interfaceOut);

                    ApplicationStarter.GetUniqueKey(ComRadObject, out sConvNum, out bContinueFlag);

                    // The trailing 0 argument is passed through unchanged to the LinearStyle
                    // constructor, after the key, index, document and type.
                    returnValue = new LinearStyle(sConvNum, 0, Document, radObjectType, 0);

                    if (returnValue == null)
                    {
                        throw new Exceptions.RAD2dNullReturned("Null LinearStyle returned", m_log);
                    }
                }
                catch (Exception ex)
                {
                    HandleRADError(ex, "Error in DependencyObject.LinearStyle wrapper method");
                }
                finally
                {
                    // Runs whether or not an error occurred, so any COM linear style the new
                    // wrapper acquired is released before it is returned.
                    if (returnValue != null)
                    {
                        returnValue.ReleaseComLinearStyle();
                    }
                }

                if (m_bIsLogging == true)
                {
                    m_log.LogParameter("Return", returnValue);
                    m_log.LogFunctionEnd("DependencyObject.LinearStyle");
                }

                return returnValue;
            }
            // Reads the COM style out of the supplied wrapper, assigns it to the element, then
            // releases every COM reference taken along the way.
            set
            {
                if (m_bIsLogging == true)
                {
                    m_log.LogFunctionStart("DependencyObject.LinearStyle", this, 1);
                }

                dynamic radObject = ComRadObject;
                Interop.RAD2D.LinearStyle LinearStyle = null;

                try
                {
                    // If value is null this access throws, and the exception goes to
                    // HandleRADError like any COM failure.
                    LinearStyle = value.ComRadObject;

                    // Guards against a wrapper whose COM style could not be obtained, so null is
                    // never assigned to the element.
                    if (LinearStyle == null)
                    {
                        throw new Exceptions.Rad2dInvalidComObject("LinearStyle object retrieved from COM is null", m_log);
                    }

                    radObject.LinearStyle = LinearStyle;
                }
                catch (Exception ex)
                {
                    HandleRADError(ex, "Error in DependencyObject.LinearStyle wrapper method");
                }
                finally
                {
                    // The supplied wrapper's COM style is released even on failure, so callers
                    // cannot rely on it still holding one afterwards.
                    if (value != null)
                    {
                        value.ReleaseComLinearStyle();
                    }
                    // Releases the local runtime callable wrapper obtained from value.ComRadObject
                    // once the assignment has been made or has failed.
                    if (LinearStyle != null)
                    {
                        int hr = Marshal.ReleaseComObject(LinearStyle);
                        LinearStyle = null;
                    }
                }

                if (m_bIsLogging == true)
                {
                    m_log.LogFunctionEnd("DependencyObject.LinearStyle");
                }
            }
        }

        /// <summary>
        /// Wraps the COM collection of contained objects directly in a new DrawingObjects; no cache
        /// lookup is involved.
        /// </summary>
        public DrawingObjects DrawingObjects
        {
            get
            {
                DrawingObjects returnValue = null;

                if (m_bIsLogging == true)
                {
                    m_log.LogFunctionStart("DependencyObject.DrawingObjects", this, 1);
                }

                Valnovex.RAD2D.Interop.RAD2D.DrawingObjects DrawingObjects = null;

                dynamic radObject = null;

                try
                {
                    radObject = ComRadObject;
                    DrawingObjects = radObject.DrawingObjects;
                    returnValue = new DrawingObjects(DrawingObjects);

                    if (returnValue == null)
                    {
                        throw new Exceptions.RAD2dNullReturned("DrawingObjects is null", m_log);
                    }
                }
                catch (Exception ex)
                {
                    HandleRADError(ex, "Error in DependencyObject.DrawingObjects wrapper method");
                }

                if (m_bIsLogging == true)
                {
                    m_log.LogParameter("Return", returnValue);
                    m_log.LogFunctionEnd("DependencyObject.DrawingObjects");
                }

                return returnValue;
            }
        }

        /// <summary>
        /// Returns a typed geometry wrapper chosen from the COM geometry's Type; callers must cast
        /// the object result.
        /// </summary>
        public object GetGeometry()
        {
            if (m_bIsLogging == true)
            {
                m_log.LogFunctionStart("DependencyObject.GetGeometry", this, 1);
            }

            dynamic radObject = null;
            object returnValue = null;

            try
            {
                radObject = ComRadObject;
                returnValue = radObject.GetGeometry();

                // The numeric Type reported by the COM geometry is cast to ObjectType to select
                // the wrapper class below.
                Interop.RAD2D.ObjectType ObjType = (Interop.RAD2D.ObjectType)radObject.GetGeometry().Type;

                if (ObjType == Valnovex.RAD2D.Interop.RAD2D.ObjectType.igArcGeometry2d)//Arc
                {
                    // Each branch casts the raw COM geometry to the matching interop interface
                    // before wrapping; a mismatch between Type and interface would throw into the
                    // catch.
                    returnValue = new ArcGeometry2d((Valnovex.RAD2D.Interop.RAD2D.ArcGeometry2d)returnValue);
                }
                else if (ObjType == Valnovex.RAD2D.Interop.RAD2D.ObjectType.igBSplineCurveGeometry2d) //BSplineCurve
                {
                    returnValue = new BSplineCurveGeometry2d((Valnovex.RAD2D.Interop.RAD2D.BSplineCurveGeometry2d)returnValue);
                }
                else if (ObjType == Valnovex.RAD2D.Interop.RAD2D.ObjectType.igCircleGeometry2d) //Circle
                {
                    returnValue = new CircleGeometry2d((Valnovex.RAD2D.Interop.RAD2D.CircleGeometry2d)returnValue);
                }
                else if (ObjType == Valnovex.RAD2D.Interop.RAD2D.ObjectType.igEllipseGeometry2d) //Ellipse
                {
                    returnValue = new EllipseGeometry2d((Valnovex.RAD2D.Interop.RAD2D.EllipseGeometry2d)returnValue);
                }
                else if (ObjType == Valnovex.RAD2D.Interop.RAD2D.ObjectType.igEllipticalArcGeometry2d) //EllipticalArc
                {
                    returnValue = new EllipticalArcGeometry2d((Valnovex.RAD2D.Interop.RAD2D.EllipticalArcGeometry2d)returnValue);
                }
                else if (ObjType == Valnovex.RAD2D.Interop.RAD2D.ObjectType.igLineGeometry2d) //Line
                {
                    returnValue = new LineGeometry2d((Valnovex.RAD2D.Interop.RAD2D.LineGeometry2d)returnValue);
                }
                else if (ObjType == Valnovex.RAD2D.Interop.RAD2D.ObjectType.igLineStringGeometry2d) //LineString
                {
                    returnValue = new LineStringGeometry2d((Valnovex.RAD2D.Interop.RAD2D.LineStringGeometry2d)returnValue);
                }
                else if (ObjType == Valnovex.RAD2D.Interop.RAD2D.ObjectType.igRectangleGeometry2d) //Rectangle
                {
                    returnValue = new RectangleGeometry2d((Valnovex.RAD2D.Interop.RAD2D.RectangleGeometry2d)returnValue);
                }
                else if (ObjType == Valnovex.RAD2D.Interop.RAD2D.ObjectType.igPointGeometry2d) //Point
                {
                    returnValue = new PointGeometry2d((Valnovex.RAD2D.Interop.RAD2D.PointGeometry2d)returnValue);
                }
                else
                {
                    // Any other geometry type is treated as an error, so the raw COM object is
                    // never returned when the handler rethrows.
                    throw new Exceptions.Rad2dInvalidClass("Failed to get the accurate Geometry Object", m_log);
                }
            }
            catch (Exception ex)
            {
                returnValue = null;
                HandleRADError(ex, "Error in DependencyObject.GetGeometry wrapper method");
            }

            if (m_bIsLogging == true)
            {
                m_log.LogParameter("Return", returnValue);
                m_log.LogFunctionEnd("DependencyObject.GetGeometry");
            }

            return returnValue;
        }

        /// <summary>
        /// The index is zero-based for callers; outputs stay at null or zero defaults when the COM
        /// call fails.
        /// </summary>
        public override void GetKeyPoint(int index, out double x, out double y, out double z, out KeyPointType keyPtType, out HandleType HndlType)
        {
            // Out parameters must be assigned on every path, including when the COM call throws
            // and control reaches the catch.
            x = 0.0;
            y = 0.0;
            z = 0.0;
            keyPtType = KeyPointType.igNullKeyPoint;
            HndlType = HandleType.igHandleNone;

            if (m_bIsLogging == true)
            {
                m_log.LogFunctionStart("DependencyObject.GetKeyPoint", this, 6);
                m_log.LogParameter("In", "System.Int32", index.ToString());
            }

            try
            {
                // Adds one to convert the zero-based index into the COM one-based index; for
                // example, index 0 requests key point 1.
                ((dynamic)ComRadObject).GetKeyPoint((index + 1), out x, out y, out z, out keyPtType, out HndlType);
            }
            catch (Exception ex)
            {
                HandleRADError(ex, "Error in DependencyObject.GetKeyPoint wrapper method");
            }

            if (m_bIsLogging == true)
            {
                m_log.LogParameter("Out", "System.Double", x.ToString());
                m_log.LogParameter("Out", "System.Double", y.ToString());
                m_log.LogParameter("Out", "System.Double", z.ToString());
                m_log.LogParameter("Out", keyPtType.GetType().ToString(), keyPtType.ToString());
                m_log.LogParameter("Out", HndlType.GetType().ToString(), HndlType.ToString());
                m_log.LogFunctionEnd("DependencyObject.GetKeyPoint");
            }
        }

        /// <summary>
        /// Returns a new Transform wrapper around the COM transform; each call wraps a fresh COM
        /// result.
        /// </summary>
        public Transform GetTransform()
        {
            Transform returnValue = null;

            if (m_bIsLogging == true)
            {
                m_log.LogFunctionStart("DependencyObject.GetTransform", this, 1);
            }

            Valnovex.RAD2D.Interop.RAD2D.Transform Transform = null;

            dynamic radObject = null;

            try
            {
                radObject = ComRadObject;
                Transform = radObject.GetTransform();
                returnValue = new Transform(Transform);

                if (returnValue == null)
                {
                    throw new Exceptions.RAD2dNullReturned("Transform object is null", m_log);
                }
            }
            catch (Exception ex)
            {
                HandleRADError(ex, "Error in DependencyObject.GetTransform wrapper method");
            }

            if (m_bIsLogging == true)
            {
                m_log.LogParameter("Return", returnValue);
                m_log.LogFunctionEnd("DependencyObject.GetTransform");
            }

            return returnValue;
        }

        /// <summary>
        /// Asks COM whether a named attribute set exists on this element; returns false when the
        /// call fails and the handler returns.
        /// </summary>
        public override bool IsAttributeSetPresent(string sAttributeSetName)
        {
            bool bAttributeSet = false;

            if (m_bIsLogging == true)
            {
                m_log.LogFunctionStart("DependencyObject.IsAttributeSetPresent", this, 1);
                m_log.LogParameter("In", "System.String", sAttributeSetName);
            }

            try
            {
                // The name is passed to COM unchanged, so matching rules are whatever COM applies.
                bAttributeSet = ((dynamic)ComRadObject).IsAttributeSetPresent(sAttributeSetName);
            }
            catch (Exception ex)
            {
                HandleRADError(ex, "Error in DependencyObject.get_IsAttributeSetPresent wrapper method");
            }

            if (m_bIsLogging == true)
            {
                m_log.LogParameter("Return", "System.Boolean", bAttributeSet.ToString());
                m_log.LogFunctionEnd("DependencyObject.get_IsAttributeSetPresent");
            }

            return bAttributeSet;
        }

        /// <summary>
        /// Exposes the COM Type as a plain int rather than as an enum.
        /// </summary>
        public int Type
        {
            get
            {
                int dependencyNetworkType = 0;
                dynamic Roadd;

                if (m_bIsLogging == true)
                {
                    m_log.LogFunctionStart("DependencyObject.Type", this, 1);
                }

                try
                {
                    // Returns 0 when no COM object is attached, without raising an error.
                    if (ComRadObject != null)
                    {
                        Roadd = ComRadObject;
                        dependencyNetworkType = (int)Roadd.Type;
                    }
                }
                catch (Exception Exc)
                {
                    HandleRADError(Exc, "Error in getting DependencyObject.Type value.");
                }

                if (m_bIsLogging == true)
                {
                    m_log.LogParameter("Return", "System.Int32", dependencyNetworkType.ToString());
                    m_log.LogFunctionEnd("DependencyObject.Type");
                }

                return dependencyNetworkType;
            }
        }

        /// <summary>
        /// Reports the element's 2D bounding box as minimum and maximum X and Y.
        /// </summary>
        public override void Range(out double xMinimum, out double yMinimum, out double xMaximum, out double yMaximum)
        {
            // All four bounds start at zero so a failed COM call that the handler absorbs yields
            // an all-zero box.
            xMinimum = 0.0;
            yMinimum = 0.0;
            xMaximum = 0.0;
            yMaximum = 0.0;

            if (m_bIsLogging == true)
            {
                m_log.LogFunctionStart("DependencyObject.Range", this, 4);
            }

            try
            {
                ((dynamic)ComRadObject).Range(out xMinimum, out yMinimum, out xMaximum, out yMaximum);
            }
            catch (Exception ex)
            {
                HandleRADError(ex, "Error in DependencyObject.Range wrapper method");
            }

            if (m_bIsLogging == true)
            {
                m_log.LogParameter("Out", "System.Double", xMinimum.ToString());
                m_log.LogParameter("Out", "System.Double", yMinimum.ToString());
                m_log.LogParameter("Out", "System.Double", xMaximum.ToString());
                m_log.LogParameter("Out", "System.Double", yMaximum.ToString());
                m_log.LogFunctionEnd("DependencyObject.Range");
            }
        }

        /// <summary>
        /// Public entry point for releasing the wrapper, because Dispose() itself is internal.
        /// </summary>
        public void ReleaseDependencyObject()
        {
            Dispose();
        }

        /// <summary>
        /// Explicit disposal path; SuppressFinalize stops the finalizer from running disposal a
        /// second time.
        /// </summary>
        internal override void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Calls base disposal only once, so repeated Dispose calls or a later finalizer run do
        /// nothing.
        /// </summary>
        protected override void Dispose(bool bDisposing)
        {
            if (!m_bDisposed)
            {
                base.Dispose(bDisposing);
                m_bDisposed = true;
            }
        } 

        #region Class-level members
        /// <summary>
        /// Set after the first disposal and checked to make disposal run only once.
        /// </summary>
        private bool m_bDisposed = false;
        /// <summary>
        /// Weak so that attaching a custom object through SpecificObject never extends that
        /// object's lifetime.
        /// </summary>
        private WeakReference m_CustomObject = null;

        #endregion
    }
}
