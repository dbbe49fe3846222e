/*
 * Declares a hidden dual COM interface that sets the buffered item, marks it deleted and clears
 * its original item.
 */
namespace InteropSPELWrappers
{

  using System;
  using System.Runtime.CompilerServices;
  using System.Runtime.InteropServices;

  [Guid("C7082260-06C4-4C7A-98F1-5B406CE8F9C5")]
  [ComImport]
  [TypeLibType(TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FHidden)]
  public interface _BufferedItem
  {
    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(1610809346)]
    int SetTheItem([In] [MarshalAs(UnmanagedType.Interface)] Valnovex.BELTEVIK.ISPItem objItem);

    /// <summary>
    /// TypeLibFunc FHidden keeps MarkDeleted out of type-library browsers, but it stays callable
    /// through this interface.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(1610809347)]
    [TypeLibFunc(TypeLibFuncFlags.FHidden)]
    void MarkDeleted();

    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(1610809350)]
    void ClearOriginalItem();
  }

}
