/*
 * Dispatch interface of a unit button holding double values addressed by an int index. Its calls
 * add, delete, count and read back values, clear the list and resize the control. Unlike the style
 * controls, indices and counts here are ints.
 */
using System;
using Valnovex.RAD2D.Interop.JControls;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

namespace Valnovex.RAD2D.Interop.JControls
{
    [ComImport]
    [Guid("0F3D1D54-B8E9-11D6-814A-0050DAC52F62")]
    [TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDispatchable)]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface _AlraraUnitButton
    {
        /// <summary>
        /// DispIds start at 22 here; each must match the control, because dispatch uses only the
        /// number.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [DispId(22)]
        void SizeToContent();
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [DispId(23)]
        void ResetContent();
        /// <summary>
        /// AddValue takes a double and returns an int, the same type that DeleteValue and
        /// GetValueFromLB take as an index.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [DispId(24)]
        int AddValue(double dValue);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [DispId(25)]
        int DeleteValue(int nIndex);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [DispId(26)]
        int GetCount();
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [DispId(27)]
        double GetValueFromLB(int nIndex);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [DispId(-552)]
        void AboutBox();
    }
}
