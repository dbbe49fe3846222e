/*
 * Calling new on this class asks COM to create the object under its class id, and throws a
 * COMException if nothing is registered there. Each virtual extern method has no managed body: the
 * runtime forwards it to the control under its DispId. The methods address entries by an int
 * index, each entry pairing an IDispatch bitmap with a BSTR tooltip. Per-index enabled, visible
 * and selected states can also be set or read.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

namespace Valnovex.RAD2D.Interop.JControls
{
    /// <summary>
    /// Creatable coclass for the button gallery. Its events are sourced from
    /// _AlraraButtonGalleryBtnEvents, and the list string again ends with a double null.
    /// </summary>
    [ComImport]
    [Guid("0F3D1D5C-B8E9-11D6-814A-0050DAC52F62")]
    [TypeLibType(TypeLibTypeFlags.FCanCreate | TypeLibTypeFlags.FControl)]
    [ComSourceInterfaces("Valnovex.RAD2D.Interop.JControls._AlraraButtonGalleryBtnEvents\0\0")]
    [ClassInterface(ClassInterfaceType.None)]
    public class igrButtonGalleryBtnClass : _AlraraButtonGalleryBtn, igrButtonGalleryBtn, _AlraraButtonGalleryBtnEvents_Event
    {
        /// <summary>
        /// Add and Insert take the same bitmap and tooltip pair, and Insert also takes an int
        /// index; both return an int.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [DispId(7)]
        public virtual extern int Add([MarshalAs(UnmanagedType.IDispatch)] object lpBitmap, [MarshalAs(UnmanagedType.BStr)] string lpToolTip);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [DispId(8)]
        public virtual extern int Insert(int nIndex, [MarshalAs(UnmanagedType.IDispatch)] object lpBitmap, [MarshalAs(UnmanagedType.BStr)] string lpToolTip);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [DispId(9)]
        public virtual extern int Remove(int nIndex);
        /// <summary>
        /// SetAt takes an index plus the same pair and reports its result as a bool, carried as
        /// VARIANT_BOOL.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [DispId(10)]
        public virtual extern bool SetAt(int nIndex, [MarshalAs(UnmanagedType.IDispatch)] object lpBitmap, [MarshalAs(UnmanagedType.BStr)] string lpToolTip);
        /// <summary>
        /// SetEnable/IsEnabled and SetVisible/IsVisible are setter and getter pairs on the same
        /// index; IsSelected has no setter in this class.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [DispId(11)]
        public virtual extern void SetEnable(int nIndex, bool bEnabled);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [DispId(12)]
        public virtual extern bool IsEnabled(int nIndex);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [DispId(13)]
        public virtual extern bool IsVisible(int nIndex);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [DispId(14)]
        public virtual extern void SetVisible(int nIndex, bool bVisible);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [DispId(15)]
        public virtual extern bool IsSelected(int nIndex);
        /// <summary>
        /// GetBitmap's StdPicture comes back inside a runtime callable wrapper, and the COM object
        /// stays alive until that wrapper is released or collected.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [DispId(16)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern stdole.StdPicture GetBitmap(int nIndex);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [DispId(17)]
        public virtual extern void RemoveAll();
        /// <summary>
        /// SizeToContent also exists on igrButtonClass, but there under DispId 5 rather than 18, so
        /// the ids are not interchangeable.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [DispId(18)]
        public virtual extern void SizeToContent();
        /// <summary>
        /// GetToolTip's BSTR result is copied into a managed string and freed by the marshaler.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [DispId(19)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string GetToolTip(int nIndex);
        /// <summary>
        /// -552 is the standard OLE DISPID_ABOUTBOX.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [DispId(-552)]
        public virtual extern void AboutBox();
    }
}
