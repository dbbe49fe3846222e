// Stand-in for the native 2D engine's automation type library (Valnovex.RAD2D.Interop.RAD2D):
// Leaders: the members that 056's wrappers call, in the types their calls imply.
namespace Valnovex.RAD2D.Interop.RAD2D
{
    public partial interface Leaders
    {
        Leader Add(double x1, double y1, double z1, double x2, double y2, double z2);
        Leader AddByConnect(object oComConnectObject, double x1, double y1, double z1, bool keyPoint, double x2, double y2, double z2);
        Leader AddByTerminator(object oComTerminatorObject, double x1, double y1, double z1, bool keyPoint, double x2, double y2, double z2);
        Leader AddByTerminatorConnect(object oComTerminatorObject, double x1, double y1, double z1, bool keyPoint1, object oComConnectObject, double x2, double y2, double z2, bool keyPoint2);
        object Application { get; }
        int Count { get; }
        Sheet Parent { get; }
        Leader this[object index] { get; }
    }
}
