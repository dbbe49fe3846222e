/*
 * Relays the events of a COM object's connection point to .NET delegates for four events:
 * SelectionChanged, DropFile, PopupMenu and LButtonDblClick. The constructor only keeps the object
 * as an IConnectionPointContainer, and the first add_ call runs Init to look up the connection
 * point and create the helper list. Each add_ advises a new sink helper and records its cookie and
 * handler on it. Each remove_ unadvises the first helper that holds an equal delegate and drops
 * it. When that removal leaves the list empty, the connection point is released and both fields
 * return to null, so a later add_ runs Init again.
 */
namespace IxviRen {

    using System;

    using System.Runtime.InteropServices;

    using System.Runtime.InteropServices.ComTypes;


    using System.Collections;

    //

    // This class connects .NET event handlers to the

    // connection point of the COM object so that the

    // object's events reach them.

    //

    internal sealed partial class _DPipelineTreeEvents_EventProvider : _DPipelineTreeEvents_Event, IDisposable {

        /// <summary>
        /// Held from construction onward and only used by Init to find the connection point.
        /// </summary>
        private IConnectionPointContainer m_ConnectionPointContainer;
        /// <summary>
        /// One sink helper per successful add_ call, across all four events. It is null before the
        /// first add_ and again after the last helper is removed.
        /// </summary>
        private ArrayList m_aEventSinkHelpers;
        /// <summary>
        /// Null until the first add_ call. Its being null is what triggers Init, so this field and
        /// the helper list are created and cleared together.
        /// </summary>
        private IConnectionPoint m_ConnectionPoint;

        /// <summary>
        /// Casts the object to IConnectionPointContainer. An object that is not one fails here,
        /// before any event is subscribed.
        /// </summary>
        public _DPipelineTreeEvents_EventProvider(object pObject) {
            this.m_ConnectionPointContainer = (IConnectionPointContainer)pObject;
        }

        /// <summary>
        /// Runs only from an add_ method, inside its lock, whenever no connection point is held.
        /// </summary>
        private void Init() {
            IConnectionPoint tempConnectionPoint = null;
            // The interface identifier of the event source interface, given as the 16 raw bytes
            // the Guid constructor takes.
            Guid tmpGUID = new Guid(new byte[] { 0xFF, 0x3E, 0xA5, 0x2E, 0xA5, 0x84, 0x50, 0x4A,
                    0x87, 0x00, 0xB3, 0xEF, 0xF6, 0xCC, 0x90, 0xD4 });
            m_ConnectionPointContainer.FindConnectionPoint(ref tmpGUID, out tempConnectionPoint);
            m_ConnectionPoint = tempConnectionPoint;
            // A fresh list replaces the one cleared by the last removal, so helpers from an
            // earlier connection are never reused.
            m_aEventSinkHelpers = new ArrayList();
        }


        //

        // Source interface Advise and Unadvise.

        //


        public void add_SelectionChanged(_DPipelineTreeEvents_SelectionChangedEventHandler handler) {
            // Every add and remove for all four events takes this same lock. Init, Advise and list
            // edits therefore never interleave between threads.
            lock (this) {
                if (m_ConnectionPoint == null) {
                    Init();
                }

                // Each subscription gets its own helper, even for a handler that is already
                // registered. Adding the same handler twice yields two helpers with two cookies,
                // and each remove_ call drops one.
                _DPipelineTreeEvents_SinkHelper eventSinkHelper = new _DPipelineTreeEvents_SinkHelper();
                int cookie;

                m_ConnectionPoint.Advise(eventSinkHelper, out cookie);
                // The cookie is kept on the helper so that the matching remove_ can pass it to
                // Unadvise.
                eventSinkHelper.m_dwCookie = cookie;
                eventSinkHelper.m_SelectionChangedDelegate = handler;
                m_aEventSinkHelpers.Add(eventSinkHelper);

            }

        }

        /// <summary>
        /// Does nothing when no helper list exists or no helper holds an equal SelectionChanged
        /// delegate. Helpers created for the other events have a null delegate here and are
        /// skipped.
        /// </summary>
        public void remove_SelectionChanged(
                _DPipelineTreeEvents_SelectionChangedEventHandler handler) {
            lock (this) {
                if (m_aEventSinkHelpers != null) {
                    // The count is taken before any removal and covers helpers of all four events.
                    // It decides whether the removed helper was the last one.
                    int count = m_aEventSinkHelpers.Count;
                    int index = 0;
                    if (index < count) {
                        do {
                            _DPipelineTreeEvents_SinkHelper eventSinkHelper =
               (_DPipelineTreeEvents_SinkHelper)m_aEventSinkHelpers[index];
                            // Equals compares delegates by target and method, so an equivalent
                            // delegate instance matches. Only the first match is removed.
                            if ( eventSinkHelper.m_SelectionChangedDelegate != null && eventSinkHelper.m_SelectionChangedDelegate.Equals(handler)) {
                                m_aEventSinkHelpers.RemoveAt(index);
                                m_ConnectionPoint.Unadvise(eventSinkHelper.m_dwCookie);
                                // For example, with helpers for SelectionChanged and DropFile,
                                // count is 2 and the connection stays open after removal. A later
                                // DropFile removal sees count 1 and releases it.
                                if (count > 1) {
                                    break;
                                }
                                else {
                                    // Releasing the runtime callable wrapper and nulling both
                                    // fields puts the provider back in its initial state, so the
                                    // next add_ runs Init again.
                                    Marshal.ReleaseComObject(m_ConnectionPoint);
                                    m_ConnectionPoint = null;
                                    m_aEventSinkHelpers = null;
                                }
                                break;
                            }
                            index++;
                        } while (index < count);
                    }
                }
            }

        }

        /// <summary>
        /// Same steps as add_SelectionChanged, but the handler goes into the helper's DropFile
        /// slot.
        /// </summary>
        public void add_DropFile(_DPipelineTreeEvents_DropFileEventHandler handler) {
            lock (this) {
                if (m_ConnectionPoint == null) {
                    Init();
                }

                _DPipelineTreeEvents_SinkHelper eventSinkHelper = new _DPipelineTreeEvents_SinkHelper();
                int cookie;

                m_ConnectionPoint.Advise(eventSinkHelper, out cookie);
                eventSinkHelper.m_dwCookie = cookie;
                eventSinkHelper.m_DropFileDelegate = handler;
                m_aEventSinkHelpers.Add(eventSinkHelper);

            }

        }

        /// <summary>
        /// Same matching and teardown as remove_SelectionChanged, comparing the DropFile slot. The
        /// count still includes helpers of every event.
        /// </summary>
        public void remove_DropFile(
                _DPipelineTreeEvents_DropFileEventHandler handler) {
            lock (this) {
                if (m_aEventSinkHelpers != null) {
                    int count = m_aEventSinkHelpers.Count;
                    int index = 0;
                    if (index < count) {
                        do {
                            _DPipelineTreeEvents_SinkHelper eventSinkHelper =
               (_DPipelineTreeEvents_SinkHelper)m_aEventSinkHelpers[index];
                            if ( eventSinkHelper.m_DropFileDelegate != null && eventSinkHelper.m_DropFileDelegate.Equals(handler)) {
                                m_aEventSinkHelpers.RemoveAt(index);
                                m_ConnectionPoint.Unadvise(eventSinkHelper.m_dwCookie);
                                if (count > 1) {
                                    break;
                                }
                                else {
                                    Marshal.ReleaseComObject(m_ConnectionPoint);
                                    m_ConnectionPoint = null;
                                    m_aEventSinkHelpers = null;
                                }
                                break;
                            }
                            index++;
                        } while (index < count);
                    }
                }
            }

        }

        /// <summary>
        /// Same steps as add_SelectionChanged, but the handler goes into the helper's PopupMenu
        /// slot.
        /// </summary>
        public void add_PopupMenu(_DPipelineTreeEvents_PopupMenuEventHandler handler) {
            lock (this) {
                if (m_ConnectionPoint == null) {
                    Init();
                }

                _DPipelineTreeEvents_SinkHelper eventSinkHelper = new _DPipelineTreeEvents_SinkHelper();
                int cookie;

                m_ConnectionPoint.Advise(eventSinkHelper, out cookie);
                eventSinkHelper.m_dwCookie = cookie;
                eventSinkHelper.m_PopupMenuDelegate = handler;
                m_aEventSinkHelpers.Add(eventSinkHelper);

            }

        }

        /// <summary>
        /// Same matching and teardown as remove_SelectionChanged, comparing the PopupMenu slot.
        /// </summary>
        public void remove_PopupMenu(
                _DPipelineTreeEvents_PopupMenuEventHandler handler) {
            lock (this) {
                if (m_aEventSinkHelpers != null) {
                    int count = m_aEventSinkHelpers.Count;
                    int index = 0;
                    if (index < count) {
                        do {
                            _DPipelineTreeEvents_SinkHelper eventSinkHelper =
               (_DPipelineTreeEvents_SinkHelper)m_aEventSinkHelpers[index];
                            if ( eventSinkHelper.m_PopupMenuDelegate != null && eventSinkHelper.m_PopupMenuDelegate.Equals(handler)) {
                                m_aEventSinkHelpers.RemoveAt(index);
                                m_ConnectionPoint.Unadvise(eventSinkHelper.m_dwCookie);
                                if (count > 1) {
                                    break;
                                }
                                else {
                                    Marshal.ReleaseComObject(m_ConnectionPoint);
                                    m_ConnectionPoint = null;
                                    m_aEventSinkHelpers = null;
                                }
                                break;
                            }
                            index++;
                        } while (index < count);
                    }
                }
            }

        }

        /// <summary>
        /// Same steps as add_SelectionChanged, but the handler goes into the helper's
        /// LButtonDblClick slot.
        /// </summary>
        public void add_LButtonDblClick(_DPipelineTreeEvents_LButtonDblClickEventHandler handler) {
            lock (this) {
                if (m_ConnectionPoint == null) {
                    Init();
                }

                _DPipelineTreeEvents_SinkHelper eventSinkHelper = new _DPipelineTreeEvents_SinkHelper();
                int cookie;

                m_ConnectionPoint.Advise(eventSinkHelper, out cookie);
                eventSinkHelper.m_dwCookie = cookie;
                eventSinkHelper.m_LButtonDblClickDelegate = handler;
                m_aEventSinkHelpers.Add(eventSinkHelper);

            }

        }

        /// <summary>
        /// Same matching and teardown as remove_SelectionChanged, comparing the LButtonDblClick
        /// slot.
        /// </summary>
        public void remove_LButtonDblClick(
                _DPipelineTreeEvents_LButtonDblClickEventHandler handler) {
            lock (this) {
                if (m_aEventSinkHelpers != null) {
                    int count = m_aEventSinkHelpers.Count;
                    int index = 0;
                    if (index < count) {
                        do {
                            _DPipelineTreeEvents_SinkHelper eventSinkHelper =
               (_DPipelineTreeEvents_SinkHelper)m_aEventSinkHelpers[index];
                            if ( eventSinkHelper.m_LButtonDblClickDelegate != null && eventSinkHelper.m_LButtonDblClickDelegate.Equals(handler)) {
                                m_aEventSinkHelpers.RemoveAt(index);
                                m_ConnectionPoint.Unadvise(eventSinkHelper.m_dwCookie);
                                if (count > 1) {
                                    break;
                                }
                                else {
                                    Marshal.ReleaseComObject(m_ConnectionPoint);
                                    m_ConnectionPoint = null;
                                    m_aEventSinkHelpers = null;
                                }
                                break;
                            }
                            index++;
                        } while (index < count);
                    }
                }
            }

        }
        /// <summary>
        /// Calls this class's Finalize method directly, then tells the garbage collector not to run
        /// the finalizer again for this instance.
        /// </summary>
        public void Dispose() {
            Finalize();
            GC.SuppressFinalize(this);
        }
    }
}
