/*
 * Delegate mirroring IndexChanged in __BOAttributes, including the in/out nRes, which lets a
 * handler pass a result back.
 */
namespace InteropSPELWrappers
{
  using System.Runtime.InteropServices;

  [ComVisible(false)]
  public delegate void __BOAttributes_IndexChangedEventHandler([In] [MarshalAs(UnmanagedType.Interface)] Valnovex.BELTEVIK.ISPAttribute objAttribute, [In] int nIndex, [In] [Out] ref int nRes);

}
