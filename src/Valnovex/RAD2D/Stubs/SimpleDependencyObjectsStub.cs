/*
 * Declares an empty placeholder class with only a parameterless constructor.
 */
using Valnovex.RAD2D;

namespace Valnovex.RAD2D.Stubs
{
    class SimpleDependencyObjectsStub
    {
        public SimpleDependencyObjectsStub()
        {
        }
    }
}
