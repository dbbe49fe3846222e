// Stand-in for the native 2D engine's automation type library (Valnovex.RAD2D.Interop.RAD2D):
// StyleResources, with the members that part 056's wrappers call, as they call them.
// Declarations only; the engine itself is not here.
namespace Valnovex.RAD2D.Interop.RAD2D
{
    public partial interface StyleResources
    {
        void Add(string path);
        object Application { get; }
        int Count { get; }
        string get__Item(int arg1);
        object Parent { get; }
        void Remove(string path);
        void RemoveAll();
    }
}
