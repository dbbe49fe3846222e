/*
 * The .NET event interface of the outgoing _IBridgeNetPrivateEvents: one event per callback, with
 * the handler types of this namespace. Subscribing on the COM object goes through
 * _IBridgeNetPrivateEvents_EventProvider, which advises a sink helper on the connection point.
 * Mono instead calls the coclass's event accessors on the COM object through this interface,
 * which needs an IID for that: the Guid below (.NET makes one up from the name).
 */
using System.Runtime.InteropServices;

namespace Valnovex.RAD2D.Interop.RADNetBridge
{
    [ComEventInterface(typeof(_IBridgeNetPrivateEvents), typeof(_IBridgeNetPrivateEvents_EventProvider))]
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    [ComVisible(false), Guid("2B6A3C1E-5D0F-4E8A-9C41-7E2F0B9D3A55")]
    public interface _IBridgeNetPrivateEvents_Event
    {
        event _IBridgeNetPrivateEvents_ExitInstanceEventHandler ExitInstance;

        event _IBridgeNetPrivateEvents_DocumentCloseEventHandler DocumentClose;

        event _IBridgeNetPrivateEvents_DocumentSaveAsEventHandler DocumentSaveAs;

        event _IBridgeNetPrivateEvents_RADNotifyDeleteEventHandler RADNotifyDelete;

        event _IBridgeNetPrivateEvents_SheetDeleteEventHandler SheetDelete;
    }
}
