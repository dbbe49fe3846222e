/*
 * Exposes a COM collection of SPSourceDestRel objects: add one, remove one by a VARIANT index or
 * key, or enumerate them with foreach. The COM object keeps the contents.
 */
using System;
using System.Collections;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.CustomMarshalers;

namespace WelleLia
{
    /// <summary>
    /// Add takes the relationship by reference and returns a bool, so the COM side may swap the
    /// caller's reference and signals its outcome through the result.
    /// </summary>
    [Guid("54AC518E-19C5-4BE5-814E-C73776DD5709")]
    [TypeLibType(TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    [ComImport]
    public interface _SPSourceDestRels : IEnumerable
    {
        // Methods
        [DispId(1610809345)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        bool Add([In][Out][MarshalAs(UnmanagedType.Interface)] ref SPSourceDestRel Rel);
        [DispId(1610809346)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void Remove([In][Out][MarshalAs(UnmanagedType.Struct)] ref object vntIndexKey);
        /// <summary>
        /// Dispatch id -4 and the custom marshaler together turn the COM enumerator into an
        /// IEnumerator for foreach.
        /// </summary>
        [DispId(-4)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalTypeRef = typeof(EnumeratorToEnumVariantMarshaler))]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [TypeLibFunc(TypeLibFuncFlags.FHidden)]
        new IEnumerator GetEnumerator();
    }
}
