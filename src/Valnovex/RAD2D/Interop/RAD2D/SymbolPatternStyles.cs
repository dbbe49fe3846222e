/*
 * Wraps the COM collection of symbol pattern styles. It covers count, owner, application, adding
 * by name and parent name, removing by name, and two indexed lookups. The interface inherits
 * IEnumerable, and _NewEnum holds the standard DispId -4 new-enum slot a dispatch collection
 * enumerates through.
 */
namespace Valnovex.RAD2D.Interop.RAD2D
{
    using System.Runtime.InteropServices;
    using System.Runtime.CompilerServices;
    using System;
    using System.Collections;

    [ComImport, TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FHidden), Guid("EAF591D5-22E4-11D0-A1F5-08003652D602"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface SymbolPatternStyles : IEnumerable
    {
        [DispId(-4)]
        object _NewEnum { [MethodImpl(MethodImplOptions.InternalCall), DispId(-4)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(-4)] set; }
        [DispId(1)]
        int Count { [MethodImpl(MethodImplOptions.InternalCall), DispId(1)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(1)] set; }
        [DispId(2)]
        object Parent { [MethodImpl(MethodImplOptions.InternalCall), DispId(2)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(2)] set; }
        [DispId(3)]
        object Application { [MethodImpl(MethodImplOptions.InternalCall), DispId(3)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(3)] set; }
        /// <summary>
        /// Returns the new style as an interface. The Parent argument here is a string naming a
        /// parent style; it is unrelated to the collection's Parent property of the same name.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(4)]
        [return: MarshalAs(UnmanagedType.Interface)]
        SymbolPatternStyle Add([MarshalAs(UnmanagedType.BStr)] string Name, [MarshalAs(UnmanagedType.BStr)] string Parent);
        /// <summary>
        /// Removal works by name only, unlike lookup, which accepts a VARIANT.
        /// </summary>
        [DispId(5), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void Remove([MarshalAs(UnmanagedType.BStr)] string Name);
        /// <summary>
        /// There are two lookups: this indexer at DispId 6 and get__Item at DispId 0, the dispatch
        /// default member. Both take a VARIANT index, so an int or a string passes through with its
        /// own type.
        /// </summary>
        [DispId(6)]
        SymbolPatternStyle this[[MarshalAs(UnmanagedType.Struct)] object index] { [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(6)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        [SpecialName, DispId(0), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        SymbolPatternStyle get__Item([MarshalAs(UnmanagedType.Struct)] object index);
    }

}
