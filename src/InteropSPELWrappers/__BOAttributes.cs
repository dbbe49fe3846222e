/*
 * Declares a hidden IDispatch-only COM event interface for attribute collections. The COM side
 * calls it before and after a value or index change, and when an attribute is requested. Calls go
 * through Invoke by dispatch ID, so the declared order does not matter, but the IDs must match the
 * source.
 */
namespace InteropSPELWrappers
{

  using System;
  using System.Runtime.CompilerServices;
  using System.Runtime.InteropServices;

  [Guid("CF300328-E154-4E8E-88B0-1AC2E6F7007C")]
  [TypeLibType(TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FHidden)]
  [ComImport]
  [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
  public interface __BOAttributes
  {
    /// <summary>
    /// PreserveSig stops COM failure results from being turned into exceptions. nRes is in/out, so
    /// the handler can return a result to the raiser.
    /// </summary>
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
    [DispId(1)]
    void ValueChanged([In] [MarshalAs(UnmanagedType.Interface)] Valnovex.BELTEVIK.ISPAttribute objAttribute, [In] [MarshalAs(UnmanagedType.Struct)] object vNewValue, [In] [Out] ref int nRes);

    /// <summary>
    /// Carries the old value as a VARIANT together with dblOldSIValue as a double.
    /// </summary>
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
    [DispId(4)]
    void PostValueChanged([In] [MarshalAs(UnmanagedType.Interface)] Valnovex.BELTEVIK.ISPAttribute objAttribute, [In] [MarshalAs(UnmanagedType.Struct)] object vOldValue, [In] double dblOldSIValue);

    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
    [DispId(2)]
    void IndexChanged([In] [MarshalAs(UnmanagedType.Interface)] Valnovex.BELTEVIK.ISPAttribute objAttribute, [In] int nIndex, [In] [Out] ref int nRes);

    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
    [DispId(5)]
    void PostIndexChanged([In] [MarshalAs(UnmanagedType.Interface)] Valnovex.BELTEVIK.ISPAttribute objAttribute, [In] int nOldIndex, [In] [MarshalAs(UnmanagedType.Struct)] object vOldValue, [In] double dblOldSIValue);

    /// <summary>
    /// Declared before nothing else but dispatched as ID 3, which shows that dispatch IDs, not
    /// position, select the method.
    /// </summary>
    [DispId(3)]
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
    void AttributeRequested([In] [MarshalAs(UnmanagedType.Interface)] Valnovex.BELTEVIK.ISPAttribute objAttribute);
  }
}
