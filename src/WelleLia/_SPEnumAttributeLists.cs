/*
 * Declares the dual COM interface for the collection of enumerated attribute lists. HasChanged
 * takes an index or key and an action as in/out VARIANTs, and the other call exchanges the lists
 * with a cache object.
 */
namespace WelleLia
{
    using System.Runtime.InteropServices;

    [ComImport, TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable), Guid("909C50E4-BCF9-407F-BD4A-73EE5AEC0600")]
    public interface _SPEnumAttributeLists
    {
        [DispId(1610809350)]
        void HasChanged([In, Out, MarshalAs(UnmanagedType.Struct)] ref object IndexOrKey, [In, Out, MarshalAs(UnmanagedType.Struct)] ref object Action);
        [DispId(1610809358)]
        int ReadWriteEnumeratedAttributesLists([In, Out, MarshalAs(UnmanagedType.Interface)] ref Valnovex.BELTEVIK.IReadWriteCache RWCache);
    }
}
