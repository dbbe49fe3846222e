// Stand-in for the native 2D engine's automation type library (Valnovex.RAD2D.Interop.RAD2D):
// EllipticalArc2d, EllipticalArcGeometry2d, EllipticalArcs2d: the members that 056's wrappers call, in
// the types their calls imply.
namespace Valnovex.RAD2D.Interop.RAD2D
{
    public partial interface EllipticalArc2d
    {
        void AddSegmentedStyle(double x1, double y1, double x2, double y2, object comLinearStyle);
        void AddSegmentedStyleByParameter(double p1, double p2, LinearStyle comLinearStyle);
        AttributeSets AttributeSets { get; }
        object ControllingSegmentedStyle { get; }
        void CornerTrim(double xKeep, double yKeep, object comTargetObj, double xTargetKeep, double yTargetKeep);
        void Extend(double x, double y, object comTargetObj);
        bool get_IsAttributeSetPresent(string sAttributeSetName);
        string get_Key(bool arg0);
        void GetCenterPoint(ref double x, ref double y);
        void GetEndPoint(ref double x, ref double y);
        EllipticalArcGeometry2d GetGeometry();
        void GetKeyPoint(int index, ref double x, ref double y, ref double z, ref KeyPointType keyPointType, ref HandleType handleType);
        void GetMajorAxis(ref double x, ref double y);
        void GetMinorAxis(ref double x, ref double y);
        void GetSegmentedStyle(int index, ref double x1, ref double y1, ref double x2, ref double y2, ref LinearStyle comLinearStyle);
        void GetSegmentedStyleByParameter(int index, ref double p1, ref double p2, ref LinearStyle comLinearStyle);
        void GetSegmentIntersections(double x, double y, int Count, object[] intObjArray, ref double startX, ref double startY, ref double endX, ref double endY, ref object comStartCutObject, ref object comEndCutObject);
        void GetStartPoint(ref double x, ref double y);
        string Layer { get; set; }
        LinearStyle LinearStyle { get; set; }
        double MajorRadius { get; set; }
        double MinorRadius { get; set; }
        Geom2dOrientationConstants Orientation { get; set; }
        void Range(ref double xMinimum, ref double yMinimum, ref double xMaximum, ref double yMaximum);
        Relationships2d Relationships { get; }
        void RemoveAllSegmentedStyles();
        void RemoveAllSegmentedStylesBetween(double x1, double y1, double x2, double y2);
        void RemoveSegmentedStyle(int index);
        double RotationAngle { get; set; }
        void ScaleObject(double factor);
        int SegmentedStyleCount { get; }
        void SetCenterPoint(double x, double y);
        void SetEndPoint(double x, double y);
        void SetGeometry(EllipticalArcGeometry2d comEllipArcGeomObj);
        void SetKeyPointHandler(object keyPointHandle);
        void SetMajorAxis(double x, double y);
        void SetMinorAxis(double x, double y);
        void SetSegmentedStyle(int index, object comLinearStyle);
        void SetStartPoint(double x, double y);
        double StartAngle { get; set; }
        double SweepAngle { get; set; }
        void Trim(double x, double y, object comCutObj1, object comCutObj2);
        ObjectType Type { get; }
    }

    public partial interface EllipticalArcGeometry2d
    {
        void DefineByCenter(double xCenter, double yCenter, double xMajorAxis, double yMajorAxis, double ratio, Geom2dOrientationConstants orientation, double startAngle, double endAngle);
        void DefineByStartEndEllipse(EllipseGeometry2d comEllipseGeometry2d, double startAngle, double endAngle);
        bool ExtendToPoint(double x, double y, bool start);
        void GetCenterPoint(ref double x, ref double y);
        void GetEndPoint(ref double x, ref double y);
        void GetEndPoints(ref double x1, ref double y1, ref double x2, ref double y2);
        void GetStartPoint(ref double x, ref double y);
        void Intersect(EllipticalArcGeometry2d comEllipticalArcGeom2dToIntersect, ref int iNumPoints, ref object oPointArray, ref object oIsOverlappedArray);
        bool IsClosed { get; }
        double MajorRadius { get; set; }
        double MinorRadius { get; set; }
        Geom2dOrientationConstants Orientation { get; set; }
        double RotationAngle { get; set; }
        void SetCenterPoint(double x, double y);
        void SetEndPoint(double x, double y);
        void SetStartPoint(double x, double y);
        double StartAngle { get; set; }
        double SweepAngle { get; set; }
        bool Transform(Transform comTransform, ref object comoutObj);
        ObjectType Type { get; }
    }

    public partial interface EllipticalArcs2d
    {
        EllipticalArc2d AddByCenter(double xCenter, double yCenter, double xMajor, double yMajor, double ratio, Geom2dOrientationConstants comOrientation, double startAngle, double endAngle);
        EllipticalArc2d AddByGeometry(EllipticalArcGeometry2d comEllipticalArcGeometry2d);
        EllipticalArc2d AddByStartEndEllipse(double startAngle, double endAngle, Ellipse2d comEllipse2d);
        object Application { get; }
        int Count { get; }
        object Parent { get; }
        EllipticalArc2d this[object index] { get; }
    }
}
