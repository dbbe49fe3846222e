/*
 * Exposes a COM log viewer control and a rule log buffer to managed code, and bridges the
 * control's close-button event to .NET delegates. A host subscribes through the event provider. On
 * the first subscription the provider finds the control's connection point, then advises one sink
 * helper per handler and keeps the sinks, with their cookies, in a list. When the control raises
 * CloseButtonPressed, each advised sink invokes its own delegate. Removing the last handler
 * unadvises it, releases the connection point and clears the list, so the next subscription starts
 * over. The interfaces declare the dispatch IDs through which the runtime routes calls to the
 * native objects.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;
using InteropSPELLog;

namespace InteropSPELLogViewer
{
    /// <summary>
    /// Handlers take no arguments, so a handler cannot tell which viewer raised the event unless it
    /// captured that itself.
    /// </summary>
    [ComVisible(false)]
    public delegate void __LogViewer_CloseButtonPressedEventHandler();
    /// <summary>
    /// Hidden from the type library and given no class interface, so COM reaches the sink only
    /// through __LogViewer.
    /// </summary>
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    [ClassInterface(ClassInterfaceType.None)]
    public sealed class __LogViewer_SinkHelper : __LogViewer
    {
        /// <summary>
        /// Assigned only after Advise succeeds in add_CloseButtonPressed; while it is still null,
        /// CloseButtonPressed does nothing.
        /// </summary>
        public __LogViewer_CloseButtonPressedEventHandler m_CloseButtonPressedDelegate;
        /// <summary>
        /// Cookie returned by Advise, handed back to Unadvise to detach exactly this sink; zero
        /// until advised.
        /// </summary>
        public int m_dwCookie;
        /// <summary>
        /// Invoked by the control through the __LogViewer event interface and forwarded to the
        /// stored handler if there is one.
        /// </summary>
        public void CloseButtonPressed()
        {
            if (this.m_CloseButtonPressedDelegate != null)
            {
                this.m_CloseButtonPressedDelegate();
            }
        }
        /// <summary>
        /// Internal, so only the provider creates sinks.
        /// </summary>
        internal __LogViewer_SinkHelper()
        {
            this.m_dwCookie = 0;
            this.m_CloseButtonPressedDelegate = null;
        }
    }
    internal sealed partial class __LogViewer_EventProvider : __LogViewer_Event, IDisposable
    {
        /// <summary>
        /// A weak reference, so the provider does not keep the control's runtime callable wrapper
        /// alive; Init reads its Target.
        /// </summary>
        private System.WeakReference m_wkConnectionPointContainer;
        /// <summary>
        /// Holds one sink per subscription in subscription order; null before the first add and
        /// after the last matching remove.
        /// </summary>
        private System.Collections.ArrayList m_aEventSinkHelpers;
        /// <summary>
        /// Also serves as the signal that add_CloseButtonPressed must call Init first.
        /// </summary>
        private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;
        /// <summary>
        /// Runs only under the lock, from add, when no connection point is held; it looks up the
        /// connection point for the GUID and starts an empty sink list.
        /// </summary>
        private void Init()
        {
            System.Guid guid = new System.Guid(new byte[]
            {
                0x98,
                8,
                30,
                149,
                177,
                68,
                49,
                78,
                145,
                31,
                61,
                127,
                178,
                9,
                22,
                3
            });
            System.Runtime.InteropServices.ComTypes.IConnectionPointContainer connectionPointContainer = (System.Runtime.InteropServices.ComTypes.IConnectionPointContainer) this.m_wkConnectionPointContainer.Target;
            System.Runtime.InteropServices.ComTypes.IConnectionPoint connectionPoint;
            connectionPointContainer.FindConnectionPoint(ref guid, out connectionPoint);
            this.m_ConnectionPoint = connectionPoint;
            this.m_aEventSinkHelpers = new System.Collections.ArrayList();
        }
        /// <summary>
        /// Every call creates and advises its own sink, so adding the same handler twice produces
        /// two sinks and two invocations per event; locking on this serializes adds with removes.
        /// </summary>
        public void add_CloseButtonPressed(__LogViewer_CloseButtonPressedEventHandler handler)
        {
            bool lockTaken = false;
            try
            {
                System.Threading.Monitor.Enter(this, ref lockTaken);
                if (this.m_ConnectionPoint == null)
                {
                    this.Init();
                }
                __LogViewer_SinkHelper sinkHelper = new __LogViewer_SinkHelper();
                int cookie = 0;
                // Advise runs before the sink is recorded; if it throws, the sink never enters the
                // list and the finally block still releases the lock.
                this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
                sinkHelper.m_dwCookie = cookie;
                sinkHelper.m_CloseButtonPressedDelegate = handler;
                this.m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally
            {
                if (lockTaken)
                {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }
        /// <summary>
        /// Scans in order and detaches only the first sink whose delegate equals the handler; a
        /// null list or an unknown handler changes nothing. Example: with A and B subscribed,
        /// removing A unadvises A's cookie, B stays, and the connection point is kept because count
        /// was 2.
        /// </summary>
        public void remove_CloseButtonPressed(__LogViewer_CloseButtonPressedEventHandler handler)
        {
            bool lockTaken = false;
            try
            {
                System.Threading.Monitor.Enter(this, ref lockTaken);
                if (!(this.m_aEventSinkHelpers == null))
                {
                    int count = this.m_aEventSinkHelpers.Count;
                    int index = 0;
                    if (0 < count)
                    {
                        while (true)
                        {
                            __LogViewer_SinkHelper sinkHelper = (__LogViewer_SinkHelper) this.m_aEventSinkHelpers[index];
                            if (sinkHelper.m_CloseButtonPressedDelegate != null && sinkHelper.m_CloseButtonPressedDelegate.Equals(handler))
                            {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                                // count is the size before RemoveAt, so a count of 1 means the
                                // list is now empty; only in that case are the connection point
                                // and the list dropped, which makes the next add run Init again.
                                if (count > 1)
                                {
                                    break;
                                }
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                                break;
                            }
                            else
                            {
                                index++;
                                if (index >= count)
                                {
                                    break;
                                }
                            }
                        }
                    }
                }
            }
            finally
            {
                if (lockTaken)
                {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }
        /// <summary>
        /// Only the weak reference is stored and the connection point lookup waits for the first
        /// subscription; the cast throws InvalidCastException if RCWObject is not a connection
        /// point container.
        /// </summary>
        public __LogViewer_EventProvider(System.Object RCWObject)
        {
            this.m_wkConnectionPointContainer = new System.WeakReference((IConnectionPointContainer)RCWObject, false);
        }
        /// <summary>
        /// Finalization work is run directly here, and the later finalizer call is then suppressed
        /// so that work does not run a second time.
        /// </summary>
        public void Dispose()
        {
            this.Finalize();
            System.GC.SuppressFinalize(this);
        }
    }
    /// <summary>
    /// Passed as FilterType to OpenLogFile to choose which entries the viewer loads.
    /// </summary>
    [Guid("062A677B-6650-4DB5-ADBD-604FA6E3739C")]
    public enum LogFilter
    {
        All_Data = 0,
        Inconsistencies_Only = 1,
        Excluding_Rule_Inconsistencies = 2
    }
    [ComImport()]
    [Guid("8B456C26-E391-4D42-B799-3D02A759E37B")]
    [TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
    public interface _LogViewer
    {
        /// <summary>
        /// The same DispId appears on LogViewerClass and LogViewer___v0, so all three declarations
        /// route to one native method.
        /// </summary>
        [DispId(0x60030017)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void OpenLogFile(
            [In] SPELLogType LogFileType,
            [In] LogFilter FilterType,
            [In] bool bLastOnly);
    }
    [Guid("2F5B262B-A353-4EED-A8E7-155C6B89AA9C")]
    [TypeLibType(TypeLibTypeFlags.FControl)]
    [ClassInterface(ClassInterfaceType.None)]
    [ComSourceInterfaces("InteropSPELLogViewer.__LogViewer\0\0")]
    [ComImport()]
    public partial class LogViewerClass : _LogViewer, LogViewer, __LogViewer_Event
    {
        [DispId(0x60030017)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public extern virtual void OpenLogFile(
            [In] SPELLogType LogFileType,
            [In] LogFilter FilterType,
            [In] bool bLastOnly);
    }
    [Guid("DF3BF0E3-552C-4242-8D18-30D326B496D7")]
    [ComImport()]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [ClassInterface(ClassInterfaceType.None)]
    public class RuleLogBufferClass : _RuleLogBuffer, RuleLogBuffer
    {
        /// <summary>
        /// Every argument is passed by reference, so the native side can write values back; callers
        /// should read the variables again after the call.
        /// </summary>
        [DispId(0x60030000)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public extern virtual int RuleLog(
            [In, Out] ref int lConnId,
            [In, Out] ref int lErr,
            [In, Out, Optional] ref bool bBatch,
            [In, Out, Optional] ref int lActionResult);
    }
    [ComImport()]
    [Guid("5BA75713-C101-4295-88DF-07CD1660F739")]
    [TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
    public interface _RuleLogBuffer
    {
        /// <summary>
        /// Optional marks bBatch and lActionResult as parameters that late-bound callers may omit.
        /// </summary>
        [DispId(0x60030000)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        int RuleLog(
            [In, Out] ref int lConnId,
            [In, Out] ref int lErr,
            [In, Out, Optional] ref bool bBatch,
            [In, Out, Optional] ref int lActionResult);
    }
    /// <summary>
    /// The dispatch-only event interface that the sink helper implements; the control calls DispId
    /// 1 on it.
    /// </summary>
    [TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
    [Guid("951E0898-44B1-4E31-911F-3D7FB2091603")]
    [ComImport()]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface __LogViewer
    {
        /// <summary>
        /// PreserveSig stops the runtime from turning a failing HRESULT from this call into an
        /// exception.
        /// </summary>
        [DispId(1)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void CloseButtonPressed();
    }
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    [ComImport()]
    [Guid("B8638DCC-1E7A-4134-A90F-04909574ADE9")]
    public interface LogViewer
    {
        [SpecialName()]
        void _VtblGap7_482();
        /// <summary>
        /// The getter and setter share one DispId, forming a single read/write dispatch property.
        /// </summary>
        [DispId(0x68030001)]
        bool ShowCloseButton
        {
            [DispId(0x68030001)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            get;
            [DispId(0x68030001)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            [param: In]
            set;
        }
        /// <summary>
        /// Read-only property; the native BSTR is marshaled into a managed string.
        /// </summary>
        [DispId(0x68030000)]
        string ViewerName
        {
            [DispId(0x68030000)]
            [return: MarshalAs(UnmanagedType.BStr)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            get;
        }
        [DispId(0x60030017)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void OpenLogFile(
            [In] SPELLogType LogFileType,
            [In] LogFilter FilterType,
            [In] bool bLastOnly);
    }
}
