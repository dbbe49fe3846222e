/*
 * Declares a hidden COM interface for an electrical item that wraps a design item. It reports
 * which attributes differ from their original values and can restore those values, and it exposes
 * the user's rights and the last error message. Calls go straight to the COM object through the
 * interface's vtable.
 */
namespace InteropSPELWrappers {
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    using Valnovex.BELTEVIK;

    [TypeLibType(TypeLibTypeFlags.FHidden)]
    [Guid("5748678D-AA9A-11D5-B4C8-00D0B74E2A70")]
    [ComImport]
    public interface SPElectItem___v0 {
        /// <summary>
        /// Placeholder members reserve vtable slots so that later members keep the positions the
        /// COM object expects. Removing or reordering any member shifts every later call onto the
        /// wrong function.
        /// </summary>
        [SpecialName]
        void _VtblGap7_6();

        [DispId(1745027084)]
        ISPItem WrappedSPItem { get; set; }

        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809359)]
        void RestoreOriginalValues();

        /// <summary>
        /// vNewValue and objOrigAttributes are passed by reference, so the COM side may replace
        /// either one before returning its int result.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809360)]
        int attributeChanged(
            [In, MarshalAs(UnmanagedType.Interface)] ISPAttribute objAttribute,
            [In, Out, MarshalAs(UnmanagedType.Struct)] ref object vNewValue,
            [In, Out, MarshalAs(UnmanagedType.Interface)] ref ISPAttributes objOrigAttributes);

        [SpecialName]
        void _VtblGap17_6();

        [DispId(1745027101)]
        SPUserRightsValue UserRightValue { get; }

        [SpecialName]
        void _VtblGap24_6();

        [DispId(1745027114)]
        string LastErrorMessage { [MethodImpl(MethodImplOptions.InternalCall), DispId(1745027114)] [return: MarshalAs(UnmanagedType.BStr)] get; }

        [SpecialName]
        void _VtblGap31_6();

        /// <summary>
        /// vOriginalValue is passed by reference so the COM side can fill it in, and iOriginalIndex
        /// is Optional, so callers may leave it out.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809400)]
        bool IsAttributeChanged(
            [In, MarshalAs(UnmanagedType.BStr)] string strAttrName,
            [In, Out, MarshalAs(UnmanagedType.Struct)] ref object vOriginalValue,
            [In, Out, Optional] ref int iOriginalIndex);

        [SpecialName]
        void _VtblGap38_6();

        [DispId(1745027142)]
        ISPItem OriginalISPItem { [MethodImpl(MethodImplOptions.InternalCall), DispId(1745027142)] [return: MarshalAs(UnmanagedType.Interface)] get; }
    }
}
