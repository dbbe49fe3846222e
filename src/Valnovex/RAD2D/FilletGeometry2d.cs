/*
 * Wraps a COM fillet geometry object so managed callers can find the two drawing objects a fillet
 * connects. The COM object is handed to GeometryBase and read back through ComRadObject.
 * GetConnectedObjects calls the engine, rejects a missing object and converts both results into
 * managed wrappers from the shared cache. Dispose and the finalizer both pass release to the base
 * class, guarded so it runs once.
 */
using System;
using System.Runtime.InteropServices;
using Valnovex.RAD2D.Exceptions;
using Valnovex.RAD2D.Interop.RAD2D;
using Valnovex.RAD2D.Logging;

namespace Valnovex.RAD2D
{
    public class FilletGeometry2d : GeometryBase, IDisposable
    {
        private bool m_bDisposed = false;

        internal FilletGeometry2d(Interop.RAD2D.FilletGeometry2d filletGeometry2d) : base(filletGeometry2d)
        {
            // Runs after the base constructor, which has already received the argument.
            if (filletGeometry2d == null) throw new ArgumentNullException("FilletGeometry2d");
        }

        ~FilletGeometry2d()
        {
            Dispose(false);
        }

        #region Methods and Operators
        internal override object ComfromNet()
        {
            return ComRadObject;
        }

        internal Interop.RAD2D.FilletGeometry2d GetInternalComRadFilletGeometry2d()
        {
            return ComRadObject;
        }

        public void GetConnectedObjects(out Object Obj1, out Object Obj2)
        {
            // Outputs are cleared first so both are assigned on every path, including when an
            // error is handled.
            Obj1 = null;
            Obj2 = null;
            if (m_bIsLogging)
            {
                m_log.LogFunctionStart("FilletGeometry2d.GetConnectedObjects", this, 2);
            }

            object obj1 = null, obj2 = null;
            try
            {
                Interop.RAD2D.FilletGeometry2d tmpGeomObj = ComRadObject;
                if (tmpGeomObj == null)
                {
                    throw new Rad2dInvalidComObject("this.oComRadEllipse2d returned null COM object", m_log);
                }
                tmpGeomObj.GetConnectedObjects(ref obj1, ref obj2);
                // Both connected objects are required; if either is null the call fails rather
                // than returning only one of them.
                if ((obj1 == null) || (obj2 == null))
                {
                    throw new Rad2dInvalidComObject("GetConnectedObjects method returned null COM object", m_log);
                }
                // Wrapped without a type tag and returned as object, so callers must cast to the
                // concrete wrapper type they expect.
                Obj1 = ApplicationStarter.WrapperCacheManager.GetWrappedObject(obj1);
                Obj2 = ApplicationStarter.WrapperCacheManager.GetWrappedObject(obj2);
            }
            catch (Exception err)
            {
                HandleRADError(err, "Error in Circles2d.GetConnectedObjects wrapper method");
            }

            if (m_bIsLogging)
            {
                m_log.LogParameter("Out", Obj1);
                m_log.LogParameter("Out", Obj2);
                m_log.LogFunctionEnd("FilletGeometry2d.GetConnectedObjects");
            }

        }


        #endregion

        #region Disposable Overrides
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// m_bDisposed keeps this override from calling base.Dispose more than once.
        /// </summary>
        protected override void Dispose(bool bDisposing)
        {
            if (!m_bDisposed)
            {
                if (bDisposing)
                {
                }
                base.Dispose(bDisposing);
                m_bDisposed = true;
            }
        }
        #endregion
    }
}
