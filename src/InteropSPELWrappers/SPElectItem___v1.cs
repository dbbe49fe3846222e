/*
 * Declares a hidden COM interface for an electrical item wrapper that exposes the wrapped and
 * original items, a user-rights value and the last error text, and can restore values and report
 * attribute changes. The interop layer binds each member by vtable slot, so the declared order
 * must match the COM type exactly, including the gap placeholders.
 */
namespace InteropSPELWrappers
{

  using System;
  using System.Runtime.CompilerServices;
  using System.Runtime.InteropServices;

  /// <summary>
  /// The Guid is the interface ID used when casting a COM object to this type, so changing it makes
  /// that cast fail.
  /// </summary>
  [Guid("ADD1EE2C-1EEE-11D6-B4DE-00D0B74E2A70")]
  [ComImport]
  [TypeLibType(TypeLibTypeFlags.FHidden)]
  public interface SPElectItem
  {
    /// <summary>
    /// Reserves a run of vtable slots so that WrappedSPItem lands on its COM position; removing or
    /// moving any gap shifts every later member onto the wrong slot.
    /// </summary>
    [SpecialName]
    void _VtblGap7_6();
    [DispId(1745027084)]
    Valnovex.BELTEVIK.ISPItem WrappedSPItem
    {
      [MethodImpl(MethodImplOptions.InternalCall)]
      [DispId(1745027084)]
      [return: MarshalAs(UnmanagedType.Interface)]
      get;
      [MethodImpl(MethodImplOptions.InternalCall)]
      [DispId(1745027084)]
      [param: In]
      [param: MarshalAs(UnmanagedType.Interface)]
      set;
    }

    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(1610809359)]
    void RestoreOriginalValues();

    /// <summary>
    /// vNewValue is passed as a VARIANT and objOrigAttributes as an interface, both by reference,
    /// so the callee can replace either one and the caller sees the new object.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(1610809360)]
    int attributeChanged([In] [MarshalAs(UnmanagedType.Interface)] Valnovex.BELTEVIK.ISPAttribute objAttribute, [In] [MarshalAs(UnmanagedType.Struct), Out] ref object vNewValue, [In] [MarshalAs(UnmanagedType.Interface), Out] ref Valnovex.BELTEVIK.ISPAttributes objOrigAttributes);

    [SpecialName]
    void _VtblGap17_6();
    [DispId(1745027101)]
    Valnovex.BELTEVIK.SPUserRightsValue UserRightValue
    {
      [MethodImpl(MethodImplOptions.InternalCall)]
      [DispId(1745027101)]
      get;
    }

    [SpecialName]
    void _VtblGap24_6();
    [DispId(1745027114)]
    string LastErrorMessage
    {
      [MethodImpl(MethodImplOptions.InternalCall)]
      [DispId(1745027114)]
      [return: MarshalAs(UnmanagedType.BStr)]
      get;
    }

    [SpecialName]
    void _VtblGap31_6();

    /// <summary>
    /// The two reference parameters are in/out, so the callee can write back into them. The index
    /// is marked optional only for COM callers.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(1610809400)]
    bool IsAttributeChanged([In] [MarshalAs(UnmanagedType.BStr)] string strAttrName, [In] [MarshalAs(UnmanagedType.Struct), Out] ref object vOriginalValue, [In] [Out] [Optional] ref int iOriginalIndex);

    [SpecialName]
    void _VtblGap38_6();
    [DispId(1745027142)]
    Valnovex.BELTEVIK.ISPItem OriginalISPItem
    {
      [MethodImpl(MethodImplOptions.InternalCall)]
      [DispId(1745027142)]
      [return: MarshalAs(UnmanagedType.Interface)]
      get;
    }
  }

}
