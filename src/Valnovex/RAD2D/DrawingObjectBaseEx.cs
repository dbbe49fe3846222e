/*
 * Base of the 2D elements that have key points and a place in the drawing order (lines, arcs,
 * text boxes, symbols, groups...). It adds to DrawingObjectBase the element's Index, its key point
 * count and the writing of one key point, each read from or passed to the COM element late bound,
 * in the same pattern as the base: optional log, one COM call in a try block, HandleRADError, log,
 * result. Index is the engine's value as it comes; subclasses that want it zero-based subtract one.
 * Key point indices are handed to the engine unchanged, as the subclasses' GetKeyPoint does.
 */
using System;

namespace Valnovex.RAD2D
{
    /// <summary>
    /// Base object for the 2D drawing elements that have key points.
    /// </summary>
    public abstract class DrawingObjectBaseEx : DrawingObjectBase
    {
        /// <summary>
        /// Holds the COM element, its object type, its roadmap and the read-only flag in the base.
        /// </summary>
        internal DrawingObjectBaseEx(Object comRadObject, ObjectType radObjectType, string oidRoadmap, bool readOnlyFlag)
            : base(comRadObject, radObjectType, oidRoadmap, readOnlyFlag)
        {
        }

        /// <summary>
        /// The element's position in its collection as the engine reports it.
        /// </summary>
        public virtual int Index
        {
            get
            {
                int iIndex = 0;
                if (m_bIsLogging == true)
                {
                    m_log.LogFunctionStart("DrawingObjectBaseEx.Index", this, 1);
                }
                try
                {
                    iIndex = ((dynamic)ComRadObject).Index;
                }
                catch (Exception e)
                {
                    HandleRADError(e, "Error in DrawingObjectBaseEx.Index wrapper method");
                }
                if (m_bIsLogging == true)
                {
                    m_log.LogParameter("Return", "System.Int32", iIndex.ToString());
                    m_log.LogFunctionEnd("DrawingObjectBaseEx.Index");
                }
                return iIndex;
            }
        }

        /// <summary>
        /// The number of key points of the element.
        /// </summary>
        public virtual int KeyPointCount
        {
            get
            {
                int iCount = 0;
                if (m_bIsLogging == true)
                {
                    m_log.LogFunctionStart("DrawingObjectBaseEx.KeyPointCount", this, 1);
                }
                try
                {
                    iCount = ((dynamic)ComRadObject).KeyPointCount;
                }
                catch (Exception e)
                {
                    HandleRADError(e, "Error in DrawingObjectBaseEx.KeyPointCount wrapper method");
                }
                if (m_bIsLogging == true)
                {
                    m_log.LogParameter("Return", "System.Int32", iCount.ToString());
                    m_log.LogFunctionEnd("DrawingObjectBaseEx.KeyPointCount");
                }
                return iCount;
            }
        }

        /// <summary>
        /// A copy of the element, moved by the given distances, wrapped as the engine reports it.
        /// </summary>
        public virtual DrawingObjectBase Duplicate(double XDistance, double YDistance)
        {
            DrawingObjectBase oCopy = null;
            if (m_bIsLogging == true)
            {
                m_log.LogFunctionStart("DrawingObjectBaseEx.Duplicate", this, 2);
            }
            try
            {
                oCopy = (DrawingObjectBase)ApplicationStarter.WrapperCacheManager.GetWrappedObject(((dynamic)ComRadObject).Duplicate(XDistance, YDistance));
            }
            catch (Exception e)
            {
                HandleRADError(e, "Error in DrawingObjectBaseEx.Duplicate wrapper method");
            }
            if (m_bIsLogging == true)
            {
                m_log.LogFunctionEnd("DrawingObjectBaseEx.Duplicate");
            }
            return oCopy;
        }

        /// <summary>
        /// Moves the key point at index to (x, y, z). Does nothing on a read-only wrapper.
        /// </summary>
        public virtual void SetKeyPoint(int index, double x, double y, double z)
        {
            if (ReadOnly == true)
            {
                return;
            }
            if (m_bIsLogging == true)
            {
                m_log.LogFunctionStart("DrawingObjectBaseEx.SetKeyPoint", this, 4);
                m_log.LogParameter("In", "System.Int32", index.ToString());
                m_log.LogParameter("In", "System.Double", x.ToString());
                m_log.LogParameter("In", "System.Double", y.ToString());
                m_log.LogParameter("In", "System.Double", z.ToString());
            }
            try
            {
                ((dynamic)ComRadObject).SetKeyPoint(index, x, y, z);
            }
            catch (Exception e)
            {
                HandleRADError(e, "Error in DrawingObjectBaseEx.SetKeyPoint wrapper method");
            }
            if (m_bIsLogging == true)
            {
                m_log.LogFunctionEnd("DrawingObjectBaseEx.SetKeyPoint");
            }
        }

        /// <summary>
        /// Moves the element by the distance from the first point to the second.
        /// </summary>
        public virtual void Move(double XFrom, double YFrom, double XTo, double YTo)
        {
            CallCom("Move", () => ((dynamic)ComRadObject).Move(XFrom, YFrom, XTo, YTo));
        }

        /// <summary>
        /// Rotates the element by the angle (radians) about the point.
        /// </summary>
        public virtual void Rotate(double Angle, double x, double y)
        {
            CallCom("Rotate", () => ((dynamic)ComRadObject).Rotate(Angle, x, y));
        }

        /// <summary>
        /// Mirrors the element about the line through the two points; the flag goes to the engine as given.
        /// </summary>
        public virtual void Mirror(double x1, double y1, double x2, double y2, bool Copy)
        {
            CallCom("Mirror", () => ((dynamic)ComRadObject).Mirror(x1, y1, x2, y2, Copy));
        }

        /// <summary>
        /// Applies the transform to the element.
        /// </summary>
        public virtual void Transform(Transform objTransform)
        {
            CallCom("Transform", () => ((dynamic)ComRadObject).Transform(InteropUtils.NetWrapperToCOM(objTransform)));
        }

        /// <summary>
        /// One COM call in the pattern of the members above: optional log, the call, HandleRADError.
        /// </summary>
        private void CallCom(string name, System.Action call)
        {
            if (m_bIsLogging == true)
            {
                m_log.LogFunctionStart("DrawingObjectBaseEx." + name, this, 1);
            }
            try
            {
                call();
            }
            catch (Exception e)
            {
                HandleRADError(e, "Error in DrawingObjectBaseEx." + name + " wrapper method");
            }
            if (m_bIsLogging == true)
            {
                m_log.LogFunctionEnd("DrawingObjectBaseEx." + name);
            }
        }
    }
}
