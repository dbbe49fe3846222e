/*
 * Declares the COM dual interface for a keyed collection of handles that can be added to, removed
 * from and enumerated. Because it extends IEnumerable, foreach over the COM object works through
 * the redeclared GetEnumerator.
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
    [Guid("A7519B3F-C33C-4950-9BC7-14138FE4175B"), TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable), ComImport]
    public interface _SPHandles : IEnumerable
    {
        /// <summary>
        /// The key, the SPItems and the optional sKey all pass by reference as BSTRs or interfaces.
        /// The call returns an SPHandle.
        /// </summary>
        [DispId(0x60030001), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)][return: MarshalAs(UnmanagedType.Interface)]
        SPHandle Add([MarshalAs(UnmanagedType.BStr), In, Out] ref string Key, [MarshalAs(UnmanagedType.Interface), In, Out] ref SPItems SPItems, [MarshalAs(UnmanagedType.BStr), In, Out, Optional] ref string sKey);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(0x60030002)]
        void Remove([MarshalAs(UnmanagedType.Struct), In, Out] ref object vntIndexKey);
        /// <summary>
        /// DispId -4 is the standard new-enumerator slot. The custom marshaler turns the
        /// IEnumVARIANT returned by the COM object into a .NET IEnumerator.
        /// </summary>
        [TypeLibFunc(TypeLibFuncFlags.FHidden), DispId(-4), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)][return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalTypeRef = typeof(EnumeratorToEnumVariantMarshaler))]
        new IEnumerator GetEnumerator();
    }
}
