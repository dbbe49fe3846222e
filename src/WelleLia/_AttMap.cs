/*
 * Declares a hidden dual COM interface whose single member sets a display format.
 */
namespace WelleLia {
  using System;
  using System.Runtime.InteropServices;
  using System.Runtime.CompilerServices;
  
  [ComImport]
  [TypeLibType((TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable))]
  [Guid("1985B498-9080-4813-9CF3-98BC07BB0487")]
  public interface _AttMap {
    
    /// <summary>
    /// The let_ prefix marks a by-value property put, and the format value goes over as a VARIANT.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    [SpecialName]
    [DispId(1745027075)]
    void let_DisplayFormat([In, MarshalAs(UnmanagedType.Struct)] object p0);
  }
}
