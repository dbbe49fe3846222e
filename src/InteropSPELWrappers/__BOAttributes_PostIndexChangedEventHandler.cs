/*
 * Delegate mirroring PostIndexChanged in __BOAttributes. It receives the old index, the old
 * VARIANT value and dblOldSIValue.
 */
namespace InteropSPELWrappers
{
  using System.Runtime.InteropServices;

  [ComVisible(false)]
  public delegate void __BOAttributes_PostIndexChangedEventHandler([In] [MarshalAs(UnmanagedType.Interface)] Valnovex.BELTEVIK.ISPAttribute objAttribute, [In] int nOldIndex, [In] [MarshalAs(UnmanagedType.Struct)] object vOldValue, [In] double dblOldSIValue);

}
