/*
 * Stand-in for the native 2D drawing engine: groups. A sheet's Groups make a group of the
 * document's selection or of the elements handed in; a group is an element of the sheet whose
 * members stay elements of the sheet; ungrouping drops the group and leaves its members, deleting
 * it deletes them too. A placed symbol converts into a group of its graphics, which then stand on
 * the sheet in its place. A sheet's drawing objects are its elements that no group holds. Lines,
 * circles and text boxes delete themselves from their sheet and duplicate themselves on it. No
 * element here draws with a point style (linear styles have no terminators in this stand-in), so
 * none is in use.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace Valnovex.RAD2D.Interop.RAD2D.StandIns
{
    public partial class EngineSheet
    {
        public Groups Groups { get { return new EngineGroups(this); } }

        /// <summary>The sheet's elements that no group holds.</summary>
        public DrawingObjects DrawingObjects
        {
            get { return new EngineDrawingObjects(this, Elements.Where(e => !Elements.OfType<EngineGroup>().Any(g => g.Members.Contains(e)))); }
        }
    }

    public class EngineGroups : EngineElements<EngineGroup>, Groups
    {
        internal EngineGroups(EngineSheet sheet) : base(sheet) { }

        public Sheet Parent { get { return OnSheet; } }

        /// <summary>A group by its number, counted from 1, or by its name.</summary>
        public Group this[object index]
        {
            get { return index is string ? Items.First(g => g.Name == (string)index) : Item(index); }
        }

        /// <summary>Groups the document's selected elements of this sheet.</summary>
        public Group Add(bool PreserveZOrder)
        {
            return AddByObjects(Doc.SelectSet.Count, ((EngineSelectSet)Doc.SelectSet).Cast<object>().ToArray(), PreserveZOrder);
        }

        public Group AddByObjects(int nLoop, object[] oRadObjects, bool ZOrder)
        {
            EngineGroup group = OnSheet.Place(new EngineGroup());
            group.AddObjectsToGroup(nLoop, oRadObjects);
            return group;
        }

        /// <summary>Deletes the group, by number or name, with its members.</summary>
        public void Remove(object index)
        {
            ((EngineGroup)this[index]).Delete();
        }
    }

    public partial class EngineGroup : EngineObject, Group
    {
        private readonly EngineAttributeSets m_oAttributeSets = new EngineAttributeSets();
        private string m_sName;

        internal List<EngineObject> Members { get; } = new List<EngineObject>();

        public ObjectType Type { get { return ObjectType.igGroup; } }
        public object Parent { get { return OnSheet; } }
        public object Application { get { return App; } }
        public Document Document { get { return Doc; } }
        public string Layer { get; set; } = "Default";
        public bool Visible { get; set; } = true;
        public string Name { get { return m_sName ?? "Group" + Id; } set { m_sName = value; } }
        public string get_Name(bool RecurseFlag) { return Name; }
        public string get_Key(bool arg0) { return arg0 ? RoadMap : Id.ToString(CultureInfo.InvariantCulture); }
        public int Count { get { return Members.Count; } }
        public object get_Item(int index) { return Members[index - 1].Com; }
        public AttributeSets AttributeSets { get { return m_oAttributeSets; } }
        public bool get_IsAttributeSetPresent(string sAttributeSetName) { return m_oAttributeSets.Contains(sAttributeSetName); }
        public bool HasNested { get { return Members.Any(m => m is EngineGroup); } }
        public bool IsNested { get { return OnSheet.Elements.OfType<EngineGroup>().Any(g => g.Members.Contains(this)); } }

        /// <summary>Adds the elements (of this sheet) to the group, each once.</summary>
        public void AddObjectsToGroup(int Count, object[] aComRadObjects)
        {
            foreach (EngineObject member in aComRadObjects.Take(Count).Cast<EngineObject>().Select(o => o.Self))
            {
                if (!Members.Contains(member))
                {
                    Members.Add(member);
                }
            }
        }

        public void RemoveObjectsFromGroup(int Count, object[] aComRadObjects)
        {
            foreach (EngineObject member in aComRadObjects.Take(Count).Cast<EngineObject>())
            {
                Members.Remove(member.Self);
            }
        }

        /// <summary>Drops the group, out of the selection too; its members stay on the sheet.</summary>
        public void Ungroup()
        {
            Doc.SelectSet.Remove(this);
            OnSheet.Elements.Remove(this);
        }

        /// <summary>Deletes the group with its members.</summary>
        public void Delete()
        {
            foreach (dynamic member in Members.ToList())
            {
                member.Delete();
            }
            OnSheet.Elements.Remove(this);
        }

        /// <summary>The box around the members' points.</summary>
        public void Range(ref double XMinimum, ref double YMinimum, ref double XMaximum, ref double YMaximum)
        {
            double[][] points = Members.SelectMany(PointsOf).ToArray();
            if (points.Length == 0)
            {
                return;
            }
            XMinimum = points.Min(p => p[0]);
            YMinimum = points.Min(p => p[1]);
            XMaximum = points.Max(p => p[0]);
            YMaximum = points.Max(p => p[1]);
        }

        private static IEnumerable<double[]> PointsOf(EngineObject member)
        {
            EngineLine2d line = member as EngineLine2d;
            EngineCircle2d circle = member as EngineCircle2d;
            EngineTextBox text = member as EngineTextBox;
            EngineGroup group = member as EngineGroup;
            EngineSymbol2d symbol = member as EngineSymbol2d;
            if (line != null)
            {
                return new[] { new[] { line.X1, line.Y1 }, new[] { line.X2, line.Y2 } };
            }
            if (circle != null)
            {
                return new[] { new[] { circle.X - circle.Radius, circle.Y - circle.Radius }, new[] { circle.X + circle.Radius, circle.Y + circle.Radius } };
            }
            if (text != null)
            {
                return new[] { new[] { text.X, text.Y } };
            }
            if (group != null)
            {
                return group.Members.SelectMany(PointsOf);
            }
            if (symbol != null)
            {
                double x1, y1, x2, y2;
                symbol.Range(out x1, out y1, out x2, out y2);
                return new[] { new[] { x1, y1 }, new[] { x2, y2 } };
            }
            return new double[0][];
        }

        public override string ToString()
        {
            return "group " + string.Join(" ", Members.Select(m => OnSheet.Elements.IndexOf(m).ToString(CultureInfo.InvariantCulture)));
        }

        public void AddToGroup() { throw Unused(); }
        public void RemoveFromGroup() { throw Unused(); }
        public void EndpointMatchedAndClosed(ref bool is_endpoint_matched, ref bool is_closed) { throw Unused(); }
        public void GetKeyPoint(int index, ref double x, ref double y, ref double z, ref KeyPointType ambientKeyPointType, ref HandleType ambientHandleType) { throw Unused(); }
        public void ScaleObject(double Factor) { throw Unused(); }
        public GroupStyle Style { get { throw Unused(); } }
    }

    public partial class EngineSymbol2d
    {
        private string m_sName;

        /// <summary>The symbol's name, unique in its document unless set: "Symbol" and its id.</summary>
        public string Name { get { return m_sName ?? "Symbol" + Id; } set { m_sName = value; } }
        public string get_Name(bool RecurseFlag) { return Name; }

        /// <summary>The symbol as a document file keeps it: origin, angle, scale, name and file.</summary>
        public override string ToString()
        {
            return string.Format(CultureInfo.InvariantCulture, "symbol {0} {1} {2} {3} {4} {5}", m_dX, m_dY, m_dAngle, m_dScale, Name, SourceDoc);
        }

        /// <summary>Turns the symbol into a group of its graphics, which take its place on the sheet.</summary>
        public Group Convert()
        {
            EngineGroup group = OnSheet.Place(new EngineGroup { Layer = Layer });
            OnSheet.Elements.Remove(group);
            OnSheet.Elements.InsertRange(OnSheet.Elements.IndexOf(this), Members.Concat(new EngineObject[] { group }));
            group.Members.AddRange(Members);
            OnSheet.Elements.Remove(this);
            Members.Clear();
            return group;
        }
    }

    public partial class EngineSymbols
    {
        /// <summary>Places again a symbol that a document file keeps (see EngineSymbol2d.ToString).</summary>
        internal void Load(string line)
        {
            string[] words = line.Split(new[] { ' ' }, 6);
            EngineSymbol2d symbol = (EngineSymbol2d)Add((int)OLEInsertionTypeConstant.igOLELinked, words[5], double.Parse(words[0], CultureInfo.InvariantCulture), double.Parse(words[1], CultureInfo.InvariantCulture), null, false, null, null);
            symbol.ScaleFactor = double.Parse(words[3], CultureInfo.InvariantCulture);
            symbol.Angle = double.Parse(words[2], CultureInfo.InvariantCulture);
            symbol.Name = words[4];
        }
    }

    public partial class EngineLine2d
    {
        public void Delete() { OnSheet.Elements.Remove(this); }

        public object Duplicate(double XDistance, double YDistance)
        {
            return OnSheet.Place(new EngineLine2d { X1 = X1 + XDistance, Y1 = Y1 + YDistance, X2 = X2 + XDistance, Y2 = Y2 + YDistance, Layer = Layer });
        }
    }

    public partial class EngineCircle2d
    {
        public void Delete() { OnSheet.Elements.Remove(this); }

        public object Duplicate(double XDistance, double YDistance)
        {
            return OnSheet.Place(new EngineCircle2d { X = X + XDistance, Y = Y + YDistance, Radius = Radius, Layer = Layer });
        }
    }

    public partial class EngineTextBox
    {
        public void Delete() { OnSheet.Elements.Remove(this); }

        public object Duplicate(double XDistance, double YDistance)
        {
            return OnSheet.Place(new EngineTextBox { X = X + XDistance, Y = Y + YDistance, Text = Text, Layer = Layer });
        }
    }
}
