/*
 * Handler signature for the DocumentClose event, taking one 64-bit lDocumentName value.
 */
using System;
using System.Runtime.InteropServices;

namespace Valnovex.RAD2D.Interop.RADNetBridge
{
    [ComVisible(false)]
    public delegate void _IBridgeNetPrivateEvents_DocumentCloseEventHandler([In] System.Int64 lDocumentName);
}
