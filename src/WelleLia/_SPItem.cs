/*
 * Declares the COM dual interface for deleting or committing a single item; both calls run in the
 * COM object and return an int. bPermanent passes by reference, so the COM side can change the
 * caller's flag.
 */
using System;
using System.CodeDom.Compiler;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.CustomMarshalers;

namespace WelleLia
{
    [Guid("ECB59077-67E0-4FF9-92A6-1E8BD9BD0CDF"), ComImport, TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
    public interface _SPItem
    {
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(0x6003000e)]
        int ISPItem_Delete([In, Out] ref bool bPermanent);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(0x6003000f)]
        int ISPItem_Commit();
    }
}
