/*
 * Declares the dispatch interface for the sheets of one section, reached through Section.Sheets.
 * Items come back as Sheet interface pointers, and Add takes an existing Sheet object rather than
 * building one from parameters.
 */
namespace Valnovex.RAD2D.Interop.RAD2D
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComImport, Guid("80B0ED60-189E-11D0-97CE-080036CAF901"), InterfaceType((short) 2), TypeLibType((short) 0x1000)]
    public interface SectionSheets
    {
        /// <summary>
        /// DispId -4 is DISPID_NEWENUM, the standard COM enumerator slot. This interface does not
        /// extend IEnumerable, so foreach is unavailable and callers walk it with Count and the
        /// indexer.
        /// </summary>
        [DispId(-4)]
        object _NewEnum { [DispId(-4), MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(-4), MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(1)]
        object Application { [MethodImpl(MethodImplOptions.InternalCall), DispId(1)] get; [DispId(1), MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(2)]
        RAD2D.Document Parent { [MethodImpl(MethodImplOptions.InternalCall), DispId(2)] get; [DispId(2), MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(3)]
        int Count { [DispId(3), MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(3), MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(4)]
        RAD2D.Sheet this[[MarshalAs(UnmanagedType.Struct)] object index] { [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(4)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        [DispId(5), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void Add([MarshalAs(UnmanagedType.Interface)] RAD2D.Sheet Sheet);
        /// <summary>
        /// DispId 0 marks the default member. Like the DispId 4 indexer, it returns a Sheet for a
        /// VARIANT index, but it reaches the server through a different dispatch id.
        /// </summary>
        [DispId(0), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), SpecialName]
        [return: MarshalAs(UnmanagedType.Interface)]
        RAD2D.Sheet get__Item([MarshalAs(UnmanagedType.Struct)] object index);
    }
}
