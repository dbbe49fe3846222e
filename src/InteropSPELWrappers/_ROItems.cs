/*
 * Declares a hidden dual COM interface with a single call that fills item data from a type name, a
 * connection number, attribute maps and two VARIANT arrays.
 */
namespace InteropSPELWrappers
{

  using System;
  using System.Runtime.CompilerServices;
  using System.Runtime.InteropServices;

  [Guid("DA689557-69DC-4B15-92A7-E87BE91B8700")]
  [ComImport]
  [TypeLibType(TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FHidden)]
  public interface _ROItems
  {
    /// <summary>
    /// TCMaps, vNames and vData are all in/out references, so the callee may read them, replace
    /// them or both.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(1610809348)]
    void FillData([In] [MarshalAs(UnmanagedType.BStr)] string strItemType, [In] int nConnID, [In] [Out] [MarshalAs(UnmanagedType.Interface)] ref WelleLia.AttMaps TCMaps, [In] [Out] [MarshalAs(UnmanagedType.Struct)] ref object vNames, [In] [Out] [MarshalAs(UnmanagedType.Struct)] ref object vData);
  }

}
