/*
 * Connects managed handlers to the control's ready-state-change events through its COM connection
 * point. The connection point is looked up lazily on the first subscription and released once the
 * last subscription is removed, and the container is held only weakly. Every handler gets its own
 * sink helper and its own Advise cookie. All changes to the helper list and the connection point
 * happen under a lock on this object.
 */
using System;
using System.Collections;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;
using System.Threading;
namespace Valnovex.RAD2D.Interop.Components.RegControl
{
    internal sealed partial class _DRegControl412Events_EventProvider : _DRegControl412Events_Event, IDisposable
    {
        public event _DRegControl412Events_ReadyStateChangeEventHandler ReadyStateChange
        {
            add
            {
                _DRegControl412Events_SinkHelper helper;
                int cookie;
                bool lockTaken = default(bool);
                try
                {
                    // Init has to run before Advise because the connection point and the helper
                    // list are both null before the first add and again after the last remove.
                    Monitor.Enter(this, ref lockTaken);
                    if (m_ConnectionPoint == null)
                    {
                        Init();
                    }
                    helper = new _DRegControl412Events_SinkHelper();
                    cookie = 0;
                    // Advise runs before the helper is added to the list, so if Advise fails, no
                    // entry without a cookie is left behind.
                    m_ConnectionPoint.Advise(helper, out cookie);
                    helper.m_dwCookie = cookie;
                    // Adding the same handler twice registers two separate sinks, so it is called
                    // twice per event.
                    helper.m_ReadyStateChangeDelegate = value;
                    m_aEventSinkHelpers.Add(helper);
                }
                finally
                {
                    if (lockTaken)
                    {
                        Monitor.Exit(this);
                    }
                }
            }
            remove
            {
                int count;
                int index;
                _DRegControl412Events_SinkHelper helper;
                bool lockTaken = default(bool);
                try
                {
                    Monitor.Enter(this, ref lockTaken);
                    // A null list means nothing is subscribed, so a remove does nothing.
                    if (m_aEventSinkHelpers != null)
                    {
                        count = m_aEventSinkHelpers.Count;
                        index = 0;
                        if (0 < count)
                        {
                            do
                            {
                                helper = (_DRegControl412Events_SinkHelper)m_aEventSinkHelpers[index];
                                // Only the first helper whose delegate equals the value is
                                // removed, so a handler subscribed twice needs two removes.
                                if (helper.m_ReadyStateChangeDelegate != null && helper.m_ReadyStateChangeDelegate.Equals(value))
                                {
                                    m_aEventSinkHelpers.RemoveAt(index);
                                    m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                    // count was read before RemoveAt, so a value of 1 means the
                                    // list is now empty; the connection point is then released and
                                    // both fields are reset, and the next add calls Init again.
                                    if (count > 1)
                                    {
                                        break;
                                    }
                                    Marshal.ReleaseComObject(m_ConnectionPoint);
                                    m_ConnectionPoint = null;
                                    m_aEventSinkHelpers = null;
                                    break;
                                }
                                index++;
                            }
                            while (index < count);
                        }
                    }
                }
                finally
                {
                    if (lockTaken)
                    {
                        Monitor.Exit(this);
                    }
                }
            }
        }
        private void Init()
        {
            IConnectionPoint connectionPoint = null;
            // The interface id is built from a fixed byte table and is used to find the matching
            // connection point on the container.
            Guid eventsGuid = new Guid(new byte[]
            {
                175,
                72,
                230,
                33,
                58,
                206,
                33,
                66,
                129,
                205,
                186,
                175,
                66,
                66,
                143,
                217
            });
            ((IConnectionPointContainer)m_wkConnectionPointContainer.Target).FindConnectionPoint(ref eventsGuid, out connectionPoint);
            m_ConnectionPoint = connectionPoint;
            m_aEventSinkHelpers = new ArrayList();
        }
        public _DRegControl412Events_EventProvider(object container)
        {
            // A weak reference, so this provider does not keep the control alive; Init reads
            // Target and casts it on the first subscription.
            m_wkConnectionPointContainer = new WeakReference((IConnectionPointContainer)container, false);
        }
        public void Dispose()
        {
            lock (this)
            {
                if (m_ConnectionPoint != null)
                {
                    for (int i = 0; i < m_aEventSinkHelpers.Count; i++)
                    {
                        m_ConnectionPoint.Unadvise(((_DRegControl412Events_SinkHelper)m_aEventSinkHelpers[i]).m_dwCookie);
                    }
                    Marshal.ReleaseComObject(m_ConnectionPoint);
                    m_ConnectionPoint = null;
                    m_aEventSinkHelpers = null;
                }
            }
            GC.SuppressFinalize(this);
        }
        private WeakReference m_wkConnectionPointContainer;
        private ArrayList m_aEventSinkHelpers;
        /// <summary>
        /// Null whenever m_aEventSinkHelpers is null; Init sets both together, and removing the
        /// last handler clears both together.
        /// </summary>
        private IConnectionPoint m_ConnectionPoint;
    }
}
