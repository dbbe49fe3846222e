/*
 * Declares a COM dispatch interface for a collection of SimpleDependencyObject items owned by a
 * Sheet. The runtime implements every member through COM interop, dispatching by DispId.
 * Enumeration goes through a custom marshaler, so the collection works with foreach.
 */
namespace Valnovex.RAD2D.Interop.RAD2D
{
    using System;
    using System.Collections;
    using System.Diagnostics.CodeAnalysis;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// Collection of SimpleDependencyObject objects.
    [ComImport]
    [TypeLibType(TypeLibTypeFlags.FDispatchable)]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [Guid("343571FB-102D-11D2-BC8F-080036BACB02")]
    public interface SimpleDependencyObjects : IEnumerable
    {
        /// <summary>
        /// DispId 0 makes the indexer the default member. The index is marshaled as a VARIANT, so
        /// the COM object decides how to interpret it.
        /// </summary>
        [DispId(0x00000000)]
        SimpleDependencyObject this[[In, MarshalAs(UnmanagedType.Struct)] object index]
        {
            [DispId(0x00000000)] 
            [return: MarshalAs(UnmanagedType.Interface)]
            [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// DispId -4 is the standard COM new-enum member. The marshaler wraps the returned
        /// IEnumVARIANT as a .NET IEnumerator. The `new` keyword hides IEnumerable.GetEnumerator.
        /// </summary>
        [DispId(-4)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        [TypeLibFunc(TypeLibFuncFlags.FHidden)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        new IEnumerator GetEnumerator();
        
        [DispId(0x00000003)]
        int Count
        {
            [DispId(0x00000003)] 
            [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
            get;
        }
        
        [DispId(0x0000000a)]
        object Application
        {
            [DispId(0x0000000a)] 
            [return: MarshalAs(UnmanagedType.IDispatch)]
            [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// Parent is typed as Sheet, while Application is exposed only as an untyped IDispatch
        /// object.
        /// </summary>
        [DispId(0x00000004)]
        Sheet Parent
        {
            [DispId(0x00000004)] 
            [return: MarshalAs(UnmanagedType.Interface)]
            [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// Add takes no arguments and returns the created item as an interface pointer.
        /// </summary>
        [DispId(0x00000005)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        SimpleDependencyObject Add();
    }
}
