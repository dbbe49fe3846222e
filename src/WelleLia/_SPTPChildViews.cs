/*
 * Exposes a COM collection of ISPTPChildView objects: add a view, remove one by a VARIANT index or
 * key, or enumerate them with foreach. The COM object keeps the contents.
 */
using System;
using System.Collections;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.CustomMarshalers;
using Valnovex.BELTEVIK;

namespace WelleLia
{
    /// <summary>
    /// ISPTPChildViews_Add takes the view by reference, so the COM side may replace the caller's
    /// reference. It reports its outcome as a bool.
    /// </summary>
    [Guid("3E1D45DA-820A-4C94-ACC9-46533324F3AA")]
    [TypeLibType(TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    [ComImport]
    public interface _SPTPChildViews : IEnumerable
    {
        // Methods
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [DispId(1610809345)]
        bool ISPTPChildViews_Add([In][Out][MarshalAs(UnmanagedType.Interface)] ref ISPTPChildView rChildView);
        /// <summary>
        /// The key travels as an in/out VARIANT by reference, so pass a variable, not a literal.
        /// </summary>
        [DispId(1610809346)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void ISPTPChildViews_Remove([In][Out][MarshalAs(UnmanagedType.Struct)] ref object vntIndexKey);
        [DispId(-4)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalTypeRef = typeof(EnumeratorToEnumVariantMarshaler))]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [TypeLibFunc(TypeLibFuncFlags.FHidden)]
        new IEnumerator GetEnumerator();
    }
}
