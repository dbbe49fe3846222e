/*
 * Defines the outgoing callback interface that the component calls to raise a merge warning. It is
 * dispatch-only, so TestMergeWarning is reached by DispId 1 rather than by vtable position. The
 * sink helper implements it.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Runtime.Versioning;
using System.Security;
using VBA;

namespace InteropSPELAsBuiltInf
{
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [Guid("3FCE6797-36B4-412E-A93E-9A3FD9BD936C")]
    [ComImport()]
    [TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
    public interface __IAsBuilt
    {
        [DispId(1)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void TestMergeWarning([In][MarshalAs(UnmanagedType.BStr)] string strMessage, [In] VbMsgBoxStyle MsgBoxMode, [In][Out][MarshalAs(UnmanagedType.I4)] ref int nResponse);
    }
}
