/*
 * Declares a single write-only property on a COM sort object, which takes the sort's attribute
 * name as a VARIANT.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace WelleLia
{
    /// <summary>
    /// Only a let_ setter is declared, so the name cannot be read back through this interface.
    /// </summary>
    [Guid("80A7669F-2BDC-4153-B3EF-1E6D589710CB")]
    [TypeLibType(TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    [ComImport]
    public interface _SPSort
    {
        // Properties
        [DispId(1745027073)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [SpecialName]
        void let_ISPSort_AttributeName([In][MarshalAs(UnmanagedType.Struct)] object p0);
    }
}
