/*
 * Declares a second hidden COM interface with the same members, dispatch IDs and gap layout as
 * SPElectItem___v1; only its Guid differs. Calls are InternalCall stubs resolved through the COM
 * vtable. Member order and the gap placeholders therefore decide which native slot each call
 * reaches, and they must stay in step with the COM definition.
 */
namespace InteropSPELWrappers
{

  using System;
  using System.Runtime.CompilerServices;
  using System.Runtime.InteropServices;

  [Guid("64F98170-BA79-11D6-B513-00D0B74E2A70")]
  [ComImport]
  [TypeLibType(TypeLibTypeFlags.FHidden)]
  public interface SPElectItem___v2
  {
    /// <summary>
    /// Keeps the vtable offset for WrappedSPItem; without it the property accessors would call
    /// whatever native method sits in the first slots.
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
    /// The int result comes straight from the COM method. The VARIANT and interface arguments are
    /// marshaled both ways, so replacements made by the callee reach the caller.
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

    /// <summary>
    /// Reserves slots between UserRightValue and LastErrorMessage so the string getter keeps its
    /// native position.
    /// </summary>
    [SpecialName]
    void _VtblGap24_6();
    /// <summary>
    /// Returned as a BSTR, which the marshaler converts into a managed string.
    /// </summary>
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
