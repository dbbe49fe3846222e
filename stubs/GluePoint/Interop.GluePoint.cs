// Stand-in for the engine's glue-point component type library (Valnovex.RAD2D.Interop.Components.GluePoint):
// the glue-point interface with the members that 112's GluePoint wrapper calls, as it calls them; its
// orientation enum is 112's OrientationConstants. Declarations only: the engine, whose glue points
// implement it, is not here.
using Valnovex.RAD2D.Components.RadNetGluePnt;

namespace Valnovex.RAD2D.Interop.Components.GluePoint
{
    public partial interface GluePoint
    {
        object AttributeSets { get; set; }
        void ClearDepObject();
        void ClearWatchObject();
        int ComponentMemberKey { get; }
        void Copy();
        void Cut();
        double DepAngle { get; }
        object DepObject { get; set; }
        bool DoScale { get; set; }
        object Document { get; set; }
        void GetDepMirrorState(ref bool Mirror);
        void GetDepOrigin(ref double x, ref double y);
        void GetWatchObject(ref object WatchObject, ref object WatchComponent);
        int Index { get; set; }
        void MirrorDep(double x1, double y1, double x2, double y2);
        void MoveDep(double XFrom, double YFrom, double XTo, double YTo);
        void OnReplace(object OldObj, object NewObj1, object NewObj2);
        OrientationConstants Orientation { get; set; }
        void RotateDep(double Angle);
        void SetDepObject(object DependentObject, OrientationConstants Relative);
        void SetWatchObject(object WatchObject);
        void WillSnapTo(double XCurr, double YCurr, ref double XNew, ref double YNew);
    }
}
