/*
 * Declares the dual COM interface for an enumerated attribute list; its one call reads or writes
 * the list through a by-ref cache object.
 */
namespace WelleLia
{
    using System.Runtime.InteropServices;

    [ComImport, Guid("3ACD75A9-98F3-439E-9F39-AD999AE66AEB"), TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
    public interface _SPEnumAttributeList
    {
        [DispId(1610809356)]
        int ReadWriteEnumeratedAttributeList([In, Out, MarshalAs(UnmanagedType.Interface)] ref Valnovex.BELTEVIK.IReadWriteCache RWCache);
    }
}
