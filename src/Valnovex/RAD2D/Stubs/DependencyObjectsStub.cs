//This is a stub for auto-generated class
namespace Valnovex.RAD2D.Stubs
{
    /// <summary>
    /// An internal class with no members; only the compiler-supplied default constructor exists.
    /// </summary>
    class DependencyObjectsStub
    {
    }
}
