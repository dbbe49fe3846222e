/*
 * Wraps the native line-style picker button, a COM control that keeps a list of styles, each with
 * an int style id, a bitmap and a name. List positions are shorts and are separate from style ids.
 * DeleteStyle and ReplaceStyle take a position, GetStyleIDFromLB turns a position into an id, and
 * GetStyleNamebyID and GetStyleIDbyName translate between an id and a name. Events arrive through
 * _AlraraStyleBtnEvents.
 */
namespace Valnovex.RAD2D.Interop.MacroControls.JControls {
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.ComTypes;

    [ComImport()]
    [Guid("0F3D1D59-B8E9-11D6-814A-0050DAC52F62")]
    [ClassInterface(ClassInterfaceType.None)]
    [TypeLibType(((short)(TypeLibTypeFlags.FCanCreate | TypeLibTypeFlags.FControl)))]
    [ComSourceInterfaces("Valnovex.RAD2D.Interop.MacroControls.JControls._AlraraStyleBtnEvents\0\0")]
    public class igrStyleBtnClass : _AlraraStyleBtn, igrStyleBtn, _AlraraStyleBtnEvents_Event {
        
        // The class igrStyleBtnClass implicitly implements interface igrStyleBtn.
        // The class igrStyleBtnClass implicitly implements interface _AlraraStyleBtnEvents_Event.

        [DispId(5)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [PreserveSig()]
        public virtual extern short AddStyle(int nStyleID, [MarshalAs(UnmanagedType.IDispatch)] object lpBitmap, [MarshalAs(UnmanagedType.BStr)] string styleName);

        /// <summary>
        /// Positions are short while style ids are int, so a position above 32767 cannot be passed.
        /// </summary>
        [DispId(6)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [PreserveSig()]
        public virtual extern short DeleteStyle(short nIndex);

        /// <summary>
        /// As in AddStyle, the bitmap crosses as an IDispatch object and the name crosses as a
        /// BSTR.
        /// </summary>
        [DispId(7)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [PreserveSig()]
        public virtual extern bool ReplaceStyle(short nIndex, int nStyleID, [MarshalAs(UnmanagedType.IDispatch)] object lpBitmap, [MarshalAs(UnmanagedType.BStr)] string styleName);

        [DispId(8)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [PreserveSig()]
        public virtual extern void SizeToContent();

        [DispId(9)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [PreserveSig()]
        public virtual extern short GetCount();

        /// <summary>
        /// This returns the int style id stored at a list position, which can then be passed to
        /// GetStyleNamebyID.
        /// </summary>
        [DispId(10)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [PreserveSig()]
        public virtual extern int GetStyleIDFromLB(short nIndex);

        [DispId(11)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [PreserveSig()]
        public virtual extern bool AddNoStyle();

        [DispId(12)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [PreserveSig()]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string GetStyleNamebyID(int styleID);

        /// <summary>
        /// The name is marshalled as a BSTR, and the result is an int style id.
        /// </summary>
        [DispId(13)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [PreserveSig()]
        public virtual extern int GetStyleIDbyName([MarshalAs(UnmanagedType.BStr)] string styleName);

        [DispId(-552)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [PreserveSig()]
        public virtual extern void AboutBox();

        public virtual extern AppearanceConstants Appearance
        {
            [DispId(-520)]
            get;
            [DispId(-520)]
            set;
        }

        public virtual extern stdole.StdPicture Bitmap
        {
            [DispId(2)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
            [DispId(2)]
            [param: MarshalAs(UnmanagedType.Interface)]
            set;
        }

        public virtual extern bool ClassicIcons
        {
            [DispId(15)]
            get;
            [DispId(15)]
            set;
        }

        public virtual extern bool ColorIcons
        {
            [DispId(16)]
            get;
            [DispId(16)]
            set;
        }

        public virtual extern short CurrentStyle
        {
            [DispId(1)]
            get;
            [DispId(1)]
            set;
        }

        public virtual extern bool IsEnabled
        {
            [DispId(3)]
            get;
            [DispId(3)]
            set;
        }

        public virtual extern bool IsMouseActive
        {
            [DispId(14)]
            get;
            [DispId(14)]
            set;
        }

        public virtual extern short Size
        {
            [DispId(4)]
            get;
            [DispId(4)]
            set;
        }

        public virtual extern event _AlraraStyleBtnEvents_ClickEventHandler Click;
        public virtual extern event _AlraraStyleBtnEvents_CClickEventHandler CClick;
        public virtual extern event _AlraraStyleBtnEvents_StyleChangedEventHandler StyleChanged;
    }
}
