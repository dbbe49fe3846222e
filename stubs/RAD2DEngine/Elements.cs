/*
 * Stand-in for the native 2D drawing engine: the 2D elements of a sheet (lines, circles, text
 * boxes, points), the collections that place them, those of the kinds it never places (empty),
 * and a document's select set. An element writes itself as one line of the document's file (see
 * EngineDocument.Load).
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace Valnovex.RAD2D.Interop.RAD2D.StandIns
{
    /// <summary>A sheet's elements of one kind, in the order they were placed; items count from 1.</summary>
    public abstract class EngineElements<T> : EngineObject, IEnumerable where T : class
    {
        protected EngineElements(EngineSheet sheet)
        {
            App = sheet.App;
            Doc = sheet.Doc;
            OnSheet = sheet;
        }

        internal List<T> Items { get { return OnSheet.Elements.OfType<T>().ToList(); } }
        public object Application { get { return App; } }
        public int Count { get { return Items.Count; } }

        public IEnumerator GetEnumerator()
        {
            return Items.GetEnumerator();
        }

        protected T Item(object index)
        {
            return Items[Convert.ToInt32(index) - 1];
        }
    }

    public partial class EngineLines2d : EngineElements<EngineLine2d>, Lines2d
    {
        internal EngineLines2d(EngineSheet sheet) : base(sheet) { }

        public Sheet Parent { get { return OnSheet; } }
        public Line2d this[object index] { get { return Item(index); } }

        public Line2d AddBy2Points(double X1, double Y1, double X2, double Y2)
        {
            return OnSheet.Place(new EngineLine2d { X1 = X1, Y1 = Y1, X2 = X2, Y2 = Y2 });
        }

        /// <summary>A line from (x, y) at the angle (radians) and of the length given.</summary>
        public Line2d AddByPointAngleLength(double x, double y, double Angle, double Length)
        {
            return AddBy2Points(x, y, x + Length * Math.Cos(Angle), y + Length * Math.Sin(Angle));
        }
    }

    public partial class EngineLine2d : EngineObject, Line2d
    {
        internal double X1 { get; set; }
        internal double Y1 { get; set; }
        internal double X2 { get; set; }
        internal double Y2 { get; set; }

        private string m_sName;

        public string Name { get { return m_sName ?? "Line" + Id; } set { m_sName = value; } }
        public ObjectType Type { get { return ObjectType.igLine2d; } }
        public string Layer { get; set; } = "Default";
        public Document Document { get { return Doc; } }
        public double Length { get { return Math.Sqrt((X2 - X1) * (X2 - X1) + (Y2 - Y1) * (Y2 - Y1)); } set { throw Unused(); } }
        public string get_Key(bool arg0) { return arg0 ? RoadMap : Id.ToString(CultureInfo.InvariantCulture); }
        public void GetStartPoint(ref double x, ref double y) { x = X1; y = Y1; }
        public void GetEndPoint(ref double x, ref double y) { x = X2; y = Y2; }
        public void SetStartPoint(double x, double y) { X1 = x; Y1 = y; }
        public void SetEndPoint(double x, double y) { X2 = x; Y2 = y; }
        /// <summary>Its key points: the start (index 0) and the end (1).</summary>
        public int KeyPointCount { get { return 2; } }

        public void GetKeyPoint(int index, ref double x, ref double y, ref double z, ref KeyPointType oKeyPointType, ref HandleType oHandleType)
        {
            x = index == 0 ? X1 : X2;
            y = index == 0 ? Y1 : Y2;
            z = 0;
            oKeyPointType = index == 0 ? KeyPointType.igKeyPointStart : KeyPointType.igKeyPointEnd;
        }

        public override string ToString()
        {
            return string.Format(CultureInfo.InvariantCulture, "line {0} {1} {2} {3}", X1, Y1, X2, Y2);
        }
    }

    public partial class EngineCircles2d : EngineElements<EngineCircle2d>, Circles2d
    {
        internal EngineCircles2d(EngineSheet sheet) : base(sheet) { }

        public Sheet Parent { get { return OnSheet; } }
        public Circle2d this[object index] { get { return Item(index); } }

        public Circle2d AddByCenterRadius(double x, double y, double radius)
        {
            return OnSheet.Place(new EngineCircle2d { X = x, Y = y, Radius = radius });
        }
    }

    public partial class EngineCircle2d : EngineObject, Circle2d
    {
        internal double X { get; set; }
        internal double Y { get; set; }

        public ObjectType Type { get { return ObjectType.igCircle2d; } }
        public string Layer { get; set; } = "Default";
        public double Radius { get; set; }
        public double Diameter { get { return 2 * Radius; } set { Radius = value / 2; } }
        public string get_Key(bool arg0) { return RoadMap; }
        public void GetCenterPoint(ref double x, ref double y) { x = X; y = Y; }
        public void SetCenterPoint(double x, double y) { X = x; Y = y; }

        public override string ToString()
        {
            return string.Format(CultureInfo.InvariantCulture, "circle {0} {1} {2}", X, Y, Radius);
        }
    }

    public partial class EngineTextBoxes : EngineElements<EngineTextBox>, TextBoxes
    {
        internal EngineTextBoxes(EngineSheet sheet) : base(sheet) { }

        public object Parent { get { return OnSheet; } }
        public TextBox this[object index] { get { return Item(index); } }

        public TextBox Add(double x1, double y1, object z1)
        {
            return OnSheet.Place(new EngineTextBox { X = x1, Y = y1, Text = "" });
        }
    }

    public partial class EngineTextBox : EngineObject, TextBox
    {
        internal double X { get; set; }
        internal double Y { get; set; }

        public ObjectType Type { get { return ObjectType.igTextBox; } }
        public string Layer { get; set; } = "Default";
        public string Text { get; set; }
        public string get_Key(bool arg1) { return arg1 ? RoadMap : Id.ToString(CultureInfo.InvariantCulture); }
        public void GetOrigin(ref double x, ref double y, ref double z) { x = X; y = Y; z = 0; }
        public void SetOrigin(double x, double y, double z) { X = x; Y = y; }

        public override string ToString()
        {
            return string.Format(CultureInfo.InvariantCulture, "text {0} {1} {2}", X, Y, Text);
        }
    }

    public partial class EngineSheet
    {
        public Points2d Points2d { get { return new EnginePoints2d(this); } }
    }

    public partial class EnginePoints2d : EngineElements<EnginePoint2d>, Points2d
    {
        internal EnginePoints2d(EngineSheet sheet) : base(sheet) { }

        public Sheet Parent { get { return OnSheet; } }
        public Point2d this[object index] { get { return Item(index); } }

        public Point2d Add(double x, double y)
        {
            return OnSheet.Place(new EnginePoint2d { x = x, y = y });
        }
    }

    public partial class EnginePoint2d : EngineObject, Point2d
    {
        private readonly EngineAttributeSets m_oAttributeSets = new EngineAttributeSets();
        private string m_sName;

        public string Name { get { return m_sName ?? "Point" + Id; } set { m_sName = value; } }
        public double x { get; set; }
        public double y { get; set; }
        public ObjectType Type { get { return ObjectType.igPoint2d; } }
        public string Layer { get; set; } = "Default";
        public Document Document { get { return Doc; } }
        public AttributeSets AttributeSets { get { return m_oAttributeSets; } }
        public bool get_IsAttributeSetPresent(string name) { return m_oAttributeSets.Contains(name); }
        public string get_Key(bool arg1) { return arg1 ? RoadMap : Id.ToString(CultureInfo.InvariantCulture); }
        public void GetPoint(ref double x, ref double y) { x = this.x; y = this.y; }
        public void SetPoint(double x, double y) { this.x = x; this.y = y; }
        public bool Visible { get; set; } = true;

        public override string ToString()
        {
            return string.Format(CultureInfo.InvariantCulture, "point {0} {1}", x, y);
        }
    }

    /// <summary>
    /// The kinds of element the stand-in never places (a sheet walked for them, as differentiation
    /// walks it, holds none of them).
    /// </summary>
    public partial class EngineSheet
    {
        public Arcs2d Arcs2d { get { return new EngineArcs2d(this); } }
        public BSplineCurves2d BSplineCurves2d { get { return new EngineBSplineCurves2d(this); } }
        public Curves2d Curves2d { get { return new EngineCurves2d(this); } }
        public Ellipses2d Ellipses2d { get { return new EngineEllipses2d(this); } }
        public EllipticalArcs2d EllipticalArcs2d { get { return new EngineEllipticalArcs2d(this); } }
        public LineStrings2d LineStrings2d { get { return new EngineLineStrings2d(this); } }
        public Rectangles2d Rectangles2d { get { return new EngineRectangles2d(this); } }
        public SmartFrames2d SmartFrames2d { get { return new EngineSmartFrames2d(this); } }
    }

    public partial class EngineArcs2d : EngineElements<Arc2d>, Arcs2d
    {
        internal EngineArcs2d(EngineSheet sheet) : base(sheet) { }

        public Arc2d this[object index] { get { return Item(index); } }
    }

    public partial class EngineBSplineCurves2d : EngineElements<BSplineCurve2d>, BSplineCurves2d
    {
        internal EngineBSplineCurves2d(EngineSheet sheet) : base(sheet) { }

        public BSplineCurve2d this[object index] { get { return Item(index); } }
    }

    public partial class EngineCurves2d : EngineElements<Curve2d>, Curves2d
    {
        internal EngineCurves2d(EngineSheet sheet) : base(sheet) { }

        public Curve2d this[object index] { get { return Item(index); } }
    }

    public partial class EngineEllipses2d : EngineElements<Ellipse2d>, Ellipses2d
    {
        internal EngineEllipses2d(EngineSheet sheet) : base(sheet) { }

        public Ellipse2d this[object index] { get { return Item(index); } }
    }

    public partial class EngineEllipticalArcs2d : EngineElements<EllipticalArc2d>, EllipticalArcs2d
    {
        internal EngineEllipticalArcs2d(EngineSheet sheet) : base(sheet) { }

        public EllipticalArc2d this[object index] { get { return Item(index); } }
    }

    public partial class EngineLineStrings2d : EngineElements<LineString2d>, LineStrings2d
    {
        internal EngineLineStrings2d(EngineSheet sheet) : base(sheet) { }

        public LineString2d this[object index] { get { return Item(index); } }
    }

    public partial class EngineRectangles2d : EngineElements<Rectangle2d>, Rectangles2d
    {
        internal EngineRectangles2d(EngineSheet sheet) : base(sheet) { }

        public Rectangle2d this[object index] { get { return Item(index); } }
    }

    public partial class EngineSmartFrames2d : EngineElements<SmartFrame2d>, SmartFrames2d
    {
        internal EngineSmartFrames2d(EngineSheet sheet) : base(sheet) { }

        public SmartFrame2d this[object index] { get { return Item(index); } }
    }

    /// <summary>The document's selection: the elements added, in order, each once.</summary>
    public partial class EngineSelectSet : EngineObject, SelectSet
    {
        private readonly List<object> m_oItems = new List<object>();

        internal EngineSelectSet(EngineDocument document)
        {
            App = document.App;
            Doc = document;
        }

        public object Application { get { return App; } set { throw Unused(); } }
        public Document Parent { get { return Doc; } set { throw Unused(); } }
        public ObjectType Type { get { return ObjectType.igSelectSet; } set { throw Unused(); } }
        public int Count { get { return m_oItems.Count; } set { throw Unused(); } }
        public object this[object index] { get { return m_oItems[Convert.ToInt32(index) - 1]; } }
        public object get__Item(object index) { return this[index]; }

        public IEnumerator GetEnumerator()
        {
            return m_oItems.ToList().GetEnumerator();
        }

        public void Add(object Obj)
        {
            if (!m_oItems.Contains(Obj))
            {
                RaiseSelected(Obj);
                m_oItems.Add(Obj);
            }
        }

        /// <summary>Removes an element, or the one at an index counted from 1.</summary>
        public void Remove(object index)
        {
            RaiseDeselected(new[] { index is int ? this[index] : index });
            if (index is int)
            {
                m_oItems.RemoveAt((int)index - 1);
            }
            else
            {
                m_oItems.Remove(index);
            }
        }

        public void RemoveAll()
        {
            RaiseDeselected(m_oItems);
            m_oItems.Clear();
        }
    }
}
