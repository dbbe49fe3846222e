/*
 * Repeats the BufferedItem___v0 layout under its own GUID. Members must keep their order, because
 * calls through this interface use vtable slot positions, while late-bound calls use the DispIds.
 */
namespace InteropSPELWrappers
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Security;

    [ComImport, TypeLibType(TypeLibTypeFlags.FHidden), Guid("165FCDFA-ED0A-4A61-9FEF-802AD328482C")]
    public interface BufferedItem___v2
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
