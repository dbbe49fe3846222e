// Stand-in for the native 2D engine's automation type library (Valnovex.RAD2D.Interop.RAD2D):
// Curve2d, Curves2d: the members that 056's wrappers call, in the types their calls imply.
namespace Valnovex.RAD2D.Interop.RAD2D
{
    public partial interface Curve2d
    {
        string Layer { get; set; }
        ObjectType Type { get; }
    }

    public partial interface Curves2d
    {
        Curve2d AddByPoints(int PointCount, ref double[] PointArray, CurveFitTypeConstants FitType, bool bClosed);
        object Application { get; }
        int Count { get; }
        Sheet Parent { get; }
        Curve2d this[object index] { get; }
    }
}
