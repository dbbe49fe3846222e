// Stand-in for the native 2D engine's automation type library (Valnovex.RAD2D.Interop.RAD2D):
// MenuControl, MenuControls: the members that 056's wrappers call, in the types their calls imply.
namespace Valnovex.RAD2D.Interop.RAD2D
{
    public partial interface MenuControl
    {
        object Application { get; }
        bool BuiltInCommand { get; }
        string Caption { get; set; }
        void Delete();
        string DLLName { get; set; }
        int ID { get; }
        object Parent { get; }
        string PromptText { get; set; }
        string ToolTipText { get; set; }
    }

    public partial interface MenuControls
    {
        MenuControl AddBuiltInCommand(string Name, int ID, int Before);
        MenuControl AddMacroCommand(string Name, string DLLName, int Before);
        MenuControl AppendBuiltInCommand(string Name, int ID);
        MenuControl AppendMacroCommand(string Name, string DLLName);
        object Application { get; }
        int Count { get; }
        object Parent { get; }
        MenuControl this[object index] { get; }
    }
}
