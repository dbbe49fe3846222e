/*
 * Subscribes .NET handlers to a COM object's connection point for the _DMouseEvents event set. The
 * constructor keeps only a weak reference to that object. The first handler added to any event
 * calls Init, which asks the container for a single connection point and starts an empty sink
 * list. Each add then creates its own sink, advises it, stores the returned cookie and that one
 * handler in it, and appends it to the list that all events share. Each remove finds the first
 * sink holding an equal handler, unadvises its cookie and, if it was the last sink, releases the
 * connection point so that the next add starts over. All adds and removes lock on the provider
 * instance.
 */
using System;
using System.Collections;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;

namespace Valnovex.RAD2D.Interop.MacroControls.I2DMsCtl
{
    #region Event proxy
    /// <summary>
    /// Implements the event interface through custom add/remove accessors instead of delegate
    /// fields. The handlers live inside the sink objects, so the provider keeps no invocation list
    /// per event and never invokes a handler itself.
    /// </summary>
    internal sealed class _DMouseEvents_EventProvider: _DMouseEvents_Event, IDisposable
    {
        /// <summary>
        /// Weak, so the provider does not keep the COM container alive. It is read only in Init,
        /// when a connection point has to be found again.
        /// </summary>
        private System.WeakReference m_wkConnectionPointContainer;
        /// <summary>
        /// Holds the sinks of all events together, in the order they were added. It is null before
        /// the first add and after the last sink is removed, and it is always set or cleared
        /// together with m_ConnectionPoint. Its Count therefore spans every event, not just the one
        /// being removed.
        /// </summary>
        private System.Collections.ArrayList m_aEventSinkHelpers;
        /// <summary>
        /// Shared by every event. Null means no subscription is active, and that is the condition
        /// the add accessors test before calling Init.
        /// </summary>
        private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;

        // Helper function to retrieve ComTypes.IConnectionPoint from ConnectionPointContainer object.
        private void Init()
        {
            // Runs only from an add accessor, inside the lock, when m_ConnectionPoint is null.
            // Both fields are replaced together, so a fresh list is never paired with a stale
            // connection point.
            System.Runtime.InteropServices.ComTypes.IConnectionPoint tmp_point = null;
            // The fixed identifier tells FindConnectionPoint which outgoing interface to return a
            // connection point for. It is passed by ref, hence the local. If the weakly held
            // container has been collected, Target is null and the call below throws. A failing
            // FindConnectionPoint also surfaces as an exception. In both cases neither field is
            // changed.
            System.Guid tmp_guid = new System.Guid(0x6CECF852, 0x76F8, 0x11D1, 0x9F, 0x64, 0x08, 0x00, 0x36, 0x94, 0x43, 0x03);
            ((System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)this.m_wkConnectionPointContainer.Target).FindConnectionPoint(ref tmp_guid, out tmp_point);
            // The point is stored only after FindConnectionPoint has returned, so a thrown lookup
            // leaves m_ConnectionPoint null and the next add tries again.
            this.m_ConnectionPoint = tmp_point;
            // A new list is needed because after a full release the field was set to null.
            this.m_aEventSinkHelpers = new System.Collections.ArrayList();
        }

        // Event ehandler management members
        public event _DMouseEvents_MouseDownEventHandler MouseDown {
            // Every add advises a new sink, even for a delegate that is already subscribed, so the
            // COM object holds one cookie per handler rather than one for the whole provider. For
            // example, adding h to MouseDown twice and h2 to MouseUp leaves three sinks and three
            // cookies on the one connection point.
            add {
                // lock(this) serializes all adds and removes on this instance across every event,
                // because they share m_ConnectionPoint and the sink list. The lock is also held
                // while Advise calls into COM.
                lock (this) { 
                    // Null here means either that no handler was ever added or that the last one
                    // was removed. In both cases the list is null too, and Init rebuilds both.
                    if (m_ConnectionPoint == null) {
                        Init();
                    }
                    // Create wrapper delegate object.
                    _DMouseEvents_SinkHelper tmp_Sink;
                    // The sink is the object the connection point calls back. This accessor fills
                    // only its MouseDown delegate field and its cookie.
                    tmp_Sink = new _DMouseEvents_SinkHelper();
                    int m_dwCookie = 0;
                    // Advise registers the sink and returns the cookie that Unadvise needs later.
                    // If Advise throws, the sink is never stored and the list is unchanged.
                    m_ConnectionPoint.Advise(tmp_Sink, out m_dwCookie);
                    // The cookie is kept on the sink itself, which is how the remove accessor
                    // finds the cookie to unadvise for a given handler.
                    tmp_Sink.m_dwCookie = m_dwCookie;
                    tmp_Sink.m_MouseDownDelegate = value;
                    // Appending only after Advise has succeeded means the list holds only sinks
                    // that are actually advised.
                    m_aEventSinkHelpers.Add(tmp_Sink);
                }
            }
            // Removes at most one subscription: the first sink, in add order, whose MouseDown
            // field equals value. Removing a value that was never added, or removing after
            // everything was released, changes nothing.
            remove {
                lock (this) { 
                    // The list is null before any add and after the final release. In that case
                    // the remove does nothing instead of failing.
                    if (m_aEventSinkHelpers != null) {
                        // The count is captured once. This works because the loop exits right
                        // after its single RemoveAt, so the shifted indexes are never read.
                        int tmp_count = m_aEventSinkHelpers.Count;
                        for (int tmp_i = 0; tmp_i < tmp_count; ++tmp_i) {
                            _DMouseEvents_SinkHelper tmp_Sink = (_DMouseEvents_SinkHelper)m_aEventSinkHelpers[tmp_i];
                            // Delegate Equals compares target and method, and for multicast values
                            // the whole invocation list. So a new delegate built from the same
                            // method and object matches the one that was added. The null test
                            // skips sinks whose MouseDown field is unset without calling Equals on
                            // a null reference.
                            if (tmp_Sink.m_MouseDownDelegate != null && tmp_Sink.m_MouseDownDelegate.Equals(value)) {
                                // The sink leaves the list before Unadvise is called, so if
                                // Unadvise throws, the sink is already gone from the list.
                                m_aEventSinkHelpers.RemoveAt(tmp_i);
                                // Unadvise with the stored cookie detaches only this sink. The
                                // other sinks, for this event or any other, stay advised.
                                m_ConnectionPoint.Unadvise(tmp_Sink.m_dwCookie);
                                // tmp_count is the size before removal, so 1 means this was the
                                // last sink of any event. For example, with one MouseDown sink and
                                // one MouseUp sink, removing the MouseDown sink sees 2 and keeps
                                // the connection point. Removing the MouseUp sink next sees 1 and
                                // releases it.
                                if (tmp_count <= 1) {
                                    // ReleaseComObject drops the runtime wrapper's reference to
                                    // the connection point. Nulling both fields afterwards makes
                                    // the next add run Init again.
                                    System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                    m_ConnectionPoint = null;
                                    m_aEventSinkHelpers = null;
                                }
                                // Because of the break, a handler added twice needs two removes,
                                // and each remove detaches one sink.
                                break;
                            }
                        }
                   }
                }
            }
        }
        /// <summary>
        /// Follows the MouseDown pattern but writes and matches m_MouseUpDelegate. A MouseUp remove
        /// tests only that field, so it cannot detach a sink that was added through another event,
        /// even if that sink wraps the same delegate object.
        /// </summary>
        public event _DMouseEvents_MouseUpEventHandler MouseUp {
            add {
                lock (this) { 
                    if (m_ConnectionPoint == null) {
                        Init();
                    }
                    // Create wrapper delegate object.
                    _DMouseEvents_SinkHelper tmp_Sink;
                    tmp_Sink = new _DMouseEvents_SinkHelper();
                    int m_dwCookie = 0;
                    m_ConnectionPoint.Advise(tmp_Sink, out m_dwCookie);
                    tmp_Sink.m_dwCookie = m_dwCookie;
                    // Only the MouseUp field is assigned here. The same handler subscribed to
                    // MouseDown lives in a separate sink with its own cookie.
                    tmp_Sink.m_MouseUpDelegate = value;
                    m_aEventSinkHelpers.Add(tmp_Sink);
                }
            }
            remove {
                lock (this) { 
                    if (m_aEventSinkHelpers != null) {
                        int tmp_count = m_aEventSinkHelpers.Count;
                        for (int tmp_i = 0; tmp_i < tmp_count; ++tmp_i) {
                            _DMouseEvents_SinkHelper tmp_Sink = (_DMouseEvents_SinkHelper)m_aEventSinkHelpers[tmp_i];
                            if (tmp_Sink.m_MouseUpDelegate != null && tmp_Sink.m_MouseUpDelegate.Equals(value)) {
                                m_aEventSinkHelpers.RemoveAt(tmp_i);
                                m_ConnectionPoint.Unadvise(tmp_Sink.m_dwCookie);
                                // The count covers sinks of all events, so removing a MouseUp
                                // handler releases the connection point only when no handler of
                                // any other event remains.
                                if (tmp_count <= 1) {
                                    System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                    m_ConnectionPoint = null;
                                    m_aEventSinkHelpers = null;
                                }
                                break;
                            }
                        }
                   }
                }
            }
        }
        /// <summary>
        /// Each MouseMove subscriber gets its own advised sink and cookie. The COM object therefore
        /// calls each subscribed sink separately rather than one combined delegate.
        /// </summary>
        public event _DMouseEvents_MouseMoveEventHandler MouseMove {
            add {
                lock (this) { 
                    if (m_ConnectionPoint == null) {
                        Init();
                    }
                    // Create wrapper delegate object.
                    _DMouseEvents_SinkHelper tmp_Sink;
                    tmp_Sink = new _DMouseEvents_SinkHelper();
                    int m_dwCookie = 0;
                    // Advise runs inside the lock, so a concurrent remove cannot release the
                    // connection point between the null check above and this call.
                    m_ConnectionPoint.Advise(tmp_Sink, out m_dwCookie);
                    tmp_Sink.m_dwCookie = m_dwCookie;
                    tmp_Sink.m_MouseMoveDelegate = value;
                    m_aEventSinkHelpers.Add(tmp_Sink);
                }
            }
            remove {
                lock (this) { 
                    if (m_aEventSinkHelpers != null) {
                        int tmp_count = m_aEventSinkHelpers.Count;
                        for (int tmp_i = 0; tmp_i < tmp_count; ++tmp_i) {
                            _DMouseEvents_SinkHelper tmp_Sink = (_DMouseEvents_SinkHelper)m_aEventSinkHelpers[tmp_i];
                            // Matching is by delegate equality, not by identity, so removing a new
                            // delegate for the same method and target detaches the earlier
                            // MouseMove sink.
                            if (tmp_Sink.m_MouseMoveDelegate != null && tmp_Sink.m_MouseMoveDelegate.Equals(value)) {
                                m_aEventSinkHelpers.RemoveAt(tmp_i);
                                m_ConnectionPoint.Unadvise(tmp_Sink.m_dwCookie);
                                if (tmp_count <= 1) {
                                    System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                    m_ConnectionPoint = null;
                                    m_aEventSinkHelpers = null;
                                }
                                break;
                            }
                        }
                   }
                }
            }
        }
        /// <summary>
        /// Same accessor pair, keyed on m_MouseClickDelegate. Adding and then removing one handler,
        /// with no other sink present, returns the provider to its starting state: the count check
        /// sees 1 and both shared fields go back to null.
        /// </summary>
        public event _DMouseEvents_MouseClickEventHandler MouseClick {
            add {
                lock (this) { 
                    if (m_ConnectionPoint == null) {
                        Init();
                    }
                    // Create wrapper delegate object.
                    _DMouseEvents_SinkHelper tmp_Sink;
                    tmp_Sink = new _DMouseEvents_SinkHelper();
                    int m_dwCookie = 0;
                    m_ConnectionPoint.Advise(tmp_Sink, out m_dwCookie);
                    tmp_Sink.m_dwCookie = m_dwCookie;
                    tmp_Sink.m_MouseClickDelegate = value;
                    m_aEventSinkHelpers.Add(tmp_Sink);
                }
            }
            remove {
                lock (this) { 
                    if (m_aEventSinkHelpers != null) {
                        int tmp_count = m_aEventSinkHelpers.Count;
                        for (int tmp_i = 0; tmp_i < tmp_count; ++tmp_i) {
                            _DMouseEvents_SinkHelper tmp_Sink = (_DMouseEvents_SinkHelper)m_aEventSinkHelpers[tmp_i];
                            if (tmp_Sink.m_MouseClickDelegate != null && tmp_Sink.m_MouseClickDelegate.Equals(value)) {
                                m_aEventSinkHelpers.RemoveAt(tmp_i);
                                m_ConnectionPoint.Unadvise(tmp_Sink.m_dwCookie);
                                // Reaching this branch requires that the list held exactly one
                                // sink, namely this MouseClick sink, before RemoveAt.
                                if (tmp_count <= 1) {
                                    System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                    m_ConnectionPoint = null;
                                    m_aEventSinkHelpers = null;
                                }
                                break;
                            }
                        }
                   }
                }
            }
        }
        /// <summary>
        /// Same accessor pair, keyed on m_MouseDblClickDelegate. A first subscription here while
        /// nothing else is active triggers Init and so the lookup of the connection point.
        /// </summary>
        public event _DMouseEvents_MouseDblClickEventHandler MouseDblClick {
            add {
                lock (this) { 
                    if (m_ConnectionPoint == null) {
                        Init();
                    }
                    // Create wrapper delegate object.
                    _DMouseEvents_SinkHelper tmp_Sink;
                    tmp_Sink = new _DMouseEvents_SinkHelper();
                    int m_dwCookie = 0;
                    m_ConnectionPoint.Advise(tmp_Sink, out m_dwCookie);
                    tmp_Sink.m_dwCookie = m_dwCookie;
                    tmp_Sink.m_MouseDblClickDelegate = value;
                    m_aEventSinkHelpers.Add(tmp_Sink);
                }
            }
            remove {
                lock (this) { 
                    if (m_aEventSinkHelpers != null) {
                        int tmp_count = m_aEventSinkHelpers.Count;
                        for (int tmp_i = 0; tmp_i < tmp_count; ++tmp_i) {
                            _DMouseEvents_SinkHelper tmp_Sink = (_DMouseEvents_SinkHelper)m_aEventSinkHelpers[tmp_i];
                            // The null test lets sinks whose m_MouseDblClickDelegate is unset,
                            // typically those added through other events, be passed over without
                            // calling Equals.
                            if (tmp_Sink.m_MouseDblClickDelegate != null && tmp_Sink.m_MouseDblClickDelegate.Equals(value)) {
                                m_aEventSinkHelpers.RemoveAt(tmp_i);
                                m_ConnectionPoint.Unadvise(tmp_Sink.m_dwCookie);
                                if (tmp_count <= 1) {
                                    System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                    m_ConnectionPoint = null;
                                    m_aEventSinkHelpers = null;
                                }
                                break;
                            }
                        }
                   }
                }
            }
        }
        /// <summary>
        /// Same accessor pair, keyed on m_MouseDragDelegate. A remove does not search by event
        /// type. It walks the shared list in add order, so its cost grows with the number of sinks
        /// of all events.
        /// </summary>
        public event _DMouseEvents_MouseDragEventHandler MouseDrag {
            add {
                lock (this) { 
                    if (m_ConnectionPoint == null) {
                        Init();
                    }
                    // Create wrapper delegate object.
                    _DMouseEvents_SinkHelper tmp_Sink;
                    tmp_Sink = new _DMouseEvents_SinkHelper();
                    int m_dwCookie = 0;
                    m_ConnectionPoint.Advise(tmp_Sink, out m_dwCookie);
                    tmp_Sink.m_dwCookie = m_dwCookie;
                    tmp_Sink.m_MouseDragDelegate = value;
                    m_aEventSinkHelpers.Add(tmp_Sink);
                }
            }
            remove {
                lock (this) { 
                    if (m_aEventSinkHelpers != null) {
                        int tmp_count = m_aEventSinkHelpers.Count;
                        for (int tmp_i = 0; tmp_i < tmp_count; ++tmp_i) {
                            _DMouseEvents_SinkHelper tmp_Sink = (_DMouseEvents_SinkHelper)m_aEventSinkHelpers[tmp_i];
                            // Only sinks whose MouseDrag field is set and equal can match. Sinks
                            // advised for other events are stepped over and keep their index.
                            if (tmp_Sink.m_MouseDragDelegate != null && tmp_Sink.m_MouseDragDelegate.Equals(value)) {
                                m_aEventSinkHelpers.RemoveAt(tmp_i);
                                m_ConnectionPoint.Unadvise(tmp_Sink.m_dwCookie);
                                if (tmp_count <= 1) {
                                    System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                    m_ConnectionPoint = null;
                                    m_aEventSinkHelpers = null;
                                }
                                break;
                            }
                        }
                   }
                }
            }
        }
        /// <summary>
        /// Same accessor pair, keyed on m_DynamicsLineCompletedDelegate. Once this handler is
        /// added, the connection point stays held at least until this sink is removed.
        /// </summary>
        public event _DMouseEvents_DynamicsLineCompletedEventHandler DynamicsLineCompleted {
            add {
                lock (this) { 
                    if (m_ConnectionPoint == null) {
                        Init();
                    }
                    // Create wrapper delegate object.
                    _DMouseEvents_SinkHelper tmp_Sink;
                    tmp_Sink = new _DMouseEvents_SinkHelper();
                    int m_dwCookie = 0;
                    m_ConnectionPoint.Advise(tmp_Sink, out m_dwCookie);
                    tmp_Sink.m_dwCookie = m_dwCookie;
                    tmp_Sink.m_DynamicsLineCompletedDelegate = value;
                    m_aEventSinkHelpers.Add(tmp_Sink);
                }
            }
            remove {
                lock (this) { 
                    if (m_aEventSinkHelpers != null) {
                        int tmp_count = m_aEventSinkHelpers.Count;
                        for (int tmp_i = 0; tmp_i < tmp_count; ++tmp_i) {
                            _DMouseEvents_SinkHelper tmp_Sink = (_DMouseEvents_SinkHelper)m_aEventSinkHelpers[tmp_i];
                            if (tmp_Sink.m_DynamicsLineCompletedDelegate != null && tmp_Sink.m_DynamicsLineCompletedDelegate.Equals(value)) {
                                m_aEventSinkHelpers.RemoveAt(tmp_i);
                                m_ConnectionPoint.Unadvise(tmp_Sink.m_dwCookie);
                                // The release happens only when the last sink goes, whichever
                                // event it belonged to. A line-completion handler removed while
                                // mouse handlers remain leaves the connection point held.
                                if (tmp_count <= 1) {
                                    System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                    m_ConnectionPoint = null;
                                    m_aEventSinkHelpers = null;
                                }
                                break;
                            }
                        }
                   }
                }
            }
        }
        /// <summary>
        /// Same accessor pair, keyed on m_DynamicsCircleByCenterCompletedDelegate. One handler
        /// object subscribed to several completion events still gets one sink per event, and each
        /// sink must be removed through its own event.
        /// </summary>
        public event _DMouseEvents_DynamicsCircleByCenterCompletedEventHandler DynamicsCircleByCenterCompleted {
            add {
                lock (this) { 
                    if (m_ConnectionPoint == null) {
                        Init();
                    }
                    // Create wrapper delegate object.
                    _DMouseEvents_SinkHelper tmp_Sink;
                    tmp_Sink = new _DMouseEvents_SinkHelper();
                    int m_dwCookie = 0;
                    m_ConnectionPoint.Advise(tmp_Sink, out m_dwCookie);
                    tmp_Sink.m_dwCookie = m_dwCookie;
                    tmp_Sink.m_DynamicsCircleByCenterCompletedDelegate = value;
                    m_aEventSinkHelpers.Add(tmp_Sink);
                }
            }
            remove {
                lock (this) { 
                    if (m_aEventSinkHelpers != null) {
                        int tmp_count = m_aEventSinkHelpers.Count;
                        for (int tmp_i = 0; tmp_i < tmp_count; ++tmp_i) {
                            _DMouseEvents_SinkHelper tmp_Sink = (_DMouseEvents_SinkHelper)m_aEventSinkHelpers[tmp_i];
                            // Removing a delegate that was added to a different circle event finds
                            // nothing here, because only m_DynamicsCircleByCenterCompletedDelegate
                            // is compared.
                            if (tmp_Sink.m_DynamicsCircleByCenterCompletedDelegate != null && tmp_Sink.m_DynamicsCircleByCenterCompletedDelegate.Equals(value)) {
                                m_aEventSinkHelpers.RemoveAt(tmp_i);
                                m_ConnectionPoint.Unadvise(tmp_Sink.m_dwCookie);
                                if (tmp_count <= 1) {
                                    System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                    m_ConnectionPoint = null;
                                    m_aEventSinkHelpers = null;
                                }
                                break;
                            }
                        }
                   }
                }
            }
        }
        /// <summary>
        /// Same accessor pair, keyed on m_DynamicsCircleBy3PointsCompletedDelegate. A handler added
        /// to DynamicsCircleByCenterCompleted cannot be removed through this event.
        /// </summary>
        public event _DMouseEvents_DynamicsCircleBy3PointsCompletedEventHandler DynamicsCircleBy3PointsCompleted {
            add {
                lock (this) { 
                    if (m_ConnectionPoint == null) {
                        Init();
                    }
                    // Create wrapper delegate object.
                    _DMouseEvents_SinkHelper tmp_Sink;
                    tmp_Sink = new _DMouseEvents_SinkHelper();
                    int m_dwCookie = 0;
                    m_ConnectionPoint.Advise(tmp_Sink, out m_dwCookie);
                    tmp_Sink.m_dwCookie = m_dwCookie;
                    tmp_Sink.m_DynamicsCircleBy3PointsCompletedDelegate = value;
                    m_aEventSinkHelpers.Add(tmp_Sink);
                }
            }
            remove {
                lock (this) { 
                    if (m_aEventSinkHelpers != null) {
                        int tmp_count = m_aEventSinkHelpers.Count;
                        for (int tmp_i = 0; tmp_i < tmp_count; ++tmp_i) {
                            _DMouseEvents_SinkHelper tmp_Sink = (_DMouseEvents_SinkHelper)m_aEventSinkHelpers[tmp_i];
                            // Matching stops at the first equal handler, so of two identical
                            // subscriptions the one added earlier is unadvised first.
                            if (tmp_Sink.m_DynamicsCircleBy3PointsCompletedDelegate != null && tmp_Sink.m_DynamicsCircleBy3PointsCompletedDelegate.Equals(value)) {
                                m_aEventSinkHelpers.RemoveAt(tmp_i);
                                m_ConnectionPoint.Unadvise(tmp_Sink.m_dwCookie);
                                if (tmp_count <= 1) {
                                    System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                    m_ConnectionPoint = null;
                                    m_aEventSinkHelpers = null;
                                }
                                break;
                            }
                        }
                   }
                }
            }
        }
        /// <summary>
        /// Same accessor pair, keyed on m_DynamicsRectangleCompletedDelegate.
        /// </summary>
        public event _DMouseEvents_DynamicsRectangleCompletedEventHandler DynamicsRectangleCompleted {
            add {
                lock (this) { 
                    if (m_ConnectionPoint == null) {
                        Init();
                    }
                    // Create wrapper delegate object.
                    _DMouseEvents_SinkHelper tmp_Sink;
                    tmp_Sink = new _DMouseEvents_SinkHelper();
                    int m_dwCookie = 0;
                    m_ConnectionPoint.Advise(tmp_Sink, out m_dwCookie);
                    tmp_Sink.m_dwCookie = m_dwCookie;
                    tmp_Sink.m_DynamicsRectangleCompletedDelegate = value;
                    m_aEventSinkHelpers.Add(tmp_Sink);
                }
            }
            remove {
                lock (this) { 
                    if (m_aEventSinkHelpers != null) {
                        int tmp_count = m_aEventSinkHelpers.Count;
                        for (int tmp_i = 0; tmp_i < tmp_count; ++tmp_i) {
                            _DMouseEvents_SinkHelper tmp_Sink = (_DMouseEvents_SinkHelper)m_aEventSinkHelpers[tmp_i];
                            // For example, with sinks [A, B, C] where B holds the rectangle
                            // handler, remove sees tmp_count 3, removes index 1 and unadvises B's
                            // cookie. It keeps the connection point because 3 is greater than 1,
                            // leaving [A, C].
                            if (tmp_Sink.m_DynamicsRectangleCompletedDelegate != null && tmp_Sink.m_DynamicsRectangleCompletedDelegate.Equals(value)) {
                                m_aEventSinkHelpers.RemoveAt(tmp_i);
                                m_ConnectionPoint.Unadvise(tmp_Sink.m_dwCookie);
                                if (tmp_count <= 1) {
                                    System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                    m_ConnectionPoint = null;
                                    m_aEventSinkHelpers = null;
                                }
                                break;
                            }
                        }
                   }
                }
            }
        }
        /// <summary>
        /// Same accessor pair, keyed on m_DynamicsRectangleBy3PointsCompletedDelegate.
        /// </summary>
        public event _DMouseEvents_DynamicsRectangleBy3PointsCompletedEventHandler DynamicsRectangleBy3PointsCompleted {
            add {
                lock (this) { 
                    if (m_ConnectionPoint == null) {
                        Init();
                    }
                    // Create wrapper delegate object.
                    _DMouseEvents_SinkHelper tmp_Sink;
                    tmp_Sink = new _DMouseEvents_SinkHelper();
                    int m_dwCookie = 0;
                    m_ConnectionPoint.Advise(tmp_Sink, out m_dwCookie);
                    tmp_Sink.m_dwCookie = m_dwCookie;
                    tmp_Sink.m_DynamicsRectangleBy3PointsCompletedDelegate = value;
                    m_aEventSinkHelpers.Add(tmp_Sink);
                }
            }
            remove {
                lock (this) { 
                    if (m_aEventSinkHelpers != null) {
                        int tmp_count = m_aEventSinkHelpers.Count;
                        for (int tmp_i = 0; tmp_i < tmp_count; ++tmp_i) {
                            _DMouseEvents_SinkHelper tmp_Sink = (_DMouseEvents_SinkHelper)m_aEventSinkHelpers[tmp_i];
                            // Removing a null value finds no sink, because Equals on a non-null
                            // delegate returns false for null, so nothing is unadvised.
                            if (tmp_Sink.m_DynamicsRectangleBy3PointsCompletedDelegate != null && tmp_Sink.m_DynamicsRectangleBy3PointsCompletedDelegate.Equals(value)) {
                                m_aEventSinkHelpers.RemoveAt(tmp_i);
                                m_ConnectionPoint.Unadvise(tmp_Sink.m_dwCookie);
                                if (tmp_count <= 1) {
                                    System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                    m_ConnectionPoint = null;
                                    m_aEventSinkHelpers = null;
                                }
                                break;
                            }
                        }
                   }
                }
            }
        }
        /// <summary>
        /// Same accessor pair, keyed on m_DynamicsArcByCenterCompletedDelegate. After a full
        /// release, the next add here calls Init again and looks up the connection point anew
        /// through the weak reference. That lookup throws if the container has been collected by
        /// then.
        /// </summary>
        public event _DMouseEvents_DynamicsArcByCenterCompletedEventHandler DynamicsArcByCenterCompleted {
            add {
                lock (this) { 
                    if (m_ConnectionPoint == null) {
                        Init();
                    }
                    // Create wrapper delegate object.
                    _DMouseEvents_SinkHelper tmp_Sink;
                    tmp_Sink = new _DMouseEvents_SinkHelper();
                    int m_dwCookie = 0;
                    m_ConnectionPoint.Advise(tmp_Sink, out m_dwCookie);
                    tmp_Sink.m_dwCookie = m_dwCookie;
                    tmp_Sink.m_DynamicsArcByCenterCompletedDelegate = value;
                    m_aEventSinkHelpers.Add(tmp_Sink);
                }
            }
            remove {
                lock (this) { 
                    if (m_aEventSinkHelpers != null) {
                        int tmp_count = m_aEventSinkHelpers.Count;
                        for (int tmp_i = 0; tmp_i < tmp_count; ++tmp_i) {
                            _DMouseEvents_SinkHelper tmp_Sink = (_DMouseEvents_SinkHelper)m_aEventSinkHelpers[tmp_i];
                            if (tmp_Sink.m_DynamicsArcByCenterCompletedDelegate != null && tmp_Sink.m_DynamicsArcByCenterCompletedDelegate.Equals(value)) {
                                m_aEventSinkHelpers.RemoveAt(tmp_i);
                                m_ConnectionPoint.Unadvise(tmp_Sink.m_dwCookie);
                                // When this test is false, the connection point and the remaining
                                // list stay as they are for the other subscribers.
                                if (tmp_count <= 1) {
                                    System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                    m_ConnectionPoint = null;
                                    m_aEventSinkHelpers = null;
                                }
                                break;
                            }
                        }
                   }
                }
            }
        }
        /// <summary>
        /// Same accessor pair, keyed on m_DynamicsArcBy3PointsCompletedDelegate.
        /// </summary>
        public event _DMouseEvents_DynamicsArcBy3PointsCompletedEventHandler DynamicsArcBy3PointsCompleted {
            add {
                lock (this) { 
                    if (m_ConnectionPoint == null) {
                        Init();
                    }
                    // Create wrapper delegate object.
                    _DMouseEvents_SinkHelper tmp_Sink;
                    tmp_Sink = new _DMouseEvents_SinkHelper();
                    int m_dwCookie = 0;
                    // The cookie is opaque to this code. It is only stored on the sink and later
                    // passed back unchanged to Unadvise on the same connection point.
                    m_ConnectionPoint.Advise(tmp_Sink, out m_dwCookie);
                    tmp_Sink.m_dwCookie = m_dwCookie;
                    tmp_Sink.m_DynamicsArcBy3PointsCompletedDelegate = value;
                    m_aEventSinkHelpers.Add(tmp_Sink);
                }
            }
            remove {
                lock (this) { 
                    if (m_aEventSinkHelpers != null) {
                        int tmp_count = m_aEventSinkHelpers.Count;
                        for (int tmp_i = 0; tmp_i < tmp_count; ++tmp_i) {
                            _DMouseEvents_SinkHelper tmp_Sink = (_DMouseEvents_SinkHelper)m_aEventSinkHelpers[tmp_i];
                            if (tmp_Sink.m_DynamicsArcBy3PointsCompletedDelegate != null && tmp_Sink.m_DynamicsArcBy3PointsCompletedDelegate.Equals(value)) {
                                m_aEventSinkHelpers.RemoveAt(tmp_i);
                                m_ConnectionPoint.Unadvise(tmp_Sink.m_dwCookie);
                                if (tmp_count <= 1) {
                                    System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                    m_ConnectionPoint = null;
                                    m_aEventSinkHelpers = null;
                                }
                                break;
                            }
                        }
                   }
                }
            }
        }
        /// <summary>
        /// Same accessor pair, keyed on m_DynamicsEllipseByCenterCompletedDelegate. Handlers can be
        /// removed in any order relative to how they were added, and only the count of sinks left
        /// decides when the connection point is released.
        /// </summary>
        public event _DMouseEvents_DynamicsEllipseByCenterCompletedEventHandler DynamicsEllipseByCenterCompleted {
            add {
                lock (this) { 
                    if (m_ConnectionPoint == null) {
                        Init();
                    }
                    // Create wrapper delegate object.
                    _DMouseEvents_SinkHelper tmp_Sink;
                    tmp_Sink = new _DMouseEvents_SinkHelper();
                    int m_dwCookie = 0;
                    m_ConnectionPoint.Advise(tmp_Sink, out m_dwCookie);
                    tmp_Sink.m_dwCookie = m_dwCookie;
                    tmp_Sink.m_DynamicsEllipseByCenterCompletedDelegate = value;
                    m_aEventSinkHelpers.Add(tmp_Sink);
                }
            }
            remove {
                lock (this) { 
                    if (m_aEventSinkHelpers != null) {
                        int tmp_count = m_aEventSinkHelpers.Count;
                        for (int tmp_i = 0; tmp_i < tmp_count; ++tmp_i) {
                            _DMouseEvents_SinkHelper tmp_Sink = (_DMouseEvents_SinkHelper)m_aEventSinkHelpers[tmp_i];
                            if (tmp_Sink.m_DynamicsEllipseByCenterCompletedDelegate != null && tmp_Sink.m_DynamicsEllipseByCenterCompletedDelegate.Equals(value)) {
                                m_aEventSinkHelpers.RemoveAt(tmp_i);
                                m_ConnectionPoint.Unadvise(tmp_Sink.m_dwCookie);
                                // Because tmp_count was read before RemoveAt, an ellipse sink that
                                // was the only sink in the list triggers the release even though
                                // the list is now empty.
                                if (tmp_count <= 1) {
                                    System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                    m_ConnectionPoint = null;
                                    m_aEventSinkHelpers = null;
                                }
                                break;
                            }
                        }
                   }
                }
            }
        }
        /// <summary>
        /// Same accessor pair, keyed on m_DynamicsOpenCurveCompletedDelegate.
        /// </summary>
        public event _DMouseEvents_DynamicsOpenCurveCompletedEventHandler DynamicsOpenCurveCompleted {
            add {
                lock (this) { 
                    if (m_ConnectionPoint == null) {
                        Init();
                    }
                    // Create wrapper delegate object.
                    _DMouseEvents_SinkHelper tmp_Sink;
                    tmp_Sink = new _DMouseEvents_SinkHelper();
                    int m_dwCookie = 0;
                    m_ConnectionPoint.Advise(tmp_Sink, out m_dwCookie);
                    tmp_Sink.m_dwCookie = m_dwCookie;
                    tmp_Sink.m_DynamicsOpenCurveCompletedDelegate = value;
                    m_aEventSinkHelpers.Add(tmp_Sink);
                }
            }
            remove {
                lock (this) { 
                    if (m_aEventSinkHelpers != null) {
                        int tmp_count = m_aEventSinkHelpers.Count;
                        for (int tmp_i = 0; tmp_i < tmp_count; ++tmp_i) {
                            _DMouseEvents_SinkHelper tmp_Sink = (_DMouseEvents_SinkHelper)m_aEventSinkHelpers[tmp_i];
                            // The loop stops at the first match. With one handler added twice, the
                            // earlier sink and its cookie are unadvised first, and the later sink
                            // stays advised until a second remove.
                            if (tmp_Sink.m_DynamicsOpenCurveCompletedDelegate != null && tmp_Sink.m_DynamicsOpenCurveCompletedDelegate.Equals(value)) {
                                m_aEventSinkHelpers.RemoveAt(tmp_i);
                                m_ConnectionPoint.Unadvise(tmp_Sink.m_dwCookie);
                                if (tmp_count <= 1) {
                                    System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                    m_ConnectionPoint = null;
                                    m_aEventSinkHelpers = null;
                                }
                                break;
                            }
                        }
                   }
                }
            }
        }
        /// <summary>
        /// Same accessor pair, keyed on m_DynamicsClosedCurveCompletedDelegate.
        /// </summary>
        public event _DMouseEvents_DynamicsClosedCurveCompletedEventHandler DynamicsClosedCurveCompleted {
            add {
                lock (this) { 
                    if (m_ConnectionPoint == null) {
                        Init();
                    }
                    // Create wrapper delegate object.
                    _DMouseEvents_SinkHelper tmp_Sink;
                    tmp_Sink = new _DMouseEvents_SinkHelper();
                    int m_dwCookie = 0;
                    m_ConnectionPoint.Advise(tmp_Sink, out m_dwCookie);
                    tmp_Sink.m_dwCookie = m_dwCookie;
                    tmp_Sink.m_DynamicsClosedCurveCompletedDelegate = value;
                    m_aEventSinkHelpers.Add(tmp_Sink);
                }
            }
            remove {
                lock (this) { 
                    if (m_aEventSinkHelpers != null) {
                        int tmp_count = m_aEventSinkHelpers.Count;
                        for (int tmp_i = 0; tmp_i < tmp_count; ++tmp_i) {
                            _DMouseEvents_SinkHelper tmp_Sink = (_DMouseEvents_SinkHelper)m_aEventSinkHelpers[tmp_i];
                            if (tmp_Sink.m_DynamicsClosedCurveCompletedDelegate != null && tmp_Sink.m_DynamicsClosedCurveCompletedDelegate.Equals(value)) {
                                m_aEventSinkHelpers.RemoveAt(tmp_i);
                                m_ConnectionPoint.Unadvise(tmp_Sink.m_dwCookie);
                                // The lock covers the whole search and release, so no other thread
                                // can append a sink between this check and the nulling of the
                                // fields. A waiting add then sees null and runs Init.
                                if (tmp_count <= 1) {
                                    System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                    m_ConnectionPoint = null;
                                    m_aEventSinkHelpers = null;
                                }
                                break;
                            }
                        }
                   }
                }
            }
        }
        /// <summary>
        /// Same accessor pair, keyed on m_MoveLocateValidationDelegate. The handler is stored only
        /// in the sink, so whatever the control reports through this event reaches the handler
        /// through the sink, not through the provider.
        /// </summary>
        public event _DMouseEvents_MoveLocateValidationEventHandler MoveLocateValidation {
            add {
                lock (this) { 
                    if (m_ConnectionPoint == null) {
                        Init();
                    }
                    // Create wrapper delegate object.
                    _DMouseEvents_SinkHelper tmp_Sink;
                    tmp_Sink = new _DMouseEvents_SinkHelper();
                    int m_dwCookie = 0;
                    m_ConnectionPoint.Advise(tmp_Sink, out m_dwCookie);
                    tmp_Sink.m_dwCookie = m_dwCookie;
                    tmp_Sink.m_MoveLocateValidationDelegate = value;
                    m_aEventSinkHelpers.Add(tmp_Sink);
                }
            }
            remove {
                lock (this) { 
                    if (m_aEventSinkHelpers != null) {
                        int tmp_count = m_aEventSinkHelpers.Count;
                        for (int tmp_i = 0; tmp_i < tmp_count; ++tmp_i) {
                            _DMouseEvents_SinkHelper tmp_Sink = (_DMouseEvents_SinkHelper)m_aEventSinkHelpers[tmp_i];
                            if (tmp_Sink.m_MoveLocateValidationDelegate != null && tmp_Sink.m_MoveLocateValidationDelegate.Equals(value)) {
                                m_aEventSinkHelpers.RemoveAt(tmp_i);
                                // Unadvise comes before any ReleaseComObject, because the cookie
                                // must be returned through the same connection point that may be
                                // released just after.
                                m_ConnectionPoint.Unadvise(tmp_Sink.m_dwCookie);
                                if (tmp_count <= 1) {
                                    System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                    m_ConnectionPoint = null;
                                    m_aEventSinkHelpers = null;
                                }
                                break;
                            }
                        }
                   }
                }
            }
        }
        /// <summary>
        /// Same accessor pair, keyed on m_PauseLocateValidationDelegate.
        /// </summary>
        public event _DMouseEvents_PauseLocateValidationEventHandler PauseLocateValidation {
            add {
                lock (this) { 
                    if (m_ConnectionPoint == null) {
                        Init();
                    }
                    // Create wrapper delegate object.
                    _DMouseEvents_SinkHelper tmp_Sink;
                    tmp_Sink = new _DMouseEvents_SinkHelper();
                    int m_dwCookie = 0;
                    m_ConnectionPoint.Advise(tmp_Sink, out m_dwCookie);
                    tmp_Sink.m_dwCookie = m_dwCookie;
                    tmp_Sink.m_PauseLocateValidationDelegate = value;
                    m_aEventSinkHelpers.Add(tmp_Sink);
                }
            }
            remove {
                lock (this) { 
                    if (m_aEventSinkHelpers != null) {
                        int tmp_count = m_aEventSinkHelpers.Count;
                        for (int tmp_i = 0; tmp_i < tmp_count; ++tmp_i) {
                            _DMouseEvents_SinkHelper tmp_Sink = (_DMouseEvents_SinkHelper)m_aEventSinkHelpers[tmp_i];
                            // Only this field is compared, so a remove here leaves sinks holding
                            // the same delegate for MoveLocateValidation advised.
                            if (tmp_Sink.m_PauseLocateValidationDelegate != null && tmp_Sink.m_PauseLocateValidationDelegate.Equals(value)) {
                                m_aEventSinkHelpers.RemoveAt(tmp_i);
                                m_ConnectionPoint.Unadvise(tmp_Sink.m_dwCookie);
                                if (tmp_count <= 1) {
                                    System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                    m_ConnectionPoint = null;
                                    m_aEventSinkHelpers = null;
                                }
                                break;
                            }
                        }
                   }
                }
            }
        }
        /// <summary>
        /// Same accessor pair, keyed on m_MouseWheelDelegate. Like every add, it calls Init only
        /// when m_ConnectionPoint is null, so subscribing while other handlers are active reuses
        /// the existing connection point.
        /// </summary>
        public event _DMouseEvents_MouseWheelEventHandler MouseWheel {
            add {
                lock (this) { 
                    if (m_ConnectionPoint == null) {
                        Init();
                    }
                    // Create wrapper delegate object.
                    _DMouseEvents_SinkHelper tmp_Sink;
                    tmp_Sink = new _DMouseEvents_SinkHelper();
                    int m_dwCookie = 0;
                    m_ConnectionPoint.Advise(tmp_Sink, out m_dwCookie);
                    tmp_Sink.m_dwCookie = m_dwCookie;
                    tmp_Sink.m_MouseWheelDelegate = value;
                    m_aEventSinkHelpers.Add(tmp_Sink);
                }
            }
            remove {
                lock (this) { 
                    if (m_aEventSinkHelpers != null) {
                        int tmp_count = m_aEventSinkHelpers.Count;
                        for (int tmp_i = 0; tmp_i < tmp_count; ++tmp_i) {
                            _DMouseEvents_SinkHelper tmp_Sink = (_DMouseEvents_SinkHelper)m_aEventSinkHelpers[tmp_i];
                            if (tmp_Sink.m_MouseWheelDelegate != null && tmp_Sink.m_MouseWheelDelegate.Equals(value)) {
                                m_aEventSinkHelpers.RemoveAt(tmp_i);
                                m_ConnectionPoint.Unadvise(tmp_Sink.m_dwCookie);
                                // Setting the list to null, rather than leaving it empty, is what
                                // makes later removes take the early exit at the null check.
                                if (tmp_count <= 1) {
                                    System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                    m_ConnectionPoint = null;
                                    m_aEventSinkHelpers = null;
                                }
                                break;
                            }
                        }
                   }
                }
            }
        }
        /// <summary>
        /// Same accessor pair, keyed on m_DisplayHandlesDelegate.
        /// </summary>
        public event _DMouseEvents_DisplayHandlesEventHandler DisplayHandles {
            add {
                lock (this) { 
                    if (m_ConnectionPoint == null) {
                        Init();
                    }
                    // Create wrapper delegate object.
                    _DMouseEvents_SinkHelper tmp_Sink;
                    tmp_Sink = new _DMouseEvents_SinkHelper();
                    int m_dwCookie = 0;
                    m_ConnectionPoint.Advise(tmp_Sink, out m_dwCookie);
                    tmp_Sink.m_dwCookie = m_dwCookie;
                    tmp_Sink.m_DisplayHandlesDelegate = value;
                    m_aEventSinkHelpers.Add(tmp_Sink);
                }
            }
            remove {
                lock (this) { 
                    if (m_aEventSinkHelpers != null) {
                        int tmp_count = m_aEventSinkHelpers.Count;
                        for (int tmp_i = 0; tmp_i < tmp_count; ++tmp_i) {
                            _DMouseEvents_SinkHelper tmp_Sink = (_DMouseEvents_SinkHelper)m_aEventSinkHelpers[tmp_i];
                            // Sinks are matched by handler, not by cookie. The cookie is read only
                            // after the matching sink has been found.
                            if (tmp_Sink.m_DisplayHandlesDelegate != null && tmp_Sink.m_DisplayHandlesDelegate.Equals(value)) {
                                m_aEventSinkHelpers.RemoveAt(tmp_i);
                                m_ConnectionPoint.Unadvise(tmp_Sink.m_dwCookie);
                                if (tmp_count <= 1) {
                                    System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                    m_ConnectionPoint = null;
                                    m_aEventSinkHelpers = null;
                                }
                                break;
                            }
                        }
                   }
                }
            }
        }
        /// <summary>
        /// Same accessor pair, keyed on m_ObjectSelectedDelegate. Each subscription adds one list
        /// entry and one advise on the COM side until it is removed.
        /// </summary>
        public event _DMouseEvents_ObjectSelectedEventHandler ObjectSelected {
            add {
                lock (this) { 
                    if (m_ConnectionPoint == null) {
                        Init();
                    }
                    // Create wrapper delegate object.
                    _DMouseEvents_SinkHelper tmp_Sink;
                    tmp_Sink = new _DMouseEvents_SinkHelper();
                    int m_dwCookie = 0;
                    m_ConnectionPoint.Advise(tmp_Sink, out m_dwCookie);
                    tmp_Sink.m_dwCookie = m_dwCookie;
                    tmp_Sink.m_ObjectSelectedDelegate = value;
                    m_aEventSinkHelpers.Add(tmp_Sink);
                }
            }
            remove {
                lock (this) { 
                    if (m_aEventSinkHelpers != null) {
                        int tmp_count = m_aEventSinkHelpers.Count;
                        for (int tmp_i = 0; tmp_i < tmp_count; ++tmp_i) {
                            _DMouseEvents_SinkHelper tmp_Sink = (_DMouseEvents_SinkHelper)m_aEventSinkHelpers[tmp_i];
                            // A handler that was never subscribed to ObjectSelected leaves the
                            // list, the cookies and the connection point untouched.
                            if (tmp_Sink.m_ObjectSelectedDelegate != null && tmp_Sink.m_ObjectSelectedDelegate.Equals(value)) {
                                m_aEventSinkHelpers.RemoveAt(tmp_i);
                                m_ConnectionPoint.Unadvise(tmp_Sink.m_dwCookie);
                                if (tmp_count <= 1) {
                                    System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                    m_ConnectionPoint = null;
                                    m_aEventSinkHelpers = null;
                                }
                                break;
                            }
                        }
                   }
                }
            }
        }
        /// <summary>
        /// Same accessor pair, keyed on m_BeforeHandleModifiedDelegate.
        /// </summary>
        public event _DMouseEvents_BeforeHandleModifiedEventHandler BeforeHandleModified {
            add {
                lock (this) { 
                    if (m_ConnectionPoint == null) {
                        Init();
                    }
                    // Create wrapper delegate object.
                    _DMouseEvents_SinkHelper tmp_Sink;
                    tmp_Sink = new _DMouseEvents_SinkHelper();
                    int m_dwCookie = 0;
                    m_ConnectionPoint.Advise(tmp_Sink, out m_dwCookie);
                    tmp_Sink.m_dwCookie = m_dwCookie;
                    tmp_Sink.m_BeforeHandleModifiedDelegate = value;
                    m_aEventSinkHelpers.Add(tmp_Sink);
                }
            }
            remove {
                lock (this) { 
                    if (m_aEventSinkHelpers != null) {
                        int tmp_count = m_aEventSinkHelpers.Count;
                        for (int tmp_i = 0; tmp_i < tmp_count; ++tmp_i) {
                            _DMouseEvents_SinkHelper tmp_Sink = (_DMouseEvents_SinkHelper)m_aEventSinkHelpers[tmp_i];
                            // Both conditions must hold: the sink's field must be set, and it must
                            // equal the given delegate. The first sink meeting both is the only
                            // one removed.
                            if (tmp_Sink.m_BeforeHandleModifiedDelegate != null && tmp_Sink.m_BeforeHandleModifiedDelegate.Equals(value)) {
                                m_aEventSinkHelpers.RemoveAt(tmp_i);
                                m_ConnectionPoint.Unadvise(tmp_Sink.m_dwCookie);
                                if (tmp_count <= 1) {
                                    System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                    m_ConnectionPoint = null;
                                    m_aEventSinkHelpers = null;
                                }
                                break;
                            }
                        }
                   }
                }
            }
        }
        /// <summary>
        /// Same accessor pair, keyed on m_LocateHandleOnInitialSelectionDelegate.
        /// </summary>
        public event _DMouseEvents_LocateHandleOnInitialSelectionEventHandler LocateHandleOnInitialSelection {
            add {
                lock (this) { 
                    if (m_ConnectionPoint == null) {
                        Init();
                    }
                    // Create wrapper delegate object.
                    _DMouseEvents_SinkHelper tmp_Sink;
                    tmp_Sink = new _DMouseEvents_SinkHelper();
                    int m_dwCookie = 0;
                    m_ConnectionPoint.Advise(tmp_Sink, out m_dwCookie);
                    tmp_Sink.m_dwCookie = m_dwCookie;
                    tmp_Sink.m_LocateHandleOnInitialSelectionDelegate = value;
                    m_aEventSinkHelpers.Add(tmp_Sink);
                }
            }
            remove {
                lock (this) { 
                    if (m_aEventSinkHelpers != null) {
                        int tmp_count = m_aEventSinkHelpers.Count;
                        for (int tmp_i = 0; tmp_i < tmp_count; ++tmp_i) {
                            _DMouseEvents_SinkHelper tmp_Sink = (_DMouseEvents_SinkHelper)m_aEventSinkHelpers[tmp_i];
                            if (tmp_Sink.m_LocateHandleOnInitialSelectionDelegate != null && tmp_Sink.m_LocateHandleOnInitialSelectionDelegate.Equals(value)) {
                                m_aEventSinkHelpers.RemoveAt(tmp_i);
                                m_ConnectionPoint.Unadvise(tmp_Sink.m_dwCookie);
                                // For example, if this handler was added twice and nothing else,
                                // the first remove sees 2 and keeps the connection point. The
                                // second remove sees 1 and releases it.
                                if (tmp_count <= 1) {
                                    System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                    m_ConnectionPoint = null;
                                    m_aEventSinkHelpers = null;
                                }
                                break;
                            }
                        }
                   }
                }
            }
        }
        /// <summary>
        /// Same accessor pair, keyed on m_LocateHandleDelegate. It is distinct from
        /// LocateHandleOnInitialSelection, so each must be subscribed and removed separately.
        /// </summary>
        public event _DMouseEvents_LocateHandleEventHandler LocateHandle {
            add {
                lock (this) { 
                    if (m_ConnectionPoint == null) {
                        Init();
                    }
                    // Create wrapper delegate object.
                    _DMouseEvents_SinkHelper tmp_Sink;
                    tmp_Sink = new _DMouseEvents_SinkHelper();
                    int m_dwCookie = 0;
                    m_ConnectionPoint.Advise(tmp_Sink, out m_dwCookie);
                    tmp_Sink.m_dwCookie = m_dwCookie;
                    tmp_Sink.m_LocateHandleDelegate = value;
                    m_aEventSinkHelpers.Add(tmp_Sink);
                }
            }
            remove {
                lock (this) { 
                    if (m_aEventSinkHelpers != null) {
                        int tmp_count = m_aEventSinkHelpers.Count;
                        for (int tmp_i = 0; tmp_i < tmp_count; ++tmp_i) {
                            _DMouseEvents_SinkHelper tmp_Sink = (_DMouseEvents_SinkHelper)m_aEventSinkHelpers[tmp_i];
                            // Only m_LocateHandleDelegate is tested, so a sink added through
                            // LocateHandleOnInitialSelection is never matched here.
                            if (tmp_Sink.m_LocateHandleDelegate != null && tmp_Sink.m_LocateHandleDelegate.Equals(value)) {
                                m_aEventSinkHelpers.RemoveAt(tmp_i);
                                m_ConnectionPoint.Unadvise(tmp_Sink.m_dwCookie);
                                if (tmp_count <= 1) {
                                    System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                    m_ConnectionPoint = null;
                                    m_aEventSinkHelpers = null;
                                }
                                break;
                            }
                        }
                   }
                }
            }
        }
        /// <summary>
        /// Same accessor pair, keyed on m_UpdateHandleCursorDelegate.
        /// </summary>
        public event _DMouseEvents_UpdateHandleCursorEventHandler UpdateHandleCursor {
            add {
                lock (this) { 
                    if (m_ConnectionPoint == null) {
                        Init();
                    }
                    // Create wrapper delegate object.
                    _DMouseEvents_SinkHelper tmp_Sink;
                    tmp_Sink = new _DMouseEvents_SinkHelper();
                    int m_dwCookie = 0;
                    m_ConnectionPoint.Advise(tmp_Sink, out m_dwCookie);
                    tmp_Sink.m_dwCookie = m_dwCookie;
                    tmp_Sink.m_UpdateHandleCursorDelegate = value;
                    m_aEventSinkHelpers.Add(tmp_Sink);
                }
            }
            remove {
                lock (this) { 
                    if (m_aEventSinkHelpers != null) {
                        int tmp_count = m_aEventSinkHelpers.Count;
                        for (int tmp_i = 0; tmp_i < tmp_count; ++tmp_i) {
                            _DMouseEvents_SinkHelper tmp_Sink = (_DMouseEvents_SinkHelper)m_aEventSinkHelpers[tmp_i];
                            if (tmp_Sink.m_UpdateHandleCursorDelegate != null && tmp_Sink.m_UpdateHandleCursorDelegate.Equals(value)) {
                                m_aEventSinkHelpers.RemoveAt(tmp_i);
                                m_ConnectionPoint.Unadvise(tmp_Sink.m_dwCookie);
                                // The release path runs only once per full cycle of subscriptions.
                                // After it, m_ConnectionPoint is null until an add on any event
                                // runs Init again.
                                if (tmp_count <= 1) {
                                    System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                    m_ConnectionPoint = null;
                                    m_aEventSinkHelpers = null;
                                }
                                break;
                            }
                        }
                   }
                }
            }
        }
        /// <summary>
        /// Same accessor pair, keyed on m_SelectSetContentsModifiedDelegate.
        /// </summary>
        public event _DMouseEvents_SelectSetContentsModifiedEventHandler SelectSetContentsModified {
            add {
                lock (this) { 
                    if (m_ConnectionPoint == null) {
                        Init();
                    }
                    // Create wrapper delegate object.
                    _DMouseEvents_SinkHelper tmp_Sink;
                    tmp_Sink = new _DMouseEvents_SinkHelper();
                    int m_dwCookie = 0;
                    m_ConnectionPoint.Advise(tmp_Sink, out m_dwCookie);
                    tmp_Sink.m_dwCookie = m_dwCookie;
                    tmp_Sink.m_SelectSetContentsModifiedDelegate = value;
                    m_aEventSinkHelpers.Add(tmp_Sink);
                }
            }
            remove {
                lock (this) { 
                    if (m_aEventSinkHelpers != null) {
                        int tmp_count = m_aEventSinkHelpers.Count;
                        for (int tmp_i = 0; tmp_i < tmp_count; ++tmp_i) {
                            _DMouseEvents_SinkHelper tmp_Sink = (_DMouseEvents_SinkHelper)m_aEventSinkHelpers[tmp_i];
                            // If nothing matches, the loop ends after tmp_count iterations without
                            // changing any state.
                            if (tmp_Sink.m_SelectSetContentsModifiedDelegate != null && tmp_Sink.m_SelectSetContentsModifiedDelegate.Equals(value)) {
                                m_aEventSinkHelpers.RemoveAt(tmp_i);
                                m_ConnectionPoint.Unadvise(tmp_Sink.m_dwCookie);
                                if (tmp_count <= 1) {
                                    System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                    m_ConnectionPoint = null;
                                    m_aEventSinkHelpers = null;
                                }
                                break;
                            }
                        }
                   }
                }
            }
        }
        /// <summary>
        /// Same accessor pair, keyed on m_EraseHandlesDelegate, and the last of the per-event
        /// accessors sharing the one sink list.
        /// </summary>
        public event _DMouseEvents_EraseHandlesEventHandler EraseHandles {
            add {
                lock (this) { 
                    if (m_ConnectionPoint == null) {
                        Init();
                    }
                    // Create wrapper delegate object.
                    _DMouseEvents_SinkHelper tmp_Sink;
                    tmp_Sink = new _DMouseEvents_SinkHelper();
                    int m_dwCookie = 0;
                    m_ConnectionPoint.Advise(tmp_Sink, out m_dwCookie);
                    tmp_Sink.m_dwCookie = m_dwCookie;
                    tmp_Sink.m_EraseHandlesDelegate = value;
                    m_aEventSinkHelpers.Add(tmp_Sink);
                }
            }
            remove {
                lock (this) { 
                    if (m_aEventSinkHelpers != null) {
                        int tmp_count = m_aEventSinkHelpers.Count;
                        for (int tmp_i = 0; tmp_i < tmp_count; ++tmp_i) {
                            _DMouseEvents_SinkHelper tmp_Sink = (_DMouseEvents_SinkHelper)m_aEventSinkHelpers[tmp_i];
                            if (tmp_Sink.m_EraseHandlesDelegate != null && tmp_Sink.m_EraseHandlesDelegate.Equals(value)) {
                                m_aEventSinkHelpers.RemoveAt(tmp_i);
                                m_ConnectionPoint.Unadvise(tmp_Sink.m_dwCookie);
                                // As with every event, only the removal of the overall last sink
                                // releases the connection point and clears both shared fields.
                                if (tmp_count <= 1) {
                                    System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                    m_ConnectionPoint = null;
                                    m_aEventSinkHelpers = null;
                                }
                                break;
                            }
                        }
                   }
                }
            }
        }
        /// <summary>
        /// Only records the container, and no call is made on it until the first handler is added.
        /// The explicit cast throws InvalidCastException when connectionPointContainer does not provide
        /// IConnectionPointContainer, so an unsuitable object fails here rather than at the first
        /// subscription.
        /// </summary>
        public _DMouseEvents_EventProvider(object connectionPointContainer) {
            // With trackResurrection false, the reference stops tracking the container once it is
            // finalized.
            this.m_wkConnectionPointContainer = new System.WeakReference((System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)connectionPointContainer, false);
        }
        /// <summary>
        /// Dispose unadvises every remaining sink, releases m_ConnectionPoint and clears both
        /// shared fields, then suppresses finalization.
        /// </summary>
        public void Dispose() {
            lock (this) {
                if (m_ConnectionPoint != null) {
                    for (int tmp_i = 0; tmp_i < m_aEventSinkHelpers.Count; ++tmp_i) {
                        m_ConnectionPoint.Unadvise(((_DMouseEvents_SinkHelper)m_aEventSinkHelpers[tmp_i]).m_dwCookie);
                    }
                    System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                    m_ConnectionPoint = null;
                    m_aEventSinkHelpers = null;
                }
            }
            System.GC.SuppressFinalize(this);
        }
    }
    #endregion
}
