/*
 * Empty internal placeholder class with a public parameterless constructor and no members.
 */
namespace Valnovex.RAD2D.Stubs
{
    internal class LinearStylesStub
    {
        public LinearStylesStub()
        {
        }
    }
}
