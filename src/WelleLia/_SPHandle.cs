/*
 * Declares the COM dual interface for a handle that exposes one SPItems property. Its getter and
 * setter share a DispId, so COM sees them as a single property.
 */
using System;
using System.CodeDom.Compiler;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.CustomMarshalers;

namespace WelleLia
{
    [Guid("C3AD288A-A308-435E-906F-E24B95A58F34"), ComImport, TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
    public interface _SPHandle
    {
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), SpecialName, DispId(0x68030000)][return: MarshalAs(UnmanagedType.Interface)]
        SPItems get_SPItems();
        /// <summary>
        /// The setter takes its value by reference, so the COM side may replace the caller's
        /// variable.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(0x68030000), SpecialName]
        void set_SPItems([MarshalAs(UnmanagedType.Interface), In, Out] ref SPItems p0);
    }
}
