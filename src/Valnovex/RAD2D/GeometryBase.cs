/*
 * Base class for the managed 2D curve wrappers. It holds the engine geometry object as an untyped
 * reference. ManagedObject reads an engine object's Type through late binding and builds the
 * matching subclass around it, so callers can receive a geometry without knowing its kind in
 * advance. The Type property reads the same value from the object this wrapper holds, going
 * through the ComRadObject guard that throws once the reference has been released. Release is done
 * by the virtual Dispose(bool), which frees the engine reference only once.
 */
using Valnovex.RAD2D.Exceptions;
using Valnovex.RAD2D.Interop.RAD2D;
using System;

namespace Valnovex.RAD2D
{
    /// <summary>
    /// This class exposes all the methods and properties common to all the curve objects 
    /// like line segments, circular arc segments, elliptical arc segments, and polyline lines.
    /// <see cref="T:Valnovex.RAD2D.LineGeometry2d"/> 
    /// <see cref="T:Valnovex.RAD2D.LineStringGeometry2d"/> 
    /// <see cref="T:Valnovex.RAD2D.ArcGeometry2d"/> 
    /// <see cref="T:Valnovex.RAD2D.BSplineCurveGeometry2d"/> 
    /// <see cref="T:Valnovex.RAD2D.CircleGeometry2d"/>
    /// <see cref="T:Valnovex.RAD2D.EllipseGeometry2d"/>
    /// <see cref="T:Valnovex.RAD2D.EllipticalArcGeometry2d"/>
    /// <see cref="T:Valnovex.RAD2D.PointGeometry2d"/>
    /// [00]
    /// </summary>
    public abstract class GeometryBase : RADObject
    {
        #region Private Members

        /// <summary>
        /// Typed as object because the engine interface differs for each subclass. The base reaches
        /// its members through dynamic late binding, and subclasses reach them by casting.
        /// </summary>
        protected object m_oComRadObject = null;
        private bool m_bDisposed = false;

        #endregion Private members

        #region Constructors

        /// <summary>
        /// Each subclass passes in its typed engine object, and this base takes ownership of it for
        /// release in Dispose.
        /// </summary>
        internal GeometryBase(object obj)
        {
            m_oComRadObject = obj;
        }

        /// <summary>
        /// Factory method: it reads the engine object's Type and casts the object to the matching
        /// interop interface. For example, igCircleGeometry2d produces a CircleGeometry2d that
        /// wraps the same engine object.
        /// </summary>
        internal GeometryBase ManagedObject(object objComObject)
        {
            try
            {
                GeometryBase objGeometryBase = null;

                // The dynamic call binds at run time, so any engine geometry interface that
                // exposes Type works here. If the object lacks Type or the binding fails, the call
                // throws and control goes to the catch below.
                ObjectType eObjectType = (ObjectType)((dynamic)objComObject).Type;

                if (eObjectType == ObjectType.igArcGeometry2d)
                {
                    objGeometryBase = new ArcGeometry2d((Valnovex.RAD2D.Interop.RAD2D.ArcGeometry2d)objComObject);
                }
                else if (eObjectType == ObjectType.igBSplineCurveGeometry2d)
                {
                    objGeometryBase = new BSplineCurveGeometry2d((Valnovex.RAD2D.Interop.RAD2D.BSplineCurveGeometry2d)objComObject);
                }
                else if (eObjectType == ObjectType.igCircleGeometry2d)
                {
                    objGeometryBase = new CircleGeometry2d((Valnovex.RAD2D.Interop.RAD2D.CircleGeometry2d)objComObject);
                }
                else if (eObjectType == ObjectType.igEllipseGeometry2d)
                {
                    objGeometryBase = new EllipseGeometry2d((Valnovex.RAD2D.Interop.RAD2D.EllipseGeometry2d)objComObject);
                }
                else if (eObjectType == ObjectType.igEllipticalArcGeometry2d)
                {
                    objGeometryBase = new EllipticalArcGeometry2d((Valnovex.RAD2D.Interop.RAD2D.EllipticalArcGeometry2d)objComObject);
                }
                else if (eObjectType == ObjectType.igLineGeometry2d)
                {
                    objGeometryBase = new LineGeometry2d((Valnovex.RAD2D.Interop.RAD2D.LineGeometry2d)objComObject);
                }
                else if (eObjectType == ObjectType.igLineStringGeometry2d)
                {
                    objGeometryBase = new LineStringGeometry2d((Valnovex.RAD2D.Interop.RAD2D.LineStringGeometry2d)objComObject);
                }
                else if (eObjectType == ObjectType.igRectangleGeometry2d)
                {
                    objGeometryBase = new RectangleGeometry2d((Valnovex.RAD2D.Interop.RAD2D.RectangleGeometry2d)objComObject);
                }
                else if (eObjectType == ObjectType.igPointGeometry2d)
                {
                    objGeometryBase = new PointGeometry2d((Valnovex.RAD2D.Interop.RAD2D.PointGeometry2d)objComObject);
                }
                else
                {
                    // Any other type value, including one this list does not name, is rejected as
                    // an invalid engine object.
                    throw new Rad2dInvalidComObject("Not a valid Com Object", m_log);
                }

                return objGeometryBase;
            }
            catch (Exception ex)
            {
                // The error is reported and then thrown again, so this method either returns a
                // wrapper or throws. It never returns null.
                HandleRADError(ex, "Error in GeometryBase.ManagedObject wrapper method");
                throw ex;
            }
        }

        #endregion Constructors

        #region Properties

        /// <summary>
        /// This property returns the type string of this class. Read-only.
        /// Read-only
        /// <see cref="T:Valnovex.RAD2D.LineGeometry2d"/> 
        /// <see cref="T:Valnovex.RAD2D.LineStringGeometry2d"/> 
        /// <see cref="T:Valnovex.RAD2D.ArcGeometry2d"/> 
        /// <see cref="T:Valnovex.RAD2D.BSplineCurveGeometry2d"/> 
        /// <see cref="T:Valnovex.RAD2D.CircleGeometry2d"/>
        /// <see cref="T:Valnovex.RAD2D.EllipseGeometry2d"/>
        /// <see cref="T:Valnovex.RAD2D.EllipticalArcGeometry2d"/>
        /// <see cref="T:Valnovex.RAD2D.PointGeometry2d"/>
        /// [00]
        /// </summary>
        public override ObjectType Type
        {
            get
            {
                // igUnknownType is what the caller gets when the engine call fails and
                // HandleRADError returns.
                ObjectType retVal = ObjectType.igUnknownType; 

                if (m_bIsLogging) { m_log.LogFunctionStart("GeometryBase.Type", this); }

                try
                {
                    // Reads through ComRadObject inside the try block, so a released wrapper's
                    // stale-pointer exception is also sent to HandleRADError.
                    retVal = (ObjectType)((dynamic)ComRadObject).Type;
                }
                catch (Exception ex)
                {
                    HandleRADError(ex, "Error in GeometryBase.Type wrapper method");
                }

                if (m_bIsLogging)
                {
                    m_log.LogParameter("Return", retVal.GetType().ToString(), retVal.ToString());
                    m_log.LogFunctionEnd("GeometryBase.Type");
                }

                return retVal;
            }
        }

        /// <summary>
        /// Visible to subclasses and to the rest of the assembly. It throws instead of returning
        /// null once the reference has been released.
        /// </summary>
        internal protected dynamic ComRadObject
        {
            get
            {
                if (m_oComRadObject == null)
                {
                    throw new Rad2dStalePointerException("GeometryBase is invalid/stale.");
                }
                return m_oComRadObject;
            }
        }
        #endregion Properties

        #region Disposing

        /// <summary>
        /// Virtual so that subclasses can add their own cleanup. Nothing in this class calls it, so
        /// release depends on a subclass or other library code calling it.
        /// </summary>
        protected virtual void Dispose(bool bDisposing)
        {
            if (!m_bDisposed)
            {
                if (bDisposing)
                {
                }

                if (m_oComRadObject != null)
                {
                    // FinalReleaseComObject needs a COM object. It drops the runtime wrapper's
                    // count to zero, so every managed reference to that wrapper sees the object as
                    // released.
                    int nRetVal = System.Runtime.InteropServices.Marshal.FinalReleaseComObject(m_oComRadObject);
                    m_oComRadObject = null;
                }

                m_bDisposed = true;
            }
        }


        #endregion Disposing
    }
}
