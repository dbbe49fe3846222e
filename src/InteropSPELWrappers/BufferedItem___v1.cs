/*
 * Repeats the BufferedItem___v0 member layout and DispIds under another GUID. A cast to this type
 * succeeds only on an object that answers a query for that GUID, otherwise it throws
 * InvalidCastException.
 */
namespace InteropSPELWrappers
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Security;

    [ComImport, TypeLibType(TypeLibTypeFlags.FHidden), Guid("8DADDA74-FD29-45A0-8F27-083443129414")]
    public interface BufferedItem___v1
    {
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030002)]
        int SetTheItem([In, MarshalAs(UnmanagedType.Interface)] Valnovex.BELTEVIK.ISPItem objItem);
        [DispId(0x68030001)]
        Valnovex.BELTEVIK.ISPItem TheItem { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030001)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        [DispId(0x68030000)]
        bool IsDeleted { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030000)] get; }
        [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FHidden), DispId(0x60030003)]
        void MarkDeleted();
        [DispId(0x68030004)]
        bool IsDirty { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030004)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030004)] [param: In] set; }
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030006)]
        void ClearOriginalItem();
    }
}
