/*
 * Declares a dispatch interface for the set of filters applied to what the user can pick: Add puts
 * a filter value in, Clear empties the set, Count and two indexers read it back, and Type carries
 * an ObjectType value. Filters and items cross as VARIANTs, so nothing checks their type on the
 * managed side.
 */
namespace Valnovex.RAD2D.Interop.RAD2D
{
    using System;
    using System.Runtime.InteropServices;
    using System.Runtime.CompilerServices;
    using System.Collections;

    [Guid("81EBE242-2E05-11D1-BF36-080036E87B02")]
    [ComImport()]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [TypeLibType(TypeLibTypeFlags.FDispatchable)]
    public interface LocateFilter : System.Collections.IEnumerable
    {
        /// <summary>
        /// Unlike Lines2d, the enumerator at dispatch ID -4 is exposed as a raw IUnknown property
        /// with no custom marshaler, so reading it yields the COM enumerator object itself rather
        /// than a managed IEnumerator.
        /// </summary>
        [DispId(-4)]
        object _NewEnum
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(-4)]
            [return: MarshalAs(UnmanagedType.IUnknown)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(-4)]
            [param: MarshalAs(UnmanagedType.IUnknown)]
            set;
        }

        [DispId(1)]
        object Application
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1)]
            [return: MarshalAs(UnmanagedType.IDispatch)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1)]
            [param: MarshalAs(UnmanagedType.IDispatch)]
            set;
        }

        [DispId(2)]
        int Count
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(2)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(2)]
            set;
        }

        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
        [DispId(3)]
        void Add([MarshalAs(UnmanagedType.Struct)] object Filter);
        
        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
        [DispId(4)]
        void Clear();
        
        /// <summary>
        /// Two read paths share the VARIANT index. get__Item holds dispatch ID 0, the default
        /// member, while the C# indexer below calls dispatch ID 5, so the two reach different
        /// members of the application's object.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
        [DispId(0)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object get__Item([MarshalAs(UnmanagedType.Struct)] object index);
        
        [DispId(5)]
        object this[[MarshalAs(UnmanagedType.Struct)] object index]
        {
            [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
            [DispId(5)]
            [return: MarshalAs(UnmanagedType.Struct)]
            get;
        }
        
        [DispId(6)]
        ObjectType Type
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(6)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(6)]
            set;
        }
    }
}
