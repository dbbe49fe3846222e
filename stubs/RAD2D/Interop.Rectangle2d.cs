// Stand-in for the native 2D engine's automation type library (Valnovex.RAD2D.Interop.RAD2D):
// Rectangle2d, RectangleGeometry2d, Rectangles2d, with the members that part 056's wrappers call, as they call them.
// Declarations only; the engine itself is not here.
namespace Valnovex.RAD2D.Interop.RAD2D
{
    public partial interface Rectangle2d
    {
        double Angle { get; set; }
        double Area { get; }
        AttributeSets AttributeSets { get; }
        DrawingObjects DrawingObjects { get; }
        void Drop();
        bool get_IsAttributeSetPresent(string sAttributeSetname);
        string get_Key(bool arg1);
        void GetAnchorPoint(ref double x, ref double y);
        void GetCenterPoint(ref double x, ref double y);
        RectangleGeometry2d GetGeometry();
        void GetKeyPoint(int index, ref double x, ref double y, ref double z, ref KeyPointType tempkpt, ref HandleType temphdlT);
        void GetSegmentedStyle(int iIndex, ref double wt, ref double wl, ref double wi, ref double wr, ref LinearStyle oComLinearStyle);
        void GetSegmentIntersections(double x, double y, int count, object[] objarr, ref double startX, ref double startY, ref double endX, ref double endY, ref object objStart, ref object objEnd);
        double Height { get; set; }
        string Layer { get; set; }
        LinearStyle LinearStyle { get; }
        Geom2dOrientationConstants Orientation { get; set; }
        double Perimeter { get; }
        void Range(ref double xMinimum, ref double yMinimum, ref double xMaximum, ref double yMaximum);
        void ScaleObject(double factor);
        void SetAnchorPoint(double x, double y);
        void SetCenterPoint(double x, double y);
        void SetGeometry(RectangleGeometry2d objRGeom);
        void Trim(double x, double y, object objr1, object objr2);
        ObjectType Type { get; }
        double Width { get; set; }
    }

    public partial interface RectangleGeometry2d
    {
        void DefineBy2Points(double x1, double y1, double x2, double y2);
    }

    public partial interface Rectangles2d
    {
        Rectangle2d AddBy2Points(double x1, double y1, double x2, double y2);
        Rectangle2d AddByGeometry(RectangleGeometry2d oComRadRectangleGeometry2d);
        Rectangle2d AddByWidthHeightAngle(double x1, double y1, double width, double height, double angle, Geom2dOrientationConstants orientation);
        object Application { get; }
        int Count { get; }
        Sheet Parent { get; }
        Rectangle2d this[object index] { get; }
    }
}
