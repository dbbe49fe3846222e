// Stand-in for the native 2D engine's automation type library (Valnovex.RAD2D.Interop.RAD2D):
// DialogBar, DialogBars: the members that 056's wrappers call, in the types their calls imply.
namespace Valnovex.RAD2D.Interop.RAD2D
{
    public partial interface DialogBar
    {
        object Application { get; }
        string Caption { get; set; }
        DialogbarControls Controls { get; }
        void Delete();
        DockingLocationConstants DockedLocation { get; }
        int Height { get; }
        bool Hide { get; set; }
        bool IsFloating { get; }
        string Name { get; set; }
        object Parent { get; }
        bool Resizeable { get; set; }
        bool StretchToFitHorizontal { get; set; }
        bool StretchToFitVertical { get; set; }
        ObjectType Type { get; }
        bool Visible { get; set; }
        int Width { get; }
        int x { get; }
        int y { get; }
    }

    public partial interface DialogBars
    {
        DialogBar Add(string Name, DockingFlagsConstants dockingFlags, DockingLocationConstants dockingLocation, DialogBarStyleConstants DialogBarStyle, int floatX, int floatY, object HelpFile, object HelpContextID);
        object Application { get; }
        int Count { get; }
        DialogBar get__Item(object index);
        object Parent { get; }
    }
}
