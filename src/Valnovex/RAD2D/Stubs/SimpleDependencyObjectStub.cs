/*
 * Empty internal placeholder class with a parameterless constructor; it holds no state and does
 * nothing.
 */
using Valnovex.RAD2D.Interop.RAD2D;
using Valnovex.RAD2D.Exceptions;


namespace Valnovex.RAD2D.Stubs
{
    class SimpleDependencyObjectStub
    {
        public SimpleDependencyObjectStub()
        {

        }
    }
}
