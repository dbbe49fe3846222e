/*
 * Declares the unit edit control's event dispinterface, which has the combo box's ValueChanged and
 * ValueCleared events at the same dispatch ids, 1 and 2, but no Command event; the native control
 * calls these events by id through IDispatch.
 */
namespace Valnovex.RAD2D.Interop.MacroControls.JControls {
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.ComTypes;

    [ComImport()]
    [Guid("0F3D1D64-B8E9-11D6-814A-0050DAC52F62")]
    [TypeLibType(((short)(TypeLibTypeFlags.FDispatchable)))]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface _AlraraUnitEditEvents {
        
        [DispId(1)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [PreserveSig()]
        void ValueChanged(double newValue);
        
        [DispId(2)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [PreserveSig()]
        void ValueCleared();
    }
}
