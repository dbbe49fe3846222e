/*
 * Declares an empty internal placeholder class with only a parameterless constructor.
 */
using Valnovex.RAD2D.Interop.RAD2D;

namespace Valnovex.RAD2D.Stubs
{
    internal class FontsStub 
    {
        public FontsStub()
        {

        }
    }
}
