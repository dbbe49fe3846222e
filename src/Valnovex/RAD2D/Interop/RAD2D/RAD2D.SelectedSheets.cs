/*
 * Declares the dispatch interface for the sheets selected in a sheet window. Parent leads to a
 * SheetWindow rather than a Document. The collection declares no Add or Remove, only Count and
 * indexed access to Sheet objects.
 */
namespace Valnovex.RAD2D.Interop.RAD2D
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [TypeLibType((short) 0x1000), ComImport, Guid("1140E291-1BA3-11D0-97CE-080036CAF901"), InterfaceType((short) 2)]
    public interface SelectedSheets
    {
        /// <summary>
        /// The DispId -4 enumerator is exposed only as a plain object, and the interface does not
        /// extend IEnumerable. Walking the selection therefore means pairing Count with the
        /// indexer.
        /// </summary>
        [DispId(-4)]
        object _NewEnum { [DispId(-4), MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(-4), MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(1)]
        RAD2D.SheetWindow Parent { [MethodImpl(MethodImplOptions.InternalCall), DispId(1)] get; [DispId(1), MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(2)]
        object Application { [MethodImpl(MethodImplOptions.InternalCall), DispId(2)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(2)] set; }
        [DispId(3)]
        int Count { [DispId(3), MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(3), MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(4)]
        RAD2D.Sheet this[[MarshalAs(UnmanagedType.Struct)] object index] { [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(4)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), SpecialName, DispId(0)]
        [return: MarshalAs(UnmanagedType.Interface)]
        RAD2D.Sheet get__Item([MarshalAs(UnmanagedType.Struct)] object index);
    }
}
