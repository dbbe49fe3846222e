/*
 * Managed delegate for attribute-requested notifications; its signature and marshaling match
 * AttributeRequested in __BOAttributes.
 */
namespace InteropSPELWrappers
{
  using System.Runtime.InteropServices;

  [ComVisible(false)]
  public delegate void __BOAttributes_AttributeRequestedEventHandler([In] [MarshalAs(UnmanagedType.Interface)] Valnovex.BELTEVIK.ISPAttribute objAttribute);

}
