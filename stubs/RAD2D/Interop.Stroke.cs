// Stand-in for the native 2D engine's automation type library (Valnovex.RAD2D.Interop.RAD2D):
// Stroke, Strokes, with the members that part 056's wrappers call, as they call them.
// Declarations only; the engine itself is not here.
namespace Valnovex.RAD2D.Interop.RAD2D
{
    public partial interface Stroke
    {
        object Application { get; }
        int index { get; }
        double Length { get; set; }
        LinearPattern Parent { get; }
        PointStyle PointStyle { get; set; }
        double PointStyleAngle { get; set; }
        PointStyleOrientationConstants PointStyleOrientation { get; set; }
        double PointStylePosition { get; set; }
        ObjectType Type { get; }
        bool Visible { get; }
        double XOffset { get; set; }
        double YOffset { get; set; }
    }

    public partial interface Strokes
    {
        Stroke Add(double strokeLength);
        object Application { get; }
        int Count { get; }
        Stroke get__Item(int arg1);
        LinearPattern Parent { get; }
        void Remove(int arg1);
    }
}
