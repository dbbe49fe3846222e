/*
 * Stand-in for the native 2D drawing engine: what the symbol-label add-in (057) asks of the
 * application when it installs: the event actions it registers (kept, in order, as the engine
 * would run them), its geometry services and its ProgID; and what the drag outline (100) draws
 * with: line geometries that move, rotate, mirror and transform, a transform, and the dynamics display that
 * keeps the geometries added since it was last cleared; and the smart mouse the label engine drags
 * with, projecting the cursor onto an element.
 */
using System;
using System.Collections.Generic;

namespace Valnovex.RAD2D.Interop.RAD2D.StandIns
{
    public partial class EngineRADApplication
    {
        /// <summary>The event actions registered, one line each: object type, event, action type, action id.</summary>
        public List<string> EventActions { get; } = new List<string>();
        private EngineGeometryServices m_oGeometryServices;
        /// <summary>The dynamics displays handed out, in order.</summary>
        public List<EngineDynamicsDisplay2d> DynamicsDisplays { get; } = new List<EngineDynamicsDisplay2d>();

        public ColorConstants OptionsColorHighlight { get; set; }

        public DynamicsDisplay2d AddDynamicsDisplay2d
        {
            get
            {
                EngineDynamicsDisplay2d display = new EngineDynamicsDisplay2d { App = this };
                DynamicsDisplays.Add(display);
                return display;
            }
        }

        /// <summary>How near the cursor, in pixels, the smart sketch finds an element.</summary>
        public short SmartSketchCursorToleranceZone { get; set; } = 5;

        /// <summary>A new smart mouse, which projects a point onto an element.</summary>
        public SmartMouse AddSmartMouse() { return new EngineSmartMouse { App = this }; }

        public string ProgID { get { return "RAD2D.Application"; } }
        public GeometryServices GeometryServices { get { return m_oGeometryServices ?? (m_oGeometryServices = new EngineGeometryServices { App = this }); } }

        public void SetEventAction(ObjectType ObjectType, EventType EventType, ActionType ActionType, string ActionID, object CodeBase, object DLLName)
        {
            EventActions.Add((int)ObjectType + " " + (int)EventType + " " + (int)ActionType + " " + ActionID);
        }
    }

    /// <summary>The engine's geometry services; the add-in only holds them at install.</summary>
    public partial class EngineGeometryServices : EngineObject, GeometryServices
    {
        public ArcGeometry2d CreateArcGeometry2d() { throw Unused(); }
        public BSplineCurveGeometry2d CreateBSplineCurveGeometry2d() { throw Unused(); }
        public CircleGeometry2d CreateCircleGeometry2d() { throw Unused(); }
        public EllipseGeometry2d CreateEllipseGeometry2d() { throw Unused(); }
        public EllipticalArcGeometry2d CreateEllipticalArcGeometry2d() { throw Unused(); }
        public bool CreateGeometryFromFile(string File, ref int numObjs, ref object objArray) { throw Unused(); }
        public LineGeometry2d CreateLineGeometry2d() { return new EngineLineGeometry2d(); }
        public LineStringGeometry2d CreateLineStringGeometry2d() { throw Unused(); }
        public PointGeometry2d CreatePointGeometry2d(double x, double y) { throw Unused(); }
        public RectangleGeometry2d CreateRectangleGeometry2d() { throw Unused(); }
        public Transform CreateTransform() { return new EngineTransform(); }
        public bool WriteGeometryToFile(object oToSend, string file) { throw Unused(); }
    }

    public partial class EngineLine2d
    {
        /// <summary>A copy of the line as a geometry: changing it leaves the line as it is.</summary>
        public LineGeometry2d GetGeometry()
        {
            EngineLineGeometry2d geometry = new EngineLineGeometry2d();
            geometry.DefineBy2Points(X1, Y1, X2, Y2);
            return geometry;
        }
    }

    /// <summary>A line between two points that the dynamics move, rotate and mirror.</summary>
    public partial class EngineLineGeometry2d : EngineObject, LineGeometry2d
    {
        public double X1, Y1, X2, Y2;

        public ObjectType Type { get { return ObjectType.igLineGeometry2d; } }
        public bool TreatAsInfinite { get; set; }
        public double Angle { get { return Math.Atan2(Y2 - Y1, X2 - X1); } set { DefineByPointAngleLength(X1, Y1, value, Math.Sqrt((X2 - X1) * (X2 - X1) + (Y2 - Y1) * (Y2 - Y1))); } }
        public void DefineBy2Points(double x1, double y1, double x2, double y2) { X1 = x1; Y1 = y1; X2 = x2; Y2 = y2; }
        public void DefineByPointAngleLength(double x, double y, double angle, double length) { DefineBy2Points(x, y, x + length * Math.Cos(angle), y + length * Math.Sin(angle)); }
        public void GetStartPoint(ref double x, ref double y) { x = X1; y = Y1; }
        public void GetEndPoint(ref double x, ref double y) { x = X2; y = Y2; }
        public void GetEndPoints(ref double x1, ref double y1, ref double x2, ref double y2) { x1 = X1; y1 = Y1; x2 = X2; y2 = Y2; }
        public void SetStartPoint(double x, double y) { X1 = x; Y1 = y; }
        public void SetEndPoint(double x, double y) { X2 = x; Y2 = y; }

        public void Move(double xFrom, double yFrom, double xTo, double yTo)
        {
            DefineBy2Points(X1 + xTo - xFrom, Y1 + yTo - yFrom, X2 + xTo - xFrom, Y2 + yTo - yFrom);
        }

        public void Rotate(double angle, double x, double y)
        {
            double c = Math.Cos(angle), s = Math.Sin(angle);
            DefineBy2Points(x + (X1 - x) * c - (Y1 - y) * s, y + (X1 - x) * s + (Y1 - y) * c, x + (X2 - x) * c - (Y2 - y) * s, y + (X2 - x) * s + (Y2 - y) * c);
        }

        /// <summary>Reflects both points about the (infinite) axis line.</summary>
        public void Mirror(LineGeometry2d axis)
        {
            EngineLineGeometry2d a = (EngineLineGeometry2d)((EngineObject)axis).Self;
            double[] p1 = a.Reflect(X1, Y1), p2 = a.Reflect(X2, Y2);
            DefineBy2Points(p1[0], p1[1], p2[0], p2[1]);
        }

        /// <summary>The point reflected about this (infinite) line.</summary>
        internal double[] Reflect(double x, double y)
        {
            double dx = X2 - X1, dy = Y2 - Y1, t = ((x - X1) * dx + (y - Y1) * dy) / (dx * dx + dy * dy);
            return new[] { 2 * (X1 + t * dx) - x, 2 * (Y1 + t * dy) - y };
        }

        public bool ExtendToPoint(double x, double y, bool start) { throw new NotImplementedException(); }
        public void Intersect(LineGeometry2d comLineGeometry2dOther, ref int intNumPoints, ref object pointArray, ref object isOverlappedArray) { throw new NotImplementedException(); }
        public bool IsParallel(LineGeometry2d LineGeometry2dO) { throw new NotImplementedException(); }

        /// <summary>Transforms both points in place; the line stays a line, so no new object.</summary>
        public bool Transform(Transform T, object arg1)
        {
            EngineTransform t = (EngineTransform)((EngineObject)T).Self;
            t.Apply(ref X1, ref Y1);
            t.Apply(ref X2, ref Y2);
            return true;
        }
    }

    /// <summary>A transform the dynamics keep: x' = M[0] x + M[1] y + M[2], y' = M[3] x + M[4] y + M[5].</summary>
    public class EngineTransform : EngineObject, Transform
    {
        internal double[] M = { 1, 0, 0, 0, 1, 0 };

        internal void Apply(ref double x, ref double y)
        {
            double x0 = x;
            x = M[0] * x0 + M[1] * y + M[2];
            y = M[3] * x0 + M[4] * y + M[5];
        }

        /// <summary>Scales by the factor about (x, y).</summary>
        public void DefineByScale2d(double scale, double x, double y) { M = new[] { scale, 0, x - scale * x, 0, scale, y - scale * y }; }
        public bool IsValid { get; set; }
        public bool HasRotation { get; set; }
        public bool HasReflection { get; set; }
        public bool IsInvertible { get; set; }
        public ObjectType Type { get { return ObjectType.igTransform; } set { } }
        public void DefineByMove2d(double dx, double dy) { throw new NotImplementedException(); }
        public void DefineByRotate2d(double Angle, double x, double y) { throw new NotImplementedException(); }
        public void DefineByMirror2d(LineGeometry2d line) { throw new NotImplementedException(); }
        public void DefineByMove(double dx, double dy, double dz) { throw new NotImplementedException(); }
        public void DefineByRotate(double Angle, Vector Vector, object x, object y, object z) { throw new NotImplementedException(); }
        public void DefineByScale(double scale, double x, double y, double z) { throw new NotImplementedException(); }
        public void DefineByMirror(Vector normal, double x, double y, double z) { throw new NotImplementedException(); }
        public void DefineByIsometricView(IsometricViewConstants view) { throw new NotImplementedException(); }
        public Transform Duplicate() { throw new NotImplementedException(); }
        public Transform Multiply(Transform xform2) { throw new NotImplementedException(); }
        public bool IsEqual(Transform xform2) { throw new NotImplementedException(); }
        public Transform GetInverse() { throw new NotImplementedException(); }
        public void Get4x4Matrix(ref object matrix) { throw new NotImplementedException(); }
        public void Set4x4Matrix(object matrix) { throw new NotImplementedException(); }
    }

    /// <summary>The smart mouse a label drag projects the cursor with: onto a line's or a circle's closest point.</summary>
    public class EngineSmartMouse : EngineObject, SmartMouse
    {
        public ObjectType Type { get { return ObjectType.igSmartMouse; } }
        public void SetWindow(SheetWindow comWindow) { }
        public void Reset() { }

        public bool EvaluatePointOnObject(object comRadObject, double x, double y, ref double newX, ref double newY, ref int index)
        {
            object element = comRadObject == null ? null : ((EngineObject)comRadObject).Self;
            dynamic geometry = element is EngineLine2d ? (object)((EngineLine2d)element).GetGeometry() : element is EngineCircle2d ? ((EngineCircle2d)element).GetGeometry() : null;
            if (geometry == null)
            {
                return false;
            }
            double param = 0;
            geometry.MinDistanceFromPoint(x, y, ref param);
            geometry.GetPointFromParameter(param, ref newX, ref newY);
            return true;
        }

        public void ClearBitmap() { throw Unused(); }
        public bool EvaluatePoint(double x, double y, ref double newX, ref double newY) { throw Unused(); }
        public bool EvaluatePointOnLocateTree(LocateTree comLocateTree, double x, double y, ref double newX, ref double newY) { throw Unused(); }
    }

    /// <summary>The outline drawn while dragging: the geometries added since the last Clear, as lines of text.</summary>
    public class EngineDynamicsDisplay2d : EngineObject, DynamicsDisplay2d
    {
        public List<string> Shown { get; } = new List<string>();

        public ObjectType Type { get { return ObjectType.igDynamicsDisplay2d; } set { } }
        public int Priority { get { return 0; } }
        public void Clear() { Shown.Clear(); }
        public void EndAdd() { }

        public void AddGeometry(object GeometryObj, ColorConstants Color, DynamicsLineWeightConstants Weight, DynamicsLineStyleConstants LineStyle)
        {
            EngineCircleGeometry2d circle = ((EngineObject)GeometryObj).Self as EngineCircleGeometry2d;
            if (circle != null)
            {
                Shown.Add(string.Format(System.Globalization.CultureInfo.InvariantCulture, "circle {0:0.###} {1:0.###} {2:0.###}", circle.X, circle.Y, circle.Radius));
                return;
            }
            EngineLineGeometry2d line = (EngineLineGeometry2d)((EngineObject)GeometryObj).Self;
            Shown.Add(string.Format(System.Globalization.CultureInfo.InvariantCulture, "line {0:0.###} {1:0.###} {2:0.###} {3:0.###}", line.X1, line.Y1, line.X2, line.Y2));
        }

        public void SetWindow(SheetWindow Window) { throw Unused(); }
        public void AddImage(double x, double y, stdole.StdPicture Image, BitmapJustificationConstants Justification, object ImageMask, object TransparentColor, object ForeColor, object BackColor) { throw Unused(); }
        public void AddText(double x, double y, double Angle, string Text, string fontname, double Size, bool IsBold, bool IsItalic, bool IsUnderlined, ColorConstants Color, TextHorizontalJustificationConstants HorizontalJustification, TextVerticalJustificationConstants VerticalJustification, object UsePaperUnitStyle) { throw Unused(); }
        public void AddHandle(double x, double y, HandleStyleConstants Style) { throw Unused(); }
    }
}
