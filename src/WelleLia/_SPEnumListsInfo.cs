/*
 * Declares the COM dual interface for enumerated attribute list information: one call with no
 * arguments, and one call that exchanges the data with a read-write cache.
 */
namespace WelleLia
{
    using System;
    using System.CodeDom.Compiler;
    using System.Diagnostics.CodeAnalysis;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.CustomMarshalers;

    [Guid("99443708-554C-428F-BD54-8FD1676DD4B6"), ComImport, TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
    public interface _SPEnumListsInfo
    {
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60030007)]
        void ISPEnumAttListsInfo_GetLists();
        /// <summary>
        /// RWCache passes both in and out, so after the call the variable may point at a different
        /// cache object.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x6003000a)]
        int ReadWriteEnumAttListsInfo([MarshalAs(UnmanagedType.Interface), In, Out] ref Valnovex.BELTEVIK.IReadWriteCache RWCache);
    }
}
