/*
 * Connects .NET delegates to the COM event sources of three controls. Each event provider holds a
 * weak reference to the control's connection point container. When the first handler is added, the
 * provider looks up the connection point for one events interface and starts a list of sink
 * helpers. Each added handler gets its own sink helper, advised on that connection point, and the
 * helper keeps the cookie that Advise returns. The source calls the helper's interface methods,
 * which forward to whichever delegate field is set. Removing the last helper releases the
 * connection point and drops the list, so a later add starts over through Init.
 */
namespace Valnovex.SP3D.Common2D.Interop.MacroControls.S2DControlsLib
{
    using System;
    using System.Collections;
    using System.Reflection;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.ComTypes;

    internal sealed partial class _Dsp3dUnitButtonEvents_EventProvider : _Dsp3dUnitButtonEvents_Event, IDisposable
    {
        /// <summary>
        /// Weak, so the provider does not keep the COM container alive. Init reads Target, so the
        /// container must still be reachable when the first handler is added.
        /// </summary>
        private WeakReference m_wkConnectionPointContainer;

        /// <summary>
        /// One sink helper per added handler, kept in add order. It is null until Init runs, and it
        /// is set back to null when the only remaining helper is removed.
        /// </summary>
        private ArrayList m_aEventSinkHelpers;

        /// <summary>
        /// A null value here is the signal add_ methods use to call Init. The remove_ methods
        /// release and clear it together with the list.
        /// </summary>
        private IConnectionPoint m_ConnectionPoint;

        /// <summary>
        /// Finds the connection point for the events interface whose id is built below, and starts
        /// an empty helper list. It is only called from add_ methods under the lock, so no COM
        /// lookup happens until a handler is attached.
        /// </summary>
        private void Init()
        {
            IConnectionPoint Point = null;
            // Guid(byte[]) requires exactly 16 bytes. The resulting id is what FindConnectionPoint
            // matches against the interfaces the container exposes.
            Guid mGuid = new Guid(new Byte[]{
                0xD6, 0x84, 0x67, 0x71, 0x16, 0xB9, 0x79, 0x49, 0xBD, 0x0E, 0xC8, 0x90, 0x79, 0xB5, 0x42, 0x7F
            });
            //GUID of default events interface.
            ((IConnectionPointContainer)m_wkConnectionPointContainer.Target).FindConnectionPoint(ref mGuid, out Point);
            m_ConnectionPoint = Point;
            // A new list is made every time Init runs. After the last helper was removed and the
            // list dropped, re-adding starts with no stale helpers.
            m_aEventSinkHelpers = new ArrayList();
        }

        /// <summary>
        /// Only stores the container. The cast throws InvalidCastException here, at construction,
        /// if a non-null object does not implement IConnectionPointContainer.
        /// </summary>
        public _Dsp3dUnitButtonEvents_EventProvider(System.Object container)
        {
            m_wkConnectionPointContainer = new WeakReference((IConnectionPointContainer)container, false);
        }

        /// <summary>
        /// Invokes through reflection the protected Finalize that this type declares or inherits.
        /// SuppressFinalize then keeps the runtime from running it again at collection.
        /// </summary>
        public void Dispose()
        {
            GetType().GetMethod("Finalize", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(this, null);
            GC.SuppressFinalize(this);
        }

        #region _Dsp3dUnitButtonEvents_Event Members

        /// <summary>
        /// Ensures the connection point exists, then advises a new helper that carries this
        /// delegate and records it for remove_Click. Adding the same delegate twice advises two
        /// helpers, so it runs twice per event and needs two removals.
        /// </summary>
        public void add_Click(_Dsp3dUnitButtonEvents_ClickEventHandler handler)
        {
            // Locking on the provider keeps Init, Advise and the list update of one call from
            // interleaving with another add or remove on this provider.
            lock (this)
            {


                if (m_ConnectionPoint == null)
                    Init();

                _Dsp3dUnitButtonEvents_SinkHelper EventSinkHelper;
                EventSinkHelper = new _Dsp3dUnitButtonEvents_SinkHelper();
                //ArrayList and the Count of items inside it are not thread safe. 
                //Its left to the user to make sure that events are added in an orderly fashion (synching).
                int mCookie = 0;
                // Advise hands the helper to the COM source and returns the cookie for this
                // subscription. Unadvise later needs that exact cookie. If Advise throws, the
                // helper never reaches the list.
                m_ConnectionPoint.Advise(EventSinkHelper, out mCookie);
                EventSinkHelper.m_dwCookie = mCookie;
                EventSinkHelper.m_ClickDelegate = handler;
                // Added last, so the list holds only helpers that were advised and carry their
                // cookie.
                m_aEventSinkHelpers.Add(EventSinkHelper);
            }
        }

        //Warning!!! Take care of order if using this sink as source for more than one events!
        public void remove_Click(_Dsp3dUnitButtonEvents_ClickEventHandler handler)
        {
            // Walks the helpers in add order and removes the first whose Click delegate equals
            // handler. Delegate equality means the same target object and method. A delegate that was
            // never added, or a call after the list was dropped, changes nothing.
            lock (this)
            {


                if (m_aEventSinkHelpers != null)
                {
                    int SinksCount = m_aEventSinkHelpers.Count;
                    int Index = 0;
                    if (0 < SinksCount)
                    {
                        // Index advances only on a miss, and the loop breaks right after a
                        // removal. The shift caused by RemoveAt therefore never skips a helper or
                        // reads past the end.
                        do
                        {
                            _Dsp3dUnitButtonEvents_SinkHelper EvSh = (_Dsp3dUnitButtonEvents_SinkHelper)m_aEventSinkHelpers[Index];
                            // Helpers added for CClick or ValueChanged have this field unset and
                            // are passed over, since all three events share one list.
                            if (EvSh.m_ClickDelegate != null && EvSh.m_ClickDelegate.Equals(handler))
                            {
                                m_aEventSinkHelpers.RemoveAt(Index);
                                // The helper leaves the list before Unadvise runs, so an exception
                                // from Unadvise leaves the list already shortened.
                                m_ConnectionPoint.Unadvise(EvSh.m_dwCookie);
                                // SinksCount was read before RemoveAt. Example: with three helpers
                                // and a match at index 1, 3 > 1, so the loop ends and two helpers
                                // stay advised. With a single helper, the code falls through to
                                // release everything.
                                if (1 < SinksCount)
                                    break;
                                // Decrements the reference count of the connection point's runtime
                                // callable wrapper. Nulling both fields makes the next add call
                                // Init, which fetches a new connection point and list.
                                Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                                break;
                            }
                            else
                                ++Index;
                        }
                        while (Index < SinksCount);
                    }
                }
            }
        }

        /// <summary>
        /// Same steps as add_Click, but handler goes into the helper's CClick field. The helper still
        /// joins the one shared list and connection point.
        /// </summary>
        public void add_CClick(_Dsp3dUnitButtonEvents_CClickEventHandler handler)
        {
            lock (this)
            {


                if (m_ConnectionPoint == null)
                    Init();

                _Dsp3dUnitButtonEvents_SinkHelper EventSinkHelper;
                EventSinkHelper = new _Dsp3dUnitButtonEvents_SinkHelper();
                //ArrayList and the Count of items inside it are not thread safe. 
                //Its left to the user to make sure that events are added in an orderly fashion (synching).
                int mCookie = 0;
                // Each helper gets its own cookie, so removing one CClick handler unadvises only
                // that helper and leaves the others subscribed.
                m_ConnectionPoint.Advise(EventSinkHelper, out mCookie);
                EventSinkHelper.m_dwCookie = mCookie;
                EventSinkHelper.m_CClickDelegate = handler;
                m_aEventSinkHelpers.Add(EventSinkHelper);
            }
        }

        //Warning!!! Take care of order if using this sink as source for more than one events!
        public void remove_CClick(_Dsp3dUnitButtonEvents_CClickEventHandler handler)
        {
            // Removes the first helper whose CClick delegate equals handler, unadvising it by its
            // cookie. When the list is already null, the method returns without touching the
            // connection point.
            lock (this)
            {


                if (m_aEventSinkHelpers != null)
                {
                    int SinksCount = m_aEventSinkHelpers.Count;
                    int Index = 0;
                    if (0 < SinksCount)
                    {
                        do
                        {
                            _Dsp3dUnitButtonEvents_SinkHelper EvSh = (_Dsp3dUnitButtonEvents_SinkHelper)m_aEventSinkHelpers[Index];
                            if (EvSh.m_CClickDelegate != null && EvSh.m_CClickDelegate.Equals(handler))
                            {
                                m_aEventSinkHelpers.RemoveAt(Index);
                                m_ConnectionPoint.Unadvise(EvSh.m_dwCookie);
                                // Example: two helpers, one for Click at index 0 and one for
                                // CClick at index 1. Index 0 misses, index 1 matches and is
                                // removed, and 2 > 1 ends the loop with the Click helper still
                                // advised.
                                if (1 < SinksCount)
                                    break;
                                // Reached only when the list held exactly one helper. After this,
                                // m_ConnectionPoint and m_aEventSinkHelpers are both null until
                                // the next add.
                                Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                                break;
                            }
                            else
                                ++Index;
                        }
                        while (Index < SinksCount);
                    }
                }
            }
        }

        /// <summary>
        /// Attaches a ValueChanged handler through its own helper and cookie. The first add on a
        /// fresh provider, or after the last removal, runs Init before Advise.
        /// </summary>
        public void add_ValueChanged(_Dsp3dUnitButtonEvents_ValueChangedEventHandler handler)
        {
            lock (this)
            {


                if (m_ConnectionPoint == null)
                    Init();

                _Dsp3dUnitButtonEvents_SinkHelper EventSinkHelper;
                EventSinkHelper = new _Dsp3dUnitButtonEvents_SinkHelper();
                //ArrayList and the Count of items inside it are not thread safe. 
                //Its left to the user to make sure that events are added in an orderly fashion (synching).
                int mCookie = 0;
                // The cookie is copied into the helper before the helper is listed, so any helper
                // found by a remove_ method always carries the value Advise returned.
                m_ConnectionPoint.Advise(EventSinkHelper, out mCookie);
                EventSinkHelper.m_dwCookie = mCookie;
                EventSinkHelper.m_ValueChangedDelegate = handler;
                m_aEventSinkHelpers.Add(EventSinkHelper);
            }
        }

        //Warning!!! Take care of order if using this sink as source for more than one events!
        public void remove_ValueChanged(_Dsp3dUnitButtonEvents_ValueChangedEventHandler handler)
        {
            // Same search as the other remove_ methods, compared on the ValueChanged field only.
            // Only one matching helper is removed per call, even if the delegate was added more
            // than once.
            lock (this)
            {


                if (m_aEventSinkHelpers != null)
                {
                    int SinksCount = m_aEventSinkHelpers.Count;
                    int Index = 0;
                    if (0 < SinksCount)
                    {
                        do
                        {
                            _Dsp3dUnitButtonEvents_SinkHelper EvSh = (_Dsp3dUnitButtonEvents_SinkHelper)m_aEventSinkHelpers[Index];
                            if (EvSh.m_ValueChangedDelegate != null && EvSh.m_ValueChangedDelegate.Equals(handler))
                            {
                                m_aEventSinkHelpers.RemoveAt(Index);
                                m_ConnectionPoint.Unadvise(EvSh.m_dwCookie);
                                // Example: one ValueChanged helper, so SinksCount is 1 and 1 < 1
                                // is false. The connection point is then released and both fields
                                // are cleared.
                                if (1 < SinksCount)
                                    break;
                                Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                                break;
                            }
                            else
                                ++Index;
                        }
                        while (Index < SinksCount);
                    }
                }
            }
        }

        #endregion
    }

    /// <summary>
    /// Receives the style button source's calls and forwards each to its delegate field when that
    /// field is set. ClassInterface None stops the runtime from generating a class interface, so
    /// COM sees only the implemented events interface. FHidden marks the type hidden in the type
    /// library.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None), TypeLibType(TypeLibTypeFlags.FHidden)]
    public sealed class _Dsp3dStyleBtnEvents_SinkHelper : _Dsp3dStyleBtnEvents
    {
        /// <summary>
        /// The provider's add_ method sets exactly one of the three delegate fields per helper,
        /// matching the handler the helper was advised for. The other two stay null.
        /// </summary>
        public _Dsp3dStyleBtnEvents_ClickEventHandler m_ClickDelegate;

        public _Dsp3dStyleBtnEvents_CClickEventHandler m_CClickDelegate;

        public _Dsp3dStyleBtnEvents_StyleChangedEventHandler m_StyleChangedDelegate;

        /// <summary>
        /// Cookie returned by Advise. remove_ methods pass it to Unadvise to end this helper's
        /// subscription. It stays zero until Advise fills it in.
        /// </summary>
        public int m_dwCookie;

        #region _Dsp3dStyleBtnEvents Members

        /// <summary>
        /// The source calls this on every advised helper. The null check makes helpers that carry
        /// another event's handler ignore the call.
        /// </summary>
        public void Click()
        {
            if (m_ClickDelegate != null)
                m_ClickDelegate();

        }

        /// <summary>
        /// bCancel is passed on by reference, so a value the handler assigns reaches the caller of
        /// CClick.
        /// </summary>
        public void CClick(ref bool bCancel)
        {
            if (m_CClickDelegate != null)
                m_CClickDelegate(ref bCancel);

        }

        /// <summary>
        /// The int goes to the handler unchanged, with no range check. Helpers without a
        /// StyleChanged delegate ignore it.
        /// </summary>
        public void StyleChanged(int styleID)
        {
            if (m_StyleChangedDelegate != null)
                m_StyleChangedDelegate(styleID);

        }

        #endregion

        /// <summary>
        /// Internal, so only code in this assembly creates helpers. Everything starts empty until
        /// an add_ method fills one delegate and the cookie.
        /// </summary>
        internal _Dsp3dStyleBtnEvents_SinkHelper()
        {
            m_dwCookie = 0;
            m_ClickDelegate = null;
            m_CClickDelegate = null;
            m_StyleChangedDelegate = null;
        }
    }

    internal sealed partial class _Dsp3dStyleBtnEvents_EventProvider : _Dsp3dStyleBtnEvents_Event, IDisposable
    {
        /// <summary>
        /// Weak, so this provider does not extend the style button's lifetime. Init needs Target
        /// still alive when the first handler is attached.
        /// </summary>
        private WeakReference m_wkConnectionPointContainer;

        /// <summary>
        /// Helpers for Click, CClick and StyleChanged share this list in add order. It is null
        /// before the first add and after the last remove.
        /// </summary>
        private ArrayList m_aEventSinkHelpers;

        private IConnectionPoint m_ConnectionPoint;

        /// <summary>
        /// Called only from add_ methods, while m_ConnectionPoint is null. It pairs the connection
        /// point lookup with a new, empty helper list.
        /// </summary>
        private void Init()
        {
            IConnectionPoint Point = null;
            // Guid(byte[]) needs exactly 16 bytes. This id selects the style button's events
            // interface on the container.
            Guid mGuid = new Guid(new Byte[]{
                0xBD, 0x20, 0xF0, 0x98, 0xD9, 0x6C, 0x7F, 0x4F, 0xB6, 0xFF, 0xDA, 0xDE, 0x33, 0x43, 0x55, 0xEB
            });
            //GUID of default events interface.
            ((IConnectionPointContainer)m_wkConnectionPointContainer.Target).FindConnectionPoint(ref mGuid, out Point);
            m_ConnectionPoint = Point;
            m_aEventSinkHelpers = new ArrayList();
        }

        /// <summary>
        /// A non-null container that lacks IConnectionPointContainer fails the cast here rather
        /// than later in Init.
        /// </summary>
        public _Dsp3dStyleBtnEvents_EventProvider(System.Object container)
        {
            m_wkConnectionPointContainer = new WeakReference((IConnectionPointContainer)container, false);
        }

        /// <summary>
        /// Runs Finalize by reflection, then suppresses the runtime's own finalizer call so it does
        /// not happen a second time.
        /// </summary>
        public void Dispose()
        {
            GetType().GetMethod("Finalize", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(this, null);
            GC.SuppressFinalize(this);
        }

        #region _Dsp3dStyleBtnEvents_Event Members

        /// <summary>
        /// Advises a fresh style-button helper whose Click field holds handler, and lists it for later
        /// removal. Each call yields a separate subscription, even for an equal delegate.
        /// </summary>
        public void add_Click(_Dsp3dStyleBtnEvents_ClickEventHandler handler)
        {
            // Serializes this add with every other add and remove on the same provider, so Init
            // runs at most once per empty state.
            lock (this)
            {


                if (m_ConnectionPoint == null)
                    Init();

                _Dsp3dStyleBtnEvents_SinkHelper EventSinkHelper;
                EventSinkHelper = new _Dsp3dStyleBtnEvents_SinkHelper();
                //ArrayList and the Count of items inside it are not thread safe. 
                //Its left to the user to make sure that events are added in an orderly fashion (synching).
                int mCookie = 0;
                // The source keeps a reference to the helper until Unadvise. The list entry is how
                // remove_Click finds that helper again.
                m_ConnectionPoint.Advise(EventSinkHelper, out mCookie);
                EventSinkHelper.m_dwCookie = mCookie;
                EventSinkHelper.m_ClickDelegate = handler;
                m_aEventSinkHelpers.Add(EventSinkHelper);
            }
        }

        //Warning!!! Take care of order if using this sink as source for more than one events!
        public void remove_Click(_Dsp3dStyleBtnEvents_ClickEventHandler handler)
        {
            // Removes the first helper whose Click delegate equals handler, unadvising it by cookie.
            // Helpers set for CClick or StyleChanged never match here.
            lock (this)
            {


                if (m_aEventSinkHelpers != null)
                {
                    int SinksCount = m_aEventSinkHelpers.Count;
                    int Index = 0;
                    if (0 < SinksCount)
                    {
                        do
                        {
                            _Dsp3dStyleBtnEvents_SinkHelper EvSh = (_Dsp3dStyleBtnEvents_SinkHelper)m_aEventSinkHelpers[Index];
                            if (EvSh.m_ClickDelegate != null && EvSh.m_ClickDelegate.Equals(handler))
                            {
                                m_aEventSinkHelpers.RemoveAt(Index);
                                m_ConnectionPoint.Unadvise(EvSh.m_dwCookie);
                                // Example: four helpers, match at index 3. It is removed and
                                // unadvised, and 4 > 1 ends the loop, leaving three helpers on the
                                // same connection point.
                                if (1 < SinksCount)
                                    break;
                                // Only the last helper's removal gets here. Clearing both fields
                                // returns the provider to its state before the first add.
                                Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                                break;
                            }
                            else
                                ++Index;
                        }
                        while (Index < SinksCount);
                    }
                }
            }
        }

        /// <summary>
        /// Identical flow to add_Click, filling the CClick field. That field's ref bool flows back
        /// to the caller through the helper.
        /// </summary>
        public void add_CClick(_Dsp3dStyleBtnEvents_CClickEventHandler handler)
        {
            lock (this)
            {


                if (m_ConnectionPoint == null)
                    Init();

                _Dsp3dStyleBtnEvents_SinkHelper EventSinkHelper;
                EventSinkHelper = new _Dsp3dStyleBtnEvents_SinkHelper();
                //ArrayList and the Count of items inside it are not thread safe. 
                //Its left to the user to make sure that events are added in an orderly fashion (synching).
                int mCookie = 0;
                // The returned cookie identifies only this helper. Other CClick handlers keep
                // their own subscriptions.
                m_ConnectionPoint.Advise(EventSinkHelper, out mCookie);
                EventSinkHelper.m_dwCookie = mCookie;
                EventSinkHelper.m_CClickDelegate = handler;
                m_aEventSinkHelpers.Add(EventSinkHelper);
            }
        }

        //Warning!!! Take care of order if using this sink as source for more than one events!
        public void remove_CClick(_Dsp3dStyleBtnEvents_CClickEventHandler handler)
        {
            // Compares only the CClick field, stopping at the first equal delegate. A null list
            // means nothing is advised, so the method does nothing.
            lock (this)
            {


                if (m_aEventSinkHelpers != null)
                {
                    int SinksCount = m_aEventSinkHelpers.Count;
                    int Index = 0;
                    if (0 < SinksCount)
                    {
                        do
                        {
                            _Dsp3dStyleBtnEvents_SinkHelper EvSh = (_Dsp3dStyleBtnEvents_SinkHelper)m_aEventSinkHelpers[Index];
                            if (EvSh.m_CClickDelegate != null && EvSh.m_CClickDelegate.Equals(handler))
                            {
                                m_aEventSinkHelpers.RemoveAt(Index);
                                m_ConnectionPoint.Unadvise(EvSh.m_dwCookie);
                                // The count is from before removal, so a value of 1 means the list
                                // is now empty and the connection point is released below.
                                if (1 < SinksCount)
                                    break;
                                Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                                break;
                            }
                            else
                                ++Index;
                        }
                        while (Index < SinksCount);
                    }
                }
            }
        }

        /// <summary>
        /// Attaches a StyleChanged handler. The helper's StyleChanged method forwards the source's
        /// int to handler.
        /// </summary>
        public void add_StyleChanged(_Dsp3dStyleBtnEvents_StyleChangedEventHandler handler)
        {
            lock (this)
            {


                if (m_ConnectionPoint == null)
                    Init();

                _Dsp3dStyleBtnEvents_SinkHelper EventSinkHelper;
                EventSinkHelper = new _Dsp3dStyleBtnEvents_SinkHelper();
                //ArrayList and the Count of items inside it are not thread safe. 
                //Its left to the user to make sure that events are added in an orderly fashion (synching).
                int mCookie = 0;
                // Advise happens before the delegate is stored, and the helper is listed only
                // after both succeed.
                m_ConnectionPoint.Advise(EventSinkHelper, out mCookie);
                EventSinkHelper.m_dwCookie = mCookie;
                EventSinkHelper.m_StyleChangedDelegate = handler;
                m_aEventSinkHelpers.Add(EventSinkHelper);
            }
        }

        //Warning!!! Take care of order if using this sink as source for more than one events!
        public void remove_StyleChanged(_Dsp3dStyleBtnEvents_StyleChangedEventHandler handler)
        {
            // Finds the first helper with an equal StyleChanged delegate and unadvises it.
            // Duplicates need one call each.
            lock (this)
            {


                if (m_aEventSinkHelpers != null)
                {
                    int SinksCount = m_aEventSinkHelpers.Count;
                    int Index = 0;
                    if (0 < SinksCount)
                    {
                        do
                        {
                            _Dsp3dStyleBtnEvents_SinkHelper EvSh = (_Dsp3dStyleBtnEvents_SinkHelper)m_aEventSinkHelpers[Index];
                            if (EvSh.m_StyleChangedDelegate != null && EvSh.m_StyleChangedDelegate.Equals(handler))
                            {
                                m_aEventSinkHelpers.RemoveAt(Index);
                                m_ConnectionPoint.Unadvise(EvSh.m_dwCookie);
                                // Example: two StyleChanged helpers with equal delegates. The
                                // first call removes index 0, and since 2 > 1 the second helper
                                // remains until another call.
                                if (1 < SinksCount)
                                    break;
                                // Releases the wrapper once the final helper is gone. The next add
                                // triggers Init again.
                                Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                                break;
                            }
                            else
                                ++Index;
                        }
                        while (Index < SinksCount);
                    }
                }
            }
        }

        #endregion
    }

    /// <summary>
    /// Forwards the button gallery source's five events to the delegate set in this helper. The
    /// interop attributes expose only the events interface to COM and hide the type in the type
    /// library.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None), TypeLibType(TypeLibTypeFlags.FHidden)]
    public sealed class _Dsp3dButtonGalleryBtnEvents_SinkHelper : _Dsp3dButtonGalleryBtnEvents
    {
        /// <summary>
        /// One of these five delegate fields is set by the provider's matching add_ method. The
        /// rest stay null.
        /// </summary>
        public _Dsp3dButtonGalleryBtnEvents_ButtonChangedEventHandler m_ButtonChangedDelegate;

        public _Dsp3dButtonGalleryBtnEvents_FocusChangedEventHandler m_FocusChangedDelegate;

        public _Dsp3dButtonGalleryBtnEvents_MouseEnterEventHandler m_MouseEnterDelegate;

        public _Dsp3dButtonGalleryBtnEvents_MouseLeaveEventHandler m_MouseLeaveDelegate;

        public _Dsp3dButtonGalleryBtnEvents_ClickEventHandler m_ClickDelegate;

        /// <summary>
        /// Filled from Advise and read by the provider's remove_ methods for Unadvise. It is zero
        /// until then.
        /// </summary>
        public int m_dwCookie;

        #region _Dsp3dButtonGalleryBtnEvents Members

        /// <summary>
        /// Both ints pass to the handler as received. Helpers advised for another gallery event
        /// skip the call.
        /// </summary>
        public void ButtonChanged(int prevIndex, int newIndex)
        {
            if (m_ButtonChangedDelegate != null)
                m_ButtonChangedDelegate(prevIndex, newIndex);

        }

        /// <summary>
        /// Two ints forwarded unchanged, with the same null guard as the other gallery events.
        /// </summary>
        public void FocusChanged(int prevIndex, int newIndex)
        {
            if (m_FocusChangedDelegate != null)
                m_FocusChangedDelegate(prevIndex, newIndex);

        }

        /// <summary>
        /// The single int reaches the MouseEnter handler unchanged. Without a handler the call is
        /// ignored.
        /// </summary>
        public void MouseEnter(int nIndex)
        {
            if (m_MouseEnterDelegate != null)
                m_MouseEnterDelegate(nIndex);

        }

        public void MouseLeave(int nIndex)
        {
            if (m_MouseLeaveDelegate != null)
                m_MouseLeaveDelegate(nIndex);

        }

        /// <summary>
        /// The parameterless Click is forwarded only when this helper carries a Click delegate.
        /// </summary>
        public void Click()
        {
            if (m_ClickDelegate != null)
                m_ClickDelegate();

        }

        #endregion

        /// <summary>
        /// Internal constructor. It clears the cookie and all five delegates so an advised helper
        /// reacts only to the one event the provider later sets.
        /// </summary>
        internal _Dsp3dButtonGalleryBtnEvents_SinkHelper()
        {
            m_dwCookie = 0;
            m_ButtonChangedDelegate = null;
            m_FocusChangedDelegate = null;
            m_MouseEnterDelegate = null;
            m_MouseLeaveDelegate = null;
            m_ClickDelegate = null;
        }
    }

    internal sealed partial class _Dsp3dButtonGalleryBtnEvents_EventProvider : _Dsp3dButtonGalleryBtnEvents_Event, IDisposable
    {
        /// <summary>
        /// Weak reference to the gallery's container. It must still be alive when Init runs for the
        /// first handler.
        /// </summary>
        private WeakReference m_wkConnectionPointContainer;

        /// <summary>
        /// One helper per added gallery handler, for all five events, in add order. It is null
        /// before the first add and after the last remove.
        /// </summary>
        private ArrayList m_aEventSinkHelpers;

        private IConnectionPoint m_ConnectionPoint;

        /// <summary>
        /// Lazily fetches the gallery's connection point and creates the helper list. add_ methods
        /// call it under the lock when m_ConnectionPoint is null.
        /// </summary>
        private void Init()
        {
            IConnectionPoint Point = null;
            Guid mGuid = new Guid(new Byte[]{
                0x31, 0xE9, 0x98, 0x38, 0x5A, 0x31, 0x0B, 0x49, 0xAB, 0x2A, 0xF9, 0x26, 0xE3, 0xBB, 0xBB, 0x5D
            });
            //GUID of default events interface.
            ((IConnectionPointContainer)m_wkConnectionPointContainer.Target).FindConnectionPoint(ref mGuid, out Point);
            m_ConnectionPoint = Point;
            m_aEventSinkHelpers = new ArrayList();
        }

        /// <summary>
        /// The cast fails immediately for a non-null object that is not an
        /// IConnectionPointContainer.
        /// </summary>
        public _Dsp3dButtonGalleryBtnEvents_EventProvider(System.Object container)
        {
            m_wkConnectionPointContainer = new WeakReference((IConnectionPointContainer)container, false);
        }

        /// <summary>
        /// Calls Finalize through reflection, then suppresses finalization so the runtime does not
        /// repeat it.
        /// </summary>
        public void Dispose()
        {
            GetType().GetMethod("Finalize", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(this, null);
            GC.SuppressFinalize(this);
        }

        #region _Dsp3dButtonGalleryBtnEvents_Event Members

        /// <summary>
        /// Advises a gallery helper whose ButtonChanged field holds handler. Adding an equal delegate
        /// again creates a second, independent subscription.
        /// </summary>
        public void add_ButtonChanged(_Dsp3dButtonGalleryBtnEvents_ButtonChangedEventHandler handler)
        {
            lock (this)
            {


                if (m_ConnectionPoint == null)
                    Init();

                _Dsp3dButtonGalleryBtnEvents_SinkHelper EventSinkHelper;
                EventSinkHelper = new _Dsp3dButtonGalleryBtnEvents_SinkHelper();
                //ArrayList and the Count of items inside it are not thread safe. 
                //Its left to the user to make sure that events are added in an orderly fashion (synching).
                int mCookie = 0;
                // The cookie from Advise is the only handle for ending this subscription, so it is
                // stored in the helper before the helper is listed.
                m_ConnectionPoint.Advise(EventSinkHelper, out mCookie);
                EventSinkHelper.m_dwCookie = mCookie;
                EventSinkHelper.m_ButtonChangedDelegate = handler;
                m_aEventSinkHelpers.Add(EventSinkHelper);
            }
        }

        //Warning!!! Take care of order if using this sink as source for more than one events!
        public void remove_ButtonChanged(_Dsp3dButtonGalleryBtnEvents_ButtonChangedEventHandler handler)
        {
            // Removes the first helper whose ButtonChanged delegate equals handler. The other four
            // gallery events' helpers never match this field.
            lock (this)
            {


                if (m_aEventSinkHelpers != null)
                {
                    int SinksCount = m_aEventSinkHelpers.Count;
                    int Index = 0;
                    if (0 < SinksCount)
                    {
                        do
                        {
                            _Dsp3dButtonGalleryBtnEvents_SinkHelper EvSh = (_Dsp3dButtonGalleryBtnEvents_SinkHelper)m_aEventSinkHelpers[Index];
                            if (EvSh.m_ButtonChangedDelegate != null && EvSh.m_ButtonChangedDelegate.Equals(handler))
                            {
                                m_aEventSinkHelpers.RemoveAt(Index);
                                m_ConnectionPoint.Unadvise(EvSh.m_dwCookie);
                                // Example: five helpers, one per gallery event, with ButtonChanged
                                // at index 0. It is removed at once, and 5 > 1 keeps the other
                                // four advised.
                                if (1 < SinksCount)
                                    break;
                                Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                                break;
                            }
                            else
                                ++Index;
                        }
                        while (Index < SinksCount);
                    }
                }
            }
        }

        /// <summary>
        /// Attaches a FocusChanged handler through a new helper on the shared gallery connection
        /// point.
        /// </summary>
        public void add_FocusChanged(_Dsp3dButtonGalleryBtnEvents_FocusChangedEventHandler handler)
        {
            lock (this)
            {


                if (m_ConnectionPoint == null)
                    Init();

                _Dsp3dButtonGalleryBtnEvents_SinkHelper EventSinkHelper;
                EventSinkHelper = new _Dsp3dButtonGalleryBtnEvents_SinkHelper();
                //ArrayList and the Count of items inside it are not thread safe. 
                //Its left to the user to make sure that events are added in an orderly fashion (synching).
                int mCookie = 0;
                m_ConnectionPoint.Advise(EventSinkHelper, out mCookie);
                EventSinkHelper.m_dwCookie = mCookie;
                EventSinkHelper.m_FocusChangedDelegate = handler;
                m_aEventSinkHelpers.Add(EventSinkHelper);
            }
        }

        //Warning!!! Take care of order if using this sink as source for more than one events!
        public void remove_FocusChanged(_Dsp3dButtonGalleryBtnEvents_FocusChangedEventHandler handler)
        {
            // Searches on the FocusChanged field only, removing at most one helper per call.
            lock (this)
            {


                if (m_aEventSinkHelpers != null)
                {
                    int SinksCount = m_aEventSinkHelpers.Count;
                    int Index = 0;
                    if (0 < SinksCount)
                    {
                        do
                        {
                            _Dsp3dButtonGalleryBtnEvents_SinkHelper EvSh = (_Dsp3dButtonGalleryBtnEvents_SinkHelper)m_aEventSinkHelpers[Index];
                            if (EvSh.m_FocusChangedDelegate != null && EvSh.m_FocusChangedDelegate.Equals(handler))
                            {
                                m_aEventSinkHelpers.RemoveAt(Index);
                                m_ConnectionPoint.Unadvise(EvSh.m_dwCookie);
                                // Example: a single FocusChanged helper means SinksCount is 1, so
                                // the wrapper is released and both fields are cleared.
                                if (1 < SinksCount)
                                    break;
                                Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                                break;
                            }
                            else
                                ++Index;
                        }
                        while (Index < SinksCount);
                    }
                }
            }
        }

        /// <summary>
        /// Same flow for MouseEnter. The helper's MouseEnter method forwards the int to handler.
        /// </summary>
        public void add_MouseEnter(_Dsp3dButtonGalleryBtnEvents_MouseEnterEventHandler handler)
        {
            lock (this)
            {


                if (m_ConnectionPoint == null)
                    Init();

                _Dsp3dButtonGalleryBtnEvents_SinkHelper EventSinkHelper;
                EventSinkHelper = new _Dsp3dButtonGalleryBtnEvents_SinkHelper();
                //ArrayList and the Count of items inside it are not thread safe. 
                //Its left to the user to make sure that events are added in an orderly fashion (synching).
                int mCookie = 0;
                m_ConnectionPoint.Advise(EventSinkHelper, out mCookie);
                EventSinkHelper.m_dwCookie = mCookie;
                EventSinkHelper.m_MouseEnterDelegate = handler;
                m_aEventSinkHelpers.Add(EventSinkHelper);
            }
        }

        //Warning!!! Take care of order if using this sink as source for more than one events!
        public void remove_MouseEnter(_Dsp3dButtonGalleryBtnEvents_MouseEnterEventHandler handler)
        {
            // Compares only the MouseEnter field. A null list or no equal delegate leaves
            // everything unchanged.
            lock (this)
            {


                if (m_aEventSinkHelpers != null)
                {
                    int SinksCount = m_aEventSinkHelpers.Count;
                    int Index = 0;
                    if (0 < SinksCount)
                    {
                        do
                        {
                            _Dsp3dButtonGalleryBtnEvents_SinkHelper EvSh = (_Dsp3dButtonGalleryBtnEvents_SinkHelper)m_aEventSinkHelpers[Index];
                            if (EvSh.m_MouseEnterDelegate != null && EvSh.m_MouseEnterDelegate.Equals(handler))
                            {
                                m_aEventSinkHelpers.RemoveAt(Index);
                                m_ConnectionPoint.Unadvise(EvSh.m_dwCookie);
                                if (1 < SinksCount)
                                    break;
                                Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                                break;
                            }
                            else
                                ++Index;
                        }
                        while (Index < SinksCount);
                    }
                }
            }
        }

        /// <summary>
        /// Advises a helper for MouseLeave and lists it after the cookie and delegate are set.
        /// </summary>
        public void add_MouseLeave(_Dsp3dButtonGalleryBtnEvents_MouseLeaveEventHandler handler)
        {
            lock (this)
            {


                if (m_ConnectionPoint == null)
                    Init();

                _Dsp3dButtonGalleryBtnEvents_SinkHelper EventSinkHelper;
                EventSinkHelper = new _Dsp3dButtonGalleryBtnEvents_SinkHelper();
                //ArrayList and the Count of items inside it are not thread safe. 
                //Its left to the user to make sure that events are added in an orderly fashion (synching).
                int mCookie = 0;
                m_ConnectionPoint.Advise(EventSinkHelper, out mCookie);
                EventSinkHelper.m_dwCookie = mCookie;
                EventSinkHelper.m_MouseLeaveDelegate = handler;
                m_aEventSinkHelpers.Add(EventSinkHelper);
            }
        }

        //Warning!!! Take care of order if using this sink as source for more than one events!
        public void remove_MouseLeave(_Dsp3dButtonGalleryBtnEvents_MouseLeaveEventHandler handler)
        {
            // Removes the first equal MouseLeave handler and unadvises its cookie, releasing the
            // connection point if it was the last helper.
            lock (this)
            {


                if (m_aEventSinkHelpers != null)
                {
                    int SinksCount = m_aEventSinkHelpers.Count;
                    int Index = 0;
                    if (0 < SinksCount)
                    {
                        do
                        {
                            _Dsp3dButtonGalleryBtnEvents_SinkHelper EvSh = (_Dsp3dButtonGalleryBtnEvents_SinkHelper)m_aEventSinkHelpers[Index];
                            if (EvSh.m_MouseLeaveDelegate != null && EvSh.m_MouseLeaveDelegate.Equals(handler))
                            {
                                m_aEventSinkHelpers.RemoveAt(Index);
                                m_ConnectionPoint.Unadvise(EvSh.m_dwCookie);
                                if (1 < SinksCount)
                                    break;
                                Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                                break;
                            }
                            else
                                ++Index;
                        }
                        while (Index < SinksCount);
                    }
                }
            }
        }

        /// <summary>
        /// Gallery Click handlers get their own helper. Click and the other gallery events still
        /// share one list and connection point.
        /// </summary>
        public void add_Click(_Dsp3dButtonGalleryBtnEvents_ClickEventHandler handler)
        {
            lock (this)
            {


                if (m_ConnectionPoint == null)
                    Init();

                _Dsp3dButtonGalleryBtnEvents_SinkHelper EventSinkHelper;
                EventSinkHelper = new _Dsp3dButtonGalleryBtnEvents_SinkHelper();
                //ArrayList and the Count of items inside it are not thread safe. 
                //Its left to the user to make sure that events are added in an orderly fashion (synching).
                int mCookie = 0;
                m_ConnectionPoint.Advise(EventSinkHelper, out mCookie);
                EventSinkHelper.m_dwCookie = mCookie;
                EventSinkHelper.m_ClickDelegate = handler;
                m_aEventSinkHelpers.Add(EventSinkHelper);
            }
        }

        //Warning!!! Take care of order if using this sink as source for more than one events!
        public void remove_Click(_Dsp3dButtonGalleryBtnEvents_ClickEventHandler handler)
        {
            // Walks the shared list for the first equal Click delegate. After a removal the loop
            // ends, and a miss just moves Index forward.
            lock (this)
            {


                if (m_aEventSinkHelpers != null)
                {
                    int SinksCount = m_aEventSinkHelpers.Count;
                    int Index = 0;
                    if (0 < SinksCount)
                    {
                        do
                        {
                            _Dsp3dButtonGalleryBtnEvents_SinkHelper EvSh = (_Dsp3dButtonGalleryBtnEvents_SinkHelper)m_aEventSinkHelpers[Index];
                            if (EvSh.m_ClickDelegate != null && EvSh.m_ClickDelegate.Equals(handler))
                            {
                                m_aEventSinkHelpers.RemoveAt(Index);
                                m_ConnectionPoint.Unadvise(EvSh.m_dwCookie);
                                if (1 < SinksCount)
                                    break;
                                // Reached only when the removed Click helper was the last one. The
                                // next add on this provider runs Init again.
                                Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                                break;
                            }
                            else
                                ++Index;
                        }
                        while (Index < SinksCount);
                    }
                }
            }
        }

        #endregion
    }
}
