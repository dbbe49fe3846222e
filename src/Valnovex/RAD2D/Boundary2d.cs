/*
 * Wraps one COM boundary object and exposes its measurements, geometry, key points, layer, state
 * and style. Each member reaches COM through ComRadBoundary2d, which fails with
 * Rad2dStalePointerException once the base object is gone. Any exception goes to HandleRADError,
 * and if that handler returns, the member falls back to a default such as 0.0, an empty string or
 * null. Attribute sets and style are not read from COM directly; they are built from OIDRoadmap,
 * Document and a numeric persist key that ComPersistKey fetches once and caches. Layer changes and
 * ScaleObject are skipped without error when ReadOnly is true.
 */
using Valnovex.RAD2D.Exceptions;
using System;
using System.Collections.ObjectModel;
using System.Runtime.InteropServices;
using System.Runtime.Remoting.Metadata.W3cXsd2001;
using RadInterop = Valnovex.RAD2D.Interop.RAD2D;

namespace Valnovex.RAD2D
{
    /// <summary>
    /// Overrides the base members that depend on the boundary's COM type; the constructor passes
    /// its arguments straight to DrawingObjectBaseEx.
    /// </summary>
    public class Boundary2d : DrawingObjectBaseEx
    {
        private bool m_bDisposed = false; // To detect redundant calls

        internal Boundary2d(RadInterop.Boundary2d line2d,RadInterop.ObjectType radObjectType,string oidRoadmap, bool readOnlyFlag) : base(line2d, (ObjectType)radObjectType, oidRoadmap,readOnlyFlag)
        {

        }

        /// <summary>
        /// Finalizer path: releases through the base the same way Dispose does, unless Dispose
        /// already ran.
        /// </summary>
        ~Boundary2d()
        {
            Dispose(false);
        }
        #region Public Properties

        /// <summary>
        /// Casts the base's COM object to the boundary interface. A null object means the wrapper
        /// has been released and is reported as Rad2dStalePointerException, while an object of
        /// another COM type makes the cast throw instead.
        /// </summary>
        internal RadInterop.Boundary2d ComRadBoundary2d
        {
            get
            {
                RadInterop.Boundary2d comRadObject = (RadInterop.Boundary2d)ComRadObject;
                if (comRadObject == null)
                {
                    throw new Rad2dStalePointerException("Boundary is invalid/stale.", m_log);
                }
                return comRadObject;
            }
        }
        /// <summary>
        /// Fetched from COM once and cached in m_iComPersistKey. Because 0 means not yet fetched, a
        /// key that parses to 0 is requested again on every read.
        /// </summary>
        private int ComPersistKey
        {
            get
            {
                if (m_iComPersistKey == 0)
                {
                    string tempKey = null;
                    try
                    {
                        // Any failure of get_Key is replaced by
                        // Rad2dExpectedObjectIsNullException, so the original COM error is not
                        // passed on.
                        tempKey = ComRadBoundary2d.get_Key(false);
                    }
                    catch
                    {
                        throw new Rad2dExpectedObjectIsNullException("Could not get PersistKey from Com Object", m_log);
                    }
                    // The key comes back as text: "1234" caches 1234. A non-numeric or
                    // out-of-range string fails TryParse, which leaves the cache at 0, and then
                    // throws.
                    var result = Int32.TryParse(tempKey, out m_iComPersistKey);
                    if (!result)
                    {
                        throw new Rad2dExpectedObjectIsNullException("Could not get PersistKey from Com Object", m_log);
                    }

                }

                return m_iComPersistKey;
            }
        }


        /// <summary>
        /// Getter for the Boundary2d Area property.
        /// </summary>
        public double Area
        {
            get
            {
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("Boundary2d.Area", this, 1);
                }
                // 0.0 is what callers get when the COM read fails and HandleRADError returns.
                double returnValue = 0.0;
                try
                    {
                        returnValue = this.ComRadBoundary2d.Area;
                    }
                    catch (Exception e) { HandleRADError(e); }
                if (m_bIsLogging)
                {
                    m_log.LogParameter("Return", "System.Double", returnValue.ToString());
                    m_log.LogFunctionEnd("Boundary2d.Area");
                }
                return returnValue;
            }
        }

        /// <summary>
        /// Getter for the Boundary2d AttributeSets property.
        /// </summary>
        public override AttributeSets AttributeSets
        {
            get
            {
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("Boundary2d.AttributeSets", this, 1);
                }
                AttributeSets oReturn = null;
                try
                {
                    // A new AttributeSets is built on every read from the roadmap id, persist key
                    // and document, tagged with the same igBoundary2d type that Style
                    // uses. A ComPersistKey failure lands in the catch below.
                    oReturn = new AttributeSets(OIDRoadmap, ComPersistKey, this.Document, RadInterop.ObjectType.igBoundary2d);
                    if (oReturn == null)
                        throw new RAD2dNullReturned("oAttributeSets failed", m_log);
                }
                catch (Exception e) { HandleRADError(e); }
                finally
                {
                    // Inside finally, so the function end is logged even if HandleRADError throws;
                    // the return value is logged only when one was built.
                    if (m_bIsLogging)
                    {
                        if (null != oReturn)
                            m_log.LogParameter<AttributeSet>("Return", oReturn);
                        m_log.LogFunctionEnd("Boundary2d.AttributeSets");
                    }
                }
                return oReturn;
            }
        }
       
        #endregion

        #region Public Methods
        /// <summary>
        /// If the user has modified the geometry, calling this method should cause the Geometry Collection
        /// to be reconstructed from the information in the points collection
        /// </summary>
        public void ConstructGeometry()
        {
            if (m_bIsLogging)
            {
                m_log.LogFunctionStart("Boundary2d.ConstructGeometry", this, 0);
            }
            try
            {
                // Only asks COM to rebuild its geometry; nothing is returned or refreshed on the
                // wrapper side.
                ComRadBoundary2d.ConstructGeometry();
            }
            catch (Exception e) { HandleRADError(e); }
            if (m_bIsLogging)
            {
                m_log.LogFunctionEnd("Boundary2d.ConstructGeometry");
            }
        }
        /// <summary>
        /// Returns a LineStringGeometry2d objects structure of the Boundary geometry.
        /// <para>Each of the hole boundaries contained by this boundary that also come out of this function are returned with the last point of each geometry coinciding with the start point</para>
        /// </summary>
        /// <param name="ObjectCollection">Output array of objects containing Boundary line geometry</param>
        public void GetBoundaryGeoms2d(out Collection<LineStringGeometry2d> ObjectCollection)
        {
            int geomCount = 0; // number of line strings in collection
            ObjectCollection = null;
            if (m_bIsLogging)
            {
                m_log.LogFunctionStart("Boundary2d.GetBoundaryGeoms2d", this, 1);
            }
            try
            {
                // An empty typed array is boxed and passed by ref; COM replaces it with its own
                // array and sets geomCount alongside.
                RadInterop.LineStringGeometry2d[] oTempInteropCollection = new RadInterop.LineStringGeometry2d[0];
                object oInstanceCollection = oTempInteropCollection;

                ComRadBoundary2d.GetBoundaryGeoms2d(ref geomCount, ref oInstanceCollection);
                // Zero line strings counts as failure: RAD2dNullReturned goes to HandleRADError
                // and ObjectCollection stays null.
                if (geomCount == 0)
                {
                    throw new RAD2dNullReturned("Boundary2d.GetBoundaryGeoms2d failed", m_log);
                }

                oTempInteropCollection = (RadInterop.LineStringGeometry2d[])oInstanceCollection;
                ObjectCollection = new Collection<LineStringGeometry2d>();
                if (ObjectCollection == null)
                {
                    throw new RAD2dNullReturned("Boundary2d.GetBoundaryGeoms2d failed", m_log);
                }
                // Each interop line string is wrapped in a new LineStringGeometry2d, keeping the
                // order COM returned them in.
                foreach (RadInterop.LineStringGeometry2d lineGeom in oTempInteropCollection)
                {
                    LineStringGeometry2d oInstance = new LineStringGeometry2d(lineGeom);
                    ObjectCollection.Add(oInstance);
                }
            }
            catch (Exception e) { HandleRADError(e); }

            if (m_bIsLogging)
            {
                m_log.LogParameter<LineStringGeometry2d>("Out", ObjectCollection);
                m_log.LogFunctionEnd("Boundary2d.GetBoundaryGeoms2d");
            }
        }
        /// <summary>
        /// Calculate the centroid of the boundary
        /// </summary>
        /// <param name="x">The x coordinate of the boundarys centroid</param>
        /// <param name="y">The y coordinate of the boundarys centroid</param>
        public void GetCentroid(out double x, out double y)
        {
            // Both outputs are set before the call because ref arguments need definite assignment,
            // and they stay 0 if the COM call fails.
            x = 0.0f;
            y = 0.0f;

            if (m_bIsLogging)
            {
                m_log.LogFunctionStart("Boundary2d.GetCentroid", this, 2);
            }
            try
            {
                ComRadBoundary2d.GetCentroid(ref x, ref y);
            }
            catch (Exception e) { HandleRADError(e); }
            if (m_bIsLogging)
            {
                m_log.LogParameter("Out", x.GetType().ToString(), x.ToString());
                m_log.LogParameter("Out", y.GetType().ToString(), y.ToString());
                m_log.LogFunctionEnd("Boundary2d.GetCentroid");
            }
        }


        /// <summary>
        /// Returns the flood point of the Boundary in Current Coordinate System
        /// </summary>
        /// <param name="x">x to be returned</param>
        /// <param name="y">y to be returned</param>
        public void GetFloodPoint(out double x, out double y)
        {
            // Same zero fill as GetCentroid, kept when the COM call fails.
            x = 0.0f;
            y = 0.0f;

            if (m_bIsLogging)
            {
                m_log.LogFunctionStart("Boundary2d.GetFloodPoint", this, 2);
            }
            try
            {
                ComRadBoundary2d.GetFloodPoint(ref x, ref y);
            }
            catch (Exception e) { HandleRADError(e); }

            if (m_bIsLogging)
            {
                m_log.LogParameter("Out", x.GetType().ToString(), x.ToString());
                m_log.LogParameter("Out", y.GetType().ToString(), y.ToString());
                m_log.LogFunctionEnd("Boundary2d.GetFloodPoint");
            }
        }
      
        /// <summary>
        /// Get the coordinate and information for a Critical Point given its index.
        /// </summary>
        /// <param name="index">the index of the vertex</param>
        /// <param name="x">Out the x coordinate in the current design CS</param>
        /// <param name="y">Out the y coordinate in the current design CS</param>
        /// <param name="z">Out the z coordinate in the current design CS</param>
        /// <param name="KeyPointType">Out what type of Key-Point is the particular Critical Point</param>
        /// <param name="HandleType">Out what type of Handle is attached to the Critical Point</param>
        public override void GetKeyPoint(int index, out double x, out double y, out double z, out KeyPointType KeyPointType, out HandleType HandleType)
        {
            // All outputs start at defaults, igKeyPointStart and igHandleNone for the enums, and
            // keep them if the COM call fails.
            x = 0.0f;
            y = 0.0f;
            z = 0.0f;
            KeyPointType = KeyPointType.igKeyPointStart;
            HandleType = HandleType.igHandleNone;

            if (m_bIsLogging)
            {
                m_log.LogFunctionStart("Boundary2d.GetKeyPoint", this, 6);
                m_log.LogParameter("In", "System.Int32", index.ToString());
            }

            try
            {
                // The enums are read into interop-typed locals because ref arguments must match
                // the COM signature's types exactly; they are then copied into the out parameters.
                RadInterop.KeyPointType tempKeyPointType = default(RadInterop.KeyPointType);
                RadInterop.HandleType tempHandleType = default(RadInterop.HandleType);
                ComRadBoundary2d.GetKeyPoint(index, ref x, ref y, ref z, ref tempKeyPointType, ref tempHandleType);
                KeyPointType = (Valnovex.RAD2D.KeyPointType)tempKeyPointType;
                HandleType = (Valnovex.RAD2D.HandleType)tempHandleType;
            }
            catch (Exception e) { HandleRADError(e); }
            if (m_bIsLogging)
            {
                m_log.LogParameter("Out", x.GetType().ToString(), x.ToString());
                m_log.LogParameter("Out", y.GetType().ToString(), y.ToString());
                m_log.LogParameter("Out", z.GetType().ToString(), z.ToString());
                m_log.LogParameter("Out", KeyPointType.GetType().ToString(), KeyPointType.ToString());
                m_log.LogParameter("Out", HandleType.GetType().ToString(), HandleType.ToString());
                m_log.LogFunctionEnd("Boundary2d.GetKeyPoint");
            }
        }

        /// <summary>
        /// Getter for the Boundary2d IsAttributeSetPresent property.
        /// </summary>
        /// <param name="sAttributeSet">.ProgID of the attributeset whose existence needs to be checked.</param>
        public override bool IsAttributeSetPresent(string sAttributeSet)
        {
            if (m_bIsLogging)
            {
                m_log.LogFunctionStart("Boundary2d.IsAttributeSetPresent", this, 2);
                m_log.LogParameter("In", "System.String", sAttributeSet);
            }
            // false is returned when the COM lookup fails and HandleRADError returns.
            bool returnValue = false;
            try
            {
                returnValue = ComRadBoundary2d.get_IsAttributeSetPresent(sAttributeSet);
            }
            catch (Exception e) { HandleRADError(e); }
            if (m_bIsLogging)
            {
                m_log.LogParameter("Return", "System.Boolean", returnValue.ToString());
                m_log.LogFunctionEnd("Boundary2d.IsAttributeSetPresent");
            }
            return returnValue;
        }

        /// <summary>
        /// Getter/Setter for the Boundary2d Layer property.
        /// </summary>
        public override string Layer
        {
            get
            {
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("Boundary2d.Layer", this, 1);
                }
                // An empty string is the fallback when the COM read fails.
                string returnValue = "";
                try
                {
                    returnValue = this.ComRadBoundary2d.Layer;
                }
                catch (Exception e) { HandleRADError(e); }

                if (m_bIsLogging)
                {
                    m_log.LogParameter("Return", "System.String", returnValue.ToString());
                    m_log.LogFunctionEnd("Boundary2d.Layer");
                }
                return returnValue;
            }
            set
            {
                // When ReadOnly is true the assignment is dropped silently: no COM call, no log
                // entry and no exception.
                if (ReadOnly == false)
                {
                    if (m_bIsLogging)
                    {
                        m_log.LogFunctionStart("Boundary2d.Layer", this, 1);
                        m_log.LogParameter("In", "System.String", value);
                    }
                    try
                    {
                        ComRadBoundary2d.Layer = value;
                    }
                    catch (Exception e) { HandleRADError(e); }
                    if (m_bIsLogging)
                    {
                        m_log.LogFunctionEnd("Boundary2d.Layer");
                    }
                }
            }
        }

        /// <summary>
        /// Getter for the Boundary2d Perimeter property.
        /// </summary>
        public double Perimeter
        {
            get
            {
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("Boundary2d.Perimeter", this, 0);
                }
                // 0.0 is returned when the COM read fails and HandleRADError returns.
                double returnValue = 0.0;
                try
                {
                    returnValue = this.ComRadBoundary2d.Perimeter;
                }
                catch (Exception e) { HandleRADError(e); }

                if (m_bIsLogging)
                {
                    m_log.LogParameter("Return", "System.Double", returnValue.ToString());
                    m_log.LogFunctionEnd("Boundary2d.Perimeter");
                }
                return returnValue;
            }
        }

        /// <summary>
        /// Returns range of an object by XMinimum,YMinimum and XMaximum,YMaximum.
        /// </summary>
        /// <param name="XMinimum">Out the minimum x coordinate</param>
        /// <param name="YMinimum">Out the minimum y coordinate</param>
        /// <param name="XMaximum">Out the maximum x coordinate</param>
        /// <param name="YMaximum">Out the maximum y coordinate</param>
        public override void Range(out double XMinimum, out double YMinimum, out double XMaximum, out double YMaximum)
        {
            // All four bounds are zeroed first, so a failed call leaves the caller with 0, 0, 0,
            // 0.
            XMinimum = 0.0f;
            YMinimum = 0.0f;
            XMaximum = 0.0f;
            YMaximum = 0.0f;

            if (m_bIsLogging)
            {
                m_log.LogFunctionStart("Boundary2d.Range", this, 4);
            }

            try
            {
                ComRadBoundary2d.Range(ref XMinimum, ref YMinimum, ref XMaximum, ref YMaximum);
            }
            catch (Exception e) { HandleRADError(e); }

            if (m_bIsLogging)
            {
                m_log.LogParameter("Out", "System.Double", XMinimum.ToString());
                m_log.LogParameter("Out", "System.Double", YMinimum.ToString());
                m_log.LogParameter("Out", "System.Double", XMaximum.ToString());
                m_log.LogParameter("Out", "System.Double", YMaximum.ToString());
                m_log.LogFunctionEnd("Boundary2d.Range");
            }
        }

        /// <summary>
        /// Method to Resize (grow or shrink) a shape object uniformly by a scaling factor. The factor is a ratio of the original.
        /// </summary>
        /// <param name="Factor">Factor by which the shape object needs to be resized.</param>
        public void ScaleObject(double Factor)
        {
            // Same read-only rule as the Layer setter: nothing happens when ReadOnly is true, and
            // Factor is passed to COM unchecked.
            if (ReadOnly == false)
            {
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("Boundary2d.ScaleObject", this, 1);
                    m_log.LogParameter("In", "System.Double", Factor.ToString());
                }
                try
                {
                    ComRadBoundary2d.ScaleObject(Factor);
                }
                catch (Exception e) { HandleRADError(e); }

                if (m_bIsLogging)
                {
                    m_log.LogFunctionEnd("Boundary2d.ScaleObject");
                }
            }
        }

        /// <summary>
        /// Gets the 2d boundary's state value.
        /// </summary>
        public Boundary2dStateConstants State
        {
            get
            {
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("Boundary2d.State", this, 1);
                }
                // igBoundary2dUndefined is what callers see if the COM read fails.
                Boundary2dStateConstants returnValue = Boundary2dStateConstants.igBoundary2dUndefined;
                try
                {
                    returnValue = (Valnovex.RAD2D.Boundary2dStateConstants)ComRadBoundary2d.State;
                }
                catch (Exception e) { HandleRADError(e); }
                if (m_bIsLogging)
                {
                    m_log.LogParameter("Return", returnValue.GetType().ToString(), returnValue.ToString());
                    m_log.LogFunctionEnd("Boundary2d.State");
                }
                return returnValue;
            }
        }

        /// <summary>
        /// Gets the Boundary2dStyle object associated with this boundary.
        /// </summary>
        public BoundaryStyle2d Style
        {
            get
            {
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("Boundary2d.Style", this, 1);
                }
                BoundaryStyle2d oReturn = null;
                try
                {
                    RadInterop.ObjectType oType = RadInterop.ObjectType.igBoundary2d;
                    // A new BoundaryStyle2d is built on every read from the same roadmap id,
                    // persist key and document as AttributeSets, so two reads give two separate
                    // wrapper instances.
                    oReturn = new BoundaryStyle2d(OIDRoadmap, ComPersistKey, this.Document, oType, 0);
                    if (null == oReturn)
                    {
                        throw new RAD2dNullReturned("NULL Boundary2d.Style", m_log);
                    }
                }
                catch (Exception e) { HandleRADError(e); }
                if (m_bIsLogging)
                {
                    m_log.LogParameter("Return", oReturn);
                    m_log.LogFunctionEnd("Boundary2d.Style");
                }
                return oReturn;
            }
        }

        /// <summary>
        /// Getter for the Boundary2d object type (igBoundary2d).
        /// </summary>
        public override ObjectType Type
        {
            get
            {
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("Boundary2d.Type", this, 1);
                }
                // igUnknownType is the fallback; otherwise the COM type value is assigned straight
                // to the wrapper's ObjectType.
                ObjectType returnValue = ObjectType.igUnknownType;
                try
                {
                    RadInterop.ObjectType instanceReturn = ComRadBoundary2d.Type;

                    returnValue = (ObjectType)instanceReturn;
                }
                catch (Exception e) { HandleRADError(e); }
                if (m_bIsLogging)
                {
                    m_log.LogParameter("Return", returnValue.GetType().ToString(), returnValue.ToString());
                    m_log.LogFunctionEnd("Boundary2d.Type");
                }

                return returnValue;
            }
        }
        #endregion

        #region Internal Methods
        /// <summary>
        /// Disposes now and suppresses the finalizer, so the base release runs only once.
        /// </summary>
        internal override void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
        protected override void Dispose(bool bDisposing)
        {
                // m_bDisposed keeps base.Dispose from running twice when Dispose is called again
                // or followed by the finalizer.
                if (!m_bDisposed)
                {
                    base.Dispose(bDisposing);
                    m_bDisposed = true;
                }
        }

        #endregion

    }
}
