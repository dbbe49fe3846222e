// Stand-in for the native 2D engine's automation type library (Valnovex.RAD2D.Interop.RAD2D):
// Vector, with the members that part 056's wrappers call, as they call them.
// Declarations only; the engine itself is not here.
namespace Valnovex.RAD2D.Interop.RAD2D
{
    public partial interface Vector
    {
        double Angle { get; set; }
        Vector CrossProduct(Vector comRadObject);
        void DefineByComponents(double dx, double dy, object dz);
        Vector Difference(Vector comRadObject);
        double DotProduct(Vector vect2_internal);
        Vector Duplicate();
        double dx { get; set; }
        double dy { get; set; }
        double dz { get; set; }
        Vector GetPerpVector();
        bool IsEqual(Vector internalVect2);
        bool IsValid { get; }
        double Length { get; set; }
        Vector MultByScalar(double scalar);
        void Normalize();
        Vector Sum(Vector comRadObject);
        bool Transform(Transform arg1, ref object newObject);
        ObjectType Type { get; }
    }
}
