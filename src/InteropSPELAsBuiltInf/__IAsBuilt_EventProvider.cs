/*
 * Lets managed code subscribe to and unsubscribe from the component's TestMergeWarning callback
 * through a COM connection point. The connection point is looked up on the first subscription.
 * Each added handler gets its own sink helper, registered with Advise. The sink list and the
 * connection point are shared state guarded by locking on the provider itself. When the last sink
 * is removed, both are cleared, so the next subscription repeats the lookup.
 */
using System;
using System.Collections;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;
using System.Security;
using System.Threading;
using VBA;

namespace InteropSPELAsBuiltInf
{
    internal sealed partial class __IAsBuilt_EventProvider : __IAsBuilt_Event, IDisposable
    {
        /// <summary>
        /// Held weakly so the provider alone does not keep the COM container alive; Init reads its
        /// Target.
        /// </summary>
        private WeakReference m_wkConnectionPointContainer;
        private ArrayList m_aEventSinkHelpers;
        /// <summary>
        /// Null before the first subscription and again after the last one is removed;
        /// add_TestMergeWarning treats null as its cue to call Init.
        /// </summary>
        private IConnectionPoint m_ConnectionPoint;
        private void Init()
        {
            IConnectionPoint pointCPoint = null;
            Guid interface_guid = new Guid(new byte[] { 0x97, 0x67, 0xce, 0x3f, 0xb4, 0x36, 0x2e, 0x41, 0xa9, 0x3e, 0x9a, 0x3f, 0xd9, 0xbd, 0x93, 0x6c });
            ((IConnectionPointContainer)this.m_wkConnectionPointContainer.Target).FindConnectionPoint(ref interface_guid, out pointCPoint);
            this.m_ConnectionPoint = pointCPoint;
            this.m_aEventSinkHelpers = new ArrayList();
        }

        public void add_TestMergeWarning(__IAsBuilt_TestMergeWarningEventHandler value)
        {
            int dwCookie;
            bool lockTaken = false;
            try
            {
                // The ref lockTaken records whether the lock was actually taken, so the finally block
                // releases it only in that case.
                Monitor.Enter(this, ref lockTaken);
                if (this.m_ConnectionPoint == null)
                    this.Init();
                __IAsBuilt_SinkHelper sink = new __IAsBuilt_SinkHelper();
                dwCookie = 0;
                // Advise starts callbacks to the new sink. Its cookie is stored on the sink
                // because Unadvise needs it to disconnect that sink alone.
                this.m_ConnectionPoint.Advise(sink, out dwCookie);
                sink.m_dwCookie = dwCookie;
                sink.m_TestMergeWarningDelegate = (__IAsBuilt_TestMergeWarningEventHandler)System.Delegate.Combine(sink.m_TestMergeWarningDelegate, value);
                this.m_aEventSinkHelpers.Add(sink);
            }
            finally
            {
                if (lockTaken)
                    Monitor.Exit(this);
            }
        }

        public void remove_TestMergeWarning(__IAsBuilt_TestMergeWarningEventHandler value)
        {
            ArrayList aSinkHelpers;
            int lastIndex;
            bool lockTaken = false;
            try
            {
                Monitor.Enter(this, ref lockTaken);
                if (this.m_aEventSinkHelpers != null)
                {
                    aSinkHelpers = this.m_aEventSinkHelpers;
                    // lastIndex is fixed from the count before any removal, so after a match it still
                    // shows whether other sinks existed: with two sinks it is 1, with one it is 0.
                    lastIndex = aSinkHelpers.Count - 1;
                    int i = 0;
                    while (true)
                    {
                        if (i > lastIndex)
                        {
                            break;
                        }
                        else
                        {
                            __IAsBuilt_SinkHelper helper = (__IAsBuilt_SinkHelper)this.m_aEventSinkHelpers[i];
                            // Matches by delegate equality, so passing the handler that was added
                            // finds its sink. Only the first match is removed, and an unknown
                            // handler changes nothing.
                            if ((!((helper.m_TestMergeWarningDelegate != null) && System.Delegate.Equals(helper.m_TestMergeWarningDelegate, value))))
                            {
                                i++;
                            }
                            else
                            {
                                this.m_aEventSinkHelpers.RemoveAt(i);
                                this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                if (lastIndex > 0)
                                    break;
                                // The removed sink was the last one, so the connection point is
                                // released and the list dropped; a later add_TestMergeWarning
                                // calls Init again.
                                Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                                break;
                            }
                        }
                    }
                }
            }
            finally
            {
                if (lockTaken)
                    Monitor.Exit(this);
            }
        }
        public __IAsBuilt_EventProvider(object RCWFromCP)
        {
            this.m_wkConnectionPointContainer = new System.WeakReference((IConnectionPointContainer)RCWFromCP, false);
        }

        public void Dispose()
        {
            // Suppressing finalization after the direct call keeps the runtime from running
            // Finalize a second time.
            this.Finalize();
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// The cleanup that Dispose runs: every sink still advised is unadvised and the connection
        /// point released, so a later add starts over with Init.
        /// </summary>
        void Finalize()
        {
            bool lockTaken = false;
            try
            {
                Monitor.Enter(this, ref lockTaken);
                if (this.m_ConnectionPoint == null)
                    return;
                if (this.m_aEventSinkHelpers != null)
                {
                    foreach (__IAsBuilt_SinkHelper helper in this.m_aEventSinkHelpers)
                        this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                }
                Marshal.ReleaseComObject(this.m_ConnectionPoint);
                this.m_ConnectionPoint = null;
                this.m_aEventSinkHelpers = null;
            }
            finally
            {
                if (lockTaken)
                    Monitor.Exit(this);
            }
        }
    }
}
