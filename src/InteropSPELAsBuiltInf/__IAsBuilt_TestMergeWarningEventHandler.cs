/*
 * Signature for managed handlers of the merge-warning callback. It mirrors TestMergeWarning,
 * including nResponse by reference, so a handler can return a reply.
 */
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Runtime.Versioning;
using System.Security;
using VBA;

namespace InteropSPELAsBuiltInf
{
    [ComVisible(false)]
    public delegate void __IAsBuilt_TestMergeWarningEventHandler([In][MarshalAs(UnmanagedType.BStr)] string strMessage, [In] VbMsgBoxStyle MsgBoxMode, [In][Out][MarshalAs(UnmanagedType.I4)] ref int nResponse);
}
