// Stand-in for the native 2D engine's automation type library (Valnovex.RAD2D.Interop.RAD2D):
// Dimensions: the members that 056's wrappers call, in the types their calls imply.
namespace Valnovex.RAD2D.Interop.RAD2D
{
    public partial interface Dimensions
    {
        Dimension AddAngle(object o1);
        Dimension AddAngleBetween3Objects2d(object o2, double x1, double y1, bool keyPoint1, object o4, double x2, double y2, bool keyPoint2, object o7, double x3, double y3, bool keyPoint3);
        Dimension AddAngleBetweenObjects(object o2, double x1, double y1, double arg3, bool keyPoint1, object o4, double x2, double y2, double arg8, bool keyPoint2);
        Dimension AddAngleBetweenObjects2d(object o2, double x1, double y1, bool keyPoint1, object o4, double x2, double y2, bool keyPoint2, double x3, double y3);
        Dimension AddCircularDiameter(object o1);
        Dimension AddCoordinate2d(object o2, double x1, double y1, bool keyPoint1, object o4, double x2, double y2, bool keyPoint2);
        Dimension AddCoordinate2dEX(object o2, double x1, double y1, bool keyPoint1, object o4, double x2, double y2, bool keyPoint2, double placementPointx, double placementPointy);
        Dimension AddCoordinateOrigin2dEX(object o2, double x1, double y1, bool keyPoint1, double placementPointx, double placementPointy);
        Dimension AddDistanceBetweenObjects2d(object o2, double x1, double y1, bool keyPoint1, object o4, double x2, double y2, bool keyPoint2);
        Dimension AddDistanceIntersectionToIntersection2d(object o2, double x11, double y11, object o5, double x12, double y12, object o8, double x21, double y21, object o11, double x22, double y22);
        Dimension AddDistanceIntersectionToObject2d(object o2, double x11, double y11, object o5, double x12, double y12, object o8, double X2, double Y2, bool keyPoint2);
        Dimension AddDistanceObjectToIntersection2d(object o2, double X1, double Y1, bool Keypoint1, object o5, double x21, double y21, object o8, double x22, double y22);
        Dimension AddLength(object o1);
        Dimension AddRadialDiameter(object o1);
        Dimension AddRadius(object o1);
        Dimension AddSymmetricalDiameter2d(object o2, double x1, double y1, bool keyPoint1, object o4, double x2, double y2, bool keyPoint2);
        bool AngleComplement { get; set; }
        object Application { get; }
        Line2d Axis { get; set; }
        DimAxisModeConstants AxisMode { get; set; }
        void ClearAxis();
        bool Constraint { get; set; }
        int Count { get; }
        DimGroupModeConstants GroupMode { get; set; }
        Sheet Parent { get; }
        Dimension this[object index] { get; }
    }
}
