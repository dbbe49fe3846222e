/*
 * Dispatch event interface that a color picker combo box calls on its sinks. Both callbacks pass
 * the color as a raw OLE_COLOR uint, not a System.Drawing.Color, and each pairs with a same-named
 * handler delegate.
 */
using Valnovex.RAD2D.Interop.JControls;
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using stdole;

namespace Valnovex.RAD2D.Interop.JControls
{
    [ComImport]
    [Guid("0F3D1D52-B8E9-11D6-814A-0050DAC52F62")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [TypeLibType(TypeLibTypeFlags.FDispatchable)]
    public interface _AlraraColorPickerComboBoxEvents
    {
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [DispId(1)]
        void ColorChanged([ComAliasName("stdole.OLE_COLOR")] uint newColor);
        /// <summary>
        /// Calls arrive by DispId, so ids 1 and 2 must stay as the control defines them.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [DispId(2)]
        void ColorNotFound([ComAliasName("stdole.OLE_COLOR")] uint newColor);
    }
}
