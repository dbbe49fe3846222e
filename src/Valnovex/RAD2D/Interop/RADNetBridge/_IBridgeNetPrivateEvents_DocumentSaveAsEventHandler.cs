/*
 * Handler signature for the DocumentSaveAs event, taking the 64-bit lOldDocument and lNewDocument
 * values.
 */
using System;
using System.Runtime.InteropServices;

namespace Valnovex.RAD2D.Interop.RADNetBridge
{
    [ComVisible(false)]
    public delegate void _IBridgeNetPrivateEvents_DocumentSaveAsEventHandler([In] System.Int64 lOldDocument, [In] System.Int64 lNewDocument);
}
