/*
 * Exposes the parent-request notification as .NET add and remove accessors by advising one sink
 * helper per handler on a COM connection point. The connection point is looked up on the first add
 * through a weakly held container and released after the last remove. Both accessors lock on the
 * provider instance.
 */
namespace InteropSPELWrappers {
    using System;
    using System.Runtime.InteropServices;
    using System.Collections;
    using System.Runtime.InteropServices.ComTypes;
    using Valnovex.BELTEVIK;


    internal sealed partial
        class __ROAttributes_EventProvider 
        : __ROAttributes_Event, IDisposable
    {
        #region Private Data

        /// <summary>
        /// Weak, so this provider does not keep the COM source alive.
        /// </summary>
        private System.WeakReference m_wkConnectionPointContainer;
        private ArrayList m_aEventSinkHelpers;
        private IConnectionPoint m_ConnectionPoint;
        #endregion


        #region Helper Methods

        /// <summary>
        /// Looks up the connection point for the fixed event GUID and starts an empty helper list.
        /// </summary>
        private void Init()
        {
            IConnectionPoint connectionPoint = null;
            Guid g = new Guid(new Byte[] {200, 138, 75, 149, 99, 212, 1, 76, 177, 27, 15, 75, 203, 151, 110, 171});
            ((IConnectionPointContainer)(m_wkConnectionPointContainer.Target)).FindConnectionPoint(ref g, out connectionPoint);
            m_ConnectionPoint = connectionPoint;
            m_aEventSinkHelpers = new ArrayList();
        }

        #endregion


        #region __ROAttributes_Event Members

        /// <summary>
        /// Every call advises a new helper and keeps its cookie, even when the same handler was
        /// already added.
        /// </summary>
        public void add_ParentRequested(__ROAttributes_ParentRequestedEventHandler h)
        {
            lock(this)
            {
                if (m_ConnectionPoint == null)
                    Init();
                __ROAttributes_SinkHelper helper = new __ROAttributes_SinkHelper();
                int cookie = 0;
                m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                helper.m_ParentRequestedDelegate = h;
                m_aEventSinkHelpers.Add(helper);
            }
        }

        /// <summary>
        /// Unadvises the first helper whose delegate equals h. When that was the only helper,
        /// numKeys is 1, so the connection point is released and both fields are nulled, and the
        /// next add reconnects.
        /// </summary>
        public void remove_ParentRequested(__ROAttributes_ParentRequestedEventHandler h)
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
                            __ROAttributes_SinkHelper helper = (__ROAttributes_SinkHelper)m_aEventSinkHelpers[currentKeyIndex];
                            if (helper.m_ParentRequestedDelegate != null && helper.m_ParentRequestedDelegate.Equals(h))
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

        public 
            __ROAttributes_EventProvider(object cpc)
        {
            // Nothing is connected here; the first add_ParentRequested triggers Init.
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
                        m_ConnectionPoint.Unadvise(((__ROAttributes_SinkHelper)m_aEventSinkHelpers[i]).m_dwCookie);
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
