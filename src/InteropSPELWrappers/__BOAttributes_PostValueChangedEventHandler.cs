/*
 * Delegate mirroring PostValueChanged in __BOAttributes, with the old value marshaled as a
 * VARIANT. ComVisible(false) keeps it unexposed.
 */
namespace InteropSPELWrappers
{
  using System.Runtime.InteropServices;

  [ComVisible(false)]
  public delegate void __BOAttributes_PostValueChangedEventHandler([In] [MarshalAs(UnmanagedType.Interface)] Valnovex.BELTEVIK.ISPAttribute objAttribute, [In] [MarshalAs(UnmanagedType.Struct)] object vOldValue, [In] double dblOldSIValue);

}
