/*
 * Forwards events from COM controls to .NET delegates through COM connection points. Each
 * EventProvider keeps a weak reference to a control's IConnectionPointContainer and finds the
 * event connection point when the first handler is added. Every added handler gets its own
 * SinkHelper, which is advised separately and holds just that delegate. The control calls every
 * sink, and only the sink holding a delegate for that event forwards it. Removing the provider's
 * last sink releases the connection point, and the next add finds it again. Add and remove lock on
 * the provider instance.
 */
namespace Valnovex.SP3D.Common2D.Interop.MacroControls.S2DControlsLib {
    using System;
    using System.Diagnostics.CodeAnalysis;
    using System.Runtime.InteropServices;
    using System.Threading;
    using System.Collections;
    
    
    /// <summary>
    /// The _Dsp3dUnitComboBoxEvents_SinkHelper class is declared to implement handling of the method call
    ///             reached through connection point and firing appropriate events
    /// </summary>
    [System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden)]
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public sealed class _Dsp3dUnitComboBoxEvents_SinkHelper : _Dsp3dUnitComboBoxEvents {
        
        /// <summary>
        /// Set by the provider's ValueChanged add accessor. It stays null in sinks made for the
        /// other events, so those sinks ignore ValueChanged calls.
        /// </summary>
        public _Dsp3dUnitComboBoxEvents_ValueChangedEventHandler m_ValueChangedDelegate;
        
        public _Dsp3dUnitComboBoxEvents_ValueClearedEventHandler m_ValueClearedDelegate;
        
        /// <summary>
        /// Only one of the three delegate fields is ever set on a given sink, because each add
        /// accessor creates a fresh sink and fills just its own field.
        /// </summary>
        public _Dsp3dUnitComboBoxEvents_CommandEventHandler m_CommandDelegate;
        
        /// <summary>
        /// Cookie returned by IConnectionPoint.Advise for this sink. The provider passes it back to
        /// Unadvise when the matching handler is removed. It is zero until Advise succeeds.
        /// </summary>
        public int m_dwCookie;
        
        /// <summary>
        /// Called by the control through the connection point. The double is passed unchanged to
        /// the handler, and the call does nothing when this sink was made for another event.
        /// </summary>
        public void ValueChanged(double newValue) {
            if ((this.m_ValueChangedDelegate != null)) {
                this.m_ValueChangedDelegate(newValue);
                return;
            }
        }
        
        /// <summary>
        /// Takes no argument and forwards the call only if this sink was created by the
        /// ValueCleared add accessor.
        /// </summary>
        public void ValueCleared() {
            if ((this.m_ValueClearedDelegate != null)) {
                this.m_ValueClearedDelegate();
                return;
            }
        }
        
        /// <summary>
        /// The string from the control goes to the handler as it is, because no check is made on
        /// newValue.
        /// </summary>
        public void Command(string newValue) {
            if ((this.m_CommandDelegate != null)) {
                this.m_CommandDelegate(newValue);
                return;
            }
        }
        
        /// <summary>
        /// Internal, so sinks are created only inside this assembly; the shown providers create
        /// them in their add accessors. All fields start cleared and are filled in after Advise.
        /// </summary>
        internal _Dsp3dUnitComboBoxEvents_SinkHelper() {
            this.m_dwCookie = 0;
            this.m_ValueChangedDelegate = null;
            this.m_ValueClearedDelegate = null;
            this.m_CommandDelegate = null;
        }
    }
    
    /// <summary>
    /// The _Dsp3dUnitComboBoxEvents_EventProvider class is declared to connect to the connection
    ///             point and attach or detach event sinks
    /// </summary>
    internal sealed partial class _Dsp3dUnitComboBoxEvents_EventProvider : _Dsp3dUnitComboBoxEvents_Event, System.IDisposable {
        
        /// <summary>
        /// Weak, so the provider does not keep the control alive. Init reads Target and relies on
        /// the container not having been collected, since a null Target makes the
        /// FindConnectionPoint call throw.
        /// </summary>
        private System.WeakReference m_wkConnectionPointContainer;
        
        /// <summary>
        /// Holds one SinkHelper per added handler, across all three events of this provider. It is
        /// null until the first add and becomes null again after the last remove.
        /// </summary>
        private System.Collections.ArrayList m_aEventSinkHelpers;
        
        /// <summary>
        /// Null means not connected. The add accessors call Init when they see null, and a remove
        /// that detaches the only remaining sink releases and clears it.
        /// </summary>
        private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;
        
        /// <summary>
        /// Looks up the connection point for the unit combo box event interface and starts an empty
        /// sink list. It is called only from an add accessor, under the provider lock.
        /// </summary>
        private void Init() {
            System.Runtime.InteropServices.ComTypes.IConnectionPoint pCP = null;
            // The byte array builds the GUID of the event interface whose connection point is
            // wanted. It must match an interface the control exposes, or the lookup fails with an
            // exception.
            System.Guid eventsGuid = new System.Guid(new byte[] { 173, 60, 15, 43, 231, 201, 104, 71, 160, 238, 164, 93, 48, 83, 240, 16 });
            ((System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)(this.m_wkConnectionPointContainer.Target)).FindConnectionPoint(ref eventsGuid, out pCP);
            this.m_ConnectionPoint = pCP;
            // Creating a new list here drops no sinks, because Init runs only while the connection
            // point is null, which in this class is exactly when the list is null.
            this.m_aEventSinkHelpers = new System.Collections.ArrayList();
        }
        
        /// <summary>
        /// Each add creates and advises a new sink. Adding the same handler twice therefore gives
        /// two sinks, and the handler runs twice per event until it is removed twice.
        /// </summary>
        public event _Dsp3dUnitComboBoxEvents_ValueChangedEventHandler ValueChanged {
            add {
                _Dsp3dUnitComboBoxEvents_SinkHelper pSink = null;
                int iCookie = 0;
                bool bLocked = false;
                try {
                    // The ref overload sets bLocked only once the lock is held, so the finally
                    // block exits the monitor only when it was actually entered.
                    System.Threading.Monitor.Enter(this, ref bLocked);
                    // This is the first handler for this provider, or the first after the
                    // connection was dropped, so the connection point must be found before
                    // advising.
                    if ((this.m_ConnectionPoint == null)) {
                        this.Init();
                    }
                    pSink = new _Dsp3dUnitComboBoxEvents_SinkHelper();
                    iCookie = 0;
                    // Advise registers the sink with the control. If it throws, the finally block
                    // releases the lock and the sink never reaches the list, so nothing needs
                    // undoing.
                    this.m_ConnectionPoint.Advise(pSink, out iCookie);
                    // The cookie is kept on the sink because Unadvise takes the cookie, not the
                    // sink.
                    pSink.m_dwCookie = iCookie;
                    // Only this field is filled, which ties the sink to ValueChanged alone.
                    pSink.m_ValueChangedDelegate = value;
                    // Listing the sink lets remove find it by delegate and count how many sinks
                    // still need the connection.
                    this.m_aEventSinkHelpers.Add(pSink);
                }
                finally {
                    if (bLocked) {
                        System.Threading.Monitor.Exit(this);
                    }
                }
            }
            // Removes one sink whose ValueChanged delegate equals the given handler. If none
            // matches, or nothing was ever added, the call does nothing.
            remove {
                int iEventCounter = 0;
                int iIndex = 0;
                _Dsp3dUnitComboBoxEvents_SinkHelper pSink = null;
                bool bLocked = false;
                try {
                    System.Threading.Monitor.Enter(this, ref bLocked);
                    // Null when no handler has been added yet or the last one was removed; there
                    // is then no connection point to unadvise from.
                    if ((this.m_aEventSinkHelpers != null)) {
                        // The count is taken before any removal and decides below whether other
                        // sinks still need the connection.
                        iEventCounter = this.m_aEventSinkHelpers.Count;
                        iIndex = 0;
                        if ((iIndex < iEventCounter)) {
                            // Scans in insertion order, so with duplicate handlers the
                            // earliest-added matching sink is the one removed.
                            for (; (iIndex < iEventCounter); iIndex = (iIndex + 1)) {
                                pSink = ((_Dsp3dUnitComboBoxEvents_SinkHelper)(this.m_aEventSinkHelpers[iIndex]));
                                // Delegate Equals compares target and method, so a new delegate
                                // built from the same instance method matches the one added. Sinks
                                // for ValueCleared or Command have a null field here and are
                                // skipped.
                                if (((pSink.m_ValueChangedDelegate != null) 
                                            && pSink.m_ValueChangedDelegate.Equals(value))) {
                                    // Removing during the loop is harmless because every path
                                    // after it leaves the loop at once.
                                    this.m_aEventSinkHelpers.RemoveAt(iIndex);
                                    // Stops the control from calling this sink, using the cookie
                                    // stored at add time.
                                    this.m_ConnectionPoint.Unadvise(pSink.m_dwCookie);
                                    // Example: with a ValueChanged sink and a Command sink listed,
                                    // the count is 2, so removing either keeps the connection for
                                    // the other. With one sink, the count is 1 and the connection
                                    // is dropped.
                                    if ((iEventCounter > 1)) {
                                        break;
                                    }
                                    // Releases the runtime callable wrapper reference held for the
                                    // connection point before the field is cleared.
                                    System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                    this.m_ConnectionPoint = null;
                                    // Clearing the list together with the connection point makes
                                    // the next add run Init again and start from a fresh list.
                                    this.m_aEventSinkHelpers = null;
                                    break;
                                }
                            }
                        }
                    }
                }
                finally {
                    if (bLocked) {
                        System.Threading.Monitor.Exit(this);
                    }
                }
            }
        }
        
        /// <summary>
        /// Uses the same attach and detach scheme as ValueChanged, but the sink's ValueCleared
        /// field carries the handler. Sinks of all three events share one list and one connection
        /// point.
        /// </summary>
        public event _Dsp3dUnitComboBoxEvents_ValueClearedEventHandler ValueCleared {
            add {
                _Dsp3dUnitComboBoxEvents_SinkHelper pSink = null;
                int iCookie = 0;
                bool bLocked = false;
                try {
                    System.Threading.Monitor.Enter(this, ref bLocked);
                    if ((this.m_ConnectionPoint == null)) {
                        this.Init();
                    }
                    // A sink made here answers only ValueCleared, since its other delegate fields
                    // stay null.
                    pSink = new _Dsp3dUnitComboBoxEvents_SinkHelper();
                    iCookie = 0;
                    this.m_ConnectionPoint.Advise(pSink, out iCookie);
                    pSink.m_dwCookie = iCookie;
                    pSink.m_ValueClearedDelegate = value;
                    this.m_aEventSinkHelpers.Add(pSink);
                }
                finally {
                    if (bLocked) {
                        System.Threading.Monitor.Exit(this);
                    }
                }
            }
            remove {
                int iEventCounter = 0;
                int iIndex = 0;
                _Dsp3dUnitComboBoxEvents_SinkHelper pSink = null;
                bool bLocked = false;
                try {
                    System.Threading.Monitor.Enter(this, ref bLocked);
                    if ((this.m_aEventSinkHelpers != null)) {
                        // The count includes sinks of every event. Removing the last ValueCleared
                        // handler therefore keeps the connection while a ValueChanged or Command
                        // handler remains.
                        iEventCounter = this.m_aEventSinkHelpers.Count;
                        iIndex = 0;
                        if ((iIndex < iEventCounter)) {
                            for (; (iIndex < iEventCounter); iIndex = (iIndex + 1)) {
                                pSink = ((_Dsp3dUnitComboBoxEvents_SinkHelper)(this.m_aEventSinkHelpers[iIndex]));
                                // Only sinks holding a ValueCleared delegate can match, and the
                                // first equal one is detached.
                                if (((pSink.m_ValueClearedDelegate != null) 
                                            && pSink.m_ValueClearedDelegate.Equals(value))) {
                                    this.m_aEventSinkHelpers.RemoveAt(iIndex);
                                    this.m_ConnectionPoint.Unadvise(pSink.m_dwCookie);
                                    if ((iEventCounter > 1)) {
                                        break;
                                    }
                                    // Reached only when this sink was the provider's sole
                                    // remaining one.
                                    System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                    this.m_ConnectionPoint = null;
                                    this.m_aEventSinkHelpers = null;
                                    break;
                                }
                            }
                        }
                    }
                }
                finally {
                    if (bLocked) {
                        System.Threading.Monitor.Exit(this);
                    }
                }
            }
        }
        
        /// <summary>
        /// Command handlers follow the same per-handler sink scheme. The control's string argument
        /// reaches only sinks whose Command field is set.
        /// </summary>
        public event _Dsp3dUnitComboBoxEvents_CommandEventHandler Command {
            add {
                _Dsp3dUnitComboBoxEvents_SinkHelper pSink = null;
                int iCookie = 0;
                bool bLocked = false;
                try {
                    System.Threading.Monitor.Enter(this, ref bLocked);
                    if ((this.m_ConnectionPoint == null)) {
                        this.Init();
                    }
                    pSink = new _Dsp3dUnitComboBoxEvents_SinkHelper();
                    iCookie = 0;
                    // Each Advise yields its own cookie, so three Command handlers give three
                    // connections and three cookies.
                    this.m_ConnectionPoint.Advise(pSink, out iCookie);
                    pSink.m_dwCookie = iCookie;
                    pSink.m_CommandDelegate = value;
                    this.m_aEventSinkHelpers.Add(pSink);
                }
                finally {
                    if (bLocked) {
                        System.Threading.Monitor.Exit(this);
                    }
                }
            }
            remove {
                int iEventCounter = 0;
                int iIndex = 0;
                _Dsp3dUnitComboBoxEvents_SinkHelper pSink = null;
                bool bLocked = false;
                try {
                    System.Threading.Monitor.Enter(this, ref bLocked);
                    if ((this.m_aEventSinkHelpers != null)) {
                        iEventCounter = this.m_aEventSinkHelpers.Count;
                        iIndex = 0;
                        if ((iIndex < iEventCounter)) {
                            for (; (iIndex < iEventCounter); iIndex = (iIndex + 1)) {
                                pSink = ((_Dsp3dUnitComboBoxEvents_SinkHelper)(this.m_aEventSinkHelpers[iIndex]));
                                if (((pSink.m_CommandDelegate != null) 
                                            && pSink.m_CommandDelegate.Equals(value))) {
                                    this.m_aEventSinkHelpers.RemoveAt(iIndex);
                                    this.m_ConnectionPoint.Unadvise(pSink.m_dwCookie);
                                    // Example: three Command handlers are added and the second is
                                    // removed. The count of 3 is above 1, so the loop stops after
                                    // unadvising that sink and two remain connected.
                                    if ((iEventCounter > 1)) {
                                        break;
                                    }
                                    System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                    this.m_ConnectionPoint = null;
                                    this.m_aEventSinkHelpers = null;
                                    break;
                                }
                            }
                        }
                    }
                }
                finally {
                    if (bLocked) {
                        System.Threading.Monitor.Exit(this);
                    }
                }
            }
        }
        
        /// <summary>
        /// To construct an instance of _Dsp3dUnitComboBoxEvents_EventProvider this constructor
        ///             provided
        /// </summary>
        public _Dsp3dUnitComboBoxEvents_EventProvider(object connectionPointContainer) {
            // The argument must implement IConnectionPointContainer, or the cast throws here. Only
            // a weak reference is kept, and nothing connects until the first add.
            this.m_wkConnectionPointContainer = new System.WeakReference(((System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)(connectionPointContainer)), false);
        }
        
        /// <summary>
        /// To clean up any resources being used
        /// </summary>
        public void Dispose() {
            GetType().GetMethod("Finalize", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(this, null);
            // GC.SuppressFinalize afterwards keeps the runtime from queuing this object for
            // finalization.
            System.GC.SuppressFinalize(this);
        }
    }
    
    /// <summary>
    /// The _Dsp3dButtonGalleryEvents_SinkHelper class is declared to implement handling of the
    ///             method call reached through connection point and firing appropriate events
    /// </summary>
    [System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden)]
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public sealed class _Dsp3dButtonGalleryEvents_SinkHelper : _Dsp3dButtonGalleryEvents {
        
        /// <summary>
        /// Handler for ButtonClicked. Like the other three delegate fields, it is set on sinks made
        /// by one add accessor and null on the rest.
        /// </summary>
        public _Dsp3dButtonGalleryEvents_ButtonClickedEventHandler m_ButtonClickedDelegate;
        
        public _Dsp3dButtonGalleryEvents_FocusChangedEventHandler m_FocusChangedDelegate;
        
        public _Dsp3dButtonGalleryEvents_MouseEnterEventHandler m_MouseEnterDelegate;
        
        public _Dsp3dButtonGalleryEvents_MouseLeaveEventHandler m_MouseLeaveDelegate;
        
        /// <summary>
        /// Advise cookie identifying this sink's connection, passed to Unadvise on removal.
        /// </summary>
        public int m_dwCookie;
        
        /// <summary>
        /// The int from the control is forwarded unchanged. Nothing happens when no ButtonClicked
        /// handler was stored on this sink.
        /// </summary>
        public void ButtonClicked(int nIndex) {
            if ((this.m_ButtonClickedDelegate != null)) {
                this.m_ButtonClickedDelegate(nIndex);
                return;
            }
        }
        
        /// <summary>
        /// Both ints go to the handler in the order the control sent them.
        /// </summary>
        public void FocusChanged(int prevIndex, int newIndex) {
            if ((this.m_FocusChangedDelegate != null)) {
                this.m_FocusChangedDelegate(prevIndex, newIndex);
                return;
            }
        }
        
        public void MouseEnter(int nIndex) {
            if ((this.m_MouseEnterDelegate != null)) {
                this.m_MouseEnterDelegate(nIndex);
                return;
            }
        }
        
        /// <summary>
        /// MouseEnter and MouseLeave each forward a single int. A sink made for MouseEnter ignores
        /// MouseLeave calls, and the other way round.
        /// </summary>
        public void MouseLeave(int nIndex) {
            if ((this.m_MouseLeaveDelegate != null)) {
                this.m_MouseLeaveDelegate(nIndex);
                return;
            }
        }
        
        /// <summary>
        /// All four delegates start null, so a fresh sink ignores every event until the provider
        /// stores one handler.
        /// </summary>
        internal _Dsp3dButtonGalleryEvents_SinkHelper() {
            this.m_dwCookie = 0;
            this.m_ButtonClickedDelegate = null;
            this.m_FocusChangedDelegate = null;
            this.m_MouseEnterDelegate = null;
            this.m_MouseLeaveDelegate = null;
        }
    }
    
    /// <summary>
    /// The _Dsp3dButtonGalleryEvents_EventProvider class is declared to connect to the connection
    ///             point and attach or detach event sinks
    /// </summary>
    internal sealed partial class _Dsp3dButtonGalleryEvents_EventProvider : _Dsp3dButtonGalleryEvents_Event, System.IDisposable {
        
        /// <summary>
        /// Weak reference to the gallery control's container. Once its target is collected, Init's
        /// lookup throws.
        /// </summary>
        private System.WeakReference m_wkConnectionPointContainer;
        
        /// <summary>
        /// Shared by the four gallery events; its Count decides when the connection point is
        /// released.
        /// </summary>
        private System.Collections.ArrayList m_aEventSinkHelpers;
        
        private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;
        
        /// <summary>
        /// Does the same lookup as the other providers but with the gallery event interface's GUID.
        /// It runs under the lock, from an add accessor.
        /// </summary>
        private void Init() {
            System.Runtime.InteropServices.ComTypes.IConnectionPoint pCP = null;
            // GUID of the gallery event interface. The connection point found with it must accept
            // sinks implementing that interface.
            System.Guid eventsGuid = new System.Guid(new byte[] { 142, 89, 68, 118, 144, 156, 229, 77, 145, 63, 108, 6, 19, 159, 70, 39 });
            ((System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)(this.m_wkConnectionPointContainer.Target)).FindConnectionPoint(ref eventsGuid, out pCP);
            this.m_ConnectionPoint = pCP;
            this.m_aEventSinkHelpers = new System.Collections.ArrayList();
        }
        
        /// <summary>
        /// Adding a ButtonClicked handler creates a gallery sink holding only that delegate and
        /// advises it on the shared connection point.
        /// </summary>
        public event _Dsp3dButtonGalleryEvents_ButtonClickedEventHandler ButtonClicked {
            add {
                _Dsp3dButtonGalleryEvents_SinkHelper pSink = null;
                int iCookie = 0;
                bool bLocked = false;
                try {
                    System.Threading.Monitor.Enter(this, ref bLocked);
                    if ((this.m_ConnectionPoint == null)) {
                        this.Init();
                    }
                    pSink = new _Dsp3dButtonGalleryEvents_SinkHelper();
                    iCookie = 0;
                    // If Init just ran, this is the first Advise on the new connection point;
                    // later adds reuse the same one.
                    this.m_ConnectionPoint.Advise(pSink, out iCookie);
                    pSink.m_dwCookie = iCookie;
                    pSink.m_ButtonClickedDelegate = value;
                    this.m_aEventSinkHelpers.Add(pSink);
                }
                finally {
                    if (bLocked) {
                        System.Threading.Monitor.Exit(this);
                    }
                }
            }
            // Finds the first sink whose ButtonClicked delegate equals the handler and unadvises
            // it. Unmatched handlers leave everything as it was.
            remove {
                int iEventCounter = 0;
                int iIndex = 0;
                _Dsp3dButtonGalleryEvents_SinkHelper pSink = null;
                bool bLocked = false;
                try {
                    System.Threading.Monitor.Enter(this, ref bLocked);
                    if ((this.m_aEventSinkHelpers != null)) {
                        iEventCounter = this.m_aEventSinkHelpers.Count;
                        iIndex = 0;
                        if ((iIndex < iEventCounter)) {
                            for (; (iIndex < iEventCounter); iIndex = (iIndex + 1)) {
                                pSink = ((_Dsp3dButtonGalleryEvents_SinkHelper)(this.m_aEventSinkHelpers[iIndex]));
                                if (((pSink.m_ButtonClickedDelegate != null) 
                                            && pSink.m_ButtonClickedDelegate.Equals(value))) {
                                    this.m_aEventSinkHelpers.RemoveAt(iIndex);
                                    this.m_ConnectionPoint.Unadvise(pSink.m_dwCookie);
                                    // Example: ButtonClicked, FocusChanged and MouseEnter handlers
                                    // are attached, so the count is 3. Removing the ButtonClicked
                                    // one breaks here and leaves the other two connected.
                                    if ((iEventCounter > 1)) {
                                        break;
                                    }
                                    // The count was 1, so no sink remains; the connection point
                                    // wrapper is released and both fields are reset.
                                    System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                    this.m_ConnectionPoint = null;
                                    this.m_aEventSinkHelpers = null;
                                    break;
                                }
                            }
                        }
                    }
                }
                finally {
                    if (bLocked) {
                        System.Threading.Monitor.Exit(this);
                    }
                }
            }
        }
        
        /// <summary>
        /// FocusChanged follows the same scheme, with the sink storing the handler and forwarding
        /// both ints.
        /// </summary>
        public event _Dsp3dButtonGalleryEvents_FocusChangedEventHandler FocusChanged {
            add {
                _Dsp3dButtonGalleryEvents_SinkHelper pSink = null;
                int iCookie = 0;
                bool bLocked = false;
                try {
                    System.Threading.Monitor.Enter(this, ref bLocked);
                    if ((this.m_ConnectionPoint == null)) {
                        this.Init();
                    }
                    pSink = new _Dsp3dButtonGalleryEvents_SinkHelper();
                    iCookie = 0;
                    this.m_ConnectionPoint.Advise(pSink, out iCookie);
                    pSink.m_dwCookie = iCookie;
                    pSink.m_FocusChangedDelegate = value;
                    this.m_aEventSinkHelpers.Add(pSink);
                }
                finally {
                    if (bLocked) {
                        System.Threading.Monitor.Exit(this);
                    }
                }
            }
            remove {
                int iEventCounter = 0;
                int iIndex = 0;
                _Dsp3dButtonGalleryEvents_SinkHelper pSink = null;
                bool bLocked = false;
                try {
                    System.Threading.Monitor.Enter(this, ref bLocked);
                    if ((this.m_aEventSinkHelpers != null)) {
                        iEventCounter = this.m_aEventSinkHelpers.Count;
                        iIndex = 0;
                        if ((iIndex < iEventCounter)) {
                            for (; (iIndex < iEventCounter); iIndex = (iIndex + 1)) {
                                pSink = ((_Dsp3dButtonGalleryEvents_SinkHelper)(this.m_aEventSinkHelpers[iIndex]));
                                // Skips sinks whose FocusChanged field is null, that is, sinks
                                // made for the other three events.
                                if (((pSink.m_FocusChangedDelegate != null) 
                                            && pSink.m_FocusChangedDelegate.Equals(value))) {
                                    this.m_aEventSinkHelpers.RemoveAt(iIndex);
                                    this.m_ConnectionPoint.Unadvise(pSink.m_dwCookie);
                                    if ((iEventCounter > 1)) {
                                        break;
                                    }
                                    System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                    this.m_ConnectionPoint = null;
                                    this.m_aEventSinkHelpers = null;
                                    break;
                                }
                            }
                        }
                    }
                }
                finally {
                    if (bLocked) {
                        System.Threading.Monitor.Exit(this);
                    }
                }
            }
        }
        
        /// <summary>
        /// Attaches and detaches MouseEnter handlers, keeping each handler in its sink's MouseEnter
        /// field.
        /// </summary>
        public event _Dsp3dButtonGalleryEvents_MouseEnterEventHandler MouseEnter {
            add {
                _Dsp3dButtonGalleryEvents_SinkHelper pSink = null;
                int iCookie = 0;
                bool bLocked = false;
                try {
                    System.Threading.Monitor.Enter(this, ref bLocked);
                    if ((this.m_ConnectionPoint == null)) {
                        this.Init();
                    }
                    pSink = new _Dsp3dButtonGalleryEvents_SinkHelper();
                    iCookie = 0;
                    this.m_ConnectionPoint.Advise(pSink, out iCookie);
                    pSink.m_dwCookie = iCookie;
                    pSink.m_MouseEnterDelegate = value;
                    this.m_aEventSinkHelpers.Add(pSink);
                }
                finally {
                    if (bLocked) {
                        System.Threading.Monitor.Exit(this);
                    }
                }
            }
            remove {
                int iEventCounter = 0;
                int iIndex = 0;
                _Dsp3dButtonGalleryEvents_SinkHelper pSink = null;
                bool bLocked = false;
                try {
                    System.Threading.Monitor.Enter(this, ref bLocked);
                    if ((this.m_aEventSinkHelpers != null)) {
                        iEventCounter = this.m_aEventSinkHelpers.Count;
                        iIndex = 0;
                        if ((iIndex < iEventCounter)) {
                            for (; (iIndex < iEventCounter); iIndex = (iIndex + 1)) {
                                pSink = ((_Dsp3dButtonGalleryEvents_SinkHelper)(this.m_aEventSinkHelpers[iIndex]));
                                if (((pSink.m_MouseEnterDelegate != null) 
                                            && pSink.m_MouseEnterDelegate.Equals(value))) {
                                    this.m_aEventSinkHelpers.RemoveAt(iIndex);
                                    this.m_ConnectionPoint.Unadvise(pSink.m_dwCookie);
                                    if ((iEventCounter > 1)) {
                                        break;
                                    }
                                    System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                    this.m_ConnectionPoint = null;
                                    this.m_aEventSinkHelpers = null;
                                    break;
                                }
                            }
                        }
                    }
                }
                finally {
                    if (bLocked) {
                        System.Threading.Monitor.Exit(this);
                    }
                }
            }
        }
        
        /// <summary>
        /// Attaches and detaches MouseLeave handlers under the same locking and lifetime rules as
        /// the other gallery events.
        /// </summary>
        public event _Dsp3dButtonGalleryEvents_MouseLeaveEventHandler MouseLeave {
            add {
                _Dsp3dButtonGalleryEvents_SinkHelper pSink = null;
                int iCookie = 0;
                bool bLocked = false;
                try {
                    System.Threading.Monitor.Enter(this, ref bLocked);
                    if ((this.m_ConnectionPoint == null)) {
                        this.Init();
                    }
                    pSink = new _Dsp3dButtonGalleryEvents_SinkHelper();
                    iCookie = 0;
                    this.m_ConnectionPoint.Advise(pSink, out iCookie);
                    pSink.m_dwCookie = iCookie;
                    pSink.m_MouseLeaveDelegate = value;
                    this.m_aEventSinkHelpers.Add(pSink);
                }
                finally {
                    if (bLocked) {
                        System.Threading.Monitor.Exit(this);
                    }
                }
            }
            // Removing a handler that was never added, or removing after all sinks are gone, finds
            // no match and makes no COM call.
            remove {
                int iEventCounter = 0;
                int iIndex = 0;
                _Dsp3dButtonGalleryEvents_SinkHelper pSink = null;
                bool bLocked = false;
                try {
                    System.Threading.Monitor.Enter(this, ref bLocked);
                    if ((this.m_aEventSinkHelpers != null)) {
                        iEventCounter = this.m_aEventSinkHelpers.Count;
                        iIndex = 0;
                        if ((iIndex < iEventCounter)) {
                            for (; (iIndex < iEventCounter); iIndex = (iIndex + 1)) {
                                pSink = ((_Dsp3dButtonGalleryEvents_SinkHelper)(this.m_aEventSinkHelpers[iIndex]));
                                if (((pSink.m_MouseLeaveDelegate != null) 
                                            && pSink.m_MouseLeaveDelegate.Equals(value))) {
                                    this.m_aEventSinkHelpers.RemoveAt(iIndex);
                                    this.m_ConnectionPoint.Unadvise(pSink.m_dwCookie);
                                    if ((iEventCounter > 1)) {
                                        break;
                                    }
                                    System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                    this.m_ConnectionPoint = null;
                                    this.m_aEventSinkHelpers = null;
                                    break;
                                }
                            }
                        }
                    }
                }
                finally {
                    if (bLocked) {
                        System.Threading.Monitor.Exit(this);
                    }
                }
            }
        }
        
        /// <summary>
        /// To construct an instance of _Dsp3dButtonGalleryEvents_EventProvider this constructor
        ///             provided
        /// </summary>
        public _Dsp3dButtonGalleryEvents_EventProvider(object connectionPointContainer) {
            // Stores the gallery control weakly. The cast checks that the argument implements
            // IConnectionPointContainer.
            this.m_wkConnectionPointContainer = new System.WeakReference(((System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)(connectionPointContainer)), false);
        }
        
        /// <summary>
        /// To clean up any resources being used
        /// </summary>
        public void Dispose() {
            GetType().GetMethod("Finalize", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(this, null);
            System.GC.SuppressFinalize(this);
        }
    }
    
    /// <summary>
    /// The _Dsp3dUnitEditEvents_SinkHelper class is declared to implement handling of the method
    ///             call reached through connection point and firing appropriate events
    /// </summary>
    [System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden)]
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public sealed class _Dsp3dUnitEditEvents_SinkHelper : _Dsp3dUnitEditEvents {
        
        /// <summary>
        /// Set only on sinks made by the unit edit provider's ValueChanged add accessor.
        /// </summary>
        public _Dsp3dUnitEditEvents_ValueChangedEventHandler m_ValueChangedDelegate;
        
        public _Dsp3dUnitEditEvents_ValueClearedEventHandler m_ValueClearedDelegate;
        
        /// <summary>
        /// Cookie from Advise, handed back to Unadvise on removal.
        /// </summary>
        public int m_dwCookie;
        
        /// <summary>
        /// Forwards the double from the control. A sink made for ValueCleared has this field null
        /// and drops the call.
        /// </summary>
        public void ValueChanged(double newValue) {
            if ((this.m_ValueChangedDelegate != null)) {
                this.m_ValueChangedDelegate(newValue);
                return;
            }
        }
        
        /// <summary>
        /// Has no argument to forward and fires the handler only on sinks made for ValueCleared.
        /// </summary>
        public void ValueCleared() {
            if ((this.m_ValueClearedDelegate != null)) {
                this.m_ValueClearedDelegate();
                return;
            }
        }
        
        /// <summary>
        /// Both delegates and the cookie start cleared; the provider later fills in one delegate
        /// and the cookie.
        /// </summary>
        internal _Dsp3dUnitEditEvents_SinkHelper() {
            this.m_dwCookie = 0;
            this.m_ValueChangedDelegate = null;
            this.m_ValueClearedDelegate = null;
        }
    }
    
    /// <summary>
    /// The _Dsp3dUnitEditEvents_EventProvider class is declared to connect to the connection point
    ///             and attach or detach event sinks
    /// </summary>
    internal sealed partial class _Dsp3dUnitEditEvents_EventProvider : _Dsp3dUnitEditEvents_Event, System.IDisposable {
        
        /// <summary>
        /// Weak reference to the unit edit control's connection point container.
        /// </summary>
        private System.WeakReference m_wkConnectionPointContainer;
        
        /// <summary>
        /// Holds the sinks for ValueChanged and ValueCleared together. It is null before the first
        /// add and after the last remove.
        /// </summary>
        private System.Collections.ArrayList m_aEventSinkHelpers;
        
        private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;
        
        /// <summary>
        /// Finds the unit edit event connection point and starts an empty list; callers hold the
        /// lock.
        /// </summary>
        private void Init() {
            System.Runtime.InteropServices.ComTypes.IConnectionPoint pCP = null;
            // GUID of the unit edit event interface. This is a different interface from the combo
            // box one, even though the event names match.
            System.Guid eventsGuid = new System.Guid(new byte[] { 74, 215, 137, 217, 238, 129, 33, 79, 159, 178, 228, 244, 126, 102, 245, 179 });
            ((System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)(this.m_wkConnectionPointContainer.Target)).FindConnectionPoint(ref eventsGuid, out pCP);
            this.m_ConnectionPoint = pCP;
            this.m_aEventSinkHelpers = new System.Collections.ArrayList();
        }
        
        /// <summary>
        /// Each handler gets its own advised sink. The order in which handlers run therefore
        /// depends on the order in which the control calls its sinks, not on anything in this
        /// class.
        /// </summary>
        public event _Dsp3dUnitEditEvents_ValueChangedEventHandler ValueChanged {
            add {
                _Dsp3dUnitEditEvents_SinkHelper pSink = null;
                int iCookie = 0;
                bool bLocked = false;
                try {
                    System.Threading.Monitor.Enter(this, ref bLocked);
                    // Init runs only while no connection point is held, that is, for the first add
                    // or the first add after everything was removed.
                    if ((this.m_ConnectionPoint == null)) {
                        this.Init();
                    }
                    pSink = new _Dsp3dUnitEditEvents_SinkHelper();
                    iCookie = 0;
                    this.m_ConnectionPoint.Advise(pSink, out iCookie);
                    pSink.m_dwCookie = iCookie;
                    pSink.m_ValueChangedDelegate = value;
                    this.m_aEventSinkHelpers.Add(pSink);
                }
                finally {
                    if (bLocked) {
                        System.Threading.Monitor.Exit(this);
                    }
                }
            }
            // Detaches one ValueChanged sink whose delegate equals the handler.
            remove {
                int iEventCounter = 0;
                int iIndex = 0;
                _Dsp3dUnitEditEvents_SinkHelper pSink = null;
                bool bLocked = false;
                try {
                    System.Threading.Monitor.Enter(this, ref bLocked);
                    if ((this.m_aEventSinkHelpers != null)) {
                        iEventCounter = this.m_aEventSinkHelpers.Count;
                        iIndex = 0;
                        if ((iIndex < iEventCounter)) {
                            for (; (iIndex < iEventCounter); iIndex = (iIndex + 1)) {
                                pSink = ((_Dsp3dUnitEditEvents_SinkHelper)(this.m_aEventSinkHelpers[iIndex]));
                                if (((pSink.m_ValueChangedDelegate != null) 
                                            && pSink.m_ValueChangedDelegate.Equals(value))) {
                                    this.m_aEventSinkHelpers.RemoveAt(iIndex);
                                    this.m_ConnectionPoint.Unadvise(pSink.m_dwCookie);
                                    // A count above 1 means other sinks remain after this one, so
                                    // the connection point stays.
                                    if ((iEventCounter > 1)) {
                                        break;
                                    }
                                    // After this, m_ConnectionPoint is null, and the next add
                                    // calls Init.
                                    System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                    this.m_ConnectionPoint = null;
                                    this.m_aEventSinkHelpers = null;
                                    break;
                                }
                            }
                        }
                    }
                }
                finally {
                    if (bLocked) {
                        System.Threading.Monitor.Exit(this);
                    }
                }
            }
        }
        
        /// <summary>
        /// ValueCleared handlers use the same per-handler sink and shared connection as
        /// ValueChanged.
        /// </summary>
        public event _Dsp3dUnitEditEvents_ValueClearedEventHandler ValueCleared {
            add {
                _Dsp3dUnitEditEvents_SinkHelper pSink = null;
                int iCookie = 0;
                bool bLocked = false;
                try {
                    System.Threading.Monitor.Enter(this, ref bLocked);
                    if ((this.m_ConnectionPoint == null)) {
                        this.Init();
                    }
                    pSink = new _Dsp3dUnitEditEvents_SinkHelper();
                    iCookie = 0;
                    this.m_ConnectionPoint.Advise(pSink, out iCookie);
                    pSink.m_dwCookie = iCookie;
                    pSink.m_ValueClearedDelegate = value;
                    this.m_aEventSinkHelpers.Add(pSink);
                }
                finally {
                    if (bLocked) {
                        System.Threading.Monitor.Exit(this);
                    }
                }
            }
            // Removal matches on the ValueCleared field only, so a ValueChanged handler passed
            // here finds nothing.
            remove {
                int iEventCounter = 0;
                int iIndex = 0;
                _Dsp3dUnitEditEvents_SinkHelper pSink = null;
                bool bLocked = false;
                try {
                    System.Threading.Monitor.Enter(this, ref bLocked);
                    if ((this.m_aEventSinkHelpers != null)) {
                        iEventCounter = this.m_aEventSinkHelpers.Count;
                        iIndex = 0;
                        if ((iIndex < iEventCounter)) {
                            for (; (iIndex < iEventCounter); iIndex = (iIndex + 1)) {
                                pSink = ((_Dsp3dUnitEditEvents_SinkHelper)(this.m_aEventSinkHelpers[iIndex]));
                                if (((pSink.m_ValueClearedDelegate != null) 
                                            && pSink.m_ValueClearedDelegate.Equals(value))) {
                                    this.m_aEventSinkHelpers.RemoveAt(iIndex);
                                    this.m_ConnectionPoint.Unadvise(pSink.m_dwCookie);
                                    // Example: one ValueChanged and one ValueCleared handler are
                                    // attached. Removing ValueCleared first sees a count of 2 and
                                    // keeps the connection; removing ValueChanged next sees a
                                    // count of 1 and drops it.
                                    if ((iEventCounter > 1)) {
                                        break;
                                    }
                                    System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                    this.m_ConnectionPoint = null;
                                    this.m_aEventSinkHelpers = null;
                                    break;
                                }
                            }
                        }
                    }
                }
                finally {
                    if (bLocked) {
                        System.Threading.Monitor.Exit(this);
                    }
                }
            }
        }
        
        /// <summary>
        /// To construct an instance of _Dsp3dUnitEditEvents_EventProvider this constructor provided
        /// </summary>
        public _Dsp3dUnitEditEvents_EventProvider(object connectionPointContainer) {
            // Stores the container weakly. No connection point is looked up until an event handler
            // is added.
            this.m_wkConnectionPointContainer = new System.WeakReference(((System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)(connectionPointContainer)), false);
        }
        
        /// <summary>
        /// To clean up any resources being used
        /// </summary>
        public void Dispose() {
            GetType().GetMethod("Finalize", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(this, null);
            System.GC.SuppressFinalize(this);
        }
    }
    
    /// <summary>
    /// The _Dsp3dStyleComboBoxEvents_SinkHelper class is declared to implement handling of the
    ///             method call reached through connection point and firing appropriate events
    /// </summary>
    [System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden)]
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public sealed class _Dsp3dStyleComboBoxEvents_SinkHelper : _Dsp3dStyleComboBoxEvents {
        
        /// <summary>
        /// The only event of this sink. It is null until a provider stores a handler, after which
        /// StyleChanged forwards to it.
        /// </summary>
        public _Dsp3dStyleComboBoxEvents_StyleChangedEventHandler m_StyleChangedDelegate;
        
        /// <summary>
        /// Advise cookie for this sink; zero until assigned.
        /// </summary>
        public int m_dwCookie;
        
        /// <summary>
        /// The int from the control reaches the handler unchanged. With no handler stored, the call
        /// returns without doing anything.
        /// </summary>
        public void StyleChanged(int newValue) {
            if ((this.m_StyleChangedDelegate != null)) {
                this.m_StyleChangedDelegate(newValue);
                return;
            }
        }
        
        /// <summary>
        /// Starts with no cookie and no handler. It is internal, so these sinks are made only
        /// inside this assembly.
        /// </summary>
        internal _Dsp3dStyleComboBoxEvents_SinkHelper() {
            this.m_dwCookie = 0;
            this.m_StyleChangedDelegate = null;
        }
    }
}
