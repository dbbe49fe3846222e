// Stand-in for the native 2D engine's automation type library (Valnovex.RAD2D.Interop.RAD2D):
// Balloon, Balloons: the members that 056's wrappers call, in the types their calls imply.
namespace Valnovex.RAD2D.Interop.RAD2D
{
    public partial interface Balloon
    {
        void AddVertex(double x, double y, double z);
        int BalloonSides { get; set; }
        double BalloonSize { get; set; }
        string BalloonText { get; set; }
        DimBalloonTypeConstants BalloonType { get; set; }
        bool BreakLine { get; set; }
        bool BreakLineDirection { get; set; }
        double BreakLineDistance { get; set; }
        string get_Key(bool arg0);
        string get_Name(bool RecurseFlag);
        void GetFreeSpacePoint(ref double x, ref double y, ref double z);
        void GetKeyPoint(int index, ref double x, ref double y, ref double z, ref KeyPointType radKeyPointType, ref HandleType radHandleType);
        void GetTerminator(ref object objTerminator, ref double x, ref double y, ref double z, ref bool keyPoint);
        void GetVertex(int index, ref double x, ref double y, ref double zTemp);
        void GetVerticesEX(ref int VertexCount, ref double[] outputArray);
        void InsertVertex(int index, double x, double y, double z);
        string Layer { get; set; }
        bool Leader { get; }
        void Range(ref double xMinimum, ref double yMinimum, ref double xMaximum, ref double yMaximum);
        void RemoveVertex(int index);
        void SetFreeSpacePoint(double x, double y, double z);
        void SetTerminator(object terminatorObject, double x, double y, double z, bool keyPoint);
        void SetVertex(int index, double x, double y, double z);
        void SetVertices(int VertexCount, ref double[] Vertices);
        DimStyle Style { get; }
        ObjectType Type { get; }
        int VertexCount { get; }
    }

    public partial interface Balloons
    {
        Balloon Add(double x1, double y1, double z1);
        Balloon AddByTerminator(object oComRadTerminatorObject, double x1, double y1, double z1, bool keyPoint);
        object Application { get; }
        int Count { get; }
        Sheet Parent { get; }
        Balloon this[object index] { get; }
    }
}
