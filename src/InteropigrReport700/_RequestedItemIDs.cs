/*
 * Declares the COM dual interface for a collection of requested item IDs. Callers add entries by
 * ID string, remove them by index or key, and enumerate them with foreach.
 */
namespace InteropigrReport700
{
    using System;
    using System.Collections;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.CustomMarshalers;
    using System.Security.Permissions;

    [ComImport, Guid("1C542A7C-EB6E-4173-8535-B48A79A5F0A4"), TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface _RequestedItemIDs : IEnumerable
    {
        /// <summary>
        /// sID is passed by reference and defaults to an empty string when omitted. The call
        /// returns the RequestedItemID object it added.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(0x60030001)]
        RequestedItemID Add([Optional, DefaultParameterValue(""), In, Out, MarshalAs(UnmanagedType.BStr)] ref string sID);
        [DispId(0x60030002)]
        void Remove([In, Out, MarshalAs(UnmanagedType.Struct)] ref object vntIndexKey);
        /// <summary>
        /// DispId -4 is the standard COM new-enum member. The custom marshaler adapts the returned
        /// enumerator so it can be used as an IEnumerator.
        /// </summary>
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        [TypeLibFunc(TypeLibFuncFlags.FHidden), DispId(-4)]
        new IEnumerator GetEnumerator();
    }
}
