/*
 * Declares the event dispinterface that the unit combo box fires: ValueChanged with a double,
 * ValueCleared with no arguments, and Command with a string. Because the interface is
 * IDispatch-only, the native control calls handlers by dispatch id, so the DispIds must stay 1, 2
 * and 3 whatever order the members are declared in.
 */
namespace Valnovex.RAD2D.Interop.MacroControls.JControls {
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.ComTypes;

    [ComImport()]
    [Guid("0F3D1D5E-B8E9-11D6-814A-0050DAC52F62")]
    [TypeLibType(((short)(TypeLibTypeFlags.FDispatchable)))]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface _AlraraUnitComboBoxEvents {
        
        [DispId(1)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [PreserveSig()]
        void ValueChanged(double newValue);
        
        [DispId(2)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [PreserveSig()]
        void ValueCleared();
        
        [DispId(3)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [PreserveSig()]
        void Command([MarshalAs(UnmanagedType.BStr)] string newValue);
    }
}
