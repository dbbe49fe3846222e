/*
 * Declares a hidden dual COM collection of ROAttribute objects with Add, Remove and enumeration,
 * so that managed code can iterate it with foreach.
 */
namespace InteropSPELWrappers
{

  using System;
  using System.Collections;
  using System.Runtime.CompilerServices;
  using System.Runtime.InteropServices;

  [Guid("0756938C-8B71-4901-B0F8-4806205931E6")]
  [ComImport]
  [TypeLibType(TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FHidden)]
  public interface _ROAttributes : IEnumerable
  {
    /// <summary>
    /// ExistingItem is passed by reference in both directions, and sKey is optional for COM
    /// callers.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(1610809351)]
    [return: MarshalAs(UnmanagedType.Interface)]
    ROAttribute Add([In] [Out] [MarshalAs(UnmanagedType.Interface)] ref ROAttribute ExistingItem, [In] [Optional] [MarshalAs(UnmanagedType.BStr)] string sKey);

    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(1610809352)]
    void Remove([In] [MarshalAs(UnmanagedType.Struct), Out] ref object vntIndexKey);

    /// <summary>
    /// Dispatch ID -4 is the standard COM new-enum ID. The custom marshaler wraps the returned
    /// IEnumVARIANT as a .NET IEnumerator, and new replaces the inherited IEnumerable member with
    /// this one.
    /// </summary>
    [DispId(-4)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    [TypeLibFunc(TypeLibFuncFlags.FHidden)]
    [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
    new IEnumerator GetEnumerator();
  }

}
