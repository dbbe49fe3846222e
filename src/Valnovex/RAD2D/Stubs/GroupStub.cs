/*
 * Declares an empty internal class whose parameterless constructor does nothing.
 */
namespace Valnovex.RAD2D.Stubs
{
    class GroupStub
    {
        public GroupStub()
        {

        }
    }
}
