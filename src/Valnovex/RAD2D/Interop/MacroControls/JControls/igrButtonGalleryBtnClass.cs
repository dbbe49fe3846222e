/*
 * Wraps the native button-gallery button, a COM control that holds an indexed list of bitmap
 * entries with tooltips. Macros fill it with Add, Insert or SetAt, enable, show or test single
 * entries by index, read entries back with GetBitmap and GetToolTip, and clear them with Remove or
 * RemoveAll. Each call has no managed body and is forwarded by the runtime to the native object by
 * its DispId, and events arrive through _AlraraButtonGalleryBtnEvents.
 */
namespace Valnovex.RAD2D.Interop.MacroControls.JControls {
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.ComTypes;

    /// <summary>
    /// ComSourceInterfaces takes event interface names, each ended by a null character, with one
    /// more null closing the list; here the list holds a single name.
    /// </summary>
    [ComImport()]
    [Guid("0F3D1D5C-B8E9-11D6-814A-0050DAC52F62")]
    [ClassInterface(ClassInterfaceType.None)]
    [TypeLibType(((short)(TypeLibTypeFlags.FCanCreate | TypeLibTypeFlags.FControl)))]
    [ComSourceInterfaces("Valnovex.RAD2D.Interop.MacroControls.JControls._AlraraButtonGalleryBtnEvents\0\0")]
    public class igrButtonGalleryBtnClass : _AlraraButtonGalleryBtn, igrButtonGalleryBtn, _AlraraButtonGalleryBtnEvents_Event {
        
        // The class igrButtonGalleryBtnClass implicitly implements interface igrButtonGalleryBtn.
        // The class igrButtonGalleryBtnClass implicitly implements interface _AlraraButtonGalleryBtnEvents_Event.

        [DispId(7)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [PreserveSig()]
        public virtual extern int Add([MarshalAs(UnmanagedType.IDispatch)] object lpBitmap, [MarshalAs(UnmanagedType.BStr)] string lpToolTip);

        /// <summary>
        /// The bitmap crosses as an IDispatch pointer, so the object passed must support IDispatch;
        /// the tooltip is marshalled as a BSTR, and a null string crosses as a null BSTR.
        /// </summary>
        [DispId(8)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [PreserveSig()]
        public virtual extern int Insert(int nIndex, [MarshalAs(UnmanagedType.IDispatch)] object lpBitmap, [MarshalAs(UnmanagedType.BStr)] string lpToolTip);

        [DispId(9)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [PreserveSig()]
        public virtual extern int Remove(int nIndex);

        /// <summary>
        /// SetAt takes the same bitmap and tooltip pair as Add and Insert, but it reports its
        /// result as a bool rather than an int.
        /// </summary>
        [DispId(10)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [PreserveSig()]
        public virtual extern bool SetAt(int nIndex, [MarshalAs(UnmanagedType.IDispatch)] object lpBitmap, [MarshalAs(UnmanagedType.BStr)] string lpToolTip);

        /// <summary>
        /// The setters and getters come in matching pairs that each take an int index: SetEnable
        /// goes with IsEnabled, and SetVisible goes with IsVisible.
        /// </summary>
        [DispId(11)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [PreserveSig()]
        public virtual extern void SetEnable(int nIndex, bool bEnabled);

        [DispId(12)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [PreserveSig()]
        public virtual extern bool IsEnabled(int nIndex);

        [DispId(13)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [PreserveSig()]
        public virtual extern bool IsVisible(int nIndex);

        [DispId(14)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [PreserveSig()]
        public virtual extern void SetVisible(int nIndex, bool bVisible);

        [DispId(15)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [PreserveSig()]
        public virtual extern bool IsSelected(int nIndex);

        /// <summary>
        /// The bitmap comes back as a stdole.StdPicture marshalled as an interface pointer, while
        /// Add, Insert and SetAt accept it as a plain IDispatch object.
        /// </summary>
        [DispId(16)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [PreserveSig()]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern stdole.StdPicture GetBitmap(int nIndex);

        [DispId(17)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [PreserveSig()]
        public virtual extern void RemoveAll();

        [DispId(18)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [PreserveSig()]
        public virtual extern void SizeToContent();

        /// <summary>
        /// The tooltip comes back as a BSTR and is marshalled into a managed string.
        /// </summary>
        [DispId(19)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [PreserveSig()]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string GetToolTip(int nIndex);

        /// <summary>
        /// This uses the same standard about-box dispatch id as the other controls.
        /// </summary>
        [DispId(-552)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [PreserveSig()]
        public virtual extern void AboutBox();

        public virtual extern AppearanceConstants Appearance { [DispId(-520)] get; [DispId(-520)] set; }

        public virtual extern uint BackColor { [DispId(23)] get; [DispId(23)] set; }

        public virtual extern int BitmapHeight { [DispId(6)] get; [DispId(6)] set; }

        public virtual extern int BitmapWidth { [DispId(5)] get; [DispId(5)] set; }

        public virtual extern bool ClassicIcons { [DispId(27)] get; [DispId(27)] set; }

        public virtual extern int CurSel { [DispId(4)] get; [DispId(4)] set; }

        public virtual extern bool Enabled { [DispId(25)] get; [DispId(25)] set; }

        public virtual extern bool IsMouseActive { [DispId(20)] get; [DispId(20)] set; }

        public virtual extern stdole.StdPicture NoSelectionBitmap { [DispId(26)] [return: MarshalAs(UnmanagedType.Interface)] get; [DispId(26)] [param: MarshalAs(UnmanagedType.Interface)] set; }

        public virtual extern int NumberOfButtons { [DispId(2)] get; [DispId(2)] set; }

        public virtual extern int NumberOfColumns { [DispId(3)] get; [DispId(3)] set; }

        public virtual extern bool ShowDropDownButton { [DispId(21)] get; [DispId(21)] set; }

        public virtual extern bool ShowToolTip { [DispId(1)] get; [DispId(1)] set; }

        public virtual extern uint TranColor { [DispId(24)] get; [DispId(24)] set; }

        public virtual extern event _AlraraButtonGalleryBtnEvents_ButtonChangedEventHandler ButtonChanged;
        public virtual extern event _AlraraButtonGalleryBtnEvents_FocusChangedEventHandler FocusChanged;
        public virtual extern event _AlraraButtonGalleryBtnEvents_MouseEnterEventHandler MouseEnter;
        public virtual extern event _AlraraButtonGalleryBtnEvents_MouseLeaveEventHandler MouseLeave;
        public virtual extern event _AlraraButtonGalleryBtnEvents_ClickEventHandler Click;
    }
}
