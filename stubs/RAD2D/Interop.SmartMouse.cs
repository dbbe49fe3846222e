// Stand-in for the native 2D engine's automation type library (Valnovex.RAD2D.Interop.RAD2D):
// SmartMouse, with the members that part 056's wrappers call, as they call them.
// Declarations only; the engine itself is not here.
namespace Valnovex.RAD2D.Interop.RAD2D
{
    public partial interface SmartMouse
    {
        void ClearBitmap();
        bool EvaluatePoint(double x, double y, ref double newX, ref double newY);
        bool EvaluatePointOnLocateTree(LocateTree comLocateTree, double x, double y, ref double newX, ref double newY);
        bool EvaluatePointOnObject(object comRadObject, double x, double y, ref double newX, ref double newY, ref int index);
        void Reset();
        void SetWindow(SheetWindow comWindow);
        ObjectType Type { get; }
    }
}
