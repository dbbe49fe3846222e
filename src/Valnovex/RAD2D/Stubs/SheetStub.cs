/*
 * Declares an empty internal class whose only member is a public parameterless constructor.
 */
namespace Valnovex.RAD2D.Stubs
{
    class SheetStub
    {
        public SheetStub() { }
    }
}
