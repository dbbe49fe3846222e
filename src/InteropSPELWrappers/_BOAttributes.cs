/*
 * Declares a hidden dual COM interface for an attribute collection wrapper, giving read and write
 * access to the wrapped ISPAttributes and to a LockEdit flag. Members bind by vtable slot, so the
 * gaps must keep the order shown.
 */
namespace InteropSPELWrappers
{

  using System;
  using System.Runtime.CompilerServices;
  using System.Runtime.InteropServices;

  [Guid("6AC143D9-A82D-4D18-8831-A0D61A2B8269")]
  [TypeLibType(TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FHidden)]
  [ComImport]
  public interface _BOAttributes
  {
    /// <summary>
    /// Reserves vtable slots so the wrapped-attributes accessors sit where the COM type expects
    /// them.
    /// </summary>
    [SpecialName]
    void _VtblGap7_12();
    [DispId(1745027081)]
    Valnovex.BELTEVIK.ISPAttributes WrappedISPAttributes
    {
      [MethodImpl(MethodImplOptions.InternalCall)]
      [DispId(1745027081)]
      [return: MarshalAs(UnmanagedType.Interface)]
      get;
      [MethodImpl(MethodImplOptions.InternalCall)]
      [DispId(1745027081)]
      [param: In]
      [param: MarshalAs(UnmanagedType.Interface)]
      set;
    }

    /// <summary>
    /// A second gap sits between the two properties, and LockEdit depends on it for its slot.
    /// </summary>
    [SpecialName]
    void _VtblGap21_12();
    [DispId(1745027082)]
    bool LockEdit
    {
      [MethodImpl(MethodImplOptions.InternalCall)]
      [DispId(1745027082)]
      get;
      [MethodImpl(MethodImplOptions.InternalCall)]
      [DispId(1745027082)]
      [param: In]
      set;
    }
  }

}
