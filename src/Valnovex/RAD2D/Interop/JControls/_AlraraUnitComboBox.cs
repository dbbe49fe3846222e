/*
 * Dispatch interface of a unit combo box holding double values by int index, plus text commands,
 * an edit field and three preset loaders. Every call goes through IDispatch by the DispId written
 * here. Renumbering one member makes a different control member run, or fails at run time, rather
 * than failing at compile time.
 */
using Valnovex.RAD2D.Interop.JControls;
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

namespace Valnovex.RAD2D.Interop.JControls
{
    [ComImport]
    [Guid("0F3D1D5D-B8E9-11D6-814A-0050DAC52F62")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDispatchable)]
    public interface _AlraraUnitComboBox
    {
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [DispId(16)]
        int AddValue(double dValue);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [DispId(17)]
        double GetValueFromCB(int nIndex);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [DispId(18)]
        int GetCount();
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [DispId(19)]
        int DeleteValue(int nIndex);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [DispId(20)]
        void ResetContent();
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [DispId(23)]
        void AddCommand([MarshalAs(UnmanagedType.BStr)] string lpText);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [DispId(24)]
        void ClearEditField();
        /// <summary>
        /// AddValueInDBUnits takes the same double as AddValue under a different DispId, so the
        /// control, not this interface, decides how each value is read.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [DispId(26)]
        int AddValueInDBUnits(double dValue);
        /// <summary>
        /// The three Load*Defaults calls take no arguments, and each reports its result as a bool,
        /// which IDispatch carries as VARIANT_BOOL.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [DispId(28)]
        bool LoadAngleDefaults();
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [DispId(29)]
        bool LoadDistanceDefaults();
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [DispId(30)]
        bool LoadScalarDefaults();
        /// <summary>
        /// Refresh and ClearEditField take no arguments and return nothing, so their effect shows
        /// only through later calls or events.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [DispId(33)]
        void Refresh();
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [DispId(-552)]
        void AboutBox();
    }
}
