/*
 * Declares the write-only properties of a COM layout attribute: name, position, width and column
 * name. Each is sent as a VARIANT, so the C# compiler accepts any object and the type is checked
 * on the COM side.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Valnovex.BELTEVIK;

namespace WelleLia
{
    /// <summary>
    /// No getters are declared, so values written through these setters cannot be read back through
    /// this interface.
    /// </summary>
    [Guid("A248454C-1B12-4C11-9192-24F3F656139B")]
    [TypeLibType(TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    [ComImport]
    public interface _SPTPAttribute
    {
        // Properties
        [SpecialName]
        [DispId(1745027073)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void let_ISPTPAttribute_Name([In][MarshalAs(UnmanagedType.Struct)] object p0);
        /// <summary>
        /// Declaration order, not dispatch id, fixes the vtable slot. Position comes second
        /// although its id is higher than Width's, so keep this order.
        /// </summary>
        [SpecialName]
        [DispId(1745027075)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void let_ISPTPAttribute_Position([In][MarshalAs(UnmanagedType.Struct)] object p0);
        [SpecialName]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [DispId(1745027074)]
        void let_ISPTPAttribute_Width([In][MarshalAs(UnmanagedType.Struct)] object p0);
        [DispId(1745027076)]
        [SpecialName]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void let_ISPTPAttribute_ColumnName([In][MarshalAs(UnmanagedType.Struct)] object p0);
    }
}
