/*
 * Wraps the COM collection of symbol definition parameters. It supports counting, lookup by
 * VARIANT index, adding, removing by position and enumeration. Parent is typed as
 * SymbolProperties, and items come back as SymbolDefinitionParameter.
 */
namespace Valnovex.RAD2D.Interop.RAD2D
{
    using System;
    using System.Collections;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.CustomMarshalers;

    [ComImport, Guid("089C4CCA-87C8-11D1-A697-00A0C98D60B2"), TypeLibType(TypeLibTypeFlags.FDispatchable), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface SymbolDefinitionParameters : IEnumerable
    {
        [DispId(3)]
        int Count { [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(3)] get; }
        [DispId(4)]
        SymbolProperties Parent { [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(4)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        /// <summary>
        /// Lookup takes a VARIANT, so an int or a string keeps its own type. Remove below accepts
        /// only an int position.
        /// </summary>
        [DispId(0)]
        SymbolDefinitionParameter this[[In, MarshalAs(UnmanagedType.Struct)] object index] { [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        /// <summary>
        /// The name, the position and the parameter object go to the COM object in one call, with
        /// the object passed as an IDispatch pointer.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(5)]
        void Add([In, MarshalAs(UnmanagedType.BStr)] string Name, [In] int index, [In, MarshalAs(UnmanagedType.IDispatch)] object pParam);
        [DispId(6), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void Remove([In] int index);
        /// <summary>
        /// DispId -4 is the new-enum slot. The custom marshaler adapts the returned IEnumVARIANT
        /// into an IEnumerator, so foreach can walk the collection.
        /// </summary>
        [TypeLibFunc(TypeLibFuncFlags.FHidden), DispId(-4), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        new IEnumerator GetEnumerator();
    }
}
