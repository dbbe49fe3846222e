/*
 * Stand-in for the native 2D drawing engine: locating a sheet's elements under a point (within a
 * radius) or by a fence (a rectangle or a polygon), as the locate helpers (072, 115) ask, through a locate filter of object
 * types (none: every type), a connector by its segments, a symbol by its members (a label symbol's leader
 * as the polyline of its vertices); and the highlight lists that show what was found. A sheet's elements
 * stand side by side (no groups), so each one found is a leaf of the locate tree, and its parent,
 * where a locate climbs to the top owner, is its sheet.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace Valnovex.RAD2D.Interop.RAD2D.StandIns
{
    public partial class EngineRADApplication
    {
        /// <summary>The highlight lists handed out, in order.</summary>
        public List<EngineHighlightList> HighlightLists { get; } = new List<EngineHighlightList>();

        public LocateFilter CreateLocateFilter { get { return new EngineLocateFilter(); } }

        public HighlightList AddHighlightList(HighlightTypeConstants Type)
        {
            EngineHighlightList list = new EngineHighlightList();
            HighlightLists.Add(list);
            return list;
        }
    }

    public partial class EngineSheet
    {
        /// <summary>The elements the filter passes whose nearest point is within the radius of (x, y).</summary>
        public void Locate(double dblx, double dbly, double dblRadius, LocateFilter comRadObject, ref LocateTree o2dLocateTree)
        {
            o2dLocateTree = new EngineLocateTree(Elements.Where(e => Passes(comRadObject, e) && Distance(e, dblx, dbly) <= dblRadius));
        }

        /// <summary>The elements the filter passes that lie inside the fence, or, unless insideOnly, cross it.</summary>
        public void FenceLocate(double x1, double y1, double x2, double y2, bool insideOnly, LocateFilter comRadObject, ref LocateTree o2dLocateTree)
        {
            double minX = Math.Min(x1, x2), maxX = Math.Max(x1, x2), minY = Math.Min(y1, y2), maxY = Math.Max(y1, y2);
            o2dLocateTree = new EngineLocateTree(Elements.Where(e =>
            {
                double[] b = Box(e);
                bool inside = b[0] >= minX && b[2] <= maxX && b[1] >= minY && b[3] <= maxY;
                bool touches = b[0] <= maxX && b[2] >= minX && b[1] <= maxY && b[3] >= minY;
                return Passes(comRadObject, e) && (insideOnly ? inside : touches);
            }));
        }

        /// <summary>The elements the filter passes that lie inside the polygon (x, y pairs), or, unless insideOnly, cross it.</summary>
        public void FenceLocateEx(int numPoints, ref double[] pointArray, bool insideOnly, LocateFilter comRadObject, ref LocateTree o2dLocateTree)
        {
            double[] fence = pointArray.Take(2 * numPoints).ToArray();
            o2dLocateTree = new EngineLocateTree(Elements.Where(e =>
            {
                List<double[]> segments = Segments(e).ToList();
                bool crosses = segments.Any(s => Enumerable.Range(0, numPoints).Any(i => Crosses(s, fence[2 * i], fence[2 * i + 1], fence[(2 * i + 2) % fence.Length], fence[(2 * i + 3) % fence.Length])));
                bool inside = segments.All(s => InPolygon(fence, s[0], s[1]) && InPolygon(fence, s[2], s[3]));
                return Passes(comRadObject, e) && (insideOnly ? inside && !crosses : crosses || segments.Any(s => InPolygon(fence, s[0], s[1])));
            }));
        }

        /// <summary>The element's outline as segments (x1, y1, x2, y2): a circle's as a polygon of 72 sides, a leader's as the polyline of its vertices, a text's as its origin.</summary>
        private static IEnumerable<double[]> Segments(EngineObject element)
        {
            EngineLine2d line = element as EngineLine2d;
            if (line != null) return new[] { new[] { line.X1, line.Y1, line.X2, line.Y2 } };
            EngineCircle2d c = element as EngineCircle2d;
            if (c != null) return Enumerable.Range(0, 72).Select(i => new[] { c.X + c.Radius * Math.Cos(i * Math.PI / 36), c.Y + c.Radius * Math.Sin(i * Math.PI / 36), c.X + c.Radius * Math.Cos((i + 1) * Math.PI / 36), c.Y + c.Radius * Math.Sin((i + 1) * Math.PI / 36) });
            EngineSymbol2d symbol = element as EngineSymbol2d;
            if (symbol != null) return symbol.Members.SelectMany(Segments);
            EngineLeader leader = element as EngineLeader;
            if (leader != null) return Enumerable.Range(0, Math.Max(0, leader.Vertices.Count - 1)).Select(i => new[] { leader.Vertices[i][0], leader.Vertices[i][1], leader.Vertices[i + 1][0], leader.Vertices[i + 1][1] });
            EngineTextBox text = (EngineTextBox)element;
            return new[] { new[] { text.X, text.Y, text.X, text.Y } };
        }

        /// <summary>Whether (x, y) is inside the polygon (an even-odd ray test).</summary>
        private static bool InPolygon(double[] polygon, double x, double y)
        {
            bool inside = false;
            for (int i = 0, j = polygon.Length - 2; i < polygon.Length; j = i, i += 2)
            {
                if ((polygon[i + 1] > y) != (polygon[j + 1] > y) && x < polygon[i] + (y - polygon[i + 1]) * (polygon[j] - polygon[i]) / (polygon[j + 1] - polygon[i + 1]))
                {
                    inside = !inside;
                }
            }
            return inside;
        }

        /// <summary>Whether the segment s and the segment (x1, y1)-(x2, y2) meet.</summary>
        private static bool Crosses(double[] s, double x1, double y1, double x2, double y2)
        {
            Func<double, double, double, double, double, double, double> side = (ax, ay, bx, by, px, py) => Math.Sign((bx - ax) * (py - ay) - (by - ay) * (px - ax));
            return side(s[0], s[1], s[2], s[3], x1, y1) * side(s[0], s[1], s[2], s[3], x2, y2) <= 0 && side(x1, y1, x2, y2, s[0], s[1]) * side(x1, y1, x2, y2, s[2], s[3]) <= 0
                && Math.Max(s[0], s[2]) >= Math.Min(x1, x2) && Math.Min(s[0], s[2]) <= Math.Max(x1, x2) && Math.Max(s[1], s[3]) >= Math.Min(y1, y2) && Math.Min(s[1], s[3]) <= Math.Max(y1, y2);
        }

        private static bool Passes(LocateFilter filter, EngineObject element)
        {
            EngineLocateFilter types = filter == null ? null : ((EngineObject)filter).Self as EngineLocateFilter;
            return types == null || types.Items.Count == 0 || types.Items.Any(t => Convert.ToInt32(t) == (int)((dynamic)element).Type);
        }

        /// <summary>The element's extent: min x, min y, max x, max y (a text box's or smart label's is its origin; a symbol's holds its members').</summary>
        private static double[] Box(EngineObject element)
        {
            EngineSymbol2d symbol = element as EngineSymbol2d;
            if (symbol != null)
            {
                double sx, sy;
                symbol.GetOrigin(out sx, out sy);
                List<double[]> boxes = symbol.Members.Select(Box).DefaultIfEmpty(new[] { sx, sy, sx, sy }).ToList();
                return new[] { boxes.Min(b => b[0]), boxes.Min(b => b[1]), boxes.Max(b => b[2]), boxes.Max(b => b[3]) };
            }
            EngineLeader leader = element as EngineLeader;
            if (leader != null) return new[] { leader.Vertices.Min(v => v[0]), leader.Vertices.Min(v => v[1]), leader.Vertices.Max(v => v[0]), leader.Vertices.Max(v => v[1]) };
            EngineLine2d line = element as EngineLine2d;
            if (line != null) return new[] { Math.Min(line.X1, line.X2), Math.Min(line.Y1, line.Y2), Math.Max(line.X1, line.X2), Math.Max(line.Y1, line.Y2) };
            EngineCircle2d circle = element as EngineCircle2d;
            if (circle != null) return new[] { circle.X - circle.Radius, circle.Y - circle.Radius, circle.X + circle.Radius, circle.Y + circle.Radius };
            double[] origin = Origin(element);
            return new[] { origin[0], origin[1], origin[0], origin[1] };
        }

        /// <summary>How far (x, y) is from the element's nearest point.</summary>
        private static double Distance(EngineObject element, double x, double y)
        {
            EngineLine2d line = element as EngineLine2d;
            if (line != null)
            {
                double dx = line.X2 - line.X1, dy = line.Y2 - line.Y1, d = dx * dx + dy * dy;
                double t = d == 0 ? 0 : Math.Max(0, Math.Min(1, ((x - line.X1) * dx + (y - line.Y1) * dy) / d));
                return Math.Sqrt(Math.Pow(line.X1 + t * dx - x, 2) + Math.Pow(line.Y1 + t * dy - y, 2));
            }
            EngineCircle2d circle = element as EngineCircle2d;
            if (circle != null) return Math.Abs(Math.Sqrt(Math.Pow(circle.X - x, 2) + Math.Pow(circle.Y - y, 2)) - circle.Radius);
            EngineSymbol2d symbol = element as EngineSymbol2d;
            if (symbol != null) return symbol.Members.Select(member => Distance(member, x, y)).DefaultIfEmpty(double.MaxValue).Min();
            EngineLeader leader = element as EngineLeader;
            if (leader != null) return Segments(leader).Select(s => Distance(new EngineLine2d { X1 = s[0], Y1 = s[1], X2 = s[2], Y2 = s[3] }, x, y)).DefaultIfEmpty(double.MaxValue).Min();
            EngineConnector connector = element as EngineConnector;
            if (connector != null)
            {
                int count = 0;
                object vertices = null, statuses = null;
                connector.GetVertices(ref count, ref vertices, ref statuses);
                double[] xy = (double[])vertices;
                return Enumerable.Range(0, Math.Max(0, count - 1)).Select(i => Distance(new EngineLine2d { X1 = xy[2 * i], Y1 = xy[2 * i + 1], X2 = xy[2 * i + 2], Y2 = xy[2 * i + 3] }, x, y)).DefaultIfEmpty(double.MaxValue).Min();
            }
            double[] origin = Origin(element);
            return Math.Sqrt(Math.Pow(origin[0] - x, 2) + Math.Pow(origin[1] - y, 2));
        }

        /// <summary>Where a text box or a smart label stands.</summary>
        private static double[] Origin(EngineObject element)
        {
            EngineSmartLabel label = element as EngineSmartLabel;
            double x = 0, y = 0;
            if (label != null) label.GetOrigin(ref x, ref y);
            return label != null ? new[] { x, y } : new[] { ((EngineTextBox)element).X, ((EngineTextBox)element).Y };
        }
    }

    public partial class EngineLine2d
    {
        public object Parent { get { return OnSheet; } }
    }

    public partial class EngineCircle2d
    {
        public object Parent { get { return OnSheet; } }
    }

    public partial class EngineTextBox
    {
        public object Parent { get { return OnSheet; } }
    }

    /// <summary>The object types to locate; empty: every type.</summary>
    public class EngineLocateFilter : EngineObject, LocateFilter
    {
        internal readonly List<object> Items = new List<object>();

        public object _NewEnum { get { return GetEnumerator(); } set { } }
        public object Application { get; set; }
        public int Count { get { return Items.Count; } set { } }
        public ObjectType Type { get { return ObjectType.igLocateFilter; } set { } }
        public void Add(object Filter) { Items.Add(Filter); }
        public void Clear() { Items.Clear(); }
        public object get__Item(object index) { return Items[Convert.ToInt32(index) - 1]; }
        public object this[object index] { get { return get__Item(index); } }
        public IEnumerator GetEnumerator() { return Items.GetEnumerator(); }
    }

    /// <summary>The elements found; each is a leaf, with no parent but the tree's root.</summary>
    public class EngineLocateTree : EngineObject, LocateTree
    {
        private readonly EngineLocateNodes m_oFound;

        internal EngineLocateTree(IEnumerable<EngineObject> found)
        {
            m_oFound = new EngineLocateNodes(found.Cast<object>().ToList());
        }

        public object Application { get; set; }
        public LocateNodes LeafNodes { get { return m_oFound; } set { } }
        public ObjectType Type { get { return ObjectType.igLocateTree; } set { } }
        public LocateNodes GetChildren(object ParentObject) { return ParentObject == null ? m_oFound : new EngineLocateNodes(new List<object>()); }
        public bool IsLeaf(object Object) { return true; }
        public bool IsInside(object Object) { throw new NotImplementedException(); }
        public bool IsLocal(object Object) { throw new NotImplementedException(); }
    }

    /// <summary>Located nodes; items count from 1.</summary>
    public class EngineLocateNodes : EngineObject, LocateNodes
    {
        private readonly List<object> m_oItems;

        internal EngineLocateNodes(List<object> items)
        {
            m_oItems = items;
        }

        public object _NewEnum { get { return GetEnumerator(); } set { } }
        public object Application { get; set; }
        public int Count { get { return m_oItems.Count; } set { } }
        public object get__Item(short index) { return m_oItems[index - 1]; }
        public object this[short index] { get { return get__Item(index); } }
        public IEnumerator GetEnumerator() { return m_oItems.GetEnumerator(); }
    }

    /// <summary>What is highlighted, in the order added; a COM object, as its callers release it.</summary>
    public class EngineHighlightList : EngineObjectCoClass, HighlightList
    {
        public List<object> Items { get; } = new List<object>();

        public ObjectType Type { get { return ObjectType.igHighlightList; } }
        public int GetColor { get { throw new NotImplementedException(); } }
        public int Priority { get { throw new NotImplementedException(); } }
        public void Add(object comRadObject) { Items.Add(comRadObject); }
        public void Remove(object comRadObject) { Items.Remove(comRadObject); }
        public void Clear() { Items.Clear(); }
        public void SetColor(bool blnUseNewValue, ColorConstants fc) { throw new NotImplementedException(); }
        public void SetWindow(SheetWindow rad2dsheetwindow) { throw new NotImplementedException(); }
    }
}
