// Stand-in for the native 2D engine's automation type library (Valnovex.RAD2D.Interop.RAD2D):
// ChamferGeometry2d: the members that 056's wrappers call, in the types their calls imply.
namespace Valnovex.RAD2D.Interop.RAD2D
{
    public partial interface ChamferGeometry2d
    {
        double Angle { get; set; }
        void GetConnectedObjects(ref object com_line2dObj1, ref object com_line2dObj2);
        void ModifyByPointAndAngle(double x, double y, double angle);
        void ModifyBySetBacks(double setBackA, double setBackB);
        double SetBackA { get; set; }
        double SetBackB { get; set; }
    }
}
