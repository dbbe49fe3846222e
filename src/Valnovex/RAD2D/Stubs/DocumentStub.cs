/*
 * Declares an empty internal class whose only member is a parameterless constructor.
 */
namespace Valnovex.RAD2D.Stubs
{
    internal class DocumentStub
    {
        public DocumentStub()
        {
        }
    }
}
