/*
 * Declares the COM dual interface for adding an enumerated attribute and for exchanging enumerated
 * attributes with a read-write cache. The runtime supplies every body and forwards each call to
 * the COM object.
 */
namespace WelleLia
{
    using System;
    using System.CodeDom.Compiler;
    using System.Diagnostics.CodeAnalysis;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.CustomMarshalers;


    [Guid("85EFE6EE-6D61-4797-86E2-F6C90B983FA9"), ComImport, TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
    public interface _SPEnumAttributes
    {
        /// <summary>
        /// The existing attribute and the optional BSTR key both pass by reference, so the COM side
        /// may replace either caller variable.
        /// </summary>
        [DispId(0x60030008), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)][return: MarshalAs(UnmanagedType.Interface)]
        Valnovex.BELTEVIK.ISPEnumeratedAttribute ISPEnumeratedAttributes_AddItem([MarshalAs(UnmanagedType.Interface), In, Out] ref Valnovex.BELTEVIK.ISPEnumeratedAttribute ExistingItem, [MarshalAs(UnmanagedType.BStr), In, Out, Optional] ref string sKey);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60030009)]
        int ReadWriteEnumeratedAttributes([MarshalAs(UnmanagedType.Interface), In, Out] ref Valnovex.BELTEVIK.IReadWriteCache RWCache);
    }
}
