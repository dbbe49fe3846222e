// Stand-in for the native 2D engine's automation type library (Valnovex.RAD2D.Interop.RAD2D):
// Environment, Environments: the members that 056's wrappers call, in the types their calls imply.
namespace Valnovex.RAD2D.Interop.RAD2D
{
    public partial interface Environment
    {
        bool Active { get; set; }
        object Application { get; }
        string AppPath { get; set; }
        bool ColorButtons { get; set; }
        void Delete();
        bool FlatButtons { get; set; }
        bool GripperBar { get; set; }
        bool LargeButtons { get; set; }
        string Name { get; set; }
        object Parent { get; }
        string StartUpDLL { get; set; }
        bool ToolTipsDisplay { get; set; }
        ColorConstants TransparentColor { get; set; }
        string UserKey { get; set; }
    }

    public partial interface Environments
    {
        Environment Add(string Name, object registryKey, object StartUpDLL, object AppPath);
        object Application { get; }
        int Count { get; }
        Environment get__Item(object index);
        object Parent { get; }
    }
}
