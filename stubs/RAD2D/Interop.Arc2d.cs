// Stand-in for the native 2D engine's automation type library (Valnovex.RAD2D.Interop.RAD2D):
// Arc2d, ArcGeometry2d, Arcs2d: the members that 056's wrappers call, in the types their calls imply.
namespace Valnovex.RAD2D.Interop.RAD2D
{
    public partial interface Arc2d
    {
        void AddSegmentedStyle(double X1, double Y1, double X2, double Y2, object styleObjCOM);
        void AddSegmentedStyleByParameter(double p1, double p2, LinearStyle radlinearStyle1);
        AttributeSets AttributeSets { get; }
        object ControllingSegmentedStyle { get; }
        void CornerTrim(double xKeep, double yKeep, object targetObjCom, double xTargetKeep, double yTargetKeep);
        void Extend(double x, double y, object targetObjCom);
        FilletGeometry2d Fillet { get; }
        bool get_IsAttributeSetPresent(string sAttributeSetName);
        string get_Key(bool arg0);
        void GetCenterPoint(ref double x, ref double y);
        void GetEndPoint(ref double x, ref double y);
        ArcGeometry2d GetGeometry();
        void GetKeyPoint(int index, ref double x, ref double y, ref double z, ref KeyPointType igKeypointType1, ref HandleType igHandleType1);
        void GetMajorAxis(ref double x, ref double y);
        void GetSegmentedStyle(int index, ref double x1, ref double y1, ref double x2, ref double y2, ref LinearStyle radLinearStyle);
        void GetSegmentedStyleByParameter(int index, ref double p1, ref double p2, ref LinearStyle straightLinearStyle);
        void GetSegmentIntersections(double x, double y, int Count, object[] oObjArray, ref double StartX, ref double StartY, ref double EndX, ref double EndY, ref object startCutObject, ref object endCutObject);
        void GetStartPoint(ref double x, ref double y);
        bool IsFillet { get; }
        string Layer { get; set; }
        LinearStyle LinearStyle { get; set; }
        Geom2dOrientationConstants Orientation { get; set; }
        double Radius { get; set; }
        void Range(ref double xMinimum, ref double yMinimum, ref double xMaximum, ref double yMaximum);
        Relationships2d Relationships { get; }
        void RemoveAllSegmentedStyles();
        void RemoveAllSegmentedStylesBetween(double x1, double y1, double x2, double y2);
        void RemoveSegmentedStyle(int index);
        void ScaleObject(double factor);
        int SegmentedStyleCount { get; }
        void SetCenterPoint(double x, double y);
        void SetEndPoint(double x, double y);
        void SetGeometry(ArcGeometry2d radArcGeometry2d);
        void SetKeyPointHandler(object keyHandleObjCom);
        void SetMajorAxis(double x, double y);
        void SetSegmentedStyle(int index, LinearStyle radlinearStyleObj);
        void SetStartPoint(double x, double y);
        double StartAngle { get; set; }
        double SweepAngle { get; set; }
        void Trim(double x, double y, object radCutObj1, object radCutObj2);
        ObjectType Type { get; }
    }

    public partial interface ArcGeometry2d
    {
        void DefineByCenterAnglesRadius(double xCenter, double yCenter, double startAngle, double sweepAngle, double radius, Geom2dOrientationConstants InteropEnum);
        void DefineByCenterStartEnd(double xCenter, double yCenter, double xStart, double yStart, double xEnd, double yEnd, Geom2dOrientationConstants InteropOrientation);
        void DefineByStartAlongEnd(double xStart, double yStart, double xAlong, double yAlong, double xEnd, double yEnd);
        bool ExtendToPoint(double x, double y, bool start);
        void GetCenterPoint(ref double x, ref double y);
        void GetEndPoint(ref double x, ref double y);
        void GetEndPoints(ref double x1, ref double y1, ref double x2, ref double y2);
        void GetStartPoint(ref double x, ref double y);
        void Intersect(LineGeometry2d lineGeometry2d, ref int intNumPoints, ref object tempDblPointArray, ref object tempIsOverlappedArray);
        bool IsClosed { get; }
        Geom2dOrientationConstants Orientation { get; set; }
        double Radius { get; set; }
        void SetCenterPoint(double x, double y);
        void SetEndPoint(double x, double y);
        void SetStartPoint(double x, double y);
        double StartAngle { get; set; }
        double SweepAngle { get; set; }
        bool Transform(Transform transform2, ref object objectRet);
        ObjectType Type { get; }
    }

    public partial interface Arcs2d
    {
        Arc2d AddAsFillet(object objCOMObj1, object objCOMObj2, double Radius, double xDirection, double yDirection, bool vbTrim);
        Arc2d AddByCenterStartEnd(double xCenter, double yCenter, double xStart, double yStart, double xEnd, double yEnd);
        Arc2d AddByGeometry(ArcGeometry2d o2DGeometry);
        Arc2d AddByStartAlongEnd(double xStart, double yStart, double xAlong, double yAlong, double xEnd, double yEnd);
        object Application { get; }
        int Count { get; }
        Sheet Parent { get; }
        Arc2d this[object index] { get; }
    }
}
