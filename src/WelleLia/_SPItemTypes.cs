/*
 * Declares the COM dual interface for a collection of item types. It loads items, optionally by
 * name, adds, removes and updates entries with database flags, supports foreach, and fetches one
 * entry by key. The add, remove and update calls return a bool from the COM object, and
 * GetEnumerator bridges its IEnumVARIANT to IEnumerator.
 */
using System;
using System.CodeDom.Compiler;
using System.Collections;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.CustomMarshalers;

namespace WelleLia
{
    [Guid("A9BF8817-476F-427E-BBF2-F298DFC0C239"), TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable), ComImport]
    public interface _SPItemTypes : IEnumerable
    {
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(0x60030002)]
        void ISPItemTypes_GetItems([MarshalAs(UnmanagedType.BStr), In, Out, Optional] ref string strItemName);
        /// <summary>
        /// GenerateAtts defaults to true when omitted. CommitFlag passes by reference, so the COM
        /// side can change it.
        /// </summary>
        [DispId(0x60030003), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        bool ISPItemTypes_Add([MarshalAs(UnmanagedType.Interface), In, Out] ref Valnovex.BELTEVIK.ISPItemType NewObject, [In, Out] ref Valnovex.BELTEVIK.DBFlag CommitFlag, [In] bool GenerateAtts = true);
        /// <summary>
        /// bFlag defaults to the DBFlag value 0 when omitted. vntIndexKey is a VARIANT whose type
        /// the caller chooses.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(0x60030009)]
        bool ISPItemTypes_Remove([MarshalAs(UnmanagedType.Struct), In, Out] ref object vntIndexKey, [In] Valnovex.BELTEVIK.DBFlag bFlag = 0);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(0x6003000a)]
        bool ISPItemTypes_Update([MarshalAs(UnmanagedType.Interface), In, Out] ref Valnovex.BELTEVIK.ISPItemType Item);
        [DispId(-4), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), TypeLibFunc(TypeLibFuncFlags.FHidden)][return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalTypeRef = typeof(EnumeratorToEnumVariantMarshaler))]
        new IEnumerator GetEnumerator();
        /// <summary>
        /// AddItemTypes takes the concrete SPItemType class by reference, while ISPItemTypes_Add
        /// takes the ISPItemType interface plus a commit flag.
        /// </summary>
        [DispId(0x60030010), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        bool AddItemTypes([MarshalAs(UnmanagedType.Interface), In, Out] ref SPItemType NewObject);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(0x60030011)][return: MarshalAs(UnmanagedType.Interface)]
        Valnovex.BELTEVIK.ISPItemType ItemNoLoad([MarshalAs(UnmanagedType.Struct), In, Out] ref object vntIndexKey);
    }
}
