// Stand-in for the native 2D engine's automation type library (Valnovex.RAD2D.Interop.RAD2D):
// Point2d, PointGeometry2d, Points2d, with the members that part 056's wrappers call, as they call them.
// Declarations only; the engine itself is not here.
namespace Valnovex.RAD2D.Interop.RAD2D
{
    public partial interface Point2d
    {
        AttributeSets AttributeSets { get; }
        bool get_IsAttributeSetPresent(string name);
        string get_Key(bool arg1);
        PointGeometry2d GetGeometry();
        void GetKeyPoint(int index, ref double x, ref double y, ref double z, ref KeyPointType comKeyPointType, ref HandleType comHandleType);
        void GetPoint(ref double x, ref double y);
        void GetSegmentedStyle(int iIndex, ref double wt, ref double wl, ref double wi, ref double wr, ref LinearStyle oComLinearStyle);
        string Layer { get; set; }
        LinearStyle LinearStyle { get; }
        void Range(ref double xMinimum, ref double yMinimum, ref double xMaximum, ref double yMaximum);
        Relationships2d Relationships { get; }
        void SetGeometry(PointGeometry2d arg1);
        void SetPoint(double x, double y);
        ObjectType Type { get; }
        double x { get; set; }
        double y { get; set; }
    }

    public partial interface PointGeometry2d
    {
        bool IsEqual(PointGeometry2d oComPointGeometry2dParam);
        bool Transform(Transform oComTransform);
        double x { get; set; }
        double y { get; set; }
    }

    public partial interface Points2d
    {
        Point2d Add(double x, double y);
        Point2d AddByGeometry(PointGeometry2d internalRadEllipse2dGeometry);
        object Application { get; }
        int Count { get; }
        Sheet Parent { get; }
        Point2d this[object index] { get; }
    }
}
