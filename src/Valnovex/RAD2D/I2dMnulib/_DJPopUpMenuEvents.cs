/*
 * Declares the COM dispatch interface through which the pop-up menu control raises events. Its one
 * event, MenuSelected, has DispId 1 and passes an int cmdId.
 */
namespace Valnovex.RAD2D.I2dMnulib {
    using System.Runtime.InteropServices;
    using System.Runtime.CompilerServices;
    
    /// <summary>
    ///Events interface for __DJPopUpMenu
    ///</summary>
    [ComImport]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [TypeLibType(TypeLibTypeFlags.FDispatchable)]
    [Guid("483153BB-14BC-11D1-A3F7-08003643A402")]
    public interface _DJPopUpMenuEvents {
        
        [DispId(1)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void MenuSelected(int cmdId);
    }
}
