/*
 * Exposes five attribute notifications as .NET event accessors by subscribing sink helper objects
 * to a COM connection point. The connection point is looked up on the first add, from a container
 * held only through a weak reference, and the helper list is created at the same time. Each add
 * advises a fresh helper carrying one handler and records it. Each remove finds the first helper
 * holding an equal handler and unadvises it by cookie. When that was the last helper, it releases
 * the connection point and drops the list, so the next add looks both up again. All add and remove
 * calls lock on the provider instance.
 */
namespace InteropSPELWrappers {
    using System;
    using System.Runtime.InteropServices;
    using System.Collections;
    using System.Runtime.InteropServices.ComTypes;
    using Valnovex.BELTEVIK;


    internal sealed partial
        class __BOAttributes_EventProvider 
        : __BOAttributes_Event, IDisposable
    {
        #region Private Data

        /// <summary>
        /// Weak, so the provider does not keep the COM source alive; Init reads Target each time it
        /// reconnects.
        /// </summary>
        private System.WeakReference m_wkConnectionPointContainer;
        /// <summary>
        /// One entry per active subscription across all five events; null before the first add and
        /// again after the last remove.
        /// </summary>
        private ArrayList m_aEventSinkHelpers;
        /// <summary>
        /// Null means not connected: add methods test it to decide whether to call Init, and remove
        /// methods set it back to null after releasing it.
        /// </summary>
        private IConnectionPoint m_ConnectionPoint;
        #endregion


        #region Helper Methods

        /// <summary>
        /// Asks the container for the connection point of the event interface identified by the
        /// fixed GUID and starts an empty helper list; called only while m_ConnectionPoint is null.
        /// </summary>
        private void Init()
        {
            IConnectionPoint connectionPoint = null;
            Guid g = new Guid(new Byte[] {40, 3, 48, 207, 84, 225, 142, 78, 136, 176, 26, 194, 230, 247, 0, 124});
            ((IConnectionPointContainer)(m_wkConnectionPointContainer.Target)).FindConnectionPoint(ref g, out connectionPoint);
            m_ConnectionPoint = connectionPoint;
            m_aEventSinkHelpers = new ArrayList();
        }

        #endregion


        #region __BOAttributes_Event Members

        /// <summary>
        /// Advise runs before the helper is stored, so if it throws, nothing is added to the list.
        /// The helper's other four delegate fields stay null, so it ignores those notifications.
        /// Adding the same handler twice creates two helpers and two connections, and the handler
        /// is then called twice per notification.
        /// </summary>
        public void add_ValueChanged(__BOAttributes_ValueChangedEventHandler h)
        {
            lock(this)
            {
                if (m_ConnectionPoint == null)
                    Init();
                __BOAttributes_SinkHelper helper = new __BOAttributes_SinkHelper();
                int cookie = 0;
                m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                helper.m_ValueChangedDelegate = h;
                m_aEventSinkHelpers.Add(helper);
            }
        }

        /// <summary>
        /// Removes at most one subscription: the first helper whose ValueChanged delegate equals h,
        /// meaning the same target and method. If there is no match, or no list yet, nothing
        /// changes.
        /// </summary>
        public void remove_ValueChanged(__BOAttributes_ValueChangedEventHandler h)
        {
            lock(this)
            {
                if (m_aEventSinkHelpers != null)
                {
                    // numKeys is the count before removal, so a match with numKeys 1 leaves the
                    // list empty; with two subscriptions, numKeys is 2 and the connection point is
                    // kept.
                    int numKeys = m_aEventSinkHelpers.Count;
                    int currentKeyIndex = 0;
                    if (0 < numKeys)
                    {
                        do
                        {   
                            __BOAttributes_SinkHelper helper = (__BOAttributes_SinkHelper)m_aEventSinkHelpers[currentKeyIndex];
                            if (helper.m_ValueChangedDelegate != null && helper.m_ValueChangedDelegate.Equals(h))
                            {
                                m_aEventSinkHelpers.RemoveAt(currentKeyIndex);
                                // The cookie saved at add time ends only this helper's connection;
                                // other subscriptions stay advised.
                                m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                if (numKeys <= 1)
                                {
                                    // The last subscription is gone: the COM reference to the
                                    // connection point is released and both fields are reset, so
                                    // the next add calls Init again.
                                    Marshal.ReleaseComObject(m_ConnectionPoint);
                                    m_ConnectionPoint = null; 
                                    m_aEventSinkHelpers = null;
                                }
                                // Stops after the first match, so each duplicate of a handler
                                // needs its own remove call.
                                break;
                            }
                            currentKeyIndex++;
                        } while(currentKeyIndex < numKeys);
                    }
                }
            }
        }

        /// <summary>
        /// Same steps as add_ValueChanged, but the helper carries only the PostValueChanged
        /// handler.
        /// </summary>
        public void add_PostValueChanged(__BOAttributes_PostValueChangedEventHandler h)
        {
            lock(this)
            {
                if (m_ConnectionPoint == null)
                    Init();
                __BOAttributes_SinkHelper helper = new __BOAttributes_SinkHelper();
                int cookie = 0;
                m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                helper.m_PostValueChangedDelegate = h;
                m_aEventSinkHelpers.Add(helper);
            }
        }

        /// <summary>
        /// Same search as remove_ValueChanged, matching on the PostValueChanged delegate; the
        /// last-subscription check counts helpers of all five events, not just this one.
        /// </summary>
        public void remove_PostValueChanged(__BOAttributes_PostValueChangedEventHandler h)
        {
            lock(this)
            {
                if (m_aEventSinkHelpers != null)
                {
                    int numKeys = m_aEventSinkHelpers.Count;
                    int currentKeyIndex = 0;
                    if (0 < numKeys)
                    {
                        do
                        {   
                            __BOAttributes_SinkHelper helper = (__BOAttributes_SinkHelper)m_aEventSinkHelpers[currentKeyIndex];
                            if (helper.m_PostValueChangedDelegate != null && helper.m_PostValueChangedDelegate.Equals(h))
                            {
                                m_aEventSinkHelpers.RemoveAt(currentKeyIndex);
                                m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                if (numKeys <= 1)
                                {
                                    Marshal.ReleaseComObject(m_ConnectionPoint);
                                    m_ConnectionPoint = null; 
                                    m_aEventSinkHelpers = null;
                                }
                                break;
                            }
                            currentKeyIndex++;
                        } while(currentKeyIndex < numKeys);
                    }
                }
            }
        }

        /// <summary>
        /// Same steps as add_ValueChanged, storing the handler as the IndexChanged delegate.
        /// </summary>
        public void add_IndexChanged(__BOAttributes_IndexChangedEventHandler h)
        {
            lock(this)
            {
                if (m_ConnectionPoint == null)
                    Init();
                __BOAttributes_SinkHelper helper = new __BOAttributes_SinkHelper();
                int cookie = 0;
                m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                helper.m_IndexChangedDelegate = h;
                m_aEventSinkHelpers.Add(helper);
            }
        }

        /// <summary>
        /// Same as remove_ValueChanged, matching on the IndexChanged delegate.
        /// </summary>
        public void remove_IndexChanged(__BOAttributes_IndexChangedEventHandler h)
        {
            lock(this)
            {
                if (m_aEventSinkHelpers != null)
                {
                    int numKeys = m_aEventSinkHelpers.Count;
                    int currentKeyIndex = 0;
                    if (0 < numKeys)
                    {
                        do
                        {   
                            __BOAttributes_SinkHelper helper = (__BOAttributes_SinkHelper)m_aEventSinkHelpers[currentKeyIndex];
                            if (helper.m_IndexChangedDelegate != null && helper.m_IndexChangedDelegate.Equals(h))
                            {
                                m_aEventSinkHelpers.RemoveAt(currentKeyIndex);
                                m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                if (numKeys <= 1)
                                {
                                    Marshal.ReleaseComObject(m_ConnectionPoint);
                                    m_ConnectionPoint = null; 
                                    m_aEventSinkHelpers = null;
                                }
                                break;
                            }
                            currentKeyIndex++;
                        } while(currentKeyIndex < numKeys);
                    }
                }
            }
        }

        /// <summary>
        /// Same steps as add_ValueChanged, storing the handler as the PostIndexChanged delegate.
        /// </summary>
        public void add_PostIndexChanged(__BOAttributes_PostIndexChangedEventHandler h)
        {
            lock(this)
            {
                if (m_ConnectionPoint == null)
                    Init();
                __BOAttributes_SinkHelper helper = new __BOAttributes_SinkHelper();
                int cookie = 0;
                m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                helper.m_PostIndexChangedDelegate = h;
                m_aEventSinkHelpers.Add(helper);
            }
        }

        /// <summary>
        /// Same as remove_ValueChanged, matching on the PostIndexChanged delegate.
        /// </summary>
        public void remove_PostIndexChanged(__BOAttributes_PostIndexChangedEventHandler h)
        {
            lock(this)
            {
                if (m_aEventSinkHelpers != null)
                {
                    int numKeys = m_aEventSinkHelpers.Count;
                    int currentKeyIndex = 0;
                    if (0 < numKeys)
                    {
                        do
                        {   
                            __BOAttributes_SinkHelper helper = (__BOAttributes_SinkHelper)m_aEventSinkHelpers[currentKeyIndex];
                            if (helper.m_PostIndexChangedDelegate != null && helper.m_PostIndexChangedDelegate.Equals(h))
                            {
                                m_aEventSinkHelpers.RemoveAt(currentKeyIndex);
                                m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                if (numKeys <= 1)
                                {
                                    Marshal.ReleaseComObject(m_ConnectionPoint);
                                    m_ConnectionPoint = null; 
                                    m_aEventSinkHelpers = null;
                                }
                                break;
                            }
                            currentKeyIndex++;
                        } while(currentKeyIndex < numKeys);
                    }
                }
            }
        }

        /// <summary>
        /// Same steps as add_ValueChanged, storing the handler as the AttributeRequested delegate.
        /// </summary>
        public void add_AttributeRequested(__BOAttributes_AttributeRequestedEventHandler h)
        {
            lock(this)
            {
                if (m_ConnectionPoint == null)
                    Init();
                __BOAttributes_SinkHelper helper = new __BOAttributes_SinkHelper();
                int cookie = 0;
                m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                helper.m_AttributeRequestedDelegate = h;
                m_aEventSinkHelpers.Add(helper);
            }
        }

        /// <summary>
        /// Same as remove_ValueChanged, matching on the AttributeRequested delegate.
        /// </summary>
        public void remove_AttributeRequested(__BOAttributes_AttributeRequestedEventHandler h)
        {
            lock(this)
            {
                if (m_aEventSinkHelpers != null)
                {
                    int numKeys = m_aEventSinkHelpers.Count;
                    int currentKeyIndex = 0;
                    if (0 < numKeys)
                    {
                        do
                        {   
                            __BOAttributes_SinkHelper helper = (__BOAttributes_SinkHelper)m_aEventSinkHelpers[currentKeyIndex];
                            if (helper.m_AttributeRequestedDelegate != null && helper.m_AttributeRequestedDelegate.Equals(h))
                            {
                                m_aEventSinkHelpers.RemoveAt(currentKeyIndex);
                                m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                if (numKeys <= 1)
                                {
                                    Marshal.ReleaseComObject(m_ConnectionPoint);
                                    m_ConnectionPoint = null; 
                                    m_aEventSinkHelpers = null;
                                }
                                break;
                            }
                            currentKeyIndex++;
                        } while(currentKeyIndex < numKeys);
                    }
                }
            }
        }

        
        #endregion


        #region Constructor

        /// <summary>
        /// Stores only a weak reference to the container; the cast throws InvalidCastException if
        /// cpc does not implement IConnectionPointContainer, and no COM call is made until the
        /// first add.
        /// </summary>
        public 
            __BOAttributes_EventProvider(object cpc)
        {
            m_wkConnectionPointContainer = new System.WeakReference((IConnectionPointContainer)cpc, false);
        }

        #endregion


        /// <summary>
        /// No finalizer here: SuppressFinalize only keeps the runtime from looking for one.
        /// </summary>
        public void Dispose()
        {
            lock (this)
            {
                if (m_ConnectionPoint != null)
                {
                    for (int i = 0; i < m_aEventSinkHelpers.Count; i++)
                    {
                        m_ConnectionPoint.Unadvise(((__BOAttributes_SinkHelper)m_aEventSinkHelpers[i]).m_dwCookie);
                    }
                    Marshal.ReleaseComObject(m_ConnectionPoint);
                    m_ConnectionPoint = null;
                    m_aEventSinkHelpers = null;
                }
            }
            System.GC.SuppressFinalize(this);
        }
    }
}
