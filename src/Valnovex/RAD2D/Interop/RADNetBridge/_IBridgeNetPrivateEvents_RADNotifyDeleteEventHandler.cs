/*
 * Handler signature for RADNotifyDelete: pDeletedItemsKeys is marshalled by reference as a
 * VARIANT, alongside lKeyCount and lDocumentPtr.
 */
using System;
using System.Runtime.InteropServices;

namespace Valnovex.RAD2D.Interop.RADNetBridge
{
    [ComVisible(false)]
    public delegate void _IBridgeNetPrivateEvents_RADNotifyDeleteEventHandler([In, MarshalAs(UnmanagedType.Struct)] ref object pDeletedItemsKeys, [In] int lKeyCount, [In] System.Int64 lDocumentPtr);
}
