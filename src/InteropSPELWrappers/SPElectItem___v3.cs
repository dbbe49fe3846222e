/*
 * Declares a third hidden COM interface that repeats the SPElectItem___v1 member set, dispatch IDs
 * and slot gaps under its own Guid. A caller holding a COM object can cast to whichever of these
 * interfaces that object implements and reach the same members. Each member is bound by slot, so
 * the gaps and the order of declarations here must not change.
 */
namespace InteropSPELWrappers
{

  using System;
  using System.Runtime.CompilerServices;
  using System.Runtime.InteropServices;

  [Guid("3F965E3B-6008-4268-A911-CD9D9840DD78")]
  [TypeLibType(TypeLibTypeFlags.FHidden)]
  [ComImport]
  public interface SPElectItem___v3
  {
    /// <summary>
    /// Placeholder for unused native slots ahead of WrappedSPItem; deleting it moves all later
    /// bindings onto the wrong native methods.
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
    /// Returns a bool, and may write back into vOriginalValue (marshaled as a VARIANT) and
    /// iOriginalIndex, because both are in/out references.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(1610809400)]
    bool IsAttributeChanged([In] [MarshalAs(UnmanagedType.BStr)] string strAttrName, [In] [MarshalAs(UnmanagedType.Struct), Out] ref object vOriginalValue, [In] [Out] [Optional] ref int iOriginalIndex);

    [SpecialName]
    void _VtblGap38_6();
    /// <summary>
    /// Read-only: only a getter is declared, and it returns a COM interface pointer.
    /// </summary>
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
