/*
 * An empty class with a do-nothing constructor that holds no state.
 */
namespace Valnovex.RAD2D.Stubs
{
    class StatusBarStub
    {
        public StatusBarStub()
        {
        }
    }
}
