/*
 * Stand-in for the native 2D drawing engine: the smart labels that a sheet's tagged dependency
 * objects (the smart-label server's CLSID) add, as 109's wrapper and 057's add-in read and write
 * them: origin, angle, connect point, compute type, the flags, and the elements a label watches.
 */
using System;
using System.Collections.Generic;
using System.Linq;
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

        private List<EngineObject> Items { get { return OnSheet.Elements.Where(e => e is EngineSmartLabel && IsSmartLabelServer).ToList(); } }
        private bool IsSmartLabelServer { get { return new Guid(m_sServerClsid) == new Guid(SmartLabelClassConstants.SmartLabelClass); } }
        public object Application { get { return App; } }
        public object Parent { get { return OnSheet; } }
        public int Count { get { return Items.Count; } }
        public object this[object index] { get { return Items[Convert.ToInt32(index) - 1]; } }

        /// <summary>A new object of the server on the sheet: the engine here serves smart labels only.</summary>
        public object Add()
        {
            if (!IsSmartLabelServer)
            {
                throw Unused();
            }
            return OnSheet.Place(new EngineSmartLabel());
        }
    }

    public class EngineSmartLabel : EngineObject, Label
    {
        private double m_dX, m_dY, m_dConnectX, m_dConnectY;
        private LabelConnectPointType m_eConnectType;
        private readonly List<object> m_oWatches = new List<object>();

        public ObjectType Type { get { return (ObjectType)SmartLabelClassConstants.igSmartLabel2d; } }
        public string Layer { get; set; } = "Default";
        public object Parent { get { return OnSheet; } }
        public string get_Key(bool arg0) { return RoadMap; }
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

        public void AddDrawingObject(object GeometryObject) { throw Unused(); }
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
    }
}
