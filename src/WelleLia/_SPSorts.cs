/*
 * Exposes a COM collection of ISPSort objects that .NET code can add to, remove from by a VARIANT
 * index or key, and enumerate with foreach. The items live in the COM object.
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
    /// ISPSorts_Add takes the item by reference, so the COM side may replace the caller's
    /// reference. It reports its outcome as a bool.
    /// </summary>
    [Guid("A9056F16-9D4C-47E9-B510-29425E1C74F2")]
    [TypeLibType(TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    [ComImport]
    public interface _SPSorts : IEnumerable
    {
        // Methods
        [DispId(1610809345)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        bool ISPSorts_Add([In][Out][MarshalAs(UnmanagedType.Interface)] ref ISPSort NewObject);
        /// <summary>
        /// The key goes as an in/out VARIANT by reference, so the caller must pass a variable, and
        /// the COM side may overwrite it.
        /// </summary>
        [DispId(1610809346)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void ISPSorts_Remove([In][Out][MarshalAs(UnmanagedType.Struct)] ref object vntIndexKey);
        [DispId(-4)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalTypeRef = typeof(EnumeratorToEnumVariantMarshaler))]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [TypeLibFunc(TypeLibFuncFlags.FHidden)]
        new IEnumerator GetEnumerator();
    }
}
