/*
 * Declares a COM interface for an item held in a buffer, with the wrapped item, its deleted and
 * dirty state, and ways to set the item or clear its original copy. The DispIds match
 * BufferedItemClass, so late-bound calls by ID reach the same members.
 */
namespace InteropSPELWrappers
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Security;

    [ComImport, Guid("0C883A7D-C658-432C-ABEE-48825C0CA74F"), TypeLibType(TypeLibTypeFlags.FHidden)]
    public interface BufferedItem
    {
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030002)]
        int SetTheItem([In, MarshalAs(UnmanagedType.Interface)] Valnovex.BELTEVIK.ISPItem objItem);
        [DispId(0x68030001)]
        Valnovex.BELTEVIK.ISPItem TheItem { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030001)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        [DispId(0x68030000)]
        bool IsDeleted { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030000)] get; }
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030003), TypeLibFunc(TypeLibFuncFlags.FHidden)]
        void MarkDeleted();
        [DispId(0x68030004)]
        bool IsDirty { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030004)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030004)] [param: In] set; }
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030006)]
        void ClearOriginalItem();
    }
}
