// Stand-in for the native 2D engine's automation type library (Valnovex.RAD2D.Interop.RAD2D):
// Boundary2d, Boundaries2d: the members that 056's wrappers call, in the types their calls imply.
namespace Valnovex.RAD2D.Interop.RAD2D
{
    public partial interface Boundary2d
    {
        double Area { get; }
        AttributeSets AttributeSets { get; }
        void ConstructGeometry();
        bool get_IsAttributeSetPresent(string sAttributeSet);
        string get_Key(bool arg0);
        void GetBoundaryGeoms2d(ref int geomCount, ref object oInstanceCollection);
        void GetCentroid(ref double x, ref double y);
        void GetFloodPoint(ref double x, ref double y);
        void GetKeyPoint(int index, ref double x, ref double y, ref double z, ref KeyPointType tempKeyPointType, ref HandleType tempHandleType);
        string Layer { get; set; }
        double Perimeter { get; }
        void Range(ref double XMinimum, ref double YMinimum, ref double XMaximum, ref double YMaximum);
        void ScaleObject(double Factor);
        Boundary2dStateConstants State { get; }
        BoundaryStyle2d Style { get; }
        ObjectType Type { get; }
    }

    public partial interface Boundaries2d
    {
        Boundary2d AddByObjects(int Count, object[] oCollection, double xFlood, double yFlood);
        Boundary2d AddByObjectsEx(int Count, object[] oCollection, double xFlood, double yFlood, double tolerance);
        Boundary2d AddByPoints(int PointCount, ref double[] Points);
        object Application { get; }
        int Count { get; }
        Sheet Parent { get; }
        Boundary2d this[object index] { get; }
    }
}
