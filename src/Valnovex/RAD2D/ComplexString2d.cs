/*
 * Wraps one complex string of the drawing engine (a chain of connected 2D elements), as its
 * sibling elements are wrapped: the sheet's wrapper cache creates it for the ComplexStrings2d
 * collection, and it reads and changes the element's layer and reports its type. Each member logs
 * when m_bIsLogging is set, makes one COM call through ComComplexString2d inside a try block,
 * sends any exception to HandleRADError, then logs and returns the result. The layer setter does
 * nothing on a read-only wrapper.
 */
using System;
using Valnovex.RAD2D.Exceptions;

namespace Valnovex.RAD2D
{
    /// <summary>
    /// Wrapper for ComplexString2d
    /// </summary>
    public class ComplexString2d : DrawingObjectBaseEx
    {
        private bool m_bDisposed = false;

        internal ComplexString2d(Interop.RAD2D.ComplexString2d comComplexString2d, ObjectType radObjectType, string oidRoadmap, bool readOnlyFlag)
            : base(comComplexString2d, radObjectType, oidRoadmap, readOnlyFlag)
        {
        }

        ~ComplexString2d()
        {
            Dispose(false);
        }

        /// <summary>
        /// The COM element held by the base; a released wrapper throws Rad2dStalePointerException.
        /// </summary>
        private Interop.RAD2D.ComplexString2d ComComplexString2d
        {
            get
            {
                Interop.RAD2D.ComplexString2d comComplexString2d = (Interop.RAD2D.ComplexString2d)ComRadObject;
                if (comComplexString2d == null)
                {
                    throw new Rad2dStalePointerException("ComplexString2d is invalid/stale.");
                }
                return comComplexString2d;
            }
        }

        /// <summary>
        /// Layer name to which the element is assigned
        /// </summary>
        public override string Layer
        {
            get
            {
                string sLayerName = " ";
                if (m_bIsLogging == true)
                {
                    m_log.LogFunctionStart("ComplexString2d.Layer", this, 1);
                }
                try
                {
                    sLayerName = ComComplexString2d.Layer;
                }
                catch (Exception e)
                {
                    HandleRADError(e, "Error in ComplexString2d.Layer wrapper method");
                }
                if (m_bIsLogging == true)
                {
                    m_log.LogParameter("Return", "System.String", sLayerName);
                    m_log.LogFunctionEnd("ComplexString2d.Layer");
                }
                return sLayerName;
            }
            set
            {
                if (ReadOnly == false)
                {
                    if (m_bIsLogging == true)
                    {
                        m_log.LogFunctionStart("ComplexString2d.Layer", this, 1);
                        m_log.LogParameter("In", "System.String", value);
                    }
                    try
                    {
                        ComComplexString2d.Layer = value;
                    }
                    catch (Exception e)
                    {
                        HandleRADError(e, "Error in ComplexString2d.Layer wrapper method");
                    }
                    if (m_bIsLogging == true)
                    {
                        m_log.LogFunctionEnd("ComplexString2d.Layer");
                    }
                }
            }
        }

        /// <summary>
        /// Returns the type of the element
        /// </summary>
        public override ObjectType Type
        {
            get
            {
                ObjectType objectType = ObjectType.igUnknownType;
                if (m_bIsLogging == true)
                {
                    m_log.LogFunctionStart("ComplexString2d.Type", this, 1);
                }
                try
                {
                    objectType = (ObjectType)ComComplexString2d.Type;
                }
                catch (Exception e)
                {
                    HandleRADError(e, "Error in ComplexString2d.Type wrapper method");
                }
                if (m_bIsLogging == true)
                {
                    m_log.LogParameter("Return", objectType.GetType().ToString(), objectType.ToString());
                    m_log.LogFunctionEnd("ComplexString2d.Type");
                }
                return objectType;
            }
        }

        internal override void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected override void Dispose(bool bDisposing)
        {
            if (!m_bDisposed)
            {
                base.Dispose(bDisposing);
                m_bDisposed = true;
            }
        }
    }
}
