/*
 * Stand-in for the native 2D drawing engine: the smart labels, connectors and glue points that a
 * sheet's tagged dependency objects (their server's CLSID) add, as 109's, 129's and 112's wrappers
 * and 057's add-in read and write them: a label's origin, angle, connect point, compute type, flags,
 * attribute sets, the elements it watches and is drawn with, and its line in the drawing file; a
 * connector's vertices, what each of its ends connects to (also at a position) and its end angles;
 * the element a glue point watches and the one glued to it, with its orientation.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Valnovex.RAD2D.Components.Connector;
using Valnovex.RAD2D.Components.RadNetGluePnt;
using Valnovex.RAD2D.Components.SmartLabel;
using Label = Valnovex.RAD2D.Interop.Components.SmartLabel.SmartLabel;

namespace Valnovex.RAD2D.Interop.RAD2D.StandIns
{
    public partial class EngineSheet
    {
        public DependencyObjects TagDependencyObjects(string serverClsidStr)
        {
            return new EngineDependencyObjects(this, serverClsidStr);
        }
    }

    /// <summary>The sheet's dependency objects of one server; items count from 1.</summary>
    public class EngineDependencyObjects : EngineObject, DependencyObjects
    {
        private readonly string m_sServerClsid;

        internal EngineDependencyObjects(EngineSheet sheet, string serverClsid)
        {
            App = sheet.App;
            Doc = sheet.Doc;
            OnSheet = sheet;
            m_sServerClsid = serverClsid;
        }

        private List<EngineObject> Items { get { return OnSheet.Elements.Where(e => IsSmartLabelServer ? e is EngineSmartLabel : IsConnectorServer ? e is EngineConnector : IsGluePointServer && e is EngineGluePoint).ToList(); } }
        private bool IsSmartLabelServer { get { return new Guid(m_sServerClsid) == new Guid(SmartLabelClassConstants.SmartLabelClass); } }
        private bool IsConnectorServer { get { return new Guid(m_sServerClsid) == new Guid(ConnectorClassConstants.ConnectorClass); } }
        private bool IsGluePointServer { get { return new Guid(m_sServerClsid) == new Guid(GluePointConstants.GluePointClass); } }
        public object Application { get { return App; } }
        public object Parent { get { return OnSheet; } }
        public int Count { get { return Items.Count; } }
        public object this[object index] { get { return Items[Convert.ToInt32(index) - 1]; } }

        /// <summary>A new object of the server on the sheet: the engine here serves smart labels, connectors and glue points.</summary>
        public object Add()
        {
            if (IsSmartLabelServer)
            {
                return OnSheet.Place(new EngineSmartLabel());
            }
            if (IsConnectorServer)
            {
                return OnSheet.Place(new EngineConnector());
            }
            if (IsGluePointServer)
            {
                return OnSheet.Place(new EngineGluePoint());
            }
            throw Unused();
        }
    }

    public class EngineSmartLabel : EngineObject, Label
    {
        private double m_dX, m_dY, m_dConnectX, m_dConnectY;
        private LabelConnectPointType m_eConnectType;
        private readonly List<object> m_oWatches = new List<object>();
        private readonly List<object> m_oDrawingObjects = new List<object>();
        private readonly EngineAttributeSets m_oAttributeSets = new EngineAttributeSets();

        public ObjectType Type { get { return (ObjectType)SmartLabelClassConstants.igSmartLabel2d; } }
        public string Layer { get; set; } = "Default";
        public object Parent { get { return OnSheet; } }
        public object Document { get { return Doc; } }
        /// <summary>Its name in the document, by which the graphics core knows it.</summary>
        public string Name { get { return "SmartLabel" + Id; } }
        /// <summary>Its unique key, or its id in the document, its persist key.</summary>
        public string get_Key(bool arg0) { return arg0 ? RoadMap : Id.ToString(); }
        public AttributeSets AttributeSets { get { return m_oAttributeSets; } }
        public bool IsAttributeSetPresent(string Name) { return m_oAttributeSets.Contains(Name); }
        public double Angle { get; set; }
        public LabelComputeType ComputeType { get; set; } = LabelComputeType.igFixed;
        public bool CopyWithGraphicWatch { get; set; }
        public bool CopyWithoutGraphicWatch { get; set; }
        public bool DisableFlipText { get; set; }
        public bool GraphicsFitToText { get; set; }
        public bool GraphicsReflect { get; set; }
        public bool IsMirrored { get; set; }
        public bool LeaderDisplay { get; set; }
        public bool LockedToGeometry { get; set; }
        public int Index { get { return OnSheet.Elements.IndexOf(this) + 1; } }
        public int ZOrder { get; set; }

        public void GetOrigin(ref double XVal, ref double YVal) { XVal = m_dX; YVal = m_dY; }
        public void SetOrigin(double XVal, double YVal) { m_dX = XVal; m_dY = YVal; }
        public void Move(double XFrom, double YFrom, double XTo, double YTo) { m_dX += XTo - XFrom; m_dY += YTo - YFrom; }

        public void GetConnectPoint(ref LabelConnectPointType Type, ref double x, ref double y) { Type = m_eConnectType; x = m_dConnectX; y = m_dConnectY; }
        public void SetConnectPoint(LabelConnectPointType Type, double x, double y) { m_eConnectType = Type; m_dConnectX = x; m_dConnectY = y; }

        /// <summary>The watched elements, counted from 1.</summary>
        public int WatchCount { get { return m_oWatches.Count; } }
        public void AddWatch(object DrawingObject) { m_oWatches.Add(DrawingObject); }
        public object GetWatch(int Index) { return m_oWatches[Index - 1]; }
        public void SetWatch(int Index, object DrawingObject) { m_oWatches[Index - 1] = DrawingObject; }

        /// <summary>The graphics the label is drawn with (a symbol's, converted, or text boxes).</summary>
        public void AddDrawingObject(object GeometryObject) { m_oDrawingObjects.Add(GeometryObject); }
        public DrawingObjects DrawingObjects { get { return new EngineDrawingObjects(this, m_oDrawingObjects.Cast<EngineObject>()); } }
        public void AddLeader(object LineString2d) { throw Unused(); }
        public void ComputeFirstVertex(double inVertX, double inVertY, ref double outVertX, ref double outVertY) { throw Unused(); }
        public void Copy() { throw Unused(); }
        public void CreateFromSymbol(object Symbol) { throw Unused(); }
        public void Cut() { throw Unused(); }
        public void DeleteLeader(int Index) { throw Unused(); }
        public object Dependencies { get { throw Unused(); } }
        public object Duplicate(double XDistance, double YDistance) { throw Unused(); }
        public void GetInitialRange(ref double LowX, ref double LowY, ref double HighX, ref double HighY) { throw Unused(); }
        public object GetLeader(int Index) { throw Unused(); }
        public int LeaderCount { get { throw Unused(); } }
        public void OnCombine(object OldObj1, object OldObj2, object NewObj) { throw Unused(); }
        public void OnReplace(object OldObj, object NewObj1, object NewObj2) { throw Unused(); }
        public void RemoveDrawingObject(object GeometryObject) { throw Unused(); }
        public void Rotate(double Angle, double x, double y) { throw Unused(); }
        public void TransactionComplete() { throw Unused(); }
        public void Transform(object Transform) { throw Unused(); }
        public void UpdateAttributes() { throw Unused(); }
        public void UpdateGraphics() { throw Unused(); }

        /// <summary>Its line of the drawing file: origin, angle, and the sheet's indices of the elements it watches and is drawn with ("-" for none).</summary>
        public override string ToString()
        {
            Func<List<object>, string> indices = list =>
            {
                string joined = string.Join(",", list.OfType<EngineObject>().Select(o => OnSheet.Elements.IndexOf(o)).Where(i => i >= 0));
                return joined.Length == 0 ? "-" : joined;
            };
            return string.Format(CultureInfo.InvariantCulture, "label {0} {1} {2} {3} {4}", m_dX, m_dY, Angle, indices(m_oWatches), indices(m_oDrawingObjects));
        }

        /// <summary>Places a label read from its line on the sheet; what it watches and is drawn with is joined once the whole sheet is read (they may come after it).</summary>
        internal static System.Action Load(EngineSheet sheet, string line)
        {
            string[] words = line.Split(' ');
            EngineSmartLabel label = sheet.Place(new EngineSmartLabel());
            label.SetOrigin(double.Parse(words[0], CultureInfo.InvariantCulture), double.Parse(words[1], CultureInfo.InvariantCulture));
            label.Angle = double.Parse(words[2], CultureInfo.InvariantCulture);
            Func<string, IEnumerable<object>> elements = list => list == "-" ? Enumerable.Empty<object>() : list.Split(',').Select(i => (object)sheet.Elements[int.Parse(i)].Com);
            return () => { elements(words[3]).ToList().ForEach(label.AddWatch); elements(words[4]).ToList().ForEach(label.AddDrawingObject); };
        }
    }

    /// <summary>A connector: its vertices from the start end to the end end, and what each end connects to.</summary>
    public class EngineConnector : EngineObject, Valnovex.RAD2D.Interop.Components.Connector.Connector
    {
        private readonly List<double[]> m_oVertices = new List<double[]>();
        private readonly object[][] m_oEnds = { new object[3], new object[3] };
        private readonly bool[] m_bHorizontalVertical = new bool[2];
        private readonly double[][] m_dEndPositions = { new double[3], new double[3] };

        public ObjectType Type { get { return (ObjectType)ConnectorClassConstants.igConnector2d; } }
        /// <summary>Its name in the document, by which the graphics core knows it.</summary>
        public string Name { get { return "Connector" + Id; } }
        public string Layer { get; set; } = "Default";
        public object Parent { get { return OnSheet; } }
        public string get_Key(bool arg0) { return RoadMap; }
        public int Index { get { return OnSheet.Elements.IndexOf(this) + 1; } }

        /// <summary>Adds a vertex before the first one (start end) or after the last one (end end).</summary>
        public void AddVertex(ConnectorEndConstant WhichEnd, double x, double y)
        {
            m_oVertices.Insert(WhichEnd == ConnectorEndConstant.igStart ? 0 : m_oVertices.Count, new[] { x, y, 0 });
        }

        /// <summary>The vertices as x, y pairs in one array, and a status for each.</summary>
        public void GetVertices(ref int VertexCount, ref object Vertices, ref object Statuses)
        {
            VertexCount = m_oVertices.Count;
            Vertices = m_oVertices.SelectMany(v => new[] { v[0], v[1] }).ToArray();
            Statuses = m_oVertices.Select(v => (int)v[2]).ToArray();
        }

        public void SetVertices(int VertexCount, ref object Vertices, ref object Statuses)
        {
            double[] xy = (double[])Vertices;
            int[] statuses = Statuses as int[];
            m_oVertices.Clear();
            for (int i = 0; i < VertexCount; i++)
            {
                m_oVertices.Add(new[] { xy[2 * i], xy[2 * i + 1], statuses == null ? 0 : statuses[i] });
            }
        }

        public void GetConnectObject(ConnectorEndConstant WhichEnd, ref object ConnectObject, ref int Index, ref object RangeObject)
        {
            object[] end = m_oEnds[(int)WhichEnd];
            ConnectObject = end[0];
            Index = end[1] == null ? 0 : (int)end[1];
            RangeObject = end[2];
        }

        public void SetConnectObject(ConnectorEndConstant WhichEnd, object ConnectObject, int Index, object RangeObject)
        {
            m_oEnds[(int)WhichEnd] = new[] { ConnectObject, Index, RangeObject };
        }

        public bool get_HorizontalVertical(ConnectorEndConstant WhichEnd) { return m_bHorizontalVertical[(int)WhichEnd]; }
        public void set_HorizontalVertical(ConnectorEndConstant WhichEnd, bool Value) { m_bHorizontalVertical[(int)WhichEnd] = Value; }

        /// <summary>The start end becomes the end end: the vertices turn round and the ends trade what they connect to.</summary>
        public void SwapEnds()
        {
            m_oVertices.Reverse();
            Array.Reverse(m_oEnds);
            Array.Reverse(m_bHorizontalVertical);
        }

        public void Copy() { throw Unused(); }
        public void Cut() { throw Unused(); }

        /// <summary>An end connected to an element at a position (and its angle there).</summary>
        public void GetConnectObjectByPosition(ConnectorEndConstant WhichEnd, ref object ConnectObject, ref object RangeObject, ref double x, ref double y)
        {
            ConnectObject = m_oEnds[(int)WhichEnd][0];
            RangeObject = m_oEnds[(int)WhichEnd][2];
            x = m_dEndPositions[(int)WhichEnd][0];
            y = m_dEndPositions[(int)WhichEnd][1];
        }

        public void SetConnectObjectByPosition(ConnectorEndConstant WhichEnd, object ConnectObject, object RangeObject, double x, double y)
        {
            SetConnectObject(WhichEnd, ConnectObject, 0, RangeObject);
            m_dEndPositions[(int)WhichEnd] = new[] { x, y, m_dEndPositions[(int)WhichEnd][2] };
        }

        public double get_EndAngle(ConnectorEndConstant WhichEnd) { return m_dEndPositions[(int)WhichEnd][2]; }
        public void set_EndAngle(ConnectorEndConstant WhichEnd, double Value) { m_dEndPositions[(int)WhichEnd][2] = Value; }
        public int KeyPointCount { get { throw Unused(); } }
        public double LeftRangeClearance { get { throw Unused(); } set { throw Unused(); } }
        public object LineString { get { throw Unused(); } }
        public object Merge(Valnovex.RAD2D.Interop.Components.Connector.Connector Connector) { throw Unused(); }
        public double MinimumSegmentLength { get { throw Unused(); } set { throw Unused(); } }
        public void OnCombine(object OldObj1, object OldObj2, object NewObj) { throw Unused(); }
        public void OnReplace(object OldObj, object NewObj1, object NewObj2) { throw Unused(); }
        public double RangeClearance { get { throw Unused(); } set { throw Unused(); } }
        public void ReadAngle(object ConnectObject, int Index, ref double Angle) { throw Unused(); }
        public double RightRangeClearance { get { throw Unused(); } set { throw Unused(); } }
        public void SetDynamicConnectObject(ConnectorEndConstant WhichEnd, object ConnectObject, int Index, object RangeObject, double Angle) { throw Unused(); }
        public void SetDynamicConnectObjectByPosition(ConnectorEndConstant WhichEnd, object ConnectObject, object RangeObject, double x, double y, double Angle) { throw Unused(); }
        public void SetDynamicEndPosition(ConnectorEndConstant WhichEnd, double SnapDistance, double x, double y) { throw Unused(); }
        public void SetDynamicMovePosition(int NumSegments, double SnapDistance, int VertexNumber, double x, double y) { throw Unused(); }
        public void SetDynamicSegmentsPosition(double SnapDistance, int VertexNumber, double x, double y, double Pos2x, double Pos2y) { throw Unused(); }
        public void SetDynamicVertexPosition(int VertexNumber, double x, double y) { throw Unused(); }
        public void SetKeyPoint(int Index, double x, double y, double z) { throw Unused(); }
        public void Split(double x, double y, ref object LeftConnector, ref object RightConnector) { throw Unused(); }
        public ConnectorMoveConstant get_DiagonalMoveBehavior(ConnectorEndConstant WhichEnd) { throw Unused(); }
        public void set_DiagonalMoveBehavior(ConnectorEndConstant WhichEnd, ConnectorMoveConstant Value) { throw Unused(); }
    }

    /// <summary>A glue point: the element it watches and the one glued to it.</summary>
    public class EngineGluePoint : EngineObject, Valnovex.RAD2D.Interop.Components.GluePoint.GluePoint
    {
        private object m_oWatchObject;

        public ObjectType Type { get { return (ObjectType)GluePointConstants.igGluePoint2d; } }
        public string Layer { get; set; } = "Default";
        public object Parent { get { return OnSheet; } }
        public string get_Key(bool arg0) { return RoadMap; }
        public object DepObject { get; set; }
        public OrientationConstants Orientation { get; set; }
        public bool DoScale { get; set; }

        public void SetDepObject(object DependentObject, OrientationConstants Relative) { DepObject = DependentObject; Orientation = Relative; }
        public void ClearDepObject() { DepObject = null; }
        public void SetWatchObject(object WatchObject) { m_oWatchObject = WatchObject; }
        public void GetWatchObject(ref object WatchObject, ref object WatchComponent) { WatchObject = m_oWatchObject; WatchComponent = null; }
        public void ClearWatchObject() { m_oWatchObject = null; }

        /// <summary>Where the glued text or symbol stands: its origin.</summary>
        public void GetDepOrigin(ref double x, ref double y)
        {
            object dep = DepObject == null ? null : ((EngineObject)DepObject).Self;
            EngineTextBox text = dep as EngineTextBox;
            if (text != null)
            {
                x = text.X;
                y = text.Y;
            }
            else if (dep is EngineSymbol2d)
            {
                ((EngineSymbol2d)dep).GetOrigin(out x, out y);
            }
        }

        public object AttributeSets { get { throw Unused(); } set { throw Unused(); } }
        public int ComponentMemberKey { get { throw Unused(); } }
        public void Copy() { throw Unused(); }
        public void Cut() { throw Unused(); }
        public double DepAngle { get { throw Unused(); } }
        public object Document { get { throw Unused(); } set { throw Unused(); } }
        public void GetDepMirrorState(ref bool Mirror) { throw Unused(); }
        public int Index { get { throw Unused(); } set { throw Unused(); } }
        public void MirrorDep(double x1, double y1, double x2, double y2) { throw Unused(); }
        public void MoveDep(double XFrom, double YFrom, double XTo, double YTo) { throw Unused(); }
        public void OnReplace(object OldObj, object NewObj1, object NewObj2) { throw Unused(); }
        public void RotateDep(double Angle) { throw Unused(); }
        public void WillSnapTo(double XCurr, double YCurr, ref double XNew, ref double YNew) { throw Unused(); }
    }
}
