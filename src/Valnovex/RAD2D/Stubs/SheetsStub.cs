/*
 * Declares an empty internal class holding only a public parameterless constructor.
 */
namespace Valnovex.RAD2D.Stubs
{
    class SheetsStub
    {
        public SheetsStub() { }

    }
}
