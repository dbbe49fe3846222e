/*
 * Lets .NET code configure a COM table layout. Its name and display style are written as VARIANTs.
 * Its sort list and attribute list are object properties that can be read as ISPSorts and
 * ISPTPAttributes, or replaced with another object.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Valnovex.BELTEVIK;

namespace WelleLia
{
    /// <summary>
    /// set_ and get_ share one dispatch id because they are the by-reference put and the get of the
    /// same property. The setter takes any object and marshals it as IDispatch.
    /// </summary>
    [Guid("C36398A2-3AD8-4461-973B-E870DD57CCB8")]
    [TypeLibType(TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    [ComImport]
    public interface _SPTPLayout
    {
        // Properties
        [SpecialName]
        [DispId(1745027075)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void set_ISPTPLayout_Sort([In][MarshalAs(UnmanagedType.IDispatch)] object p0);
        [SpecialName]
        [DispId(1745027075)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        ISPSorts get_ISPTPLayout_Sort();
        /// <summary>
        /// Attributes follows the same pattern as Sort: a by-reference put marshaled as IDispatch,
        /// paired with a typed getter under the same dispatch id.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [DispId(1745027074)]
        [SpecialName]
        void set_ISPTPLayout_Attributes([In][MarshalAs(UnmanagedType.IDispatch)] object p0);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [SpecialName]
        [DispId(1745027074)]
        [return: MarshalAs(UnmanagedType.Interface)]
        ISPTPAttributes get_ISPTPLayout_Attributes();
        /// <summary>
        /// let_ members are by-value property puts, and no getter is declared for them here.
        /// </summary>
        [DispId(1745027073)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [SpecialName]
        void let_ISPTPLayout_DisplayStyle([In][MarshalAs(UnmanagedType.Struct)] object p0);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [SpecialName]
        [DispId(1745027072)]
        void let_ISPTPLayout_Name([In][MarshalAs(UnmanagedType.Struct)] object p0);
    }
}
