/*
 * An empty internal placeholder class that has only a parameterless constructor and no members.
 */
using Valnovex.RAD2D;

namespace Valnovex.RAD2D.Stubs
{
    internal class ActiveXControlWindowStub
    {
        public ActiveXControlWindowStub()
        {
        }
    }
}
