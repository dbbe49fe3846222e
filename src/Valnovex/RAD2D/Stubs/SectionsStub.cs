/*
 * Empty internal class with only a parameterless constructor; it holds no state.
 */
namespace Valnovex.RAD2D.Stubs
{
    internal class SectionsStub
    {
        public SectionsStub()
        {
        }
    }
}
