/*
 * Connects .NET event subscriptions to the COM connection point for the three events on the
 * __M2CatConversion source interface. The constructor only stores the connection point container,
 * and Init runs lazily on the first add_ call to find the connection point and create the sink
 * list. Each add_ makes its own sink helper, advises it and stores the returned cookie, so each
 * subscription has its own sink. Each remove_ unadvises the first sink holding an equal delegate
 * and, when that was the last sink, releases the connection point so the next add_ starts again
 * from Init. Every accessor and Dispose work on this shared state under lock(this).
 */
using System.Runtime.InteropServices.ComTypes;
using System.Collections;
using System;

namespace ReferenceDataConverter {
    internal sealed partial class __M2CatConversion_EventProvider : __M2CatConversion_Event, IDisposable             
    {
        /// <summary>
        /// Set once in the constructor; the cast throws InvalidCastException if the object passed
        /// in does not implement IConnectionPointContainer.
        /// </summary>
        private IConnectionPointContainer m_ConnectionPointContainer;
        /// <summary>
        /// Null before the first subscription and again after the last sink is removed or after
        /// Dispose, which is why each remove_ checks it first.
        /// </summary>
        private ArrayList m_aEventSinkHelpers;
        /// <summary>
        /// Null means no connection is live; each add_ tests this to decide whether Init must run
        /// first.
        /// </summary>
        private IConnectionPoint m_ConnectionPoint;

        /// <summary>
        /// Init replaces the connection point and recreates the sink list empty, so it must only
        /// run while no sinks are advised, or their cookies would be lost.
        /// </summary>
        private void Init()
        {
            // query the connectionpoint container for the connection point
            // that handles the events identified by the interface
            // "__M2CatConversion".
            IConnectionPoint pConnectionPoint = null;
            // This is the interface id that selects which connection point the container returns.
            Guid riid = new Guid(new byte[] { 186, 15, 104, 171, 233, 203, 30, 78, 187, 8, 210, 90, 218, 196, 252, 8 });
            m_ConnectionPointContainer.FindConnectionPoint(ref riid, out pConnectionPoint);
            m_ConnectionPoint = pConnectionPoint;
            m_aEventSinkHelpers = new ArrayList();
        }

        /// <summary>
        /// A new sink is created for every call, even for a delegate that is already subscribed, so
        /// adding the same handler twice advises two sinks and the handler runs twice per event.
        /// </summary>
        public void add_MaterialAdded(__M2CatConversion_MaterialAddedEventHandler handler)
        {
            lock(this)
            {
                if (m_ConnectionPoint == null)
                    Init();
                // create a new sink
                __M2CatConversion_SinkHelper EventSink = new __M2CatConversion_SinkHelper();
                int iCookie = 0;
                // register the sink with the connection point
                m_ConnectionPoint.Advise(EventSink, out iCookie);
                // The cookie from Advise is the only key Unadvise accepts later; without it stored
                // on the sink, the sink could not be disconnected.
                EventSink.m_dwCookie = iCookie;

                // add the supplied delegate to the newly created sink
                EventSink.m_MaterialAddedDelegate = handler;
                // The list keeps the sink reachable and is the only record of which cookies need
                // unadvising.
                m_aEventSinkHelpers.Add(EventSink);
            }
        }

        /// <summary>
        /// Delegates are matched with Equals, so a delegate with the same target and method
        /// matches. Only the first match is removed, so a handler added twice needs two removals; a
        /// handler that is not found is silently ignored.
        /// </summary>
        public void remove_MaterialAdded(__M2CatConversion_MaterialAddedEventHandler handler)
        {
            lock(this)
            {
                if (m_aEventSinkHelpers == null)
                    return;
                
                // walk the list of sinks to find the one that has the
                // EventHandler delegate specified
                int Count = m_aEventSinkHelpers.Count;
                // Count is taken before RemoveAt, but the loop breaks right after a removal, so it
                // never reads the shifted indexes.
                for (int i = 0; i < Count; i++)
                {
                    __M2CatConversion_SinkHelper aSink = (__M2CatConversion_SinkHelper)m_aEventSinkHelpers[i];
                    // Sinks created for the other two events have this delegate set to null, and
                    // the null test skips them.
                    if (aSink.m_MaterialAddedDelegate!=null && aSink.m_MaterialAddedDelegate.Equals(handler))
                    {
                        m_aEventSinkHelpers.RemoveAt(i);
                        m_ConnectionPoint.Unadvise(aSink.m_dwCookie);

                        // no more sinks?
                        if (Count <= 1)
                        {
                            // Count is the size before removal, so Count <= 1 means the list is
                            // now empty. For example, with two sinks Count is 2 and the connection
                            // point is kept. Releasing and nulling both fields returns the
                            // provider to its initial state, so the next add_ calls Init again.
                            System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                            m_ConnectionPoint = null;
                            m_aEventSinkHelpers=null;
                        }
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Same steps as add_MaterialAdded, but the handler goes into
        /// m_BoltTableEntryAddedDelegate, leaving the sink's other two delegates null.
        /// </summary>
        public void add_BoltTableEntryAdded(__M2CatConversion_BoltTableEntryAddedEventHandler handler)
        {
            lock(this)
            {
                if (m_ConnectionPoint == null)
                    Init();
                // create a new sink
                __M2CatConversion_SinkHelper EventSink = new __M2CatConversion_SinkHelper();
                int iCookie = 0;
                // register the sink with the connection point
                m_ConnectionPoint.Advise(EventSink, out iCookie);
                EventSink.m_dwCookie = iCookie;

                // add the supplied delegate to the newly created sink
                EventSink.m_BoltTableEntryAddedDelegate = handler;
                m_aEventSinkHelpers.Add(EventSink);
            }
        }

        /// <summary>
        /// Same matching and teardown as remove_MaterialAdded, applied to the bolt-table delegate
        /// field.
        /// </summary>
        public void remove_BoltTableEntryAdded(__M2CatConversion_BoltTableEntryAddedEventHandler handler)
        {
            lock(this)
            {
                if (m_aEventSinkHelpers == null)
                    return;
                
                // walk the list of sinks to find the one that has the
                // EventHandler delegate specified
                int Count = m_aEventSinkHelpers.Count;
                for (int i = 0; i < Count; i++)
                {
                    __M2CatConversion_SinkHelper aSink = (__M2CatConversion_SinkHelper)m_aEventSinkHelpers[i];
                    if (aSink.m_BoltTableEntryAddedDelegate!=null && aSink.m_BoltTableEntryAddedDelegate.Equals(handler))
                    {
                        m_aEventSinkHelpers.RemoveAt(i);
                        m_ConnectionPoint.Unadvise(aSink.m_dwCookie);

                        // no more sinks?
                        if (Count <= 1)
                        {
                            System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                            m_ConnectionPoint = null;
                            m_aEventSinkHelpers=null;
                        }
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Same steps as add_MaterialAdded, but the handler goes into
        /// m_BranchTableEntryAddedDelegate.
        /// </summary>
        public void add_BranchTableEntryAdded(__M2CatConversion_BranchTableEntryAddedEventHandler handler)
        {
            lock(this)
            {
                if (m_ConnectionPoint == null)
                    Init();
                // create a new sink
                __M2CatConversion_SinkHelper EventSink = new __M2CatConversion_SinkHelper();
                int iCookie = 0;
                // register the sink with the connection point
                m_ConnectionPoint.Advise(EventSink, out iCookie);
                EventSink.m_dwCookie = iCookie;

                // add the supplied delegate to the newly created sink
                EventSink.m_BranchTableEntryAddedDelegate = handler;
                m_aEventSinkHelpers.Add(EventSink);
            }
        }

        /// <summary>
        /// Same matching and teardown as remove_MaterialAdded, applied to the branch-table delegate
        /// field.
        /// </summary>
        public void remove_BranchTableEntryAdded(__M2CatConversion_BranchTableEntryAddedEventHandler handler)
        {
            lock(this)
            {
                if (m_aEventSinkHelpers == null)
                    return;
                
                // walk the list of sinks to find the one that has the
                // EventHandler delegate specified
                int Count = m_aEventSinkHelpers.Count;
                for (int i = 0; i < Count; i++)
                {
                    __M2CatConversion_SinkHelper aSink = (__M2CatConversion_SinkHelper)m_aEventSinkHelpers[i];
                    if (aSink.m_BranchTableEntryAddedDelegate!=null && aSink.m_BranchTableEntryAddedDelegate.Equals(handler))
                    {
                        m_aEventSinkHelpers.RemoveAt(i);
                        m_ConnectionPoint.Unadvise(aSink.m_dwCookie);

                        // no more sinks?
                        if (Count <= 1)
                        {
                            System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                            m_ConnectionPoint = null;
                            m_aEventSinkHelpers=null;
                        }
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// No COM call happens here, so creating the provider does not connect anything until the
        /// first add_.
        /// </summary>
        public __M2CatConversion_EventProvider(object container)
        {
            m_ConnectionPointContainer =(System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)container;
        }
        
        /// <summary>
        /// Init sets the list together with the connection point and every teardown path nulls
        /// both, so the list is non-null inside this branch. A second Dispose finds the connection
        /// point null and skips straight to SuppressFinalize.
        /// </summary>
        public void Dispose()
        {
            lock (this)
            {
                if (m_ConnectionPoint != null)
                {
                    for (int i = 0; i < m_aEventSinkHelpers.Count; i++)
                    {
                        // Every remaining sink is unadvised with its own cookie before the
                        // connection point is released.
                        m_ConnectionPoint.Unadvise(((__M2CatConversion_SinkHelper)m_aEventSinkHelpers[i]).m_dwCookie);
                    }
                    System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                    m_ConnectionPoint = null;
                    m_aEventSinkHelpers = null;
                }
            }
            System.GC.SuppressFinalize(this);
        }
    }
}
