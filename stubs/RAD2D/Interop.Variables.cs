// Stand-in for the native 2D engine's automation type library (Valnovex.RAD2D.Interop.RAD2D):
// Variables, VariableList, with the members that part 056's wrappers call, as they call them.
// Declarations only; the engine itself is not here.
namespace Valnovex.RAD2D.Interop.RAD2D
{
    public partial interface Variables
    {
        Variable Add(string sName, string sFormula, UnitTypeConstants unitTypeConst);
        Variable AddFromClipboard(string sName, UnitTypeConstants unitTypeConst);
        object Application { get; }
        int Count { get; }
        void Edit(string sName, string sFormula);
        void EditFromClipboard(string sName);
        string GetFormula(string sName);
        string GetName(object oComDimension);
        Document Parent { get; }
        void PutName(object oComRadVariable, string sName);
        VariableList Query(string findCriteria);
        object this[object index] { get; }
        object Translate(string sName);
    }

    public partial interface VariableList
    {
        void Add(object objVariable);
        int Count { get; }
        object get__Item(object variableName);
        void Remove(object variableName);
        ObjectType Type { get; }
    }
}
