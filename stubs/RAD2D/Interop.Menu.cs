// Stand-in for the native 2D engine's automation type library (Valnovex.RAD2D.Interop.RAD2D):
// Menu, Menus: the members that 056's wrappers call, in the types their calls imply.
namespace Valnovex.RAD2D.Interop.RAD2D
{
    public partial interface Menu
    {
        object Application { get; }
        int Checked { get; set; }
        object Command { get; set; }
        MenuControls Controls { get; }
        void Delete();
        Menus Menus { get; }
        string Name { get; set; }
        Menus Parent { get; }
    }

    public partial interface Menus
    {
        Menu Add(string Name, int Before, int Command);
        Menu AddManagedMacro(string Name, int Before, string fileName, string className, string argList);
        Menu Append(string Name, int Command);
        Menu AppendManagedMacro(string Name, string fileName, string className, string argList);
        object Application { get; }
        int Count { get; }
        object Parent { get; }
        Menu this[object index] { get; }
    }
}
