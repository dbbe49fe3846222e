/*
 * The coclass interface RuleLogBuffer (`new RuleLogBuffer()` creates RuleLogBufferClass, as 120's
 * CheckRuleLog does through RuleLogBufferClass), the event interface __LogViewer_Event that gives
 * CloseButtonPressed as a .NET event through __LogViewer_EventProvider, and the members of the
 * coclass interface LogViewer that LogViewerClass implements beside _LogViewer's.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace InteropSPELLogViewer
{
    [ComImport, Guid("5BA75713-C101-4295-88DF-07CD1660F739"), CoClass(typeof(RuleLogBufferClass))]
    public interface RuleLogBuffer : _RuleLogBuffer
    {
    }

    [ComEventInterface(typeof(__LogViewer), typeof(__LogViewer_EventProvider)), ComVisible(false), TypeLibType(TypeLibTypeFlags.FHidden)]
    public interface __LogViewer_Event
    {
        event __LogViewer_CloseButtonPressedEventHandler CloseButtonPressed;
    }

    public partial class LogViewerClass
    {
        [SpecialName, MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern void _VtblGap7_482();

        [DispId(0x68030001)]
        public virtual extern bool ShowCloseButton { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] [param: In] set; }

        [DispId(0x68030000)]
        public virtual extern string ViewerName { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] [return: MarshalAs(UnmanagedType.BStr)] get; }

        public virtual extern event __LogViewer_CloseButtonPressedEventHandler CloseButtonPressed;
    }

    internal sealed partial class __LogViewer_EventProvider
    {
        event __LogViewer_CloseButtonPressedEventHandler __LogViewer_Event.CloseButtonPressed { add { add_CloseButtonPressed(value); } remove { remove_CloseButtonPressed(value); } }

        /// <summary>
        /// The cleanup that Dispose runs: every sink still advised is unadvised and the connection
        /// point released, so a later add starts over with Init.
        /// </summary>
        void Finalize()
        {
            lock (this)
            {
                if (m_ConnectionPoint == null) return;
                foreach (__LogViewer_SinkHelper sinkHelper in m_aEventSinkHelpers) m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                Marshal.ReleaseComObject(m_ConnectionPoint);
                m_ConnectionPoint = null;
                m_aEventSinkHelpers = null;
            }
        }
    }
}
