/*
 * Exposes a COM as-built merge component to .NET. AsBuiltClass sends each call to the native
 * object, and most of its methods pass item sets as BSTR XML strings and return integer results.
 * The component's TestMergeWarning callback arrives through the dispatch source interface
 * __AsBuilt at a __AsBuilt_SinkHelper, which passes it on to a managed delegate.
 * __AsBuilt_EventProvider connects the two sides: on the first subscription it finds the
 * component's connection point, it advises one sink helper per handler, and it unadvises and
 * releases everything when the last handler is removed. Subscription and removal share the
 * provider's lock and its list of helpers.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Valnovex.BELTEVIK;
using InteropSPELAsBuiltInf;
using VBA;

namespace InteropSPELAsBuilt
{
    /// <summary>
    /// This is the outgoing dispatch interface that the component calls back on. Calls are matched
    /// by DispId, so DispId 1 must stay bound to TestMergeWarning or the sink helper will not
    /// receive it.
    /// </summary>
    [ComImport][Guid("3FCE6797-36B4-412E-A93E-9A3FD9BD936C")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
    public interface __AsBuilt
    {
        /// <summary>
        /// nResponse is passed by reference in both directions. A handler answers by writing into
        /// it, and the component reads that value after the call returns.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)][DispId(1)]
        void TestMergeWarning([In][MarshalAs(UnmanagedType.BStr)] string strMessage, [In] VbMsgBoxStyle MsgBoxMode, [In][Out] ref int nResponse);
    }

    /// <summary>
    /// This delegate mirrors __AsBuilt.TestMergeWarning parameter for parameter, including the
    /// by-reference response, so the sink helper can forward the arguments unchanged.
    /// </summary>
    [ComVisible(false)]
    public delegate void __AsBuilt_TestMergeWarningEventHandler([In][MarshalAs(UnmanagedType.BStr)] string strMessage, [In] VbMsgBoxStyle MsgBoxMode, [In][Out] ref int nResponse);

    /// <summary>
    /// This is a creatable coclass whose ComSourceInterfaces entry names __AsBuilt as the interface
    /// its events arrive on.
    /// </summary>
    [ComImport][Guid("849134D2-1BE4-404A-B087-A55BDE29042B")]
    [ComSourceInterfaces("InteropSPELAsBuilt.__AsBuilt\0\0")][ClassInterface(ClassInterfaceType.None)]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    public class AsBuiltClass : _AsBuilt, AsBuilt, __AsBuilt_Event, _IAsBuilt
    {
        /// <summary>
        /// strXMLItems is in/out, so after the call the caller's variable may hold a string written
        /// by the component instead of the one passed in.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern int ApplyScope([In][Out][MarshalAs(UnmanagedType.BStr)] ref string strXMLItems);

        /// <summary>
        /// All lookup inputs are passed by value. Results come back through objISPItem and, when
        /// supplied, the variant varXML; both are by reference so the component can replace them.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern int GetISPItem([In] int ConnectionID, [In][MarshalAs(UnmanagedType.BStr)] string SP_ID, [In][MarshalAs(UnmanagedType.BStr)] string strSameAsXML, [In][MarshalAs(UnmanagedType.BStr)] string strItemTag, [In][MarshalAs(UnmanagedType.BStr)] string strPlantGroupID, [In] bool bSearchAsBuilt, [In][Out][MarshalAs(UnmanagedType.Interface)] ref ISPItem objISPItem, [In][Out][MarshalAs(UnmanagedType.Struct)][Optional] ref object varXML, [In][MarshalAs(UnmanagedType.BStr)][Optional] string strItemType);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string get_ProjectID();

        /// <summary>
        /// The setter takes its value by reference, as the component declares it, so a C# caller
        /// must pass a variable rather than a literal.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void set_ProjectID([In][Out][MarshalAs(UnmanagedType.BStr)] ref string __MIDL___IAsBuilt0001);

        public virtual extern int ProjectModelItemCount { [MethodImpl(MethodImplOptions.InternalCall)] get; }

        public virtual extern int ProjectDocumentCount { [MethodImpl(MethodImplOptions.InternalCall)] get; }

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern int get_ProjectConnectionID();

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void set_ProjectConnectionID([In][Out] ref int __MIDL___IAsBuilt0005);

        /// <summary>
        /// varMainItem is marshalled as a VARIANT, so any COM-compatible value can be passed.
        /// bViewRelatedItems is true when omitted.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string GetScope([In][MarshalAs(UnmanagedType.Struct)] object varMainItem, [In] ScopeSource scpSource, [In] bool bViewRelatedItems = true);

        /// <summary>
        /// Like the other setters on this class, this one takes a ref argument, unlike the by-value
        /// setters of the validator class below.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void set_PlantConnectionID([In][Out] ref int __MIDL___IAsBuilt0009);

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern int get_PlantConnectionID();

        /// <summary>
        /// Follows the same in/out XML contract as ApplyScope: the string passed in may be replaced
        /// on return.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern int ApplyChanges([In][Out][MarshalAs(UnmanagedType.BStr)] ref string strXMLItems);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string GetRelatedItems([In][MarshalAs(UnmanagedType.BStr)] string SP_ID, [In] ScopeSource iSource);

        /// <summary>
        /// The connection id is an argument here, so the caller picks which connection the check
        /// runs against.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bool IsItemLocked([In][MarshalAs(UnmanagedType.BStr)] string SP_ID, [In][MarshalAs(UnmanagedType.BStr)] string ItemType, [In] int nConnectionID);

        /// <summary>
        /// strXMLItems may be omitted and bRunTest defaults to true. strRejectedXML and strXMLItems
        /// are both in/out, so the component can write back into either.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern int MergeItems([In] bool bTestMode, [In][Out][MarshalAs(UnmanagedType.BStr)] ref string strRejectedXML, [In][Out][MarshalAs(UnmanagedType.BStr)][Optional] ref string strXMLItems, [In] bool bRunTest = true);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string GetDeletedItems();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string GetCompletedItems();

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void ResetConnection();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string GetMergedItems();

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern int BatchStatusChange([In] ItemProjectStatus iStatus);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string GetClaimedItems();

        /// <summary>
        /// nConnectionID is optional, and a C# caller that omits it passes 0, the default for int.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern int GetProjectStatus([In][Optional] int nConnectionID);

        /// <summary>
        /// Returns an IOperatingCaseValidator interface pointer, which the runtime wraps in a
        /// managed object.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern IOperatingCaseValidator GetOpCaseValidator();

        public virtual extern event __AsBuilt_TestMergeWarningEventHandler TestMergeWarning;
    }

    /// <summary>
    /// This coclass declares no event source; every member is a direct call into the component.
    /// </summary>
    [ComImport][ClassInterface(ClassInterfaceType.None)]
    [Guid("F85C938F-F2A8-43C2-99FC-A98F97E75BB2")]
    public class OperatingCaseValidatorClass : _OperatingCaseValidator, OperatingCaseValidator, IOperatingCaseValidator
    {
        public virtual extern int PlantConnectionID { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] [param: In] set; }

        public virtual extern int ProjectConnectionID { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] [param: In] set; }

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bool ValidateCaseConsistency();

        public virtual extern string AsBuiltInconsistentCases { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; }

        public virtual extern string ProjectInconsistentCases { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; }

        public virtual extern string InconsistentCaseNames { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; }
    }

    /// <summary>
    /// This managed object is handed to the component as an __AsBuilt sink. Each instance carries
    /// one handler and the cookie that Advise returned for it, so each subscription can be undone
    /// on its own.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)][TypeLibType(TypeLibTypeFlags.FHidden)]
    public sealed class __AsBuilt_SinkHelper : __AsBuilt
    {
        /// <summary>
        /// Set by the event provider after construction, not by the constructor.
        /// </summary>
        public __AsBuilt_TestMergeWarningEventHandler m_TestMergeWarningDelegate;
        /// <summary>
        /// Stays zero until Advise succeeds; Unadvise later needs exactly this value.
        /// </summary>
        public int m_dwCookie;

        public void TestMergeWarning(string strMessage, VbMsgBoxStyle MsgBoxMode, ref int nResponse)
        {
            // With no handler attached, the call returns without touching nResponse, so the
            // component reads back the value it sent.
            if (m_TestMergeWarningDelegate != null)
            {
                m_TestMergeWarningDelegate(strMessage, MsgBoxMode, ref nResponse);
                return;
            }
        }

        /// <summary>
        /// Internal, so only code in this assembly, such as the event provider, creates helpers.
        /// </summary>
        internal __AsBuilt_SinkHelper()
        {
            m_dwCookie = 0;
            m_TestMergeWarningDelegate = null;
        }
    }

    internal sealed partial class __AsBuilt_EventProvider : __AsBuilt_Event, IDisposable
    {
        /// <summary>
        /// Held weakly so the provider does not keep the COM object alive; Target becomes null once
        /// that object has been collected.
        /// </summary>
        private WeakReference m_wkConnectionPointContainer;
        /// <summary>
        /// Holds one helper per added handler, in the order they were added. It is null until Init
        /// runs and null again after the last handler is removed.
        /// </summary>
        private System.Collections.ArrayList m_aEventSinkHelpers;
        /// <summary>
        /// Null means not yet initialised; add_TestMergeWarning checks this to decide whether to
        /// call Init.
        /// </summary>
        private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;

        /// <summary>
        /// Runs under the provider's lock on the first subscription. It builds the event interface
        /// id from the sixteen bytes, asks the container for the matching connection point, and
        /// starts an empty helper list.
        /// </summary>
        private void Init()
        {
            System.Runtime.InteropServices.ComTypes.IConnectionPoint connectionPoint = null;
            Guid interfaceId;
            byte[] guidBytes = new byte[16];
            guidBytes[0] = 151;
            guidBytes[1] = 103;
            guidBytes[2] = 206;
            guidBytes[3] = 63;
            guidBytes[4] = 180;
            guidBytes[5] = 54;
            guidBytes[6] = 46;
            guidBytes[7] = 65;
            guidBytes[8] = 169;
            guidBytes[9] = 62;
            guidBytes[10] = 154;
            guidBytes[11] = 63;
            guidBytes[12] = 217;
            guidBytes[13] = 189;
            guidBytes[14] = 147;
            guidBytes[15] = 108;
            // Guid(byte[]) needs exactly sixteen bytes, which the array holds.
            interfaceId = new Guid(guidBytes);
            ((System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)m_wkConnectionPointContainer.Target).FindConnectionPoint(ref interfaceId, out connectionPoint);
            m_ConnectionPoint = connectionPoint;
            m_aEventSinkHelpers = new System.Collections.ArrayList();
        }

        public void add_TestMergeWarning(__AsBuilt_TestMergeWarningEventHandler handler)
        {
            __AsBuilt_SinkHelper sinkHelper;
            int cookie;
            bool lockTaken = default(bool);
            try
            {
                // Entering with lockTaken means the finally block releases the lock only if it was
                // actually acquired, even when an exception is thrown.
                System.Threading.Monitor.Enter(this, ref lockTaken);
                if (m_ConnectionPoint == null)
                {
                    Init();
                }
                sinkHelper = new __AsBuilt_SinkHelper();
                cookie = 0;
                // If Advise throws, the helper has not been added to the list yet, so the list and
                // the connection point stay in step.
                m_ConnectionPoint.Advise(sinkHelper, out cookie);
                sinkHelper.m_dwCookie = cookie;
                // The handler is assigned after Advise, so a callback that arrives in between
                // finds a null delegate and is ignored.
                sinkHelper.m_TestMergeWarningDelegate = handler;
                m_aEventSinkHelpers.Add(sinkHelper);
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
        /// Removes only the first helper whose delegate equals the handler, so a handler added
        /// twice needs two removes. A handler that was never added leaves everything unchanged.
        /// </summary>
        public void remove_TestMergeWarning(__AsBuilt_TestMergeWarningEventHandler handler)
        {
            int count;
            int index;
            __AsBuilt_SinkHelper sinkHelper;
            bool lockTaken = default(bool);
            try
            {
                System.Threading.Monitor.Enter(this, ref lockTaken);
                if (m_aEventSinkHelpers != null)
                {
                    // count is read before any removal and is compared below to tell whether the
                    // removed helper was the last one.
                    count = m_aEventSinkHelpers.Count;
                    index = 0;
                    if (0 < count)
                    {
                        while (true)
                        {
                            sinkHelper = (__AsBuilt_SinkHelper)m_aEventSinkHelpers[index];
                            if (sinkHelper.m_TestMergeWarningDelegate != null && sinkHelper.m_TestMergeWarningDelegate.Equals(handler))
                            {
                                m_aEventSinkHelpers.RemoveAt(index);
                                m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                                // With two helpers, count is 2, so one helper is removed and the
                                // connection point stays. With one helper, count is 1, so the
                                // connection point is released and both fields are reset, which
                                // makes the next add call Init again.
                                if (count > 1)
                                {
                                    break;
                                }
                                else
                                {
                                    Marshal.ReleaseComObject(m_ConnectionPoint);
                                    m_ConnectionPoint = null;
                                    m_aEventSinkHelpers = null;
                                    break;
                                }
                            }
                            index++;
                            if (index >= count)
                            {
                                break;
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
        /// The cast runs here, so an object that does not implement IConnectionPointContainer fails
        /// at construction rather than at the first subscription. The false argument means
        /// resurrection is not tracked.
        /// </summary>
        public __AsBuilt_EventProvider(object connectionPointContainer)
        {
            m_wkConnectionPointContainer = new WeakReference((System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)connectionPointContainer, false);
        }

        public void Dispose()
        {
            Finalize();
            // Tells the garbage collector not to run this object's finalizer later.
            System.GC.SuppressFinalize(this);
        }
    }
}
