/*
 * Declares a COM-creatable class whose Guid attribute is its class ID, so new BufferedItemClass()
 * asks COM to create the native object. Its extern methods forward to that object and share
 * DispIds with the BufferedItem interfaces.
 */
namespace InteropSPELWrappers
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Security;

    /// <summary>
    /// With ClassInterfaceType.None no class interface is generated, so callers reach members
    /// through the implemented interfaces.
    /// </summary>
    [ComImport, ClassInterface(ClassInterfaceType.None), Guid("8F79F6A7-ECAC-4BB2-BC08-4E52D37466A1")]
    public class BufferedItemClass : _BufferedItem, BufferedItem
    {
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030002)]
        public virtual extern int SetTheItem([In, MarshalAs(UnmanagedType.Interface)] Valnovex.BELTEVIK.ISPItem objItem);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030003), TypeLibFunc(TypeLibFuncFlags.FHidden)]
        public virtual extern void MarkDeleted();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030006)]
        public virtual extern void ClearOriginalItem();
        extern Valnovex.BELTEVIK.ISPItem BufferedItem.TheItem { [MethodImpl(MethodImplOptions.InternalCall)] get; }
        extern bool BufferedItem.IsDeleted { [MethodImpl(MethodImplOptions.InternalCall)] get; }
        extern bool BufferedItem.IsDirty { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
    }
}
