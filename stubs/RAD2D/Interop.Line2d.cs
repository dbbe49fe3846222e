// Stand-in for the native 2D engine's automation type library (Valnovex.RAD2D.Interop.RAD2D):
// Line2d, LineGeometry2d: the members that 056's wrappers call, in the types their calls imply.
namespace Valnovex.RAD2D.Interop.RAD2D
{
    public partial interface Line2d
    {
        void AddSegmentedStyle(double x1, double y1, double x2, double y2, object oLinearStyle);
        void AddSegmentedStyleByParameter(double p1, double p2, LinearStyle oLinearStyle);
        double Angle { get; set; }
        AttributeSets AttributeSets { get; }
        ChamferGeometry2d Chamfer { get; }
        void CornerTrim(double xKeep, double yKeep, object oComTargetObj, double xTargetKeep, double yTargetKeep);
        void Extend(double x, double y, object oComTargetObj);
        bool get_IsAttributeSetPresent(string sAttributeSetName);
        string get_Key(bool arg0);
        void GetEndPoint(ref double x, ref double y);
        LineGeometry2d GetGeometry();
        void GetKeyPoint(int index, ref double x, ref double y, ref double z, ref KeyPointType oKeyPointType, ref HandleType oHandleType);
        void GetSegmentedStyle(int index, ref double x1, ref double y1, ref double x2, ref double y2, ref LinearStyle oLinearStyle);
        void GetSegmentedStyleByParameter(int index, ref double p1, ref double p2, ref LinearStyle oLinearStyle);
        void GetSegmentIntersections(double x, double y, int arraySize, System.Collections.ObjectModel.Collection<object> intersectingObjectsArray, ref double startX, ref double startY, ref double endX, ref double endY, ref object oStartCut, ref object oEndCut);
        void GetStartPoint(ref double x, ref double y);
        bool IsChamfer { get; }
        string Layer { get; set; }
        double Length { get; set; }
        LinearStyle LinearStyle { get; set; }
        void Range(ref double xMinimum, ref double yMinimum, ref double xMaximum, ref double yMaximum);
        Relationships2d Relationships { get; }
        void RemoveAllSegmentedStyles();
        void RemoveAllSegmentedStylesBetween(double x1, double y1, double x2, double y2);
        void RemoveSegmentedStyle(int index);
        void ScaleObject(double factor);
        int SegmentedStyleCount { get; }
        void SetEndPoint(double x, double y);
        void SetGeometry(LineGeometry2d oLineGeom);
        void SetKeyPointHandler(object oHandler);
        void SetSegmentedStyle(int index, object oLinearStyle);
        void SetStartPoint(double x, double y);
        void Trim(double x, double y, object oComCutObj1, object oComCutObj2);
        ObjectType Type { get; }
    }

    public partial interface LineGeometry2d
    {
        double Angle { get; set; }
        void DefineBy2Points(double x1, double y1, double x2, double y2);
        void DefineByPointAngleLength(double x, double y, double angle, double length);
        bool ExtendToPoint(double x, double y, bool start);
        void GetEndPoint(ref double x, ref double y);
        void GetEndPoints(ref double x1, ref double y1, ref double x2, ref double y2);
        void GetStartPoint(ref double x, ref double y);
        void Intersect(LineGeometry2d comLineGeometry2dOther, ref int intNumPoints, ref object pointArray, ref object isOverlappedArray);
        bool IsParallel(LineGeometry2d LineGeometry2dO);
        void SetEndPoint(double x, double y);
        void SetStartPoint(double x, double y);
        bool Transform(Transform T, object arg1);
        bool TreatAsInfinite { get; set; }
        ObjectType Type { get; }
    }
}
