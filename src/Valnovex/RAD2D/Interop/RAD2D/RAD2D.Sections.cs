/*
 * Declares the dispatch interface for a document's collection of sections. It links back to
 * Document through Parent and hands out Section objects through the indexer or through Add. Unlike
 * the sibling collections, it extends IEnumerable, so managed code can iterate the sections with
 * foreach.
 */
namespace Valnovex.RAD2D.Interop.RAD2D
{
    using System;
    using System.Collections;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// Because this interface inherits IEnumerable, COM interop maps GetEnumerator onto the DispId
    /// -4 enumerator. Each item foreach yields arrives as an object that the caller casts to
    /// Section.
    /// </summary>
    [ComImport, Guid("1CAA8632-186C-11D0-97CE-080036CAF901"), TypeLibType((short) 0x1000), InterfaceType((short) 2)]
    public interface Sections : IEnumerable
    {
        [DispId(-4)]
        object _NewEnum { [DispId(-4), MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(-4), MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(1)]
        object Application { [DispId(1), MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(1), MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(2)]
        RAD2D.Document Parent { [DispId(2), MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(2), MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(3)]
        int Count { [MethodImpl(MethodImplOptions.InternalCall), DispId(3)] get; [DispId(3), MethodImpl(MethodImplOptions.InternalCall)] set; }
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(4)]
        RAD2D.Section Add([MarshalAs(UnmanagedType.Struct)] object Name);
        [DispId(5)]
        RAD2D.Section this[[MarshalAs(UnmanagedType.Struct)] object index] { [DispId(5), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), SpecialName, DispId(0)]
        [return: MarshalAs(UnmanagedType.Interface)]
        RAD2D.Section get__Item([MarshalAs(UnmanagedType.Struct)] object index);
    }
}
