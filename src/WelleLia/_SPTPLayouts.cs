/*
 * Lets .NET code manage a COM collection of ISPTPLayout objects tied to named views. Callers can
 * add or remove a layout and optionally name the view, enumerate the layouts, look them up by
 * view, layout name and usage, and write back an edited layout for a view. Every argument goes by
 * reference, so callers pass variables that the COM side may change.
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
    /// ISPTPLayouts_Add takes the layout and an optional view name, both by reference, and reports
    /// its outcome as a bool.
    /// </summary>
    [Guid("DC6BE173-9DC5-46DD-831F-B82B7F71F81D")]
    [TypeLibType(TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    [ComImport]
    public interface _SPTPLayouts : IEnumerable
    {
        // Methods
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [DispId(1610809348)]
        bool ISPTPLayouts_Add([In][Out][MarshalAs(UnmanagedType.Interface)] ref ISPTPLayout rSPTPLayout, [In][Out][Optional][MarshalAs(UnmanagedType.BStr)] ref string ViewName);
        /// <summary>
        /// Remove takes the key as an in/out VARIANT plus an optional view name, and both are
        /// passed by reference.
        /// </summary>
        [DispId(1610809350)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void ISPTPLayouts_Remove([In][Out][MarshalAs(UnmanagedType.Struct)] ref object vntIndexKey, [In][Out][Optional][MarshalAs(UnmanagedType.BStr)] ref string ViewName);
        [TypeLibFunc(TypeLibFuncFlags.FHidden)]
        [DispId(-4)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalTypeRef = typeof(EnumeratorToEnumVariantMarshaler))]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        new IEnumerator GetEnumerator();
        /// <summary>
        /// GetLayouts returns nothing, so whatever it produces comes back through its ref arguments
        /// or stays inside the COM object. ViewName is required, while LayoutName and Usage are
        /// optional.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [DispId(1610809353)]
        void ISPTPLayouts_GetLayouts([In][Out][MarshalAs(UnmanagedType.BStr)] ref string ViewName, [In][Out][Optional][MarshalAs(UnmanagedType.BStr)] ref string LayoutName, [In][Out][Optional] ref int Usage);
        /// <summary>
        /// Update takes the view name and the layout by reference and reports its outcome as a
        /// bool, so check the result before assuming the layout was stored.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [DispId(1610809354)]
        bool ISPTPLayouts_Update([In][Out][MarshalAs(UnmanagedType.BStr)] ref string ViewName, [In][Out][MarshalAs(UnmanagedType.Interface)] ref ISPTPLayout Layout);
    }
}
