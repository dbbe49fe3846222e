/*
 * Declares the COM dual interface for an item collection with add, copy, remove and update calls.
 * The runtime forwards each call to the COM object in the order its vtable expects.
 */
using System;
using System.CodeDom.Compiler;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.CustomMarshalers;

namespace WelleLia
{
    [Guid("2BF92977-414C-46DC-AD3A-7E82E1C7FB69"), TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable), ComImport]
    public interface _SPItems
    {
        /// <summary>
        /// The existing item and the optional BSTR key both travel by reference, so the COM side
        /// may rewrite either caller variable.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(0x60030009)][return: MarshalAs(UnmanagedType.Interface)]
        Valnovex.BELTEVIK.ISPItem ISPItems_Add([MarshalAs(UnmanagedType.Interface), In, Out] ref Valnovex.BELTEVIK.ISPItem ExistingItem, [MarshalAs(UnmanagedType.BStr), In, Out, Optional] ref string sKey);
        [DispId(0x6003000a), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)][return: MarshalAs(UnmanagedType.Interface)]
        Valnovex.BELTEVIK.ISPItems ISPItems_Copy();
        /// <summary>
        /// vntIndexKey goes as a VARIANT, so the caller chooses its type. In Update the same
        /// argument is optional.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(0x6003000d)]
        int ISPItems_Remove([MarshalAs(UnmanagedType.Struct), In, Out] ref object vntIndexKey);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(0x6003000e)]
        int ISPItems_Update([MarshalAs(UnmanagedType.Struct), In, Out, Optional] ref object vntIndexKey);
    }
}
