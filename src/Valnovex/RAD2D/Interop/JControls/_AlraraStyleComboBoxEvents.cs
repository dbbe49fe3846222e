/*
 * Source interface with one callback, StyleChanged, matching
 * _AlraraStyleComboBoxEvents_StyleChangedEventHandler.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Valnovex.RAD2D.Interop.JControls
{
    [ComImport]
    [Guid("0F3D1D67-B8E9-11D6-814A-0050DAC52F62")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [TypeLibType(TypeLibTypeFlags.FDispatchable)]
    public interface _AlraraStyleComboBoxEvents
    {
        /// <summary>
        /// Dispatch id 1 must match the control's; the int carries the new style value.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [DispId(1)]
        void StyleChanged(int newValue);
    }
}
