using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Valnovex.RAD2D.Interop.JControls
{
    /// <summary>
    /// Creatable control coclass. ClassInterfaceType.None means callers reach it only through the
    /// interfaces it lists. Events come from _AlraraButtonEvents, and the list string ends with a
    /// double null as ComSourceInterfaces requires.
    /// </summary>
    [ComImport]
    [Guid("0F3D1D4D-B8E9-11D6-814A-0050DAC52F62")]
    [ClassInterface(ClassInterfaceType.None)]
    [TypeLibType(TypeLibTypeFlags.FCanCreate | TypeLibTypeFlags.FControl)]
    [ComSourceInterfaces("Valnovex.RAD2D.Interop.JControls._AlraraButtonEvents\0\0")]
    public class igrButtonClass : _AlraraButton, igrButton, _AlraraButtonEvents_Event
    {
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [DispId(5)]
        public virtual extern void SizeToContent();
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [DispId(-552)]
        public virtual extern void AboutBox();
    }
}
