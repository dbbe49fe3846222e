/*
 * Declares an empty internal placeholder class that has only a parameterless constructor and no
 * other members.
 */
using Valnovex.RAD2D.Interop.RAD2D;

namespace Valnovex.RAD2D.Stubs
{
    internal class FontStub 
    {
        public FontStub()
        {

        }
    }
}
