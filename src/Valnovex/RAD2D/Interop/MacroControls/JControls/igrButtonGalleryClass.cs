/*
 * Wraps the native button gallery, a COM control with the same indexed bitmap-and-tooltip entry
 * calls as the gallery button wrapper. Entries are added with Add, Insert or SetAt, queried and
 * toggled by index, read back with GetBitmap and GetToolTip, and dropped with Remove or RemoveAll.
 * Calls are forwarded to the native object by DispId, and events come through
 * _AlraraButtonGalleryEvents.
 */
namespace Valnovex.RAD2D.Interop.MacroControls.JControls {
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.ComTypes;

    /// <summary>
    /// ComImport with this Guid makes new igrButtonGalleryClass() create the native control through
    /// COM rather than a managed object, and the TypeLibType flags mark it as a creatable control.
    /// </summary>
    [ComImport()]
    [Guid("0F3D1D62-B8E9-11D6-814A-0050DAC52F62")]
    [ClassInterface(ClassInterfaceType.None)]
    [TypeLibType(((short)(TypeLibTypeFlags.FCanCreate | TypeLibTypeFlags.FControl)))]
    [ComSourceInterfaces("Valnovex.RAD2D.Interop.MacroControls.JControls._AlraraButtonGalleryEvents\0\0")]
    public class igrButtonGalleryClass : _AlraraButtonGallery, igrButtonGallery, _AlraraButtonGalleryEvents_Event {
        
        // The class igrButtonGalleryClass implicitly implements interface igrButtonGallery.
        // The class igrButtonGalleryClass implicitly implements interface _AlraraButtonGalleryEvents_Event.

        [DispId(10)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [PreserveSig()]
        public virtual extern bool IsSelected(int nIndex);

        /// <summary>
        /// Methods with the same names as in the gallery button have different dispatch ids here
        /// (for example, IsEnabled is 11 here and 12 there), so ids must never be copied between
        /// the two wrappers.
        /// </summary>
        [DispId(11)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [PreserveSig()]
        public virtual extern bool IsEnabled(int nIndex);

        [DispId(12)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [PreserveSig()]
        public virtual extern void SetEnable(int nIndex, bool bEnabled);

        [DispId(13)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [PreserveSig()]
        public virtual extern bool IsVisible(int nIndex);

        [DispId(14)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [PreserveSig()]
        public virtual extern void SetVisible(int nIndex, bool bVisible);

        /// <summary>
        /// Add has id 15 here, after the per-index queries, whereas the gallery button gives it 7;
        /// the native id decides which method is invoked, not the order in which members are
        /// declared.
        /// </summary>
        [DispId(15)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [PreserveSig()]
        public virtual extern int Add([MarshalAs(UnmanagedType.IDispatch)] object lpBitmap, [MarshalAs(UnmanagedType.BStr)] string lpToolTip);

        [DispId(16)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [PreserveSig()]
        public virtual extern int Insert(int nIndex, [MarshalAs(UnmanagedType.IDispatch)] object lpBitmap, [MarshalAs(UnmanagedType.BStr)] string lpToolTip);

        /// <summary>
        /// SetAt returns a bool, while Add, Insert and Remove return an int.
        /// </summary>
        [DispId(17)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [PreserveSig()]
        public virtual extern bool SetAt(int nIndex, [MarshalAs(UnmanagedType.IDispatch)] object lpBitmap, [MarshalAs(UnmanagedType.BStr)] string lpToolTip);

        /// <summary>
        /// The bitmap is returned as a stdole.StdPicture marshalled as an interface pointer.
        /// </summary>
        [DispId(18)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [PreserveSig()]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern stdole.StdPicture GetBitmap(int nIndex);

        [DispId(19)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [PreserveSig()]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string GetToolTip(int nIndex);

        [DispId(20)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [PreserveSig()]
        public virtual extern int Remove(int nIndex);

        [DispId(21)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [PreserveSig()]
        public virtual extern void RemoveAll();

        [DispId(22)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [PreserveSig()]
        public virtual extern void SizeToContent();

        /// <summary>
        /// This is the standard OLE about-box dispatch id, as in the other controls.
        /// </summary>
        [DispId(-552)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [PreserveSig()]
        public virtual extern void AboutBox();

        public virtual extern bool AllowMultipleSelections { [DispId(1)] get; [DispId(1)] set; }

        public virtual extern bool AllowNoneSelected { [DispId(2)] get; [DispId(2)] set; }

        public virtual extern AppearanceConstants Appearance { [DispId(-520)] get; [DispId(-520)] set; }

        public virtual extern uint BackColor { [DispId(24)] get; [DispId(24)] set; }

        public virtual extern int BitmapHeight { [DispId(8)] get; [DispId(8)] set; }

        public virtual extern int BitmapWidth { [DispId(7)] get; [DispId(7)] set; }

        public virtual extern bool ClassicIcons { [DispId(26)] get; [DispId(26)] set; }

        public virtual extern int CurSel { [DispId(9)] get; [DispId(9)] set; }

        public virtual extern bool IsMouseActive { [DispId(23)] get; [DispId(23)] set; }

        public virtual extern int NumButtons { [DispId(5)] get; [DispId(5)] set; }

        public virtual extern int NumColumns { [DispId(6)] get; [DispId(6)] set; }

        public virtual extern bool ShowToolTip { [DispId(4)] get; [DispId(4)] set; }

        public virtual extern string ToolTipText { [DispId(3)] [return: MarshalAs(UnmanagedType.BStr)] get; [DispId(3)] [param: MarshalAs(UnmanagedType.BStr)] set; }

        public virtual extern uint TranColor { [DispId(25)] get; [DispId(25)] set; }

        public virtual extern event _AlraraButtonGalleryEvents_ButtonClickedEventHandler ButtonClicked;
        public virtual extern event _AlraraButtonGalleryEvents_FocusChangedEventHandler FocusChanged;
        public virtual extern event _AlraraButtonGalleryEvents_MouseEnterEventHandler MouseEnter;
        public virtual extern event _AlraraButtonGalleryEvents_MouseLeaveEventHandler MouseLeave;
    }
}
