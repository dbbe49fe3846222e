// Stand-in for the native 2D engine's automation type library (Valnovex.RAD2D.Interop.RAD2D):
// Action, Actions, AdditionalActions: the members that 056's wrappers call, in the types their calls imply.
namespace Valnovex.RAD2D.Interop.RAD2D
{
    public partial interface Action
    {
        string ActionID { get; }
        ActionType ActionType { get; }
        string CodeBase { get; }
        string DLLName { get; }
        EventType EventType { get; }
        bool Hidden { get; }
        string Name { get; }
        object Parent { get; }
    }

    public partial interface Actions
    {
        int Count { get; }
        void Invoke(string strName);
        object Parent { get; }
        Action this[object index] { get; }
    }

    public partial interface AdditionalActions
    {
        Action Add(string name, ActionType igValueStatement, string actionID, object a_out_codeBase, object a_out_dllName);
        int Count { get; }
        void Remove(string name);
        Action this[object index] { get; }
    }
}
