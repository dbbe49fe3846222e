/*
 * Declares an empty class DO, visible to COM, with no generated class interface.
 */
using System.Runtime.InteropServices;

namespace Valnovex.RAD2D
{
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.None)]
    class DO
    { }
}
