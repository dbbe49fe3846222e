/*
 * Stand-in for the native 2D drawing engine: what the symbol-label add-in (057) asks of the
 * application when it installs: the event actions it registers (kept, in order, as the engine
 * would run them), its geometry services and its ProgID.
 */
using System.Collections.Generic;

namespace Valnovex.RAD2D.Interop.RAD2D.StandIns
{
    public partial class EngineRADApplication
    {
        /// <summary>The event actions registered, one line each: object type, event, action type, action id.</summary>
        public readonly List<string> EventActions = new List<string>();
        private EngineGeometryServices m_oGeometryServices;

        public string ProgID { get { return "RAD2D.Application"; } }
        public GeometryServices GeometryServices { get { return m_oGeometryServices ?? (m_oGeometryServices = new EngineGeometryServices { App = this }); } }

        public void SetEventAction(ObjectType ObjectType, EventType EventType, ActionType ActionType, string ActionID, object CodeBase, object DLLName)
        {
            EventActions.Add((int)ObjectType + " " + (int)EventType + " " + (int)ActionType + " " + ActionID);
        }
    }

    /// <summary>The engine's geometry services; the add-in only holds them at install.</summary>
    public class EngineGeometryServices : EngineObject, GeometryServices
    {
        public ArcGeometry2d CreateArcGeometry2d() { throw Unused(); }
        public BSplineCurveGeometry2d CreateBSplineCurveGeometry2d() { throw Unused(); }
        public CircleGeometry2d CreateCircleGeometry2d() { throw Unused(); }
        public EllipseGeometry2d CreateEllipseGeometry2d() { throw Unused(); }
        public EllipticalArcGeometry2d CreateEllipticalArcGeometry2d() { throw Unused(); }
        public bool CreateGeometryFromFile(string File, ref int numObjs, ref object objArray) { throw Unused(); }
        public LineGeometry2d CreateLineGeometry2d() { throw Unused(); }
        public LineStringGeometry2d CreateLineStringGeometry2d() { throw Unused(); }
        public PointGeometry2d CreatePointGeometry2d(double x, double y) { throw Unused(); }
        public RectangleGeometry2d CreateRectangleGeometry2d() { throw Unused(); }
        public Transform CreateTransform() { throw Unused(); }
        public Vector CreateVector() { throw Unused(); }
        public bool WriteGeometryToFile(object oToSend, string file) { throw Unused(); }
    }
}
