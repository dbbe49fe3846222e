/*
 * Declares a COM interface whose calls the runtime sends through the business object's vtable in
 * declaration order, so each member's position decides which native slot it reaches. The gap
 * members hold empty slots between the real ones and must stay where they are. Every accessor is
 * InternalCall, so no managed body runs and all state lives in the COM object.
 */
namespace InteropSPELWrappers
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Security;

    [ComImport, TypeLibType(TypeLibTypeFlags.FHidden), Guid("213934D4-5F40-4A8D-88CB-CE02E591744B")]
    public interface BOItem___v4
    {
        /// <summary>
        /// Reserves empty vtable slots so that IsNewItem lands on the slot the object expects;
        /// removing or reordering any member here shifts every later call onto the wrong slot.
        /// </summary>
        [SpecialName]
        void _VtblGap7_9();
        [DispId(0x6803000e)]
        bool IsNewItem { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6803000e)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6803000e)] [param: In] set; }
        [DispId(0x6803000d)]
        string LastErrorMessage { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6803000d)] [return: MarshalAs(UnmanagedType.BStr)] get; }
        [DispId(0x6803000c)]
        Valnovex.BELTEVIK.ISPItem WrappedSPItem { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6803000c)] [return: MarshalAs(UnmanagedType.Interface)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6803000c)] [param: In, MarshalAs(UnmanagedType.Interface)] set; }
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
        /// <summary>
        /// A settable flag, so managed code can change it as well as read it.
        /// </summary>
        [DispId(0x68030053)]
        bool SaveInProgress { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030053)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030053)] [param: In] set; }
    }
}
