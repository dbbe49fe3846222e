/*
 * Dispatch interface of a unit edit control that exposes only the About box under the stock id
 * -552, while its value changes arrive through _AlraraUnitEditEvents.
 */
using System;
using Valnovex.RAD2D.Interop.JControls;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

namespace Valnovex.RAD2D.Interop.JControls
{
    [ComImport]
    [Guid("0F3D1D63-B8E9-11D6-814A-0050DAC52F62")]
    [TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDispatchable)]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface _AlraraUnitEdit
    {
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [DispId(-552)]
        void AboutBox();
    }
}
