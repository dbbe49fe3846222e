/*
 * The coclass interface of RADNetAutoBridgeClass: the bridge's methods and its events under one
 * name, with the IID of IRADNetAutoBridge.
 */
using System.Runtime.InteropServices;

namespace Valnovex.RAD2D.Interop.RADNetBridge
{
    [ComImport]
    [Guid("1ADDE719-BDD9-40FC-8BD3-F161EBD67B3D")]
    [CoClass(typeof(RADNetAutoBridgeClass))]
    public interface RADNetAutoBridge : IRADNetAutoBridge, _IBridgeNetPrivateEvents_Event
    {
    }
}
