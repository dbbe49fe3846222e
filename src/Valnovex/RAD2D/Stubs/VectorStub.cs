/*
 * Placeholder class in the Stubs namespace, with only an empty constructor.
 */
using Valnovex.RAD2D;

namespace Valnovex.RAD2D.Stubs
{
    class VectorStub
    {
        public VectorStub()
        {
        }
    }
}
