// Stand-in for the engine's connector component type library (Valnovex.RAD2D.Interop.Components.Connector):
// the connector interface with the members that 129's Connector wrapper calls, as it calls them; its
// enums are 129's ConnectorEndConstant and ConnectorMoveConstant. Declarations only: the engine,
// whose connectors implement it, is not here.
using Valnovex.RAD2D.Components.Connector;

namespace Valnovex.RAD2D.Interop.Components.Connector
{
    public partial interface Connector
    {
        void AddVertex(ConnectorEndConstant WhichEnd, double x, double y);
        void Copy();
        void Cut();
        void GetConnectObject(ConnectorEndConstant WhichEnd, ref object ConnectObject, ref int Index, ref object RangeObject);
        void GetConnectObjectByPosition(ConnectorEndConstant WhichEnd, ref object ConnectObject, ref object RangeObject, ref double x, ref double y);
        void GetVertices(ref int VertexCount, ref object Vertices, ref object Statuses);
        int Index { get; }
        int KeyPointCount { get; }
        double LeftRangeClearance { get; set; }
        object LineString { get; }
        object Merge(Connector Connector);
        double MinimumSegmentLength { get; set; }
        void OnCombine(object OldObj1, object OldObj2, object NewObj);
        void OnReplace(object OldObj, object NewObj1, object NewObj2);
        double RangeClearance { get; set; }
        void ReadAngle(object ConnectObject, int Index, ref double Angle);
        double RightRangeClearance { get; set; }
        void SetConnectObject(ConnectorEndConstant WhichEnd, object ConnectObject, int Index, object RangeObject);
        void SetConnectObjectByPosition(ConnectorEndConstant WhichEnd, object ConnectObject, object RangeObject, double x, double y);
        void SetDynamicConnectObject(ConnectorEndConstant WhichEnd, object ConnectObject, int Index, object RangeObject, double Angle);
        void SetDynamicConnectObjectByPosition(ConnectorEndConstant WhichEnd, object ConnectObject, object RangeObject, double x, double y, double Angle);
        void SetDynamicEndPosition(ConnectorEndConstant WhichEnd, double SnapDistance, double x, double y);
        void SetDynamicMovePosition(int NumSegments, double SnapDistance, int VertexNumber, double x, double y);
        void SetDynamicSegmentsPosition(double SnapDistance, int VertexNumber, double x, double y, double Pos2x, double Pos2y);
        void SetDynamicVertexPosition(int VertexNumber, double x, double y);
        void SetKeyPoint(int Index, double x, double y, double z);
        void SetVertices(int VertexCount, ref object Vertices, ref object Statuses);
        void Split(double x, double y, ref object LeftConnector, ref object RightConnector);
        void SwapEnds();
        ConnectorMoveConstant get_DiagonalMoveBehavior(ConnectorEndConstant WhichEnd);
        double get_EndAngle(ConnectorEndConstant WhichEnd);
        bool get_HorizontalVertical(ConnectorEndConstant WhichEnd);
        void set_DiagonalMoveBehavior(ConnectorEndConstant WhichEnd, ConnectorMoveConstant Value);
        void set_EndAngle(ConnectorEndConstant WhichEnd, double Value);
        void set_HorizontalVertical(ConnectorEndConstant WhichEnd, bool Value);
    }
}
