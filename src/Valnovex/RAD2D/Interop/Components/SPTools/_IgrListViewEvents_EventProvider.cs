/*
 * Connects .NET delegates to a COM object's outgoing list-view event interface through the
 * standard COM connection-point mechanism. The constructor only keeps a weak reference to the
 * object's IConnectionPointContainer. The first add_ call runs Init, which asks the container for
 * the connection point and creates the list of sink helpers. Every add_ call creates a new
 * _IgrListViewEvents_SinkHelper, advises it on the connection point, stores the returned cookie
 * and the delegate in that event's field, then keeps the helper in the shared list. Each remove_
 * call finds the first helper holding an equal delegate for its event and unadvises it by cookie.
 * When that helper was the last one, remove_ releases the connection point and drops the list, so
 * a later add_ starts over with Init; all add_ and remove_ calls serialize on a lock on the
 * instance.
 */
namespace Valnovex.RAD2D.Interop.Components.SPTools {
    #pragma warning disable 612, 618
    internal sealed partial class _IgrListViewEvents_EventProvider : _IgrListViewEvents_Event, global::System.IDisposable 
    {
        /// <summary>
        /// Weak, so this provider does not keep the COM object alive. Init reads Target, which
        /// becomes null once the object has been collected, so Init depends on the container still
        /// being reachable elsewhere whenever a first handler is added.
        /// </summary>
        private global::System.WeakReference m_wkConnectionPointContainer;
        /// <summary>
        /// One sink helper per added handler, in the order added. It is null before the first add_
        /// and again after the last handler is removed. Init creates it and remove_ nulls it
        /// together with m_ConnectionPoint, so the two are set and cleared as a pair.
        /// </summary>
        private global::System.Collections.ArrayList m_aEventSinkHelpers;
        /// <summary>
        /// Connection point for the list-view event interface. Null means no subscription is active
        /// and the next add_ must call Init. Every Advise and Unadvise goes through it, and the
        /// remove_ that takes out the last helper releases it.
        /// </summary>
        private global::System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;
        
        /// <summary>
        /// Runs under the instance lock and is called only when m_ConnectionPoint is null. Asks the
        /// container held in m_wkConnectionPointContainer for the connection point of the event
        /// interface, then starts a fresh, empty helper list. If FindConnectionPoint fails, interop
        /// raises the failure as an exception before either field changes, and the calling add_
        /// leaves the provider unsubscribed.
        /// </summary>
        private void Init() 
        {
            global::System.Runtime.InteropServices.ComTypes.IConnectionPoint pConnectionPoint = null;
            // Interface ID of the outgoing event interface whose connection point is requested.
            // FindConnectionPoint takes it by ref, as the IConnectionPointContainer signature
            // requires.
            global::System.Guid riid = new global::System.Guid(new byte[] {137, 96, 219, 152, 18, 196, 208, 77, 179, 55, 192, 106, 241, 26, 197, 93});
            ((global::System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)(this.m_wkConnectionPointContainer.Target)).FindConnectionPoint(ref riid, out pConnectionPoint);
            // Stored only after FindConnectionPoint has returned, so a failed lookup leaves
            // m_ConnectionPoint null and the next add_ call tries Init again.
            this.m_ConnectionPoint = pConnectionPoint;
            // A new list is created on every Init, because the remove_ that takes out the last
            // handler discards the old list.
            this.m_aEventSinkHelpers = new global::System.Collections.ArrayList();
        }
        
        /// <summary>
        /// Subscribes handler to AfterLabelEdit by giving it a sink helper of its own with its own
        /// Advise cookie. The helper's fields for the other events stay null. Adding the same
        /// delegate twice creates two helpers and two separate advises.
        /// </summary>
        public void add_AfterLabelEdit(_IgrListViewEvents_AfterLabelEditEventHandler handler) 
        {
            _IgrListViewEvents_SinkHelper SinkHelper;
            int cookie;
            // Monitor.Enter sets this only once the lock is actually held, so the finally block
            // releases only a lock that was really taken, even if Enter itself is interrupted.
            bool __lockTaken = false;
            try 
            {
                global::System.Threading.Monitor.Enter(this, ref __lockTaken);
                // This is either the first handler or the first one after every handler was
                // removed, so the connection point and the helper list must be created first.
                if ((this.m_ConnectionPoint == null)) 
                {
                    this.Init();
                }
                SinkHelper = new _IgrListViewEvents_SinkHelper();
                cookie = 0;
                // Advise registers the helper as a sink with the COM object and returns a cookie
                // identifying this one registration. Unadvise in remove_AfterLabelEdit needs
                // exactly that cookie.
                this.m_ConnectionPoint.Advise(SinkHelper, out cookie);
                SinkHelper.m_dwCookie = cookie;
                // The AfterLabelEdit field is the one that remove_AfterLabelEdit later compares
                // against handler.
                SinkHelper.m_AfterLabelEditDelegate = handler;
                // The helper is listed only after Advise has returned. If Advise throws, nothing
                // is added and only a possible Init has changed the provider.
                this.m_aEventSinkHelpers.Add(SinkHelper);
            }
            finally 
            {
                if (__lockTaken) global::System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Unsubscribes the first helper whose AfterLabelEdit delegate equals handler. Nothing happens
        /// if no handler was ever added, so the list is null, or if no helper matches.
        /// </summary>
        public void remove_AfterLabelEdit(_IgrListViewEvents_AfterLabelEditEventHandler handler) 
        {
            bool __lockTaken = false;
            try 
            {
                global::System.Threading.Monitor.Enter(this, ref __lockTaken);
                if ((this.m_aEventSinkHelpers != null)) 
                {
                    int count;
                    // Count is read before any removal, and the loop stops at the first match, so
                    // the shrinking list never shifts the indexes still to be visited. Because
                    // count is the size before removal, count <= 1 below means the list has just
                    // become empty.
                    count = this.m_aEventSinkHelpers.Count;
                    for (int index = 0; (index < count); index = (index + 1)) 
                    {
                        _IgrListViewEvents_SinkHelper helper;
                        helper = ((_IgrListViewEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                        // Delegate.Equals compares target and method, and for multicast delegates
                        // the invocation list. A new delegate built from the same method and
                        // object therefore matches too.
                        if (((helper.m_AfterLabelEditDelegate != null) 
                                    && helper.m_AfterLabelEditDelegate.Equals(handler))) 
                        {
                            // The helper leaves the list before Unadvise is called, so it is
                            // already out of the list if Unadvise throws.
                            this.m_aEventSinkHelpers.RemoveAt(index);
                            this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                            // Worked example: with two handlers, the first removal reads count 2
                            // and keeps the connection. The second reads count 1, so the
                            // connection point is released and both fields return to null. The
                            // next add_ then runs Init again.
                            if ((count <= 1)) 
                            {
                                // ReleaseComObject drops this wrapper's reference to the
                                // connection point. The field is cleared right after, because the
                                // released wrapper must not be used again.
                                global::System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                            }
                            // Only one helper is removed per call, so a delegate that was added
                            // twice needs two remove_ calls.
                            break;
                        }
                    }
                }
            }
            finally 
            {
                if (__lockTaken) global::System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Follows the same steps as add_AfterLabelEdit, but stores handler in the BeforeLabelEdit
        /// field. Helpers of all events share one list and one connection point, so this handler
        /// also keeps the connection open for handlers of other events.
        /// </summary>
        public void add_BeforeLabelEdit(_IgrListViewEvents_BeforeLabelEditEventHandler handler) 
        {
            _IgrListViewEvents_SinkHelper SinkHelper;
            int cookie;
            bool __lockTaken = false;
            try 
            {
                global::System.Threading.Monitor.Enter(this, ref __lockTaken);
                if ((this.m_ConnectionPoint == null)) 
                {
                    this.Init();
                }
                SinkHelper = new _IgrListViewEvents_SinkHelper();
                cookie = 0;
                this.m_ConnectionPoint.Advise(SinkHelper, out cookie);
                SinkHelper.m_dwCookie = cookie;
                SinkHelper.m_BeforeLabelEditDelegate = handler;
                this.m_aEventSinkHelpers.Add(SinkHelper);
            }
            finally 
            {
                if (__lockTaken) global::System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// The count &lt;= 1 test counts helpers of every event, not just BeforeLabelEdit. The
        /// connection point is released only when no handler of any event remains. For example, one
        /// BeforeLabelEdit and one KeyDown handler give count 2 here, and the connection stays.
        /// </summary>
        public void remove_BeforeLabelEdit(_IgrListViewEvents_BeforeLabelEditEventHandler handler) 
        {
            bool __lockTaken = false;
            try 
            {
                global::System.Threading.Monitor.Enter(this, ref __lockTaken);
                if ((this.m_aEventSinkHelpers != null)) 
                {
                    int count;
                    count = this.m_aEventSinkHelpers.Count;
                    for (int index = 0; (index < count); index = (index + 1)) 
                    {
                        _IgrListViewEvents_SinkHelper helper;
                        helper = ((_IgrListViewEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                        if (((helper.m_BeforeLabelEditDelegate != null) 
                                    && helper.m_BeforeLabelEditDelegate.Equals(handler))) 
                        {
                            this.m_aEventSinkHelpers.RemoveAt(index);
                            this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                            if ((count <= 1)) 
                            {
                                global::System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
            finally 
            {
                if (__lockTaken) global::System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Subscribes handler to DblClick. A null handler is still advised and listed. No remove_DblClick
        /// call can find it afterwards, because a match requires a non-null field.
        /// </summary>
        public void add_DblClick(_IgrListViewEvents_DblClickEventHandler handler) 
        {
            _IgrListViewEvents_SinkHelper SinkHelper;
            int cookie;
            bool __lockTaken = false;
            try 
            {
                global::System.Threading.Monitor.Enter(this, ref __lockTaken);
                if ((this.m_ConnectionPoint == null)) 
                {
                    this.Init();
                }
                SinkHelper = new _IgrListViewEvents_SinkHelper();
                cookie = 0;
                this.m_ConnectionPoint.Advise(SinkHelper, out cookie);
                SinkHelper.m_dwCookie = cookie;
                SinkHelper.m_DblClickDelegate = handler;
                this.m_aEventSinkHelpers.Add(SinkHelper);
            }
            finally 
            {
                if (__lockTaken) global::System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Helpers are scanned from index 0 in the order they were added. When the same DblClick
        /// delegate has been added twice, the earlier registration is the one unadvised.
        /// </summary>
        public void remove_DblClick(_IgrListViewEvents_DblClickEventHandler handler) 
        {
            bool __lockTaken = false;
            try 
            {
                global::System.Threading.Monitor.Enter(this, ref __lockTaken);
                if ((this.m_aEventSinkHelpers != null)) 
                {
                    int count;
                    count = this.m_aEventSinkHelpers.Count;
                    for (int index = 0; (index < count); index = (index + 1)) 
                    {
                        _IgrListViewEvents_SinkHelper helper;
                        helper = ((_IgrListViewEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                        if (((helper.m_DblClickDelegate != null) 
                                    && helper.m_DblClickDelegate.Equals(handler))) 
                        {
                            this.m_aEventSinkHelpers.RemoveAt(index);
                            this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                            if ((count <= 1)) 
                            {
                                global::System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
            finally 
            {
                if (__lockTaken) global::System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Registers handler for HeaderResize under the shared instance lock. Because every remove_
        /// takes the same lock, an add and a remove on different threads never interleave their
        /// list and connection-point updates.
        /// </summary>
        public void add_HeaderResize(_IgrListViewEvents_HeaderResizeEventHandler handler) 
        {
            _IgrListViewEvents_SinkHelper SinkHelper;
            int cookie;
            bool __lockTaken = false;
            try 
            {
                global::System.Threading.Monitor.Enter(this, ref __lockTaken);
                if ((this.m_ConnectionPoint == null)) 
                {
                    this.Init();
                }
                SinkHelper = new _IgrListViewEvents_SinkHelper();
                cookie = 0;
                this.m_ConnectionPoint.Advise(SinkHelper, out cookie);
                SinkHelper.m_dwCookie = cookie;
                SinkHelper.m_HeaderResizeDelegate = handler;
                this.m_aEventSinkHelpers.Add(SinkHelper);
            }
            finally 
            {
                if (__lockTaken) global::System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Only helpers whose HeaderResize field is set can match. A helper created by any other
        /// add_ method has null in this field and is skipped by the null test before Equals is
        /// called.
        /// </summary>
        public void remove_HeaderResize(_IgrListViewEvents_HeaderResizeEventHandler handler) 
        {
            bool __lockTaken = false;
            try 
            {
                global::System.Threading.Monitor.Enter(this, ref __lockTaken);
                if ((this.m_aEventSinkHelpers != null)) 
                {
                    int count;
                    count = this.m_aEventSinkHelpers.Count;
                    for (int index = 0; (index < count); index = (index + 1)) 
                    {
                        _IgrListViewEvents_SinkHelper helper;
                        helper = ((_IgrListViewEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                        if (((helper.m_HeaderResizeDelegate != null) 
                                    && helper.m_HeaderResizeDelegate.Equals(handler))) 
                        {
                            this.m_aEventSinkHelpers.RemoveAt(index);
                            this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                            if ((count <= 1)) 
                            {
                                global::System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
            finally 
            {
                if (__lockTaken) global::System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Registers handler for KeyDown. When m_ConnectionPoint is already set it is reused, so the
        /// handlers of all events share one connection point and differ only in their cookies.
        /// </summary>
        public void add_KeyDown(_IgrListViewEvents_KeyDownEventHandler handler) 
        {
            _IgrListViewEvents_SinkHelper SinkHelper;
            int cookie;
            bool __lockTaken = false;
            try 
            {
                global::System.Threading.Monitor.Enter(this, ref __lockTaken);
                if ((this.m_ConnectionPoint == null)) 
                {
                    this.Init();
                }
                SinkHelper = new _IgrListViewEvents_SinkHelper();
                cookie = 0;
                this.m_ConnectionPoint.Advise(SinkHelper, out cookie);
                SinkHelper.m_dwCookie = cookie;
                SinkHelper.m_KeyDownDelegate = handler;
                this.m_aEventSinkHelpers.Add(SinkHelper);
            }
            finally 
            {
                if (__lockTaken) global::System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Unadvises exactly the cookie recorded when this KeyDown handler was added, leaving the
        /// other sinks on the connection point registered.
        /// </summary>
        public void remove_KeyDown(_IgrListViewEvents_KeyDownEventHandler handler) 
        {
            bool __lockTaken = false;
            try 
            {
                global::System.Threading.Monitor.Enter(this, ref __lockTaken);
                if ((this.m_aEventSinkHelpers != null)) 
                {
                    int count;
                    count = this.m_aEventSinkHelpers.Count;
                    for (int index = 0; (index < count); index = (index + 1)) 
                    {
                        _IgrListViewEvents_SinkHelper helper;
                        helper = ((_IgrListViewEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                        if (((helper.m_KeyDownDelegate != null) 
                                    && helper.m_KeyDownDelegate.Equals(handler))) 
                        {
                            this.m_aEventSinkHelpers.RemoveAt(index);
                            this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                            if ((count <= 1)) 
                            {
                                global::System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
            finally 
            {
                if (__lockTaken) global::System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Registers handler for MouseUp. Each call makes one Advise call on the COM object, and the
        /// returned cookie stays on the helper for the whole life of the subscription.
        /// </summary>
        public void add_MouseUp(_IgrListViewEvents_MouseUpEventHandler handler) 
        {
            _IgrListViewEvents_SinkHelper SinkHelper;
            int cookie;
            bool __lockTaken = false;
            try 
            {
                global::System.Threading.Monitor.Enter(this, ref __lockTaken);
                if ((this.m_ConnectionPoint == null)) 
                {
                    this.Init();
                }
                SinkHelper = new _IgrListViewEvents_SinkHelper();
                cookie = 0;
                this.m_ConnectionPoint.Advise(SinkHelper, out cookie);
                SinkHelper.m_dwCookie = cookie;
                SinkHelper.m_MouseUpDelegate = handler;
                this.m_aEventSinkHelpers.Add(SinkHelper);
            }
            finally 
            {
                if (__lockTaken) global::System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// A delegate that was never added, or was already removed, makes the loop scan the whole
        /// list and return without touching the connection point.
        /// </summary>
        public void remove_MouseUp(_IgrListViewEvents_MouseUpEventHandler handler) 
        {
            bool __lockTaken = false;
            try 
            {
                global::System.Threading.Monitor.Enter(this, ref __lockTaken);
                if ((this.m_aEventSinkHelpers != null)) 
                {
                    int count;
                    count = this.m_aEventSinkHelpers.Count;
                    for (int index = 0; (index < count); index = (index + 1)) 
                    {
                        _IgrListViewEvents_SinkHelper helper;
                        helper = ((_IgrListViewEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                        if (((helper.m_MouseUpDelegate != null) 
                                    && helper.m_MouseUpDelegate.Equals(handler))) 
                        {
                            this.m_aEventSinkHelpers.RemoveAt(index);
                            this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                            if ((count <= 1)) 
                            {
                                global::System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
            finally 
            {
                if (__lockTaken) global::System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Registers handler for OLEStartDrag. An exception from Init or Advise propagates to the
        /// caller after the finally block has released the lock, and no helper is recorded.
        /// </summary>
        public void add_OLEStartDrag(_IgrListViewEvents_OLEStartDragEventHandler handler) 
        {
            _IgrListViewEvents_SinkHelper SinkHelper;
            int cookie;
            bool __lockTaken = false;
            try 
            {
                global::System.Threading.Monitor.Enter(this, ref __lockTaken);
                if ((this.m_ConnectionPoint == null)) 
                {
                    this.Init();
                }
                SinkHelper = new _IgrListViewEvents_SinkHelper();
                cookie = 0;
                this.m_ConnectionPoint.Advise(SinkHelper, out cookie);
                SinkHelper.m_dwCookie = cookie;
                SinkHelper.m_OLEStartDragDelegate = handler;
                this.m_aEventSinkHelpers.Add(SinkHelper);
            }
            finally 
            {
                if (__lockTaken) global::System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// When the list is null, as before the first add_ and after the last handler is removed,
        /// the method returns at once without using the connection point.
        /// </summary>
        public void remove_OLEStartDrag(_IgrListViewEvents_OLEStartDragEventHandler handler) 
        {
            bool __lockTaken = false;
            try 
            {
                global::System.Threading.Monitor.Enter(this, ref __lockTaken);
                if ((this.m_aEventSinkHelpers != null)) 
                {
                    int count;
                    count = this.m_aEventSinkHelpers.Count;
                    for (int index = 0; (index < count); index = (index + 1)) 
                    {
                        _IgrListViewEvents_SinkHelper helper;
                        helper = ((_IgrListViewEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                        if (((helper.m_OLEStartDragDelegate != null) 
                                    && helper.m_OLEStartDragDelegate.Equals(handler))) 
                        {
                            this.m_aEventSinkHelpers.RemoveAt(index);
                            this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                            if ((count <= 1)) 
                            {
                                global::System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
            finally 
            {
                if (__lockTaken) global::System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Registers handler for OLEGiveFeedback. The helper list is an untyped ArrayList, and every
        /// element is an _IgrListViewEvents_SinkHelper; the remove_ methods rely on that when they
        /// cast each entry.
        /// </summary>
        public void add_OLEGiveFeedback(_IgrListViewEvents_OLEGiveFeedbackEventHandler handler) 
        {
            _IgrListViewEvents_SinkHelper SinkHelper;
            int cookie;
            bool __lockTaken = false;
            try 
            {
                global::System.Threading.Monitor.Enter(this, ref __lockTaken);
                if ((this.m_ConnectionPoint == null)) 
                {
                    this.Init();
                }
                SinkHelper = new _IgrListViewEvents_SinkHelper();
                cookie = 0;
                this.m_ConnectionPoint.Advise(SinkHelper, out cookie);
                SinkHelper.m_dwCookie = cookie;
                SinkHelper.m_OLEGiveFeedbackDelegate = handler;
                this.m_aEventSinkHelpers.Add(SinkHelper);
            }
            finally 
            {
                if (__lockTaken) global::System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Worked example: the helpers are [A, B, C] and B holds this delegate. Count is 3, B is
        /// found at index 1, then removed and unadvised. The list becomes [A, C], and the
        /// connection point stays because 3 &gt; 1.
        /// </summary>
        public void remove_OLEGiveFeedback(_IgrListViewEvents_OLEGiveFeedbackEventHandler handler) 
        {
            bool __lockTaken = false;
            try 
            {
                global::System.Threading.Monitor.Enter(this, ref __lockTaken);
                if ((this.m_aEventSinkHelpers != null)) 
                {
                    int count;
                    count = this.m_aEventSinkHelpers.Count;
                    for (int index = 0; (index < count); index = (index + 1)) 
                    {
                        _IgrListViewEvents_SinkHelper helper;
                        helper = ((_IgrListViewEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                        if (((helper.m_OLEGiveFeedbackDelegate != null) 
                                    && helper.m_OLEGiveFeedbackDelegate.Equals(handler))) 
                        {
                            this.m_aEventSinkHelpers.RemoveAt(index);
                            this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                            if ((count <= 1)) 
                            {
                                global::System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
            finally 
            {
                if (__lockTaken) global::System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Registers handler for OLEDragDrop. After a full teardown by the last remove_, this call
        /// finds m_ConnectionPoint null and asks the container again, which needs the weakly held
        /// container to still be alive.
        /// </summary>
        public void add_OLEDragDrop(_IgrListViewEvents_OLEDragDropEventHandler handler) 
        {
            _IgrListViewEvents_SinkHelper SinkHelper;
            int cookie;
            bool __lockTaken = false;
            try 
            {
                global::System.Threading.Monitor.Enter(this, ref __lockTaken);
                if ((this.m_ConnectionPoint == null)) 
                {
                    this.Init();
                }
                SinkHelper = new _IgrListViewEvents_SinkHelper();
                cookie = 0;
                this.m_ConnectionPoint.Advise(SinkHelper, out cookie);
                SinkHelper.m_dwCookie = cookie;
                SinkHelper.m_OLEDragDropDelegate = handler;
                this.m_aEventSinkHelpers.Add(SinkHelper);
            }
            finally 
            {
                if (__lockTaken) global::System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// When the last handler goes, the release and both null assignments happen inside the
        /// lock. An add_ waiting on the lock then sees the null fields and runs Init.
        /// </summary>
        public void remove_OLEDragDrop(_IgrListViewEvents_OLEDragDropEventHandler handler) 
        {
            bool __lockTaken = false;
            try 
            {
                global::System.Threading.Monitor.Enter(this, ref __lockTaken);
                if ((this.m_aEventSinkHelpers != null)) 
                {
                    int count;
                    count = this.m_aEventSinkHelpers.Count;
                    for (int index = 0; (index < count); index = (index + 1)) 
                    {
                        _IgrListViewEvents_SinkHelper helper;
                        helper = ((_IgrListViewEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                        if (((helper.m_OLEDragDropDelegate != null) 
                                    && helper.m_OLEDragDropDelegate.Equals(handler))) 
                        {
                            this.m_aEventSinkHelpers.RemoveAt(index);
                            this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                            if ((count <= 1)) 
                            {
                                global::System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
            finally 
            {
                if (__lockTaken) global::System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Registers handler for OLEDragOver. The cookie is written into the helper before the helper
        /// is listed, so every listed helper carries the cookie needed to unadvise it.
        /// </summary>
        public void add_OLEDragOver(_IgrListViewEvents_OLEDragOverEventHandler handler) 
        {
            _IgrListViewEvents_SinkHelper SinkHelper;
            int cookie;
            bool __lockTaken = false;
            try 
            {
                global::System.Threading.Monitor.Enter(this, ref __lockTaken);
                if ((this.m_ConnectionPoint == null)) 
                {
                    this.Init();
                }
                SinkHelper = new _IgrListViewEvents_SinkHelper();
                cookie = 0;
                this.m_ConnectionPoint.Advise(SinkHelper, out cookie);
                SinkHelper.m_dwCookie = cookie;
                SinkHelper.m_OLEDragOverDelegate = handler;
                this.m_aEventSinkHelpers.Add(SinkHelper);
            }
            finally 
            {
                if (__lockTaken) global::System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Matching calls Equals on the stored delegate with handler as the argument. A null handler
        /// therefore never matches a stored delegate, and the call removes nothing.
        /// </summary>
        public void remove_OLEDragOver(_IgrListViewEvents_OLEDragOverEventHandler handler) 
        {
            bool __lockTaken = false;
            try 
            {
                global::System.Threading.Monitor.Enter(this, ref __lockTaken);
                if ((this.m_aEventSinkHelpers != null)) 
                {
                    int count;
                    count = this.m_aEventSinkHelpers.Count;
                    for (int index = 0; (index < count); index = (index + 1)) 
                    {
                        _IgrListViewEvents_SinkHelper helper;
                        helper = ((_IgrListViewEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                        if (((helper.m_OLEDragOverDelegate != null) 
                                    && helper.m_OLEDragOverDelegate.Equals(handler))) 
                        {
                            this.m_aEventSinkHelpers.RemoveAt(index);
                            this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                            if ((count <= 1)) 
                            {
                                global::System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
            finally 
            {
                if (__lockTaken) global::System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Registers handler for OLECompleteDrag. The 0 given to cookie is overwritten, because Advise
        /// writes the cookie through its out parameter.
        /// </summary>
        public void add_OLECompleteDrag(_IgrListViewEvents_OLECompleteDragEventHandler handler) 
        {
            _IgrListViewEvents_SinkHelper SinkHelper;
            int cookie;
            bool __lockTaken = false;
            try 
            {
                global::System.Threading.Monitor.Enter(this, ref __lockTaken);
                if ((this.m_ConnectionPoint == null)) 
                {
                    this.Init();
                }
                SinkHelper = new _IgrListViewEvents_SinkHelper();
                cookie = 0;
                this.m_ConnectionPoint.Advise(SinkHelper, out cookie);
                SinkHelper.m_dwCookie = cookie;
                SinkHelper.m_OLECompleteDragDelegate = handler;
                this.m_aEventSinkHelpers.Add(SinkHelper);
            }
            finally 
            {
                if (__lockTaken) global::System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// At most one Unadvise happens per call. The break after the first match leaves any other
        /// helper holding the same OLECompleteDrag delegate registered.
        /// </summary>
        public void remove_OLECompleteDrag(_IgrListViewEvents_OLECompleteDragEventHandler handler) 
        {
            bool __lockTaken = false;
            try 
            {
                global::System.Threading.Monitor.Enter(this, ref __lockTaken);
                if ((this.m_aEventSinkHelpers != null)) 
                {
                    int count;
                    count = this.m_aEventSinkHelpers.Count;
                    for (int index = 0; (index < count); index = (index + 1)) 
                    {
                        _IgrListViewEvents_SinkHelper helper;
                        helper = ((_IgrListViewEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                        if (((helper.m_OLECompleteDragDelegate != null) 
                                    && helper.m_OLECompleteDragDelegate.Equals(handler))) 
                        {
                            this.m_aEventSinkHelpers.RemoveAt(index);
                            this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                            if ((count <= 1)) 
                            {
                                global::System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
            finally 
            {
                if (__lockTaken) global::System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Registers handler for MouseDown. The lock object is the provider instance itself, so any
        /// other code that locks this same object also blocks these subscriptions while it holds
        /// the lock.
        /// </summary>
        public void add_MouseDown(_IgrListViewEvents_MouseDownEventHandler handler) 
        {
            _IgrListViewEvents_SinkHelper SinkHelper;
            int cookie;
            bool __lockTaken = false;
            try 
            {
                global::System.Threading.Monitor.Enter(this, ref __lockTaken);
                if ((this.m_ConnectionPoint == null)) 
                {
                    this.Init();
                }
                SinkHelper = new _IgrListViewEvents_SinkHelper();
                cookie = 0;
                this.m_ConnectionPoint.Advise(SinkHelper, out cookie);
                SinkHelper.m_dwCookie = cookie;
                SinkHelper.m_MouseDownDelegate = handler;
                this.m_aEventSinkHelpers.Add(SinkHelper);
            }
            finally 
            {
                if (__lockTaken) global::System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Unadvises a MouseDown handler. The lock is held from the scan to the release decision,
        /// so no add_ can insert a new helper between the RemoveAt and the count check.
        /// </summary>
        public void remove_MouseDown(_IgrListViewEvents_MouseDownEventHandler handler) 
        {
            bool __lockTaken = false;
            try 
            {
                global::System.Threading.Monitor.Enter(this, ref __lockTaken);
                if ((this.m_aEventSinkHelpers != null)) 
                {
                    int count;
                    count = this.m_aEventSinkHelpers.Count;
                    for (int index = 0; (index < count); index = (index + 1)) 
                    {
                        _IgrListViewEvents_SinkHelper helper;
                        helper = ((_IgrListViewEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                        if (((helper.m_MouseDownDelegate != null) 
                                    && helper.m_MouseDownDelegate.Equals(handler))) 
                        {
                            this.m_aEventSinkHelpers.RemoveAt(index);
                            this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                            if ((count <= 1)) 
                            {
                                global::System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
            finally 
            {
                if (__lockTaken) global::System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Registers handler for ContentsChanged. Like every add_, it never checks for an existing
        /// equal handler, so registrations accumulate one helper per call.
        /// </summary>
        public void add_ContentsChanged(_IgrListViewEvents_ContentsChangedEventHandler handler) 
        {
            _IgrListViewEvents_SinkHelper SinkHelper;
            int cookie;
            bool __lockTaken = false;
            try 
            {
                global::System.Threading.Monitor.Enter(this, ref __lockTaken);
                if ((this.m_ConnectionPoint == null)) 
                {
                    this.Init();
                }
                // Each subscription gets a new helper instead of sharing one. That way one
                // delegate can be unadvised by its own cookie without affecting any other handler.
                SinkHelper = new _IgrListViewEvents_SinkHelper();
                cookie = 0;
                this.m_ConnectionPoint.Advise(SinkHelper, out cookie);
                SinkHelper.m_dwCookie = cookie;
                SinkHelper.m_ContentsChangedDelegate = handler;
                this.m_aEventSinkHelpers.Add(SinkHelper);
            }
            finally 
            {
                if (__lockTaken) global::System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Unsubscribes the first ContentsChanged helper equal to handler. Once no helpers remain, the
        /// released connection point is set to null so that no later call uses it.
        /// </summary>
        public void remove_ContentsChanged(_IgrListViewEvents_ContentsChangedEventHandler handler) 
        {
            bool __lockTaken = false;
            try 
            {
                global::System.Threading.Monitor.Enter(this, ref __lockTaken);
                if ((this.m_aEventSinkHelpers != null)) 
                {
                    int count;
                    count = this.m_aEventSinkHelpers.Count;
                    for (int index = 0; (index < count); index = (index + 1)) 
                    {
                        _IgrListViewEvents_SinkHelper helper;
                        helper = ((_IgrListViewEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                        if (((helper.m_ContentsChangedDelegate != null) 
                                    && helper.m_ContentsChangedDelegate.Equals(handler))) 
                        {
                            this.m_aEventSinkHelpers.RemoveAt(index);
                            this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                            if ((count <= 1)) 
                            {
                                global::System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
            finally 
            {
                if (__lockTaken) global::System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Registers handler for MouseWheelEvent. The first handler of any kind triggers Init; later
        /// ones, for this or any other event, only add an Advise.
        /// </summary>
        public void add_MouseWheelEvent(_IgrListViewEvents_MouseWheelEventEventHandler handler) 
        {
            _IgrListViewEvents_SinkHelper SinkHelper;
            int cookie;
            bool __lockTaken = false;
            try 
            {
                global::System.Threading.Monitor.Enter(this, ref __lockTaken);
                if ((this.m_ConnectionPoint == null)) 
                {
                    this.Init();
                }
                SinkHelper = new _IgrListViewEvents_SinkHelper();
                cookie = 0;
                this.m_ConnectionPoint.Advise(SinkHelper, out cookie);
                SinkHelper.m_dwCookie = cookie;
                SinkHelper.m_MouseWheelEventDelegate = handler;
                this.m_aEventSinkHelpers.Add(SinkHelper);
            }
            finally 
            {
                if (__lockTaken) global::System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Removes one MouseWheelEvent registration. The count captured before RemoveAt decides the
        /// teardown, so a list holding only this helper reads 1 and releases the connection point.
        /// </summary>
        public void remove_MouseWheelEvent(_IgrListViewEvents_MouseWheelEventEventHandler handler) 
        {
            bool __lockTaken = false;
            try 
            {
                global::System.Threading.Monitor.Enter(this, ref __lockTaken);
                if ((this.m_aEventSinkHelpers != null)) 
                {
                    int count;
                    count = this.m_aEventSinkHelpers.Count;
                    for (int index = 0; (index < count); index = (index + 1)) 
                    {
                        _IgrListViewEvents_SinkHelper helper;
                        helper = ((_IgrListViewEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                        if (((helper.m_MouseWheelEventDelegate != null) 
                                    && helper.m_MouseWheelEventDelegate.Equals(handler))) 
                        {
                            this.m_aEventSinkHelpers.RemoveAt(index);
                            this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                            if ((count <= 1)) 
                            {
                                global::System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
            finally 
            {
                if (__lockTaken) global::System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Registers handler for KeyUp and keeps its helper in the shared list until a matching
        /// remove_KeyUp call unadvises it.
        /// </summary>
        public void add_KeyUp(_IgrListViewEvents_KeyUpEventHandler handler) 
        {
            _IgrListViewEvents_SinkHelper SinkHelper;
            int cookie;
            bool __lockTaken = false;
            try 
            {
                global::System.Threading.Monitor.Enter(this, ref __lockTaken);
                if ((this.m_ConnectionPoint == null)) 
                {
                    this.Init();
                }
                SinkHelper = new _IgrListViewEvents_SinkHelper();
                cookie = 0;
                this.m_ConnectionPoint.Advise(SinkHelper, out cookie);
                SinkHelper.m_dwCookie = cookie;
                SinkHelper.m_KeyUpDelegate = handler;
                this.m_aEventSinkHelpers.Add(SinkHelper);
            }
            finally 
            {
                if (__lockTaken) global::System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Unsubscribes the first KeyUp helper equal to handler. As in every remove_, the helper is
        /// taken out of the list first, then its cookie is unadvised, then the connection is
        /// released if the list is now empty.
        /// </summary>
        public void remove_KeyUp(_IgrListViewEvents_KeyUpEventHandler handler) 
        {
            bool __lockTaken = false;
            try 
            {
                global::System.Threading.Monitor.Enter(this, ref __lockTaken);
                if ((this.m_aEventSinkHelpers != null)) 
                {
                    int count;
                    count = this.m_aEventSinkHelpers.Count;
                    for (int index = 0; (index < count); index = (index + 1)) 
                    {
                        _IgrListViewEvents_SinkHelper helper;
                        helper = ((_IgrListViewEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                        if (((helper.m_KeyUpDelegate != null) 
                                    && helper.m_KeyUpDelegate.Equals(handler))) 
                        {
                            this.m_aEventSinkHelpers.RemoveAt(index);
                            this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                            if ((count <= 1)) 
                            {
                                global::System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
            finally 
            {
                if (__lockTaken) global::System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Takes the COM object that raises the events. The cast throws InvalidCastException if the
        /// object does not implement IConnectionPointContainer. Nothing is subscribed here, because
        /// the connection point is looked up by the first add_ call.
        /// </summary>
        public _IgrListViewEvents_EventProvider(object container) 
        {
            // false asks for a short weak reference, which does not track the object after
            // finalization.
            this.m_wkConnectionPointContainer = new global::System.WeakReference(((global::System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)(container)), false);
        }
        
        /// <summary>
        /// The events of _IgrListViewEvents_Event, each carried by its add_ and remove_ method.
        /// </summary>
        event _IgrListViewEvents_AfterLabelEditEventHandler _IgrListViewEvents_Event.AfterLabelEdit { add { add_AfterLabelEdit(value); } remove { remove_AfterLabelEdit(value); } }
        event _IgrListViewEvents_BeforeLabelEditEventHandler _IgrListViewEvents_Event.BeforeLabelEdit { add { add_BeforeLabelEdit(value); } remove { remove_BeforeLabelEdit(value); } }
        event _IgrListViewEvents_DblClickEventHandler _IgrListViewEvents_Event.DblClick { add { add_DblClick(value); } remove { remove_DblClick(value); } }
        event _IgrListViewEvents_HeaderResizeEventHandler _IgrListViewEvents_Event.HeaderResize { add { add_HeaderResize(value); } remove { remove_HeaderResize(value); } }
        event _IgrListViewEvents_KeyDownEventHandler _IgrListViewEvents_Event.KeyDown { add { add_KeyDown(value); } remove { remove_KeyDown(value); } }
        event _IgrListViewEvents_MouseUpEventHandler _IgrListViewEvents_Event.MouseUp { add { add_MouseUp(value); } remove { remove_MouseUp(value); } }
        event _IgrListViewEvents_OLEStartDragEventHandler _IgrListViewEvents_Event.OLEStartDrag { add { add_OLEStartDrag(value); } remove { remove_OLEStartDrag(value); } }
        event _IgrListViewEvents_OLEGiveFeedbackEventHandler _IgrListViewEvents_Event.OLEGiveFeedback { add { add_OLEGiveFeedback(value); } remove { remove_OLEGiveFeedback(value); } }
        event _IgrListViewEvents_OLEDragDropEventHandler _IgrListViewEvents_Event.OLEDragDrop { add { add_OLEDragDrop(value); } remove { remove_OLEDragDrop(value); } }
        event _IgrListViewEvents_OLEDragOverEventHandler _IgrListViewEvents_Event.OLEDragOver { add { add_OLEDragOver(value); } remove { remove_OLEDragOver(value); } }
        event _IgrListViewEvents_OLECompleteDragEventHandler _IgrListViewEvents_Event.OLECompleteDrag { add { add_OLECompleteDrag(value); } remove { remove_OLECompleteDrag(value); } }
        event _IgrListViewEvents_MouseDownEventHandler _IgrListViewEvents_Event.MouseDown { add { add_MouseDown(value); } remove { remove_MouseDown(value); } }
        event _IgrListViewEvents_ContentsChangedEventHandler _IgrListViewEvents_Event.ContentsChanged { add { add_ContentsChanged(value); } remove { remove_ContentsChanged(value); } }
        event _IgrListViewEvents_MouseWheelEventEventHandler _IgrListViewEvents_Event.MouseWheelEvent { add { add_MouseWheelEvent(value); } remove { remove_MouseWheelEvent(value); } }
        event _IgrListViewEvents_KeyUpEventHandler _IgrListViewEvents_Event.KeyUp { add { add_KeyUp(value); } remove { remove_KeyUp(value); } }

        /// <summary>
        /// There is no finalizer here; SuppressFinalize only keeps the garbage collector from
        /// looking for one.
        /// </summary>
        public void Dispose() 
        {
            lock (this)
            {
                if (this.m_ConnectionPoint != null)
                {
                    for (int i = 0; i < this.m_aEventSinkHelpers.Count; i++)
                    {
                        this.m_ConnectionPoint.Unadvise(((_IgrListViewEvents_SinkHelper)this.m_aEventSinkHelpers[i]).m_dwCookie);
                    }
                    global::System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                    this.m_ConnectionPoint = null;
                    this.m_aEventSinkHelpers = null;
                }
            }
            global::System.GC.SuppressFinalize(this);
        }
    }
    #pragma warning restore 612, 618
}
