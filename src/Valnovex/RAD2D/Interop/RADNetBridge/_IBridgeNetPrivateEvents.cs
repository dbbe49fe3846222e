/*
 * Declares the dispatch-only event interface through which the COM application raises its five
 * notifications, one method per delegate type in this namespace. Calls arrive via IDispatch and
 * are matched by DispId rather than by name or declaration order, so each DispId must stay paired
 * with its method.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Valnovex.RAD2D.Interop.RADNetBridge
{
    [TypeLibType(TypeLibTypeFlags.FDispatchable)]
    [Guid("8B0FDAD3-2BE1-4754-8C3A-11260735074A")]
    [ComImport]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface _IBridgeNetPrivateEvents
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1)]
        void ExitInstance();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(2)]
        void DocumentClose([In] System.Int64 lDocumentName);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(3)]
        void DocumentSaveAs([In] System.Int64 lOldDocument, [In] System.Int64 lNewDocument);

        /// <summary>
        /// With ref, UnmanagedType.Struct maps pDeletedItemsKeys to a VARIANT passed by pointer.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(4)]
        void RADNotifyDelete([In, MarshalAs(UnmanagedType.Struct)] ref object pDeletedItemsKeys, [In] int lKeyCount, [In] System.Int64 lDocumentPtr);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(5)]
        void SheetDelete([In, MarshalAs(UnmanagedType.BStr)] string sheetKey, [In] System.Int64 lDocumentPtr);
    }
}
