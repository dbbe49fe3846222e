// Stand-in for the native 2D engine's automation type library (Valnovex.RAD2D.Interop.RAD2D):
// GeometryServices: the members that 056's wrappers call, in the types their calls imply.
namespace Valnovex.RAD2D.Interop.RAD2D
{
    public partial interface GeometryServices
    {
        ArcGeometry2d CreateArcGeometry2d();
        BSplineCurveGeometry2d CreateBSplineCurveGeometry2d();
        CircleGeometry2d CreateCircleGeometry2d();
        EllipseGeometry2d CreateEllipseGeometry2d();
        EllipticalArcGeometry2d CreateEllipticalArcGeometry2d();
        bool CreateGeometryFromFile(string File, ref int numObjs, ref object objArray);
        LineGeometry2d CreateLineGeometry2d();
        LineStringGeometry2d CreateLineStringGeometry2d();
        PointGeometry2d CreatePointGeometry2d(double x, double y);
        RectangleGeometry2d CreateRectangleGeometry2d();
        Transform CreateTransform();
        Vector CreateVector();
        bool WriteGeometryToFile(object oToSend, string file);
    }
}
