// Stand-in for the native 2D engine's automation type library (Valnovex.RAD2D.Interop.RAD2D):
// Circle2d, CircleGeometry2d, Circles2d: the members that 056's wrappers call, in the types their calls
// imply.
namespace Valnovex.RAD2D.Interop.RAD2D
{
    public partial interface Circle2d
    {
        void AddSegmentedStyle(double x1, double y1, double x2, double y2, object oLinearStyleObj);
        void AddSegmentedStyleByParameter(double p1, double p2, LinearStyle oLinearStyleObj);
        double Area { get; }
        AttributeSets AttributeSets { get; }
        double Circumference { get; }
        object ControllingSegmentedStyle { get; }
        double Diameter { get; set; }
        bool get_IsAttributeSetPresent(string Name);
        string get_Key(bool arg0);
        void GetCenterPoint(ref double x, ref double y);
        CircleGeometry2d GetGeometry();
        void GetKeyPoint(int index, ref double x, ref double y, ref double z, ref KeyPointType sKeyPointType, ref HandleType sHandleType);
        void GetMajorAxis(ref double x, ref double y);
        void GetSegmentedStyle(int index, ref double x1, ref double y1, ref double x2, ref double y2, ref LinearStyle oComLinearStyle);
        void GetSegmentedStyleByParameter(int index, ref double p1, ref double p2, ref LinearStyle oComLinearStyle);
        void GetSegmentIntersections(double x1, double y1, int Count, object[] comObjectArray, ref double StartX, ref double StartY, ref double EndX, ref double EndY, ref object oStartObj, ref object oEndObj);
        string Layer { get; set; }
        LinearStyle LinearStyle { get; set; }
        double Radius { get; set; }
        void Range(ref double xMinimum, ref double yMinimum, ref double xMaximum, ref double yMaximum);
        Relationships2d Relationships { get; }
        void RemoveAllSegmentedStyles();
        void RemoveAllSegmentedStylesBetween(double X1, double Y1, double X2, double Y2);
        void RemoveSegmentedStyle(int index);
        void ScaleObject(double Factor);
        int SegmentedStyleCount { get; }
        void SetCenterPoint(double x, double y);
        void SetGeometry(CircleGeometry2d oCircle2dGeomObj);
        void SetMajorAxis(double x, double y);
        void SetSegmentedStyle(int index, object oLinearStyleObj);
        void Trim(double x, double y, object oRadObj1, object oRadObj2);
        ObjectType Type { get; }
    }

    public partial interface CircleGeometry2d
    {
        double Area { get; }
        void DefineBy3Points(double x1, double y1, double x2, double y2, double x3, double y3);
        void DefineByCenterRadius(double x, double y, double radius);
        void GetCenterPoint(ref double x, ref double y);
        void GetCentroid(ref double x, ref double y);
        void Intersect(CircleGeometry2d circleGeometry2d, ref int intNumPoints, ref object dblArray, ref object blnArray);
        int IsObjectInside(object objCOMGeometry);
        bool IsPointInside(double x, double y);
        Geom2dOrientationConstants Orientation { get; set; }
        double Radius { get; set; }
        void SetCenterPoint(double x, double y);
        bool Transform(Transform objComTransform, ref object objNewObject);
        ObjectType Type { get; }
    }

    public partial interface Circles2d
    {
        Circle2d AddBy3Points(double x1, double y1, double x2, double y2, double x3, double y3);
        Circle2d AddByCenterRadius(double x, double y, double radius);
        Circle2d AddByGeometry(CircleGeometry2d oCOMObject);
        object Application { get; }
        int Count { get; }
        Sheet Parent { get; }
        Circle2d this[object index] { get; }
    }
}
