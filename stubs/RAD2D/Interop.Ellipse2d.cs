// Stand-in for the native 2D engine's automation type library (Valnovex.RAD2D.Interop.RAD2D):
// Ellipse2d, EllipseGeometry2d, Ellipses2d: the members that 056's wrappers call, in the types their
// calls imply.
namespace Valnovex.RAD2D.Interop.RAD2D
{
    public partial interface Ellipse2d
    {
        void AddSegmentedStyle(double x1, double y1, double x2, double y2, object comRadLinearStyle);
        void AddSegmentedStyleByParameter(double p1, double p2, LinearStyle comRadLinearStyle);
        double Area { get; }
        AttributeSets AttributeSets { get; }
        double Circumference { get; }
        object ControllingSegmentedStyle { get; }
        bool get_IsAttributeSetPresent(string sAttributeSetName);
        string get_Key(bool arg0);
        void GetCenterPoint(ref double x, ref double y);
        EllipseGeometry2d GetGeometry();
        void GetKeyPoint(int index, ref double x, ref double y, ref double z, ref KeyPointType oComKeyPointType, ref HandleType oComHandleType);
        void GetMajorAxis(ref double x, ref double y);
        void GetMinorAxis(ref double x, ref double y);
        void GetSegmentedStyle(int index, ref double x1, ref double y1, ref double x2, ref double y2, ref LinearStyle comLinearStyle);
        void GetSegmentedStyleByParameter(int index, ref double p1, ref double p2, ref LinearStyle comLinearStyle);
        void GetSegmentIntersections(double x, double y, int Count, object[] comIntersectingObjects, ref double startX, ref double startY, ref double endX, ref double endY, ref object comReturnedStartCutObject, ref object comReturnedEndCutObject);
        string Layer { get; set; }
        LinearStyle LinearStyle { get; set; }
        double MajorRadius { get; set; }
        double MinorMajorRatio { get; set; }
        double MinorRadius { get; set; }
        Geom2dOrientationConstants Orientation { get; set; }
        void Range(ref double xMinimum, ref double yMinimum, ref double xMaximum, ref double yMaximum);
        Relationships2d Relationships { get; }
        void RemoveAllSegmentedStyles();
        void RemoveAllSegmentedStylesBetween(double x1, double y1, double x2, double y2);
        void RemoveSegmentedStyle(int index);
        double RotationAngle { get; set; }
        void scale(double factor);
        void ScaleObject(double factor);
        int SegmentedStyleCount { get; }
        void SetCenterPoint(double x, double y);
        void SetGeometry(EllipseGeometry2d oComEllipseGeometry2d);
        void SetMajorAxis(double x, double y);
        void SetMinorAxis(double x, double y);
        void SetSegmentedStyle(int index, object dummy);
        void Trim(double x, double y, object comObj1, object comObj2);
        ObjectType Type { get; }
    }

    public partial interface EllipseGeometry2d
    {
        double Area { get; }
        void DefineByCenter(double xCenter, double yCenter, double xMajorAxis, double yMajorAxis, double ratio, Geom2dOrientationConstants orientationConstants);
        BSplineCurveGeometry2d GetBSplineCurveGeometry2d();
        void GetCenterPoint(ref double x, ref double y);
        void GetCentroid(ref double x, ref double y);
        void GetMajorAxis(ref double x, ref double y);
        void GetMinorAxis(ref double x, ref double y);
        void Intersect(EllipseGeometry2d theObject1, ref int intNumPoints, ref object _dblPointArray, ref object _blnIsOverlappedArray);
        int IsObjectInside(object geometryObj);
        bool IsPointInside(double x, double y);
        double MajorRadius { get; set; }
        double MinorMajorRatio { get; set; }
        double MinorRadius { get; set; }
        Geom2dOrientationConstants Orientation { get; set; }
        double RotationAngle { get; set; }
        void SetCenterPoint(double x, double y);
        void SetMajorAxis(double x, double y);
        void SetMinorAxis(double x, double y);
        bool Transform(Transform internalComRadTransform, ref object obj);
        ObjectType Type { get; }
    }

    public partial interface Ellipses2d
    {
        Ellipse2d AddByCenter(double xCenter, double yCenter, double xMajor, double yMajor, double ratio, Geom2dOrientationConstants orientation1);
        Ellipse2d AddByGeometry(EllipseGeometry2d internalObj);
        object Application { get; }
        int Count { get; }
        Sheet Parent { get; }
        Ellipse2d this[object index] { get; }
    }
}
