/*
 * Declares a dispatch list of located nodes, the list type that LocateTree returns for children
 * and leaves. Each item comes back as a late-bound IDispatch object, with Count and the raw
 * enumerator alongside.
 */
namespace Valnovex.RAD2D.Interop.RAD2D
{
    using System;
    using System.Runtime.InteropServices;
    using System.Runtime.CompilerServices;
    using System.Collections;

    [Guid("0943E500-2F68-11D1-BF39-080036E87B02")]
    [ComImport()]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [TypeLibType(TypeLibTypeFlags.FDispatchable)]
    public interface LocateNodes : System.Collections.IEnumerable
    {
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

        /// <summary>
        /// Indices are typed short, so only values from -32768 to 32767 can be passed; an int index
        /// must be cast, and a position above 32767 cannot be expressed.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
        [DispId(0)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        object get__Item(short index);

        /// <summary>
        /// Takes the same short index as get__Item but is bound to dispatch ID 3 instead of the
        /// default ID 0. The node comes back as an untyped object that must be cast or used
        /// late-bound.
        /// </summary>
        [DispId(3)]
        object this[short index]
        {
            [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
            [DispId(3)]
            [return: MarshalAs(UnmanagedType.IDispatch)]
            get;
        }
    }
}
