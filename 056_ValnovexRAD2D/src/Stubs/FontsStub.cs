using Valnovex.RAD2D.Interop.RAD2D;
using Valnovex.RAD2D.RadNetLogger;

namespace Valnovex.RAD2D.Stubs
{
    internal class FontsStub 
    {
        public FontsStub()
        {

        }
    }
}
