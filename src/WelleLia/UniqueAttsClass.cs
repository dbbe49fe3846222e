/*
 * Wraps a COM collection of UniqueAtt objects that can be added with an optional string key,
 * looked up, counted, removed and enumerated. Every member is an extern stub forwarded to the COM
 * object. Two surfaces coexist: the DispId-numbered methods pass arguments by reference, while the
 * members without a DispId pass them by value.
 */
namespace WelleLia {
  using System;
  using System.Runtime.InteropServices;
  using System.Runtime.CompilerServices;
  using System.Collections;

  [ComImport]
  [Guid("E1D5FC12-9513-4004-B4E9-9F53C13DD57B")]
  [ClassInterface(ClassInterfaceType.None)]
  [TypeLibType(TypeLibTypeFlags.FCanCreate)]
  public class UniqueAttsClass : _UniqueAtts, UniqueAtts, InteropigrClientData3V412.IUniqueatts, System.Collections.IEnumerable {
    
    /// <summary>
    /// Returns a UniqueAtt from the COM call. sKey is Optional and both arguments are by reference,
    /// so the COM side may change objNewMember and sKey.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(1610809348)]
    [return: MarshalAs(UnmanagedType.Interface)]
    public virtual extern InteropigrClientData3V412.UniqueAtt Add([In, Out, MarshalAs(UnmanagedType.Interface)] ref InteropigrClientData3V412.UniqueAtt objNewMember, [In, Out, Optional, MarshalAs(UnmanagedType.BStr)] ref string sKey);
    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(1610809349)]
    public virtual extern void Remove([In, Out, MarshalAs(UnmanagedType.Struct)] ref object vntIndexKey);
    [MethodImpl(MethodImplOptions.InternalCall)]
    [TypeLibFunc(TypeLibFuncFlags.FHidden)]
    [DispId(-4)]
    [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
    public virtual extern System.Collections.IEnumerator GetEnumerator();
    /// <summary>
    /// By-value overload that returns nothing. C# chooses it when the arguments are passed without
    /// ref, and sKey must then be supplied.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    public virtual extern void Add([In, MarshalAs(UnmanagedType.Interface)] InteropigrClientData3V412.UniqueAtt objNewMember, [In, MarshalAs(UnmanagedType.BStr)] string sKey);
    /// <summary>
    /// The lower-case get_item and get_count are the SpecialName accessors of the item and count
    /// properties. The key is sent as a VARIANT.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    [SpecialName]
    [return: MarshalAs(UnmanagedType.Interface)]
    public virtual extern InteropigrClientData3V412.UniqueAtt get_item([In, MarshalAs(UnmanagedType.Struct)] object vntIndexKey);
    [MethodImpl(MethodImplOptions.InternalCall)]
    [SpecialName]
    public virtual extern int get_count();
    /// <summary>
    /// This Remove takes the key by value, while the DispId version above takes it by reference.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    public virtual extern void Remove([In, MarshalAs(UnmanagedType.Struct)] object vntIndexKey);
    [MethodImpl(MethodImplOptions.InternalCall)]
    public virtual extern void Dispose();
    
    /// <summary>
    /// Explicit enumerator for IUniqueatts, marshalled from IEnumVARIANT the same way as the hidden
    /// DispId -4 one.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    [TypeLibFunc(TypeLibFuncFlags.FHidden)]
    [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
    extern System.Collections.IEnumerator InteropigrClientData3V412.IUniqueatts.GetEnumerator();
  }
}
