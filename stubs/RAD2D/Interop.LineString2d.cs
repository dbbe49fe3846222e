// Stand-in for the native 2D engine's automation type library (Valnovex.RAD2D.Interop.RAD2D):
// LineString2d, LineStringGeometry2d, LineStrings2d: the members that 056's wrappers call, in the types
// their calls imply.
namespace Valnovex.RAD2D.Interop.RAD2D
{
    public partial interface LineString2d
    {
        void AddSegmentedStyle(double X1, double Y1, double X2, double Y2, object ComLinearStyle2d);
        void AddSegmentedStyleByParameter(double p1, double p2, LinearStyle ComLinearStyle2d);
        void AddVertex(double x, double y);
        double Area { get; }
        AttributeSets AttributeSets { get; }
        bool Closed { get; }
        object ControllingSegmentedStyle { get; }
        void CornerTrim(double xKeep, double yKeep, object value, double xTargetKeep, double yTargetKeep);
        void Drop();
        void Extend(double x, double y, object value);
        bool get_IsAttributeSetPresent(string sAttrName);
        string get_Key(bool arg0);
        void GetCentroid(ref double x, ref double y);
        LineStringGeometry2d GetGeometry();
        void GetKeyPoint(int index, ref double x, ref double y, ref double z, ref KeyPointType comType, ref HandleType comType2);
        void GetSegmentedStyle(int m_iIndex, ref double wt, ref double wl, ref double wi, ref double wr, ref LinearStyle m_oComLinearStyle);
        void GetSegmentedStyleByParameter(int index, ref double p1, ref double p2, ref LinearStyle ComLinearStyle2d);
        void GetVertex(int index, ref double x, ref double y);
        void GetVertices(ref int VertexCount, ref double[] dArray);
        void InsertVertex(int index, double x, double y);
        string Layer { get; set; }
        double Length { get; }
        LinearStyle LinearStyle { get; set; }
        void Range(ref double XMinimum, ref double YMinimum, ref double XMaximum, ref double YMaximum);
        void RemoveAllSegmentedStyles();
        void RemoveAllSegmentedStylesBetween(double X1, double Y1, double X2, double Y2);
        void RemoveSegmentedStyle(int index);
        void RemoveVertex(int index);
        void ScaleObject(double Factor);
        int SegmentedStyleCount { get; }
        void SetGeometry(LineStringGeometry2d lineStringGeometry);
        void SetSegmentedStyle(int index, LinearStyle value);
        void SetVertex(int index, double x, double y);
        void SetVertices(int VertexCount, ref double[] Vertices);
        ObjectType Type { get; }
        int VertexCount { get; }
    }

    public partial interface LineStringGeometry2d
    {
        void AddVertex(double x, double y);
        double Area { get; }
        void DefineByPoints(int NumPoints, object pointArray);
        void GetCentroid(ref double x, ref double y);
        void GetEndPoints(ref double x1, ref double y1, ref double x2, ref double y2);
        void GetVertex(int index, ref double x, ref double y);
        void InsertVertex(int index, double x, double y);
        void Intersect(object comLineString, ref int intNumPoints, ref object oPointArray, ref object oOverlappedArray);
        bool IsClosed { get; }
        int IsObjectInside(object comObject);
        bool IsPointInside(double x, double y);
        void RemoveVertex(int index);
        void SetVertex(int index, double x, double y);
        bool Transform(Transform comTransform, ref object comNewObject);
        ObjectType Type { get; }
        int VertexCount { get; }
    }

    public partial interface LineStrings2d
    {
        LineString2d AddByGeometry(LineStringGeometry2d comRadGeom);
        LineString2d AddByPoints(int pointCount, ref double[] points);
        object Application { get; }
        int Count { get; }
        Sheet Parent { get; }
        LineString2d this[object index] { get; }
    }
}
