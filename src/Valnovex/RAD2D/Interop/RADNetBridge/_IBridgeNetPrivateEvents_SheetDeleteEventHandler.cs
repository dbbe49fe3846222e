/*
 * Handler signature for SheetDelete: sheetKey is marshalled as a COM BSTR string, followed by
 * lDocumentPtr.
 */
using System;
using System.Runtime.InteropServices;

namespace Valnovex.RAD2D.Interop.RADNetBridge
{
    [ComVisible(false)]
    public delegate void _IBridgeNetPrivateEvents_SheetDeleteEventHandler([In, MarshalAs(UnmanagedType.BStr)] string sheetKey, [In] System.Int64 lDocumentPtr);
}
