/*
 * Stand-in for the native 2D drawing engine: symbols. A sheet's Symbols place a symbol file at a
 * point; the symbol is a 2D element of the sheet that holds the file's graphics as its members, its
 * attribute sets, and moves, rotates, mirrors, scales, duplicates and deletes with its members.
 * A symbol file is a structured-storage file (as the engine's are: its document properties carry
 * the symbol's behaviours) whose "Graphics" stream holds the symbol's elements one a line, as a
 * document file does (see EngineDocument.Load), about the symbol's origin at 0,0; a plain text file
 * of such lines is read the same way; a "leader" line gives a label symbol its leader, through its
 * vertices; an "attribute" line gives the text box above it an attribute
 * (a duplicate keeps them), and a "parameter" line a parameter of the symbol. The modify commands' mirror axes are line geometries
 * that give their length, project a point and give their normal, a vector; the application keeps
 * the status bar's text and the disabled-element colour those commands set, and has no display
 * lists to draw.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;
using OpenMcdf;

namespace Valnovex.RAD2D.Interop.RAD2D.StandIns
{
    public partial class EngineRADApplication
    {
        /// <summary>The status bar's text (the stand-in shows it nowhere).</summary>
        public string StatusBar { get; set; }
        /// <summary>The colour of elements shown disabled (the modify commands' axes).</summary>
        public ColorConstants OptionsColorDisabledElement { get; set; }

        /// <summary>Redraws the dynamics displays: the stand-in shows none, so there is nothing to draw.</summary>
        public void DrawDisplayLists() { }
    }

    public partial class EngineSheet
    {
        public Symbols Symbols { get { return new EngineSymbols(this); } }
    }

    public partial class EngineSymbols : EngineElements<EngineSymbol2d>, Symbols
    {
        internal EngineSymbols(EngineSheet sheet) : base(sheet) { }

        public object Parent { get { return OnSheet; } }
        public Symbol2d this[object index] { get { return Item(index); } }

        /// <summary>Places the symbol file's graphics with the file's origin at x, y.</summary>
        public Symbol2d Add(int arg1, string filePath, double x, double y, object arg5, bool bHandle, object missing, object missing2)
        {
            if (!File.Exists(filePath))
            {
                throw new COMException("File not found: " + filePath, unchecked((int)0x80070002));
            }
            EngineSymbol2d symbol = OnSheet.Place(new EngineSymbol2d { SourceDoc = Path.GetFullPath(filePath), OLEType = (OLEInsertionTypeConstant)arg1 });
            foreach (string line in ReadGraphics(filePath))
            {
                symbol.AddMember(line);
            }
            symbol.Transform((px, py) => new[] { px + x, py + y });
            return symbol;
        }

        private static string[] ReadGraphics(string filePath)
        {
            try
            {
                using (RootStorage root = RootStorage.OpenRead(filePath))
                {
                    CfbStream stream;
                    if (!root.TryOpenStream("Graphics", out stream))
                    {
                        return new string[0];
                    }
                    using (StreamReader reader = new StreamReader(stream, Encoding.UTF8))
                    {
                        return reader.ReadToEnd().Split(new[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries);
                    }
                }
            }
            catch (OpenMcdf.FileFormatException)
            {
                return File.ReadAllLines(filePath);
            }
        }
    }

    /// <summary>
    /// A placed symbol: its origin, angle, scale and reflection, and its members, kept in sheet
    /// coordinates; every change of place moves the members along.
    /// </summary>
    public partial class EngineSymbol2d : EngineObject, Symbol2d
    {
        private double m_dX, m_dY, m_dAngle, m_dScale = 1;
        private readonly List<EngineObject> m_oMembers = new List<EngineObject>();
        private EngineAttributeSets m_oAttributeSets = new EngineAttributeSets();
        private readonly List<EngineSymbol2dParameter> m_oParameters = new List<EngineSymbol2dParameter>();

        public ObjectType Type { get { return ObjectType.igSymbol2d; } }
        public string Layer { get; set; } = "Default";
        public bool Visible { get; set; } = true;
        public object Parent { get { return OnSheet; } }
        public object Application { get { return App; } }
        public Document Document { get { return Doc; } }
        public string SourceDoc { get; internal set; }
        /// <summary>How the symbol was placed: linked to its file or embedded.</summary>
        public OLEInsertionTypeConstant OLEType { get; internal set; }
        public string DefinitionName { get { return Path.GetFileNameWithoutExtension(SourceDoc); } }
        internal bool IsMirrored { get; private set; }
        internal List<EngineObject> Members { get { return m_oMembers; } }
        /// <summary>A symbol from a file has its graphics alone, no other representations.</summary>
        public int RepresentationCount { get { return 0; } }
        /// <summary>Its graphics are on the symbol's own layer: it brings no layers of its own.</summary>
        public bool HandlesSymbolLayers { get { return false; } }
        /// <summary>The parameters that the symbol file's "parameter" lines give.</summary>
        public Symbol2dParameters Symbol2dParameters { get { return new EngineSymbol2dParameters(this, m_oParameters); } }
        public int Index { get { return OnSheet.Elements.IndexOf(this) + 1; } }
        /// <summary>The symbol's persist key (its id in the document), or with flag its key on its sheet.</summary>
        public string get_Key(bool flag) { return flag ? RoadMap : Id.ToString(CultureInfo.InvariantCulture); }
        public AttributeSets AttributeSets { get { return m_oAttributeSets; } }
        public bool get_IsAttributeSetPresent(string name) { return m_oAttributeSets.Cast<AttributeSet>().Any(s => s.SetName == name); }
        public DrawingObjects DrawingObjects { get { return new EngineDrawingObjects(this, m_oMembers); } }
        public DrawingObjects DrawingObjectsByType(int arg1) { return new EngineDrawingObjects(this, m_oMembers.Where(m => (int)((dynamic)m).Type == arg1)); }

        /// <summary>Adds a member written as a document file writes an element (line, circle, text or leader).</summary>
        internal void AddMember(string line)
        {
            string[] words = line.Split(' ');
            Func<int, double> number = i => double.Parse(words[i + 1], CultureInfo.InvariantCulture);
            EngineObject member;
            switch (words[0])
            {
                case "line":
                    member = new EngineLine2d { X1 = number(0), Y1 = number(1), X2 = number(2), Y2 = number(3) };
                    break;
                case "circle":
                    member = new EngineCircle2d { X = number(0), Y = number(1), Radius = number(2) };
                    break;
                case "leader":
                    EngineLeader leader = new EngineLeader();
                    for (int i = 0; i + 1 < words.Length - 1; i += 2)
                    {
                        leader.Vertices.Add(new[] { number(i), number(i + 1) });
                    }
                    member = leader;
                    break;
                case "text":
                    member = new EngineTextBox { X = number(0), Y = number(1), Text = line.Split(new[] { ' ' }, 4).ElementAtOrDefault(3) ?? "" };
                    break;
                case "attribute":
                    // "attribute set name value": an attribute of the text box above, in its attribute set.
                    words = line.Split(new[] { ' ' }, 4);
                    AttributeSets sets = ((EngineTextBox)m_oMembers.Last()).AttributeSets;
                    AttributeSet set = ((EngineTextBox)m_oMembers.Last()).get_IsAttributeSetPresent(words[1]) ? sets[words[1]] : sets.Add(words[1]);
                    set.Add(words[2], AttributeTypeConstants.igAttrTypeString).Value = words[3];
                    return;
                case "parameter":
                    // "parameter name value": a distance parameter of the symbol, its value in metres.
                    m_oParameters.Add(new EngineSymbol2dParameter { Name = words[1], Value = number(1), UnitsType = UnitTypeConstants.igUnitDistance });
                    return;
                default:
                    return;
            }
            member.App = App;
            member.Doc = Doc;
            member.OnSheet = OnSheet;
            member.Id = Doc.NextId();
            m_oMembers.Add(member);
        }

        /// <summary>Maps the origin and every member's points through the given point map.</summary>
        internal void Transform(Func<double, double, double[]> map)
        {
            double[] origin = map(m_dX, m_dY);
            m_dX = origin[0];
            m_dY = origin[1];
            foreach (EngineObject member in m_oMembers)
            {
                EngineLine2d line = member as EngineLine2d;
                EngineCircle2d circle = member as EngineCircle2d;
                EngineTextBox text = member as EngineTextBox;
                EngineLeader leader = member as EngineLeader;
                if (leader != null)
                {
                    leader.Vertices.ForEach(v => map(v[0], v[1]).CopyTo(v, 0));
                }
                else if (line != null)
                {
                    double[] start = map(line.X1, line.Y1), end = map(line.X2, line.Y2);
                    line.SetStartPoint(start[0], start[1]);
                    line.SetEndPoint(end[0], end[1]);
                }
                else if (circle != null)
                {
                    double[] center = map(circle.X, circle.Y);
                    circle.SetCenterPoint(center[0], center[1]);
                }
                else if (text != null)
                {
                    double[] at = map(text.X, text.Y);
                    text.SetOrigin(at[0], at[1], 0);
                }
            }
        }

        public void GetOrigin(out double x, out double y) { x = m_dX; y = m_dY; }

        public void SetOrigin(double x, double y)
        {
            Move(m_dX, m_dY, x, y);
        }

        public void Move(double XFrom, double YFrom, double XTo, double YTo)
        {
            Transform((x, y) => new[] { x + XTo - XFrom, y + YTo - YFrom });
        }

        /// <summary>Turns the symbol by an angle (radians) about a point.</summary>
        public void Rotate(double Angle, double x0, double y0)
        {
            double c = Math.Cos(Angle), s = Math.Sin(Angle);
            Transform((x, y) => new[] { x0 + (x - x0) * c - (y - y0) * s, y0 + (x - x0) * s + (y - y0) * c });
            m_dAngle += Angle;
        }

        /// <summary>The symbol's angle about its origin; setting it turns the symbol there.</summary>
        public double Angle
        {
            get { return m_dAngle; }
            set { Rotate(value - m_dAngle, m_dX, m_dY); }
        }

        /// <summary>
        /// Reflects the symbol (or, with Copy, a duplicate of it) about the line through the two
        /// points: its angle becomes twice the line's less its own, and it is mirrored once more.
        /// </summary>
        public void Mirror(double x1, double y1, double x2, double y2, bool Copy)
        {
            EngineSymbol2d symbol = Copy ? (EngineSymbol2d)((EngineSymbol2d)Duplicate(0, 0)).Self : this;
            double dx = x2 - x1, dy = y2 - y1, d = dx * dx + dy * dy;
            symbol.Transform((x, y) =>
            {
                double t = ((x - x1) * dx + (y - y1) * dy) / d;
                return new[] { 2 * (x1 + t * dx) - x, 2 * (y1 + t * dy) - y };
            });
            symbol.m_dAngle = 2 * Math.Atan2(dy, dx) - symbol.m_dAngle;
            symbol.IsMirrored = !symbol.IsMirrored;
        }

        /// <summary>The symbol's scale; setting it scales the symbol about its origin.</summary>
        public double ScaleFactor
        {
            get { return m_dScale; }
            set { ScaleObject(value / m_dScale); }
        }

        public void ScaleObject(double factor)
        {
            Transform((x, y) => new[] { m_dX + (x - m_dX) * factor, m_dY + (y - m_dY) * factor });
            foreach (EngineCircle2d circle in m_oMembers.OfType<EngineCircle2d>())
            {
                circle.Radius *= factor;
            }
            m_dScale *= factor;
        }

        /// <summary>A copy of the symbol, with its members and attribute sets, placed at the given offset.</summary>
        public object Duplicate(double XDistance, double YDistance)
        {
            EngineSymbol2d copy = (EngineSymbol2d)OnSheet.Place(new EngineSymbol2d { SourceDoc = SourceDoc, OLEType = OLEType, Layer = Layer, IsMirrored = IsMirrored }).Self;
            copy.m_dX = m_dX;
            copy.m_dY = m_dY;
            copy.m_dAngle = m_dAngle;
            copy.m_dScale = m_dScale;
            foreach (EngineObject member in m_oMembers)
            {
                copy.AddMember(member.ToString());
                if (member is EngineTextBox)
                {
                    CopyAttributeSets(((EngineTextBox)member).AttributeSets, ((EngineTextBox)copy.m_oMembers.Last()).AttributeSets);
                }
            }
            CopyAttributeSets(m_oAttributeSets, copy.m_oAttributeSets);
            copy.Move(0, 0, XDistance, YDistance);
            return copy.Com;
        }

        private static void CopyAttributeSets(AttributeSets from, AttributeSets to)
        {
            foreach (AttributeSet set in from)
            {
                AttributeSet twin = to.Add(set.SetName);
                foreach (Attribute attribute in set)
                {
                    twin.Add(attribute.Name, attribute.AttributeType).Value = attribute.Value;
                }
            }
        }

        public void Delete()
        {
            OnSheet.Elements.Remove(this);
        }

        /// <summary>The box around the members (the origin alone when there are none).</summary>
        public void Range(out double xMinimum, out double yMinimum, out double xMaximum, out double yMaximum)
        {
            List<double[]> points = new List<double[]> { new[] { m_dX, m_dY } };
            foreach (EngineObject member in m_oMembers)
            {
                EngineLine2d line = member as EngineLine2d;
                EngineCircle2d circle = member as EngineCircle2d;
                EngineTextBox text = member as EngineTextBox;
                if (line != null)
                {
                    points.Add(new[] { line.X1, line.Y1 });
                    points.Add(new[] { line.X2, line.Y2 });
                }
                else if (circle != null)
                {
                    points.Add(new[] { circle.X - circle.Radius, circle.Y - circle.Radius });
                    points.Add(new[] { circle.X + circle.Radius, circle.Y + circle.Radius });
                }
                else if (text != null)
                {
                    points.Add(new[] { text.X, text.Y });
                }
            }
            if (m_oMembers.Count > 0)
            {
                points.RemoveAt(0);
            }
            xMinimum = points.Min(p => p[0]);
            yMinimum = points.Min(p => p[1]);
            xMaximum = points.Max(p => p[0]);
            yMaximum = points.Max(p => p[1]);
        }

        public Actions Actions { get { throw Unused(); } }
        public string ActiveRepresentation { get { throw Unused(); } set { throw Unused(); } }
        public bool AllowRotationByConstraints { get { throw Unused(); } set { throw Unused(); } }
        public string AlternatePath { get { throw Unused(); } set { throw Unused(); } }
        public bool Autophase { get { throw Unused(); } set { throw Unused(); } }
        public string Class { get { throw Unused(); } }
        public bool ContentsLocatable { get { throw Unused(); } set { throw Unused(); } }
        public int DashGapCount { get { throw Unused(); } }
        public string DashName { get { throw Unused(); } set { throw Unused(); } }
        public double DashStrokePercent { get { throw Unused(); } set { throw Unused(); } }
        public void DoVerb(object verb) { throw Unused(); }
        public string get_ObjectVerbs(int index) { throw Unused(); }
        public string get_RepresentationName(int index) { throw Unused(); }
        public void GetDashGap(int dashCount, out double[] dashes) { throw Unused(); }
        public void GetInitialRange(out double xMinimum, out double yMinimum, out double xMaximum, out double yMaximum) { throw Unused(); }
        public void GetKeyPoint(int index, out double x, out double y, out double z, out KeyPointType oNativeKeyPointType, out HandleType oNativeHandleType) { throw Unused(); }
        public object GetMemberFromKey(int memberKey) { throw Unused(); }
        public int GetMemberKey(object comObject) { throw Unused(); }
        public void GetRotations(out double xx, out double xy, out double yx, out double yy) { throw Unused(); }
        public Transform GetTransform() { throw Unused(); }
        public bool HasAvailableServer { get { throw Unused(); } }
        public int HelpContextID { get { throw Unused(); } }
        public string HelpFile { get { throw Unused(); } }
        public void InitSymbol2dParameters() { throw Unused(); }
        public ColorConstants LinearColor { get { throw Unused(); } set { throw Unused(); } }
        public string LinearName { get { throw Unused(); } set { throw Unused(); } }
        public bool NestedDisplay { get { throw Unused(); } set { throw Unused(); } }
        public object Object { get { throw Unused(); } }
        public int ObjectVerbsCount { get { throw Unused(); } }
        public Relationships2d Relationships { get { throw Unused(); } }
        public bool ScaleFactorLock { get { throw Unused(); } set { throw Unused(); } }
        public void SetDashGap(int dashCount, double[] dashes) { throw Unused(); }
        public void SetRotations(double xx, double xy, double yx, double yy) { throw Unused(); }
        public StyleUnitsConstants Units { get { throw Unused(); } }
        public void Update() { throw Unused(); }
        public OLEUpdateOptionConstant UpdateOptions { get { throw Unused(); } set { throw Unused(); } }
        public void UseActiveStyle(int forFutureUse) { throw Unused(); }
        public bool UsePhotographicStyleScale { get { throw Unused(); } set { throw Unused(); } }
        public bool UseSymbolLayer { get { throw Unused(); } set { throw Unused(); } }
        public double Width { get { throw Unused(); } set { throw Unused(); } }
    }

    /// <summary>
    /// A leader: a line through its vertices, from the first (where its arrow is) to the last. A
    /// symbol file's "leader X1 Y1 X2 Y2 ..." line gives a label symbol's leader.
    /// </summary>
    public class EngineLeader : EngineObject, Leader
    {
        private readonly List<double[]> m_oVertices = new List<double[]>();

        internal List<double[]> Vertices { get { return m_oVertices; } }
        public object Application { get { return App; } }
        public object Parent { get { return OnSheet; } }
        public ObjectType Type { get { return ObjectType.igLeader; } }
        public bool Visible { get; set; } = true;
        public string get_Key(object RecurseFlag) { return true.Equals(RecurseFlag) ? RoadMap : Id.ToString(CultureInfo.InvariantCulture); }
        public Document Document { get { return Doc; } }
        public void Delete() { OnSheet.Elements.Remove(this); }
        public int KeyPointCount { get { return m_oVertices.Count; } }
        public int VertexCount { get { return m_oVertices.Count; } }
        public void GetVertex(int index, out double x, out double y, ref double z) { x = m_oVertices[index - 1][0]; y = m_oVertices[index - 1][1]; }
        public string Layer { get; set; } = "Default";

        public override string ToString()
        {
            return "leader " + string.Join(" ", m_oVertices.Select(v => string.Format(CultureInfo.InvariantCulture, "{0} {1}", v[0], v[1])));
        }

        public int index { get { throw Unused(); } }
        public string this[object RecurseFlag] { get { throw Unused(); } }
        public int ZOrder { get { throw Unused(); } }
        public DependencyObjects Dependencies { get { throw Unused(); } }
        public AssociativeSegmentedStyles DependentSegmentedStyles { get { throw Unused(); } }
        public void Copy() { throw Unused(); }
        public void Cut() { throw Unused(); }
        public void Move(double XFrom, double YFrom, double XTo, double YTo) { throw Unused(); }
        public void scale(double Factor) { throw Unused(); }
        public void ScaleObject(double Factor) { throw Unused(); }
        public void Rotate(double Angle, double x, double y) { throw Unused(); }
        public void _Transform(IntPtr transf) { throw Unused(); }
        public void Transform(Transform Transform) { throw Unused(); }
        public void Range(out double XMinimum, out double YMinimum, out double XMaximum, out double YMaximum) { throw Unused(); }
        public object Duplicate(object XDistance, object YDistance) { throw Unused(); }
        public object Mirror(double X1, double Y1, double X2, double Y2, object BooleanCopyFlag) { throw Unused(); }
        public void BringToFront() { throw Unused(); }
        public void BringForward() { throw Unused(); }
        public void SendToBack() { throw Unused(); }
        public void SendBackward() { throw Unused(); }
        public void GetKeyPoint(int index, out double x, out double y, out double z, out KeyPointType KeyPointType, out HandleType HandleType) { throw Unused(); }
        public void SetKeyPoint(int index, double x, double y, double z) { throw Unused(); }
        public void SetKeyPointHandler(object KeyPointHandler) { throw Unused(); }
        public void _SetCOMKeyPointHandler(object pKeyPointHandler) { throw Unused(); }
        public double BreakLineDistance { get { throw Unused(); } set { throw Unused(); } }
        public bool BreakLine { get { throw Unused(); } set { throw Unused(); } }
        public bool BreakLineDirection { get { throw Unused(); } set { throw Unused(); } }
        public bool Leader { get { throw Unused(); } set { throw Unused(); } }
        public void GetVertices(out int VertexCount, out double[] Vertices) { throw Unused(); }
        public void GetVerticesEX(ref int VertexCount, ref double[] Vertices) { throw Unused(); }
        public void SetVertices(int VertexCount, ref double[] Vertices) { throw Unused(); }
        public void SetVertex(int index, double x, double y, double z) { throw Unused(); }
        public void InsertVertex(int index, double x, double y, double z) { throw Unused(); }
        public void AddVertex(double x, double y, double z) { throw Unused(); }
        public void RemoveVertex(int index) { throw Unused(); }
        public void _InsertVertexByPoint(double x, double y, double z) { throw Unused(); }
        public void _RemoveVertexByPoint(double x, double y, double z) { throw Unused(); }
        public void _PositionAnnotation(double x, double y, double z, int Keystate) { throw Unused(); }
        public void _ModifyAnnotation(double x, double y, double z, uint index, int Keystate) { throw Unused(); }
        public void _GetComponentIndex(double x, double y, double z, out uint index) { throw Unused(); }
        public BreakLineAxisLockConstants BreakLineAxisLock { get { throw Unused(); } set { throw Unused(); } }
        public HorizontalBreakLineDirectionConstants HorizontalBreakLineDirection { get { throw Unused(); } set { throw Unused(); } }
        public bool StartObjectAttachmentLock { get { throw Unused(); } set { throw Unused(); } }
        public bool ConnectObjectAttachmentLock { get { throw Unused(); } set { throw Unused(); } }
        public ConnectionBehaviorConstants NotationConnectionBehavior { get { throw Unused(); } set { throw Unused(); } }
        public ConnectionTypeConstants NotationConnectionType { get { throw Unused(); } set { throw Unused(); } }
        public object NotationConnectionObject { get { throw Unused(); } set { throw Unused(); } }
        public void NotationConnectionGetPoint(out double x, out double y) { throw Unused(); }
        public void NotationConnectionSetPoint(double x, double y) { throw Unused(); }
        public ConnectionBehaviorConstants GraphicConnectionBehavior { get { throw Unused(); } set { throw Unused(); } }
        public ConnectionTypeConstants GraphicConnectionType { get { throw Unused(); } set { throw Unused(); } }
        public object GraphicConnectionObject { get { throw Unused(); } set { throw Unused(); } }
        public void GraphicConnectionGetPoint(out double x, out double y) { throw Unused(); }
        public void GraphicConnectionSetPoint(double x, double y) { throw Unused(); }
        public int GraphicConnectionKeypointID { get { throw Unused(); } set { throw Unused(); } }
        public int NotationConnectionKeypointID { get { throw Unused(); } set { throw Unused(); } }
        public DimStyle Style { get { throw Unused(); } }
        public void SetTerminator(object TerminatorObj, double x, double y, double z, bool Keypoint) { throw Unused(); }
        public void GetTerminator(out object TerminatorObj, out double x, out double y, out double z, out bool Keypoint) { throw Unused(); }
        public void SetFreeSpacePoint(double x, double y, double z) { throw Unused(); }
        public void GetFreeSpacePoint(out double x, out double y, out double z) { throw Unused(); }
        public void SetConnect(object ConnectObject, double x, double y, double z, bool Keypoint) { throw Unused(); }
        public void GetConnect(out object ConnectObj, out double x, out double y, out double z, out bool Keypoint) { throw Unused(); }
        public void SetConnectPoint(double x, double y, double z) { throw Unused(); }
        public void GetConnectPoint(out double x, out double y, out double z) { throw Unused(); }
        public object Plane { get { throw Unused(); } }
        public void SetStartObject(object StartObject, StartAttachmentBehaviorConstants StartAttachmentBehavior, double x, double y, bool Keypoint) { throw Unused(); }
        public void GetStartObject(out object StartObject, out double x, out double y, out bool Keypoint) { throw Unused(); }
        public StartAttachmentBehaviorConstants StartAttachmentBehavior { get { throw Unused(); } }
        public void SetConnectObject(object ConnectObject, ConnectAttachmentBehaviorConstants ConnectAttachmentBehavior, double x, double y, bool Keypoint) { throw Unused(); }
        public void GetConnectObject(out object ConnectObject, out double x, out double y, out bool Keypoint) { throw Unused(); }
        public ConnectAttachmentBehaviorConstants ConnectAttachmentBehavior { get { throw Unused(); } }
        public void SetStartPoint(double x, double y) { throw Unused(); }
        public void GetStartPoint(out double x, out double y) { throw Unused(); }
        public void ModifyStartPoint(double x, double y, bool Keypoint, bool disconnect, double Tolerance) { throw Unused(); }
        public void ModifyConnectPoint(double x, double y, bool Keypoint, bool disconnect, double Tolerance) { throw Unused(); }
        public void GraphicConnectionObjectEX(out object Object, out object ConnectToGroupObject) { throw Unused(); }
    }

    /// <summary>A symbol's members (or some of them), counted from 1.</summary>
    public class EngineDrawingObjects : EngineObject, DrawingObjects
    {
        private readonly List<EngineObject> m_oItems;
        private readonly EngineObject m_oParent;

        internal EngineDrawingObjects(EngineObject parent, IEnumerable<EngineObject> items)
        {
            App = parent.App;
            Doc = parent.Doc;
            OnSheet = parent.OnSheet;
            m_oParent = parent;
            m_oItems = items.ToList();
        }

        public object _NewEnum { get { return GetEnumerator(); } set { throw Unused(); } }
        public object Application { get { return App; } set { throw Unused(); } }
        public int Count { get { return m_oItems.Count; } set { throw Unused(); } }
        public object Parent { get { return m_oParent; } set { throw Unused(); } }
        public object this[object index] { get { return m_oItems[System.Convert.ToInt32(index) - 1]; } }
        public object get__Item(object index) { return this[index]; }

        public IEnumerator GetEnumerator()
        {
            return m_oItems.GetEnumerator();
        }
    }

    /// <summary>A symbol's parameters, by name or counted from 1.</summary>
    public class EngineSymbol2dParameters : EngineObject, Symbol2dParameters
    {
        private readonly List<EngineSymbol2dParameter> m_oItems;

        internal EngineSymbol2dParameters(EngineObject symbol, List<EngineSymbol2dParameter> items)
        {
            App = symbol.App;
            Doc = symbol.Doc;
            OnSheet = symbol.OnSheet;
            m_oItems = items;
        }

        public int Count { get { return m_oItems.Count; } }
        public object Parent { get { throw Unused(); } }

        public Symbol2dParameter this[object index]
        {
            get { return index is string ? m_oItems.First(p => p.Name == (string)index) : m_oItems[Convert.ToInt32(index) - 1]; }
        }

        /// <summary>The symbol's graphics are not driven by its parameters here: there is nothing to recalculate.</summary>
        public void Calculate() { }
        public IEnumerator GetEnumerator() { return m_oItems.GetEnumerator(); }
    }

    public class EngineSymbol2dParameter : EngineObject, Symbol2dParameter
    {
        public string Name { get; set; }
        public double Value { get; set; }
        public UnitTypeConstants UnitsType { get; set; }
        public SymbolParameterType Type { get { throw Unused(); } }
        public string FormattedValue { get { throw Unused(); } set { throw Unused(); } }
        public void GetRelatedObjectCount(out int Count) { throw Unused(); }
        public void GetRelatedObject(int index, out object GraphicObject, out int Keypoint_Index) { throw Unused(); }
    }

    public partial class EngineDocument
    {
        /// <summary>
        /// A value typed in the readout units, in the engine's database units: a distance in
        /// millimetres to metres, an angle in degrees to radians, any other unit as typed.
        /// </summary>
        public double ParseUnit(UnitTypeConstants UnitType, string InputUnits)
        {
            double value = double.Parse(InputUnits, CultureInfo.CurrentCulture);
            return UnitType == UnitTypeConstants.igUnitDistance ? value / 1000 : UnitType == UnitTypeConstants.igUnitAngle ? value * Math.PI / 180 : value;
        }
    }

    public partial class EngineLineGeometry2d
    {
        public double Length { get { return Math.Sqrt((X2 - X1) * (X2 - X1) + (Y2 - Y1) * (Y2 - Y1)); } }

        /// <summary>The foot of the perpendicular from a point, and its parameter (0 at the start, 1 at the end).</summary>
        public void ProjectPoint(double x, double y, ref double xP, ref double yP, ref double param)
        {
            double dx = X2 - X1, dy = Y2 - Y1;
            param = ((x - X1) * dx + (y - Y1) * dy) / (dx * dx + dy * dy);
            xP = X1 + param * dx;
            yP = Y1 + param * dy;
        }

        /// <summary>The unit normal, to the left of the line's direction.</summary>
        public Vector GetNormal(double param)
        {
            return new EngineVector { dx = (Y1 - Y2) / Length, dy = (X2 - X1) / Length };
        }
    }

    public partial class EngineGeometryServices
    {
        public Vector CreateVector() { return new EngineVector(); }
    }

    public class EngineVector : EngineObject, Vector
    {
        public ObjectType Type { get { return ObjectType.igVector; } }
        public double dx { get; set; }
        public double dy { get; set; }
        public double dz { get; set; }
        public double DotProduct(Vector vect2_internal) { return dx * vect2_internal.dx + dy * vect2_internal.dy + dz * vect2_internal.dz; }
        public double Length { get { return Math.Sqrt(dx * dx + dy * dy + dz * dz); } set { throw Unused(); } }
        public double Angle { get { throw Unused(); } set { throw Unused(); } }
        public Vector CrossProduct(Vector comRadObject) { throw Unused(); }
        public void DefineByComponents(double dx, double dy, object dz) { throw Unused(); }
        public Vector Difference(Vector comRadObject) { throw Unused(); }
        public Vector Duplicate() { throw Unused(); }
        public Vector GetPerpVector() { throw Unused(); }
        public bool IsEqual(Vector internalVect2) { throw Unused(); }
        public bool IsValid { get { throw Unused(); } }
        public Vector MultByScalar(double scalar) { throw Unused(); }
        public void Normalize() { throw Unused(); }
        public Vector Sum(Vector comRadObject) { throw Unused(); }
        public bool Transform(Transform arg1, ref object newObject) { throw Unused(); }
    }
}
