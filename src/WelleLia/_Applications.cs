/*
 * Declares the hidden dual COM interface of an application list, covering adding an Application,
 * removing one by a VARIANT key, and enumerating the members with foreach.
 */
namespace WelleLia {
  using System;
  using System.Runtime.InteropServices;
  using System.Runtime.CompilerServices;
  
  [ComImport]
  [TypeLibType((TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable))]
  [Guid("E4FEB5C1-B61E-4E0F-A84C-AB22CFFD7741")]
  public interface _Applications : System.Collections.IEnumerable {
    
    /// <summary>
    /// Returns the COM method's bool result. NewApp is passed by reference, so a variable is
    /// required and the COM side may replace it.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(1610809345)]
    bool Add([In, Out, MarshalAs(UnmanagedType.Interface)] ref Application NewApp);
    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(1610809346)]
    void Remove([In, Out, MarshalAs(UnmanagedType.Struct)] ref object vntIndexKey);
    [MethodImpl(MethodImplOptions.InternalCall)]
    [TypeLibFunc(TypeLibFuncFlags.FHidden)]
    [DispId(-4)]
    [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
    System.Collections.IEnumerator GetEnumerator();
  }
}
