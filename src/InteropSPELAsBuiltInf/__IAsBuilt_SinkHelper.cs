/*
 * Receives the component's merge-warning callbacks and hands each one to a managed delegate. The
 * event provider creates one instance for each subscribed handler and registers it with the
 * connection point.
 */
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Runtime.Versioning;
using System.Security;
using VBA;

namespace InteropSPELAsBuiltInf
{
    [ClassInterface(ClassInterfaceType.None)]
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    public sealed class __IAsBuilt_SinkHelper : __IAsBuilt
    {
        public __IAsBuilt_TestMergeWarningEventHandler m_TestMergeWarningDelegate;
        public int m_dwCookie;
        public void TestMergeWarning(string strMessage, VbMsgBoxStyle MsgBoxMode, ref int nResponse)
        {
            if (this.m_TestMergeWarningDelegate != null)
            {
                // nResponse is passed by reference, so a value the handler writes goes back to the
                // COM caller. With no delegate, nResponse stays as it was received.
                this.m_TestMergeWarningDelegate(strMessage, MsgBoxMode, ref nResponse);
                return;
            }
        }

        internal __IAsBuilt_SinkHelper()
        {
            this.m_dwCookie = 0;
            this.m_TestMergeWarningDelegate = null;
        }
    }
}
