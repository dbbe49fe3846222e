// Stand-in for the native 2D engine's automation type library (Valnovex.RAD2D.Interop.RAD2D):
// FilletGeometry2d: the members that 056's wrappers call, in the types their calls imply.
namespace Valnovex.RAD2D.Interop.RAD2D
{
    public partial interface FilletGeometry2d
    {
        void GetConnectedObjects(ref object obj1, ref object obj2);
    }
}
