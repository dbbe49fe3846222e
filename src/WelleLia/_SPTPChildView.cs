/*
 * Declares the write-only properties of a COM child view, namely item type, name and view id, each
 * sent as a VARIANT whose type only the COM side checks.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Valnovex.BELTEVIK;

namespace WelleLia
{
    /// <summary>
    /// Only let_ setters are declared, so none of these values can be read back through this
    /// interface.
    /// </summary>
    [Guid("AD9DD55F-EFA1-4BC8-9491-25F8F6CC9320")]
    [TypeLibType(TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    [ComImport]
    public interface _SPTPChildView
    {
        // Properties
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [SpecialName]
        [DispId(1745027073)]
        void let_ISPTPChildView_ItemType([In][MarshalAs(UnmanagedType.Struct)] object p0);
        /// <summary>
        /// Name has a lower dispatch id than ItemType yet is declared second. The vtable follows
        /// declaration order, so do not re-sort these members by id.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [SpecialName]
        [DispId(1745027072)]
        void let_ISPTPChildView_Name([In][MarshalAs(UnmanagedType.Struct)] object p0);
        [SpecialName]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [DispId(1745027074)]
        void let_ISPTPChildView_ViewID([In][MarshalAs(UnmanagedType.Struct)] object p0);
    }
}
