// Stand-in for the native 2D engine's automation type library (Valnovex.RAD2D.Interop.RAD2D):
// ToolBar, ToolBars, with the members that part 056's wrappers call, as they call them.
// Declarations only; the engine itself is not here.
namespace Valnovex.RAD2D.Interop.RAD2D
{
    public partial interface ToolBar
    {
        ToolbarControls Controls { get; }
    }

    public partial interface ToolBars
    {
        ToolBar Add(string name, DockingFlagsConstants arg2, DockingLocationConstants arg3, int floatX, int floatY, bool defaultToolbar, object cmdIDs);
        object Application { get; }
        bool ClassicIcons { get; set; }
        bool ColorButtons { get; set; }
        int Count { get; }
        bool DisplayToolTips { get; set; }
        bool FlatButtons { get; set; }
        ToolBar get__Item(object index);
        bool GripperBar { get; set; }
        bool LargeButtons { get; set; }
        object Parent { get; }
        int TransparentColor { get; set; }
    }
}
