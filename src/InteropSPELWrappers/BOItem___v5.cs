/*
 * Declares the same member layout and DispIds as BOItem___v4 under a different interface GUID.
 * Casting a COM object to this type makes the runtime query for that GUID, so the cast throws
 * InvalidCastException on any object that does not implement this interface.
 */
namespace InteropSPELWrappers
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Security;

    [ComImport, Guid("E216F652-8175-4EF6-9571-D156B7356356"), TypeLibType(TypeLibTypeFlags.FHidden)]
    public interface BOItem___v5
    {
        [SpecialName]
        void _VtblGap7_9();
        [DispId(0x6803000e)]
        bool IsNewItem { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6803000e)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6803000e)] [param: In] set; }
        [DispId(0x6803000d)]
        string LastErrorMessage { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6803000d)] [return: MarshalAs(UnmanagedType.BStr)] get; }
        [DispId(0x6803000c)]
        Valnovex.BELTEVIK.ISPItem WrappedSPItem { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6803000c)] [return: MarshalAs(UnmanagedType.Interface)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6803000c)] [param: In, MarshalAs(UnmanagedType.Interface)] set; }
        /// <summary>
        /// Keeps IsBOInternal on its expected slot; deleting it would misroute every later member.
        /// </summary>
        [SpecialName]
        void _VtblGap21_9();
        [DispId(0x6803001b)]
        bool IsBOInternal { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6803001b)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6803001b)] [param: In] set; }
        [SpecialName]
        void _VtblGap32_9();
        [DispId(0x68030028)]
        InteropSPELCOInf.IConnection ConnectionObject { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030028)] [return: MarshalAs(UnmanagedType.Interface)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030028)] [param: In, MarshalAs(UnmanagedType.Interface)] set; }
        [SpecialName]
        void _VtblGap43_9();
        [DispId(0x68030029)]
        bool CheckLock { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030029)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030029)] [param: In] set; }
        [SpecialName]
        void _VtblGap54_9();
        [DispId(0x68030037)]
        Valnovex.BELTEVIK.ISPItem OriginalISPItem { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030037)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        [SpecialName]
        void _VtblGap64_9();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030045)]
        bool IsAttributeChanged([In, MarshalAs(UnmanagedType.BStr)] string strAttrName, [In, Out, MarshalAs(UnmanagedType.Struct)] ref object vOriginalValue, [In, Out, Optional] ref int iOriginalIndex);
        [SpecialName]
        void _VtblGap74_9();
        [DispId(0x68030053)]
        bool SaveInProgress { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030053)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030053)] [param: In] set; }
    }
}
