/*
 * Declares the COM dual interface for a filter collection. Its one member exchanges the collection
 * with a read-write cache and a data pile, both passed by reference, and returns a VARIANT as
 * object.
 */
using System;
using System.CodeDom.Compiler;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.CustomMarshalers;

namespace WelleLia
{
    [Guid("26BF362E-2800-41D6-B46E-56289EAF0D23"), ComImport, TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
    public interface _SPFilters
    {
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(0x60030010)][return: MarshalAs(UnmanagedType.Struct)]
        object ReadWriteFilters([MarshalAs(UnmanagedType.Interface), In, Out] ref Valnovex.BELTEVIK.IReadWriteCache RWCache, [MarshalAs(UnmanagedType.Interface), In, Out] ref Valnovex.BELTEVIK.ISPDataPile Dp);
    }
}
