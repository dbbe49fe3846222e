/*
 * Source interface the style button calls on its event sinks; each method pairs with a same-named
 * _AlraraStyleBtnEvents_*EventHandler delegate.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Valnovex.RAD2D.Interop.JControls
{
    [ComImport]
    [Guid("0F3D1D58-B8E9-11D6-814A-0050DAC52F62")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [TypeLibType(TypeLibTypeFlags.FDispatchable)]
    public interface _AlraraStyleBtnEvents
    {
        /// <summary>
        /// -600 is the standard OLE DISPID_CLICK; dispatch uses the ids, not the declaration order.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [DispId(-600)]
        void Click();
        /// <summary>
        /// bCancel is passed by reference, so a sink's write goes back to the control.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [DispId(2)]
        void CClick(ref bool bCancel);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [DispId(1)]
        void StyleChanged(int styleID);
    }
}
