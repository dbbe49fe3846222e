/*
 * Declares a hidden dual COM interface with one method that tells whether a named attribute has
 * changed and can write back through its by-reference arguments.
 */
namespace InteropSPELWrappers
{

  using System;
  using System.Runtime.CompilerServices;
  using System.Runtime.InteropServices;

  [Guid("3C177F51-FA55-48B4-A4AC-E1050D1FD8E2")]
  [TypeLibType(TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FHidden)]
  [ComImport]
  public interface _BOItem
  {
    /// <summary>
    /// Its dispatch ID differs from the one used by the SPElectItem interfaces, so late-bound
    /// callers reach a different member.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(1610809413)]
    bool IsAttributeChanged([In] [MarshalAs(UnmanagedType.BStr)] string strAttrName, [In] [MarshalAs(UnmanagedType.Struct), Out] ref object vOriginalValue, [In] [Out] [Optional] ref int iOriginalIndex);
  }

}
