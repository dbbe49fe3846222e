/*
 * Exposes an engine polyline to scripts by forwarding each vertex edit, measurement, containment
 * test, intersection, extension and transform to the interop object held by GeometryBaseEx. Every
 * public member reads the logging flag once. It logs its name and inputs before the forwarded call
 * and its results after it, so a trace shows each call as a start/end pair. Vertex and
 * intersection results come back as flat arrays, and Transform wraps whatever geometry the engine
 * returns in a new wrapper of the matching kind. Disposal goes through one guarded Dispose(bool),
 * which both the finalizer and the explicit Dispose call use.
 */
using System;
using System.Collections.Generic;
using Valnovex.RAD2D.Exceptions;
using R2Dinterop = Valnovex.RAD2D.Interop.RAD2D;

namespace Valnovex.RAD2D.Stubs
{
    internal class LineString2dStub
    {
        public LineString2dStub()
        {
        }
    }

    internal class LineStringGeometry2dStub
    {
        public LineStringGeometry2dStub()
        {
        }
    }
}

namespace Valnovex.RAD2D
{
    /// <summary>
    /// Wraps one interop polyline; the base class stores the interop reference in ComRadObject and
    /// supplies m_log, HandleRADError and Length.
    /// </summary>
    public class LineStringGeometry2d : GeometryBaseEx, IDisposable
    {
        /// <summary>
        /// Set once the base cleanup has run, so repeated Dispose calls or a later finalizer run do
        /// not release the interop object twice.
        /// </summary>
        private bool m_bDisposed = false;

        /// <summary>
        /// The base constructor runs before this null check, so the base has already received the
        /// argument when a null is rejected here. Only code in this assembly can create instances,
        /// as Transform does below.
        /// </summary>
        internal LineStringGeometry2d(R2Dinterop.LineStringGeometry2d lineStringGeometry2d) : base(lineStringGeometry2d)
        {
            if (lineStringGeometry2d == null)
                throw new ArgumentNullException("LineStringGeometry2d");
        }

        /// <summary>
        /// Finalizer path: passes false to tell the shared Dispose(bool) that the call did not come
        /// from Dispose().
        /// </summary>
        ~LineStringGeometry2d()
        {
            Dispose(false);
        }

        /// <summary>
        /// Returns the stored interop reference as it is, without conversion, for code that needs
        /// the engine object behind this wrapper.
        /// </summary>
        internal override object ComfromNet()
        {
            return ComRadObject;
        }

        /// <summary>
        /// Typed access to the stored reference, used by most members below.
        /// </summary>
        internal R2Dinterop.LineStringGeometry2d GetInternalComRadLineStringGeometry2d()
        {
            return (R2Dinterop.LineStringGeometry2d)ComRadObject;
        }

        /// <summary>
        /// The coordinates are logged before the engine call, so if the call throws, the trace
        /// still holds its inputs but no end entry.
        /// </summary>
        public void AddVertex(double x, double y)
        {
            bool bLogging = m_log.IsLogging();
            if (bLogging)
            {
                m_log.LogFunctionStart("LineStringGeometry2d.AddVertex", this, 2);
                m_log.LogParameter("In", "System.Double", x.ToString());
                m_log.LogParameter("In", "System.Double", y.ToString());
            }
            GetInternalComRadLineStringGeometry2d().AddVertex(x, y);
            if (bLogging)
            {
                m_log.LogFunctionEnd("LineStringGeometry2d.AddVertex");
            }
        }

        /// <summary>
        /// Read from the engine on each access. The value is logged as the return entry only after
        /// it has been read.
        /// </summary>
        public double Area
        {
            get
            {
                bool bLogging = m_log.IsLogging();
                double dArea;
                if (bLogging)
                {
                    m_log.LogFunctionStart("LineStringGeometry2d.Area", this, 1);
                }
                dArea = GetInternalComRadLineStringGeometry2d().Area;
                if (bLogging)
                {
                    m_log.LogParameter("Return", "System.Double", dArea.ToString());
                    m_log.LogFunctionEnd("LineStringGeometry2d.Area");
                }
                return dArea;
            }
        }

        /// <summary>
        /// pointArray is boxed to object because the interop signature takes object. NumPoints is
        /// forwarded separately and is not compared with the array length here.
        /// </summary>
        public void DefineByPoints(int NumPoints, double[] pointArray)
        {
            bool bLogging = m_log.IsLogging();
            if (bLogging)
            {
                m_log.LogFunctionStart("LineStringGeometry2d.DefineByPoints", this, 2);
                m_log.LogParameter("In", "System.Int32", NumPoints.ToString());
                m_log.LogParameter<double>("In", (IEnumerable<double>)pointArray);
            }
            GetInternalComRadLineStringGeometry2d().DefineByPoints(NumPoints, (object)pointArray);
            if (bLogging)
            {
                m_log.LogFunctionEnd("LineStringGeometry2d.DefineByPoints");
            }
        }

        /// <summary>
        /// Calls through ComRadObject rather than the typed accessor. start is forwarded to choose
        /// which end to extend, and the engine's boolean is returned unchanged.
        /// </summary>
        public bool ExtendToPoint(double x, double y, bool start)
        {
            bool bLogging = m_log.IsLogging();
            bool bResult;
            if (bLogging)
            {
                m_log.LogFunctionStart("LineStringGeometry2d.ExtendToPoint", this, 3);
                m_log.LogParameter("In", "System.Double", x.ToString());
                m_log.LogParameter("In", "System.Double", y.ToString());
                m_log.LogParameter("In", "System.Boolean", start.ToString());
            }
            bResult = ComRadObject.ExtendToPoint(x, y, start);
            if (bLogging)
            {
                m_log.LogParameter("Return", "System.Boolean", bResult.ToString());
                m_log.LogFunctionEnd("LineStringGeometry2d.ExtendToPoint");
            }
            return bResult;
        }

        /// <summary>
        /// The engine writes x and y; only the values after the call are logged.
        /// </summary>
        public void GetCentroid(ref double x, ref double y)
        {
            bool bLogging = m_log.IsLogging();
            if (bLogging)
            {
                m_log.LogFunctionStart("LineStringGeometry2d.GetCentroid", this, 2);
            }
            GetInternalComRadLineStringGeometry2d().GetCentroid(ref x, ref y);
            if (bLogging)
            {
                m_log.LogParameter("Ref", "System.Double", x.ToString());
                m_log.LogParameter("Ref", "System.Double", y.ToString());
                m_log.LogFunctionEnd("LineStringGeometry2d.GetCentroid");
            }
        }

        /// <summary>
        /// The four ref values are logged before the engine fills them, so the trace records what
        /// the caller passed in.
        /// </summary>
        public void GetEndPoints(ref double x1, ref double y1, ref double x2, ref double y2)
        {
            bool bLogging = m_log.IsLogging();
            if (bLogging)
            {
                m_log.LogFunctionStart("LineStringGeometry2d.GetEndPoints", this, 4);
                m_log.LogParameter("Ref", "System.Double", x1.ToString());
                m_log.LogParameter("Ref", "System.Double", y1.ToString());
                m_log.LogParameter("Ref", "System.Double", x2.ToString());
                m_log.LogParameter("Ref", "System.Double", y2.ToString());
            }
            GetInternalComRadLineStringGeometry2d().GetEndPoints(ref x1, ref y1, ref x2, ref y2);
            if (bLogging)
            {
                m_log.LogFunctionEnd("LineStringGeometry2d.GetEndPoints");
            }
        }

        /// <summary>
        /// The index and the fetched coordinates are all logged after the call. If the engine
        /// rejects the index, the resulting exception leaves only the start entry in the trace.
        /// </summary>
        public void GetVertex(int index, ref double x, ref double y)
        {
            bool bLogging = m_log.IsLogging();
            if (bLogging)
            {
                m_log.LogFunctionStart("LineStringGeometry2d.GetVertex", this, 3);
            }
            GetInternalComRadLineStringGeometry2d().GetVertex(index, ref x, ref y);
            if (bLogging)
            {
                m_log.LogParameter("In", "System.Int32", index.ToString());
                m_log.LogParameter("Ref", "System.Double", x.ToString());
                m_log.LogParameter("Ref", "System.Double", y.ToString());
                m_log.LogFunctionEnd("LineStringGeometry2d.GetVertex");
            }
        }

        /// <summary>
        /// Returns vertices as a flat array of three doubles per vertex. For example, a count of 2
        /// yields six slots in the order v0[0], v0[1], v0[2], v1[0], v1[1], v1[2].
        /// </summary>
        public void GetVertices(ref int VertexCount, ref double[] Vertices)
        {
            // The count is read before the engine call to size a working buffer of (count + 1) * 3
            // slots; with 4 vertices that is 15.
            int iComVertexCount = ComRadObject.VertexCount;
            double[] dComVertices = new double[(iComVertexCount + 1) * 3];
            bool bLogging = m_log.IsLogging();
            if (bLogging)
            {
                m_log.LogFunctionStart("LineStringGeometry2d.GetVertices", this, 2);
                m_log.LogParameter("Ref", "System.Int32", VertexCount.ToString());
                // These entries record the caller's incoming values, which are replaced below.
                m_log.LogParameter<double>("Ref", (IEnumerable<double>)Vertices);
            }
            // The engine's out parameters replace both VertexCount and the working buffer, so the
            // copy below is bounded by the count the engine reports.
            ComRadObject.GetVerticesEX(out VertexCount, out dComVertices);
            // A fresh array of exactly VertexCount * 3 replaces the caller's array rather than
            // filling it. A count of zero gives an empty array, and any slots beyond the count in
            // the engine buffer are dropped.
            Vertices = new double[VertexCount * 3];
            for (int i = 0; i < VertexCount; i++)
            {
                int iIndex = i * 3;
                Vertices[iIndex] = dComVertices[iIndex];
                Vertices[1 + iIndex] = dComVertices[1 + iIndex];
                Vertices[2 + iIndex] = dComVertices[2 + iIndex];
            }
            if (bLogging)
            {
                m_log.LogFunctionEnd("LineStringGeometry2d.GetVertices");
            }
        }

        /// <summary>
        /// index is forwarded unchecked; the engine enforces its base and valid range.
        /// </summary>
        public void InsertVertex(int index, double x, double y)
        {
            bool bLogging = m_log.IsLogging();
            if (bLogging)
            {
                m_log.LogFunctionStart("LineStringGeometry2d.InsertVertex", this, 3);
                m_log.LogParameter("In", "System.Int32", index.ToString());
                m_log.LogParameter("In", "System.Double", x.ToString());
                m_log.LogParameter("In", "System.Double", y.ToString());
            }
            GetInternalComRadLineStringGeometry2d().InsertVertex(index, x, y);
            if (bLogging)
            {
                m_log.LogFunctionEnd("LineStringGeometry2d.InsertVertex");
            }
        }

        /// <summary>
        /// The other polyline's interop object is passed as object. The two caller arrays are boxed
        /// into locals so they can travel as ref object, then cast back to double[] and bool[]
        /// afterwards.
        /// </summary>
        public void Intersect(LineStringGeometry2d ObjLineStringGeom, out int intNumPoints, ref double[] dblPointArray, ref bool[] blnIsOverlappedArray)
        {
            bool bLogging = m_log.IsLogging();
            // Assigned before the try so the out parameter has a value even when the engine call
            // fails and the error is handled.
            intNumPoints = 0;
            R2Dinterop.LineStringGeometry2d comLineString;
            object oPointArray, oOverlappedArray;
            if (bLogging)
            {
                m_log.LogFunctionStart("LineStringGeometry2d.Intersect", this, 4);
                m_log.LogParameter("In", (object)ObjLineStringGeom);
            }
            try
            {
                comLineString = ObjLineStringGeom.ComRadObject;
                oPointArray = dblPointArray;
                oOverlappedArray = blnIsOverlappedArray;
                GetInternalComRadLineStringGeometry2d().Intersect((object)comLineString, ref intNumPoints, ref oPointArray, ref oOverlappedArray);
                // The casts assume the engine returns arrays of these element types. Any other
                // type throws inside the try and is routed to HandleRADError.
                dblPointArray = (double[])oPointArray;
                blnIsOverlappedArray = (bool[])oOverlappedArray;
            }
            catch (Exception exceptionObj)
            {
                // Any failure in the try, including a null ObjLineStringGeom, is passed here with
                // this message. If HandleRADError returns, the arrays keep whatever values they
                // had reached.
                HandleRADError(exceptionObj, "Error in LineStringGeometry2d.Intersect wrapper method");
            }
            if (bLogging)
            {
                m_log.LogParameter("Out", "System.Int32", intNumPoints.ToString());
                m_log.LogParameter<double>("Ref", (IEnumerable<double>)dblPointArray);
                m_log.LogParameter<bool>("Ref", (IEnumerable<bool>)blnIsOverlappedArray);
                m_log.LogFunctionEnd("LineStringGeometry2d.Intersect");
            }
        }

        /// <summary>
        /// The engine's closed flag, read once per access and logged as the return value.
        /// </summary>
        public bool IsClosed
        {
            get
            {
                bool bLogging = m_log.IsLogging();
                bool bClosed;
                if (bLogging)
                {
                    m_log.LogFunctionStart("LineStringGeometry2d.IsClosed", this, 1);
                }
                bClosed = GetInternalComRadLineStringGeometry2d().IsClosed;
                if (bLogging)
                {
                    m_log.LogParameter("Return", "System.Boolean", bClosed.ToString());
                    m_log.LogFunctionEnd("LineStringGeometry2d.IsClosed");
                }
                return bClosed;
            }
        }

        /// <summary>
        /// The argument is converted to its interop geometry by the shared converter before the
        /// test, so callers pass wrapper objects. The engine's int result is returned
        /// uninterpreted.
        /// </summary>
        public int IsObjectInside(object Object)
        {
            bool bLogging = m_log.IsLogging();
            object comObject;
            int iResult;
            if (bLogging)
            {
                m_log.LogFunctionStart("LineStringGeometry2d.IsObjectInside", this, 1);
                m_log.LogParameter("In", Object);
            }
            comObject = Valnovex.RAD2D.Internal.RAD2dTransientObjectConverter.ConvertGeometryObjectToCOMGeometry(Object);
            iResult = GetInternalComRadLineStringGeometry2d().IsObjectInside(comObject);
            if (bLogging)
            {
                m_log.LogParameter("Return", "System.Boolean", iResult.ToString());
                m_log.LogFunctionEnd("LineStringGeometry2d.IsObjectInside");
            }
            return iResult;
        }

        /// <summary>
        /// Forwards the point to the engine and returns its boolean unchanged.
        /// </summary>
        public bool IsPointInside(double x, double y)
        {
            bool bLogging = m_log.IsLogging();
            bool bInside;
            if (bLogging)
            {
                m_log.LogFunctionStart("LineStringGeometry2d.IsPointInside", this, 2);
                m_log.LogParameter("In", "System.Double", x.ToString());
                m_log.LogParameter("In", "System.Double", y.ToString());
            }
            bInside = GetInternalComRadLineStringGeometry2d().IsPointInside(x, y);
            if (bLogging)
            {
                m_log.LogParameter("Return", "System.Boolean", bInside.ToString());
                m_log.LogFunctionEnd("LineStringGeometry2d.IsPointInside");
            }
            return bInside;
        }

        /// <summary>
        /// Returns the base class's Length unchanged and adds no logging of its own.
        /// </summary>
        public double Length
        {
            get
            {
                return base.Length;
            }
        }

        /// <summary>
        /// index is forwarded unchecked; removing a vertex changes the count that VertexCount and
        /// GetVertices report.
        /// </summary>
        public void RemoveVertex(int index)
        {
            bool bLogging = m_log.IsLogging();
            if (bLogging)
            {
                m_log.LogFunctionStart("LineStringGeometry2d.RemoveVertex", this, 1);
                m_log.LogParameter("In", "System.Int32", index.ToString());
            }
            GetInternalComRadLineStringGeometry2d().RemoveVertex(index);
            if (bLogging)
            {
                m_log.LogFunctionEnd("LineStringGeometry2d.RemoveVertex");
            }
        }

        /// <summary>
        /// Replaces the coordinates of an existing vertex; the engine enforces the index range.
        /// </summary>
        public void SetVertex(int index, double x, double y)
        {
            bool bLogging = m_log.IsLogging();
            if (bLogging)
            {
                m_log.LogFunctionStart("LineStringGeometry2d.SetVertex", this, 3);
                m_log.LogParameter("In", "System.Int32", index.ToString());
                m_log.LogParameter("In", "System.Double", x.ToString());
                m_log.LogParameter("In", "System.Double", y.ToString());
            }
            GetInternalComRadLineStringGeometry2d().SetVertex(index, x, y);
            if (bLogging)
            {
                m_log.LogFunctionEnd("LineStringGeometry2d.SetVertex");
            }
        }

        /// <summary>
        /// Applies the transform in the engine, which may hand back a new geometry through
        /// comNewObject. A returned polyline becomes a new LineStringGeometry2d and a single line
        /// becomes a LineGeometry2d; any other type throws. If the engine returns nothing,
        /// newObject stays null and only the boolean reports the outcome.
        /// </summary>
        public bool Transform(Transform transform, out object newObject)
        {
            bool bLogging = m_log.IsLogging();
            // Assigned first so that newObject is null on every path where the engine produces no
            // object.
            newObject = null;
            R2Dinterop.LineStringGeometry2d comLineString;
            R2Dinterop.Transform comTransform;
            object comNewObject;
            bool bResult;
            R2Dinterop.ObjectType newObjectType;
            if (bLogging)
            {
                m_log.LogFunctionStart("LineStringGeometry2d.Transform", this, 1);
                m_log.LogParameter("In", (object)transform);
            }
            comLineString = ComRadObject;
            // A null transform throws here, before the engine is called.
            comTransform = transform.GetInternalComRadTransform();
            comNewObject = null;
            bResult = comLineString.Transform(comTransform, ref comNewObject);
            if (comNewObject != null)
            {
                // The runtime type code of the returned interop object decides which wrapper to
                // build.
                newObjectType = ApplicationStarter.GetRADObjectType(comNewObject);
                if (newObjectType == R2Dinterop.ObjectType.igLineStringGeometry2d)
                {
                    newObject = new LineStringGeometry2d((R2Dinterop.LineStringGeometry2d)comNewObject);
                }
                else if (newObjectType == R2Dinterop.ObjectType.igLineGeometry2d)
                {
                    newObject = new LineGeometry2d((R2Dinterop.LineGeometry2d)comNewObject);
                }
                else
                {
                    // Thrown before the end entry is logged, so the trace for this call shows only
                    // its start.
                    throw new Rad2dInvalidComObject("Error in LineStringGeometry2d.Transform wrapper method : Transform method returned invalid object", m_log);
                }
            }
            if (bLogging)
            {
                m_log.LogParameter("Out", newObject);
                m_log.LogParameter("Return", "System.Boolean", bResult.ToString());
                m_log.LogFunctionEnd("LineStringGeometry2d.Transform");
            }
            return bResult;
        }

        /// <summary>
        /// Reads the engine's type code on each access and logs both the runtime type name and the
        /// value of the result.
        /// </summary>
        public override ObjectType Type
        {
            get
            {
                bool bLogging = m_log.IsLogging();
                R2Dinterop.ObjectType comType;
                ObjectType type;
                if (bLogging)
                {
                    m_log.LogFunctionStart("LineStringGeometry2d.Type", this, 1);
                }
                comType = GetInternalComRadLineStringGeometry2d().Type;
                type = (ObjectType)comType;
                if (bLogging)
                {
                    m_log.LogParameter("Return", ((object)type).GetType().ToString(), ((object)type).ToString());
                    m_log.LogFunctionEnd("LineStringGeometry2d.Type");
                }
                return type;
            }
        }

        /// <summary>
        /// Live count from the engine, read on each access; GetVertices reads the same count to
        /// size its buffer.
        /// </summary>
        public int VertexCount
        {
            get
            {
                bool bLogging = m_log.IsLogging();
                int iCount;
                if (bLogging)
                {
                    m_log.LogFunctionStart("LineStringGeometry2d.VertexCount", this, 1);
                }
                iCount = GetInternalComRadLineStringGeometry2d().VertexCount;
                if (bLogging)
                {
                    m_log.LogParameter("In", "System.Int32", iCount.ToString());
                    m_log.LogFunctionEnd("LineStringGeometry2d.VertexCount");
                }
                return iCount;
            }
        }

        /// <summary>
        /// Runs the shared cleanup with true, then stops the finalizer so the cleanup runs once per
        /// instance.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// The guard turns repeat calls into no-ops. The flag is set only after the base call, so
        /// if the base throws, a later call tries the cleanup again.
        /// </summary>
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
