/*
 * Declares a hidden dual COM interface carrying only the restore and change-check methods of the
 * electrical item. It uses the same dispatch IDs as SPElectItem___v1 through v3, so late-bound
 * calls by ID reach the same members, and needs no gap placeholders.
 */
namespace InteropSPELWrappers
{

  using System;
  using System.Runtime.CompilerServices;
  using System.Runtime.InteropServices;

  [ComImport]
  [TypeLibType(TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FHidden)]
  [Guid("C9DB5BFD-8113-41EC-A040-E51A31E474FC")]
  public interface _SPElectItem
  {
    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(1610809359)]
    void RestoreOriginalValues();

    /// <summary>
    /// objAttribute goes in only. vNewValue and objOrigAttributes come back to the caller after the
    /// call.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(1610809360)]
    int attributeChanged([In] [MarshalAs(UnmanagedType.Interface)] Valnovex.BELTEVIK.ISPAttribute objAttribute, [In] [MarshalAs(UnmanagedType.Struct), Out] ref object vNewValue, [In] [MarshalAs(UnmanagedType.Interface), Out] ref Valnovex.BELTEVIK.ISPAttributes objOrigAttributes);

    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(1610809400)]
    bool IsAttributeChanged([In] [MarshalAs(UnmanagedType.BStr)] string strAttrName, [In] [MarshalAs(UnmanagedType.Struct), Out] ref object vOriginalValue, [In] [Out] [Optional] ref int iOriginalIndex);
  }

}
