/*
 * Declares the dual COM interface for one enumerated attribute, which exchanges its data with a
 * cache object passed by ref.
 */
namespace WelleLia
{
    using System.Runtime.InteropServices;

    [ComImport, TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable), Guid("1C773765-4388-4F5F-81A5-AAC6B152F234")]
    public interface _SPEnumAttribute
    {
        /// <summary>
        /// p0 goes in by value as a VARIANT, and no get accessor is declared.
        /// </summary>
        [DispId(1745027075)]
        void let_ISPEnumeratedAttribute_ListName([In, MarshalAs(UnmanagedType.Struct)] object p0);
        [DispId(1610809354)]
        int ReadWriteEnumeratedAttribute([In, Out, MarshalAs(UnmanagedType.Interface)] ref Valnovex.BELTEVIK.IReadWriteCache RWCache);
    }
}
