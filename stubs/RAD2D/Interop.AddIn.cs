// Stand-in for the native 2D engine's automation type library (Valnovex.RAD2D.Interop.RAD2D):
// AddIn, AddIns: the members that 056's wrappers call, in the types their calls imply.
namespace Valnovex.RAD2D.Interop.RAD2D
{
    public partial interface AddIn
    {
        string AddInID { get; }
        string CodeBase { get; }
        void Delete();
        string Description { get; }
        bool Hidden { get; }
        void InitializeApplication();
        void Install(Document oComDoc);
        bool IsInstalled { get; }
        string Name { get; }
        object ServerObject { get; }
        ObjectType Type { get; }
        void UIInitialize(Document oComDoc);
        void UIUnInitialize(Document oComDoc, bool bAppShutDown);
        void UnInstall(Document oComDoc);
    }

    public partial interface AddIns
    {
        AddIn Add(string AddInID, string CodeBase, int MajorVersion, int MinorVersion);
        AddIn AddManaged(string AssemblyFileName, string ClassName);
        object Application { get; }
        int Count { get; }
        object Parent { get; }
        AddIn this[object index] { get; }
    }
}
