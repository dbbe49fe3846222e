/*
 * Parameterless handler signature for the ExitInstance event, matching the interface method.
 */
using System.Runtime.InteropServices;

namespace Valnovex.RAD2D.Interop.RADNetBridge
{
    [ComVisible(false)]
    public delegate void _IBridgeNetPrivateEvents_ExitInstanceEventHandler();
}
