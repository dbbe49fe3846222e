/*
 * Wraps the native button as a creatable COM control for managed macros. Creating the class
 * creates the native control, each method has no managed body and is forwarded by the runtime to
 * the native object by its dispatch id, and events arrive through the _AlraraButtonEvents source
 * interface.
 */
namespace Valnovex.RAD2D.Interop.MacroControls.JControls {
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.ComTypes;

    [ComImport()]
    [Guid("0F3D1D4D-B8E9-11D6-814A-0050DAC52F62")]
    [ClassInterface(ClassInterfaceType.None)]
    [TypeLibType(((short)(TypeLibTypeFlags.FCanCreate | TypeLibTypeFlags.FControl)))]
    [ComSourceInterfaces("Valnovex.RAD2D.Interop.MacroControls.JControls._AlraraButtonEvents\0\0")]
    public class igrButtonClass : _AlraraButton, igrButton, _AlraraButtonEvents_Event {
        
        // The class igrButtonClass implicitly implements interface igrButton.
        // The class igrButtonClass implicitly implements interface _AlraraButtonEvents_Event.

        [DispId(5)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [PreserveSig()]
        public virtual extern void SizeToContent();

        /// <summary>
        /// -552 is the standard OLE dispatch id for a control's about box, so this id must stay as
        /// it is.
        /// </summary>
        [DispId(-552)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [PreserveSig()]
        public virtual extern void AboutBox();

        public virtual extern AppearanceConstants Appearance { [DispId(-520)] get; [DispId(-520)] set; }

        public virtual extern uint BackColor { [DispId(7)] get; [DispId(7)] set; }

        public virtual extern stdole.StdPicture Bitmap { [DispId(-523)] [return: MarshalAs(UnmanagedType.Interface)] get; [DispId(-523)] [param: MarshalAs(UnmanagedType.Interface)] set; }

        public virtual extern bool ClassicIcons { [DispId(10)] get; [DispId(10)] set; }

        public virtual extern bool IsDown { [DispId(3)] get; [DispId(3)] set; }

        public virtual extern bool IsDropdown { [DispId(2)] get; [DispId(2)] set; }

        public virtual extern bool IsEnabled { [DispId(4)] get; [DispId(4)] set; }

        public virtual extern bool IsMouseActive { [DispId(9)] get; [DispId(9)] set; }

        public virtual extern bool IsToggle { [DispId(1)] get; [DispId(1)] set; }

        public virtual extern bool ShowDropDownButton { [DispId(6)] get; [DispId(6)] set; }

        public virtual extern uint TranColor { [DispId(8)] get; [DispId(8)] set; }

        public virtual extern event _AlraraButtonEvents_DropdownPressedEventHandler DropdownPressed;
        public virtual extern event _AlraraButtonEvents_ClickEventHandler Click;
    }
}
