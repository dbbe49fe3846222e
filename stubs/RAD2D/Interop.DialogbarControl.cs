// Stand-in for the native 2D engine's automation type library (Valnovex.RAD2D.Interop.RAD2D):
// DialogbarControl: the members that 056's wrappers call, in the types their calls imply.
namespace Valnovex.RAD2D.Interop.RAD2D
{
    public partial interface DialogbarControl
    {
        object Application { get; }
        object ControlDispatch { get; }
        void Delete();
        int Height { get; set; }
        object Parent { get; }
        int Width { get; set; }
    }
}
