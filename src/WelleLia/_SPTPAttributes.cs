/*
 * Exposes a COM collection of ISPTPAttribute objects: add an attribute, remove one by a VARIANT
 * index or key, or enumerate them with foreach. The COM object holds the items.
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
    /// ISPTPAttributes_Add passes the attribute by reference, so the caller must supply a variable
    /// that the COM side may replace. Success comes back as a bool.
    /// </summary>
    [Guid("231E13A5-B260-4CA7-8987-FA70C59245EF")]
    [TypeLibType(TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    [ComImport]
    public interface _SPTPAttributes : IEnumerable
    {
        // Methods
        [DispId(1610809345)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        bool ISPTPAttributes_Add([In][Out][MarshalAs(UnmanagedType.Interface)] ref ISPTPAttribute rSPTPAttribute);
        [DispId(1610809346)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void ISPTPAttributes_Remove([In][Out][MarshalAs(UnmanagedType.Struct)] ref object vntIndexKey);
        /// <summary>
        /// Dispatch id -4 and the custom marshaler expose the COM enumerator as an IEnumerator, so
        /// foreach works.
        /// </summary>
        [TypeLibFunc(TypeLibFuncFlags.FHidden)]
        [DispId(-4)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalTypeRef = typeof(EnumeratorToEnumVariantMarshaler))]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        new IEnumerator GetEnumerator();
    }
}
