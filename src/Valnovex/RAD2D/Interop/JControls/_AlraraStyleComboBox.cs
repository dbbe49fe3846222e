/*
 * Dispatch interface of a style combo box holding styles, each added as an int id with an
 * IDispatch bitmap and a BSTR name. Its members resemble those of _AlraraStyleBtn but sit under
 * other DispIds and another interface id. Code written against one interface therefore cannot
 * reach the other through a cast.
 */
using System;
using Valnovex.RAD2D.Interop.JControls;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

namespace Valnovex.RAD2D.Interop.JControls
{
    [ComImport]
    [Guid("0F3D1D66-B8E9-11D6-814A-0050DAC52F62")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDispatchable)]
    public interface _AlraraStyleComboBox
    {
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [DispId(3)]
        short AddStyle(int nStyleID, [MarshalAs(UnmanagedType.IDispatch)] object lpBitmap, [MarshalAs(UnmanagedType.BStr)] string styleName);
        /// <summary>
        /// Indices and counts are shorts, so positions above 32767 cannot be expressed.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [DispId(4)]
        short DeleteStyle(short nIndex);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [DispId(5)]
        bool ReplaceStyle(short nIndex, int nStyleID, [MarshalAs(UnmanagedType.IDispatch)] object lpBitmap, [MarshalAs(UnmanagedType.BStr)] string styleName);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [DispId(6)]
        short GetCount();
        /// <summary>
        /// GetStyleFromCB turns a short index into an int, the same id type AddStyle takes.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [DispId(7)]
        int GetStyleFromCB(short nIndex);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [DispId(8)]
        void ResetContent();
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [DispId(9)]
        bool AddNoStyle();
        /// <summary>
        /// Stock About box id, as on the other controls.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [DispId(-552)]
        void AboutBox();
    }
}
