// Stand-in for the engine's smart-label component type library (Valnovex.RAD2D.Interop.Components.SmartLabel):
// the label interface with the members that 109's SmartLabel wrapper calls, as it calls them; its
// enums are 109's LabelComputeType and LabelConnectPointType. Declarations only: the engine, whose
// labels implement it, is not here.
using Valnovex.RAD2D.Components.SmartLabel;

namespace Valnovex.RAD2D.Interop.Components.SmartLabel
{
    public partial interface SmartLabel
    {
        void AddDrawingObject(object GeometryObject);
        void AddLeader(object LineString2d);
        void AddWatch(object DrawingObject);
        double Angle { get; set; }
        void ComputeFirstVertex(double inVertX, double inVertY, ref double outVertX, ref double outVertY);
        LabelComputeType ComputeType { get; set; }
        void Copy();
        bool CopyWithGraphicWatch { get; set; }
        bool CopyWithoutGraphicWatch { get; set; }
        void CreateFromSymbol(object Symbol);
        void Cut();
        void DeleteLeader(int Index);
        object Dependencies { get; }
        bool DisableFlipText { get; set; }
        object Duplicate(double XDistance, double YDistance);
        void GetConnectPoint(ref LabelConnectPointType Type, ref double x, ref double y);
        void GetInitialRange(ref double LowX, ref double LowY, ref double HighX, ref double HighY);
        object GetLeader(int Index);
        void GetOrigin(ref double XVal, ref double YVal);
        object GetWatch(int Index);
        bool GraphicsFitToText { get; set; }
        bool GraphicsReflect { get; set; }
        int Index { get; }
        bool IsMirrored { get; set; }
        int LeaderCount { get; }
        bool LeaderDisplay { get; set; }
        bool LockedToGeometry { get; set; }
        void Move(double XFrom, double YFrom, double XTo, double YTo);
        void OnCombine(object OldObj1, object OldObj2, object NewObj);
        void OnReplace(object OldObj, object NewObj1, object NewObj2);
        void RemoveDrawingObject(object GeometryObject);
        void Rotate(double Angle, double x, double y);
        void SetConnectPoint(LabelConnectPointType Type, double x, double y);
        void SetOrigin(double XVal, double YVal);
        void SetWatch(int Index, object DrawingObject);
        void TransactionComplete();
        void Transform(object Transform);
        void UpdateAttributes();
        void UpdateGraphics();
        int WatchCount { get; }
        int ZOrder { get; set; }
    }
}
