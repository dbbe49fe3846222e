/*
 * Stand-in for the native 2D drawing engine: the drop target of its drawing window. A drag of
 * files, or of the host's item list, over the window reaches the application's event sinks as the
 * DragDrop event, one call a phase (enter, over, drop, drop finished), with the dragged file names
 * (RADDataObjectFiles, counted from 1). While it is dragged, the symbol's outline is drawn from
 * copies of its members' geometry (GetGeometryServiceObjects), each typed as the member it copies;
 * a dropped plant item's symbol keeps the linear style its symbology gives.
 */
using System;
using System.Linq;

namespace Valnovex.RAD2D.Interop.RAD2D.StandIns
{
    public partial class EngineRADApplication
    {
        /// <summary>
        /// A drag that enters the window, moves to (x, y) and is dropped there with the given key
        /// state (1 the left button, 9 with Ctrl). A sink's Cancel keeps the engine from inserting
        /// the dropped files itself, which the stand-in never does.
        /// </summary>
        public void DropOnWindow(string[] files, double x, double y, int keyState)
        {
            foreach (int phase in new[] { 1, 2, 4, 5 })
            {
                bool cancel;
                var data = new EngineDataObjectFiles(this, files);
                Events.Raise(sink => sink.DragDrop((DragDropEventConstants)phase, data, x, y, (KeyStateConstants)keyState, out cancel));
            }
        }
    }

    public class EngineDataObjectFiles : EngineObject, RADDataObjectFiles
    {
        private readonly string[] m_asFiles;

        internal EngineDataObjectFiles(EngineRADApplication application, string[] files)
        {
            App = application;
            m_asFiles = files ?? new string[0];
        }

        public int Count { get { return m_asFiles.Length; } set { throw Unused(); } }
        public void Initialize(object DataObject) { throw Unused(); }
        public string this[int index] { get { return get__Item(index); } }
        public string get__Item(int index) { return m_asFiles[index - 1]; }
    }

    public partial class EngineSymbol2d
    {
        /// <summary>The linear style the symbol is drawn with, as a placed plant item's symbology sets it.</summary>
        public LinearStyle LinearStyle { get; set; }

        /// <summary>Copies of the geometry of the symbol's lines and circles, where they stand on the sheet.</summary>
        public void GetGeometryServiceObjects(out int numObjects, out object oDOTemp)
        {
            object[] geometries = Members.Select<EngineObject, object>(member =>
            {
                EngineLine2d line = member as EngineLine2d;
                EngineCircle2d circle = member as EngineCircle2d;
                if (line != null)
                {
                    LineGeometry2d lineGeometry = new EngineMemberLineGeometry();
                    lineGeometry.DefineBy2Points(line.X1, line.Y1, line.X2, line.Y2);
                    return lineGeometry;
                }
                if (circle == null) return null;
                CircleGeometry2d circleGeometry = new EngineCircleGeometry2d();
                circleGeometry.DefineByCenterRadius(circle.X, circle.Y, circle.Radius);
                return circleGeometry;
            }).Where(geometry => geometry != null).ToArray();
            numObjects = geometries.Length;
            oDOTemp = geometries;
        }
    }

    /// <summary>A copy of a symbol's line, typed as the line.</summary>
    public class EngineMemberLineGeometry : EngineLineGeometry2d, LineGeometry2d
    {
        public new ObjectType Type { get { return ObjectType.igLine2d; } }
    }

    /// <summary>A copy of a symbol's circle, typed as the circle, that the dynamics move and rotate.</summary>
    public partial class EngineCircleGeometry2d : EngineObject, CircleGeometry2d
    {
        public double X, Y;

        public ObjectType Type { get { return ObjectType.igCircle2d; } }
        public double Radius { get; set; }
        public double Area { get { return Math.PI * Radius * Radius; } }
        public Geom2dOrientationConstants Orientation { get; set; }
        public void DefineByCenterRadius(double x, double y, double radius) { X = x; Y = y; Radius = radius; }
        public void GetCenterPoint(ref double x, ref double y) { x = X; y = Y; }
        public void SetCenterPoint(double x, double y) { X = x; Y = y; }
        public void Move(double xFrom, double yFrom, double xTo, double yTo) { X += xTo - xFrom; Y += yTo - yFrom; }

        public void Rotate(double angle, double x, double y)
        {
            double c = Math.Cos(angle), s = Math.Sin(angle), dx = X - x, dy = Y - y;
            X = x + dx * c - dy * s;
            Y = y + dx * s + dy * c;
        }

        public void DefineBy3Points(double x1, double y1, double x2, double y2, double x3, double y3) { throw Unused(); }
        public void GetCentroid(ref double x, ref double y) { throw Unused(); }
        public void Intersect(CircleGeometry2d circleGeometry2d, ref int intNumPoints, ref object dblArray, ref object blnArray) { throw Unused(); }
        public int IsObjectInside(object objCOMGeometry) { throw Unused(); }
        public bool IsPointInside(double x, double y) { throw Unused(); }

        /// <summary>Transforms the circle in place: its centre, and its radius by the transform's scale; the transformed geometry is the circle itself.</summary>
        public bool Transform(Transform objComTransform, ref object objNewObject)
        {
            EngineTransform t = (EngineTransform)((EngineObject)objComTransform).Self;
            objNewObject = Com;
            Radius *= Math.Sqrt(Math.Abs(t.M[0] * t.M[4] - t.M[1] * t.M[3]));
            t.Apply(ref X, ref Y);
            return true;
        }

        /// <summary>Reflects the centre about the (infinite) axis line.</summary>
        public void Mirror(LineGeometry2d axis)
        {
            double[] centre = ((EngineLineGeometry2d)((EngineObject)axis).Self).Reflect(X, Y);
            X = centre[0];
            Y = centre[1];
        }
    }
}
