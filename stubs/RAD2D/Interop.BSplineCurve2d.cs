// Stand-in for the native 2D engine's automation type library (Valnovex.RAD2D.Interop.RAD2D):
// BSplineCurve2d, BSplineCurveGeometry2d, BSplineCurves2d: the members that 056's wrappers call, in the
// types their calls imply.
namespace Valnovex.RAD2D.Interop.RAD2D
{
    public partial interface BSplineCurve2d
    {
        void AddSegmentedStyle(double X1, double Y1, double X2, double Y2, object oComStyle);
        void AddSegmentedStyleByParameter(double p1, double p2, LinearStyle oComStyle);
        double Area { get; }
        AttributeSets AttributeSets { get; }
        void CornerTrim(double xKeep, double yKeep, object oTarget, double xTargetKeep, double yTargetKeep);
        void DeleteNode(int index);
        void Extend(double x, double y, object oTarget);
        Geom2dFormConstants Form { get; }
        bool get_IsAttributeSetPresent(string sAttributeSet);
        string get_Key(bool arg0);
        void GetCentroid(ref double x, ref double y);
        void GetDiscontinuitiesEX(ref int NumDisc, ref double[] DiscArray);
        BSplineCurveGeometry2d GetGeometry();
        void GetKeyPoint(int index, ref double x, ref double y, ref double z, ref KeyPointType eComKeyPointType, ref HandleType eComHandleType);
        int GetNearestNode(double x, double y);
        void GetNode(int index, ref double x, ref double y);
        void GetOrderPolesKnotsWeightsEX(ref int Order, ref int NumPoles, ref double[] PoleArray, ref bool Periodic, ref double[] KnotArray, ref object oWeights);
        BSplineCurveGeometry2d GetPartialOffsetGeometry(double sParam, double eParam, double distance, OffsetSideConstants side, double dirParam);
        void GetPole(int index, ref double x, ref double y);
        void GetSegmentedStyle(int index, ref double x1, ref double y1, ref double x2, ref double y2, ref LinearStyle oComStyle);
        void GetSegmentedStyleByParameter(int index, ref double p1, ref double p2, ref LinearStyle oComStyle);
        void GetSegmentIntersections(double x, double y, int Count, object[] oComObjects, ref double StartX, ref double StartY, ref double EndX, ref double EndY, ref object oStartCut, ref object oEndCut);
        void InsertNode(int index, double x, double y);
        int InsertNodeAlong(double x, double y);
        string Layer { get; set; }
        double Length { get; }
        LinearStyle LinearStyle { get; }
        int NodeCount { get; }
        int Order { get; }
        int PoleCount { get; }
        void Range(ref double xMinimum, ref double yMinimum, ref double xMaximum, ref double yMaximum);
        Relationships2d Relationships { get; }
        void RemoveAllSegmentedStyles();
        void RemoveAllSegmentedStylesBetween(double x1, double y1, double x2, double y2);
        void RemoveSegmentedStyle(int index);
        void ScaleObject(double factor);
        Geom2dScopeConstants Scope { get; }
        int SegmentedStyleCount { get; }
        void SetGeometry(BSplineCurveGeometry2d oComGeometry);
        void SetNode(int index, double x, double y);
        void SetOrderPolesKnotsWeights(int Order, int NumPoles, ref double[] PoleArray, bool Periodic, double[] KnotArray, double[] WeightArray);
        void SetPole(int index, double x, double y);
        void SetSegmentedStyle(int index, object oComStyle);
        void Trim(double x, double y, object oCut1, object oCut2);
        ObjectType Type { get; }
    }

    public partial interface BSplineCurveGeometry2d
    {
        double Area { get; }
        void DefineByPoints(int order, int pointCount, double[] pointArray);
        void DeleteNode(int index);
        bool ExtendToPoint(double x, double y, bool start);
        Geom2dFormConstants Form { get; }
        ArcGeometry2d GetArcGeometry2d();
        void GetCentroid(ref double x, ref double y);
        EllipseGeometry2d GetEllipseGeometry2d();
        void GetEndPoints(ref double x1, ref double y1, ref double x2, ref double y2);
        int GetNearestNode(double x, double y);
        void GetNode(int index, ref double x, ref double y);
        void GetPole(int index, ref double x, ref double y);
        int InsertNodeAlong(double x, double y);
        void Intersect(BSplineCurveGeometry2d otherObject, ref int intNumPoints, ref object objLineStringGeom, ref object blnIsOverlappedArrayObj);
        bool IsClosed { get; }
        int IsObjectInside(object objGeometry);
        bool IsPointInside(double x, double y);
        int NodeCount { get; }
        int Order { get; }
        int PoleCount { get; }
        void SetNode(int index, double x, double y);
        void SetPole(int index, double x, double y);
        bool Transform(Transform comTransform, ref object retNewObject);
        ObjectType Type { get; }
    }

    public partial interface BSplineCurves2d
    {
        BSplineCurve2d AddByGeometry(BSplineCurveGeometry2d comGeom);
        void AddByOffset(BSplineCurve2d pPreview, double distance, OffsetSideConstants side, ref BSplineCurve2d m_pCurve, ref object m_pCnstr);
        void AddByOffsetWithHint(BSplineCurve2d pPreview, object objPreview, int index, double distance, ref BSplineCurve2d m_pCurve, ref object m_pCnstr);
        BSplineCurve2d AddByOrderPolesKnotsWeights(int order, int numPoles, ref double[] poleArray, bool periodic, object knotArray, object weightArray);
        BSplineCurve2d AddByPoints(int order, int arraySize, ref double[] array);
        object Application { get; }
        int Count { get; }
        Sheet Parent { get; }
        BSplineCurve2d this[object index] { get; }
    }
}
