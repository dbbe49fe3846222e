/*
 * Lets .NET code drive a COM collection of ISPPropertiedItem objects: add an item with an optional
 * string key, fetch or remove one by a VARIANT index or key, and walk the collection with foreach.
 * Every method is implemented by the runtime, so each call goes straight to the COM object, which
 * holds all of the collection's state.
 */
using System;
using System.Collections;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.CustomMarshalers;
using InteropISPPropertyInf;

namespace WelleLia
{
    /// <summary>
    /// In a ComImport interface the order of declaration fixes the vtable slots, so reordering or
    /// inserting members breaks early-bound calls even when the dispatch ids stay correct.
    /// </summary>
    [Guid("D7C5916D-B507-4502-90EA-88D7AC35DF06")]
    [TypeLibType(TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    [ComImport]
    public interface _SPPropertiedItems : IEnumerable
    {
        // Methods
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(1610809348)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        ISPPropertiedItem Add([In][MarshalAs(UnmanagedType.Interface)] ISPPropertiedItem PropItem, [In][Optional][MarshalAs(UnmanagedType.BStr)] string sKey);
        /// <summary>
        /// vntIndexKey is sent as a VARIANT, so the C# compiler accepts a number, a string or any
        /// other object here, and the COM side decides what it accepts.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [DispId(1610809349)]
        void Remove([In][MarshalAs(UnmanagedType.Struct)] object vntIndexKey);
        /// <summary>
        /// Dispatch id -4 is the id COM reserves for enumeration. The custom marshaler wraps the
        /// returned IEnumVARIANT as an IEnumerator, which is what foreach uses.
        /// </summary>
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalTypeRef = typeof(EnumeratorToEnumVariantMarshaler))]
        [TypeLibFunc(TypeLibFuncFlags.FHidden)]
        [DispId(-4)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        new IEnumerator GetEnumerator();

        /// <summary>
        /// Same signature as Add, but with its own dispatch id and vtable slot. The COM object
        /// decides whether the two behave alike.
        /// </summary>
        [DispId(1610809352)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        ISPPropertiedItem ISPPropertiedItems_Add([In][MarshalAs(UnmanagedType.Interface)] ISPPropertiedItem PropItem, [In][Optional][MarshalAs(UnmanagedType.BStr)] string sKey);

        [SpecialName]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(1745027074)]
        ISPPropertiedItem get_ISPPropertiedItems_Item([In][MarshalAs(UnmanagedType.Struct)] object vntIndexKey);
        [DispId(1610809353)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void ISPPropertiedItems_Remove([In][MarshalAs(UnmanagedType.Struct)] object vntIndexKey);
    }
}
