/*
 * Wraps a COM dispatch collection of symbol parameters. It offers a count, an owning object,
 * lookup returning Symbol2dParameter, a Calculate call and an enumerator so foreach can walk it.
 */
namespace Valnovex.RAD2D.Interop.RAD2D
{
    using System;
    using System.Collections;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.CustomMarshalers;

    [ComImport, Guid("98352CB4-44DE-11D1-A24A-080036798002"), TypeLibType(TypeLibTypeFlags.FDispatchable), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface Symbol2dParameters : IEnumerable
    {
        [DispId(3)]
        int Count { [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(3)] get; }
        [DispId(4)]
        object Parent { [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(4)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }
        /// <summary>
        /// The index is marshaled as a VARIANT, so the boxed value keeps its own type, such as int
        /// or string, and the COM object decides how to read it.
        /// </summary>
        [DispId(0)]
        Symbol2dParameter this[[In, MarshalAs(UnmanagedType.Struct)] object index] { [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(6)]
        void Calculate();
        /// <summary>
        /// DispId -4 is the standard new-enum slot. The custom marshaler turns the returned
        /// IEnumVARIANT into an IEnumerator, and new hides the inherited IEnumerable method so
        /// foreach binds here.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(-4), TypeLibFunc(TypeLibFuncFlags.FHidden)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        new IEnumerator GetEnumerator();
    }
}
