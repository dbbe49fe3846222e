/*
 * Declares the unit edit control's hidden IDispatch interface. FHidden keeps it out of type
 * browsers, and its only member is the about box at the standard OLE dispatch id -552.
 */
namespace Valnovex.RAD2D.Interop.MacroControls.JControls {
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.ComTypes;

    [ComImport()]
    [Guid("0F3D1D63-B8E9-11D6-814A-0050DAC52F62")]
    [TypeLibType(((short)(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDispatchable)))]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface _AlraraUnitEdit {
        
        [DispId(-552)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [PreserveSig()]
        void AboutBox();
    }
}
