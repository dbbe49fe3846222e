/*
 * Hosts a 2D drawing program's mouse ActiveX control in Windows Forms through AxHost and turns the
 * control's COM callbacks into .NET events. AttachInterfaces casts the hosted COM object to
 * _DMouse and stores it in ocx. CreateSink then connects a private AxigMouseEventMulticaster as
 * the _DMouseEvents sink, and DetachSink disconnects it again. Each callback reaches the
 * multicaster, which packs its arguments into an event-args object and calls the matching RaiseOn
 * method; for by-reference arguments it copies the handlers' changes back to the control. Public
 * methods and properties pass straight through to ocx and throw InvalidActiveXStateException while
 * ocx is still null, while event subscriptions use lock-free compare-and-swap accessors over
 * private delegate fields.
 */
namespace Valnovex.RAD2D.MacroControls.MouseCtrl
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Runtime.InteropServices;
    using System.Windows.Forms;
    using Valnovex.RAD2D.Interop.MacroControls.I2DMsCtl;

    /// <summary>
    /// DefaultEvent makes MouseDown the event a designer wires up by default. Browsable(false) and
    /// EditorBrowsable(Never) keep the wrapper itself out of the property browser and IntelliSense.
    /// The class is abstract, so a host must use a derived type. The ClsidAttribute string and the
    /// string passed to the base constructor name the same CLSID; AxHost uses it to create the
    /// ActiveX control, so the two must be changed together or the wrapper would describe one
    /// control and create another.
    /// </summary>
    [System.ComponentModel.DefaultEvent("MouseDown")]
    [Browsable(false)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    [System.Windows.Forms.AxHost.ClsidAttribute("{6cecf853-76f8-11d1-9f64-080036944303}")]
    [DesignTimeVisible(true)]    
    public abstract class AxigMouse : System.Windows.Forms.AxHost
    {
        #region Private Fields
        
        /// <summary>
        /// The typed COM interface of the hosted control. It stays null until AttachInterfaces
        /// succeeds, and every wrapper method and property tests it first and throws
        /// InvalidActiveXStateException rather than calling through a null reference. CreateSink
        /// also passes it to ConnectionPointCookie, so it must be set before the sink is connected.
        /// </summary>
        private Valnovex.RAD2D.Interop.MacroControls.I2DMsCtl._DMouse ocx;

        /// <summary>
        /// The COM event sink created in CreateSink. It holds a reference back to this wrapper and
        /// turns each _DMouseEvents callback into a call to one of the RaiseOn methods below.
        /// </summary>
        private AxigMouseEventMulticaster eventMulticaster;
        /// <summary>
        /// The advise connection between ocx and eventMulticaster. DetachSink calls Disconnect on
        /// it; it stays null if CreateSink failed before the connection was made.
        /// </summary>
        private ConnectionPointCookie cookie;

        /// <summary>
        /// Backing delegates for the custom event accessors below. A null field means the event has
        /// no subscribers; each RaiseOn method checks for null before invoking. These six fields
        /// have no access modifier and are therefore private, like the fields that follow.
        /// </summary>
        MouseDownEventHandler eventMouseDown;
        MouseUpEventHandler eventMouseUp;
        MouseMoveEventHandler eventMouseMove;
        MouseClickEventHandler eventMouseClick;
        MouseDblClickEventHandler eventMouseDblClick;
        MouseDragEventHandler eventMouseDrag;
        
        /// <summary>
        /// Backing delegates for the shape-completion events. Each is combined and removed only
        /// through the compare-and-swap loops in its event's add and remove accessors.
        /// </summary>
        private DynamicsLineCompletedEventHandler eventDynamicsLineCompleted;
        private DynamicsCircleByCenterCompletedEventHandler eventDynamicsCircleByCenterCompleted;
        private DynamicsCircleBy3PointsCompletedEventHandler eventDynamicsCircleBy3PointsCompleted;
        private DynamicsRectangleCompletedEventHandler eventDynamicsRectangleCompleted;
        private DynamicsRectangleBy3PointsCompletedEventHandler eventDynamicsRectangleBy3PointsCompleted;
        private DynamicsArcByCenterCompletedEventHandler eventDynamicsArcByCenterCompleted;
        private DynamicsArcBy3PointsCompletedEventHandler eventDynamicsArcBy3PointsCompleted;
        private DynamicsEllipseByCenterCompletedEventHandler eventDynamicsEllipseByCenterCompleted;
        private DynamicsOpenCurveCompletedEventHandler eventDynamicsOpenCurveCompleted;
        private DynamicsClosedCurveCompletedEventHandler eventDynamicsClosedCurveCompleted;
        /// <summary>
        /// The two validation delegates back events whose handlers can change a by-reference flag;
        /// the multicaster reads that flag back from the args after the handlers return.
        /// </summary>
        private MoveLocateValidationEventHandler eventMoveLocateValidation;
        private PauseLocateValidationEventHandler eventPauseLocateValidation;
        /// <summary>
        /// MouseWheel uses its own handler type because its args carry a wheel delta and no button,
        /// unlike the other mouse events.
        /// </summary>
        private MouseWheelEventHandler eventMouseWheel;
        /// <summary>
        /// DisplayHandles, SelectSetContentsModified and EraseHandles carry no data from the
        /// control, so they use the plain System.EventHandler type and the multicaster passes a new
        /// EventArgs each time.
        /// </summary>
        private System.EventHandler eventDisplayHandles;
        private ObjectSelectedEventHandler eventObjectSelected;
        /// <summary>
        /// The handle-editing delegates back events whose handlers can write values back to the
        /// control: a validity flag, a replacement graphic and handle id, or a use-default flag.
        /// </summary>
        private BeforeHandleModifiedEventHandler eventBeforeHandleModified;
        private LocateHandleOnInitialSelectionEventHandler eventLocateHandleOnInitialSelection;
        private LocateHandleEventHandler eventLocateHandle;
        private UpdateHandleCursorEventHandler eventUpdateHandleCursor;
        private System.EventHandler eventSelectSetContentsModified;
        private System.EventHandler eventEraseHandles;

        #endregion Private Fields

        #region Constructor

        /// <summary>
        /// Creates the host for the underlying ActiveX control and registers its About dialog box.
        /// </summary>
        public AxigMouse()
            : base("6cecf853-76f8-11d1-9f64-080036944303")
        {
            // Registers AboutBox as the handler for AxHost's About verb. AboutBox itself needs
            // ocx, so invoking the verb before the control is attached throws
            // InvalidActiveXStateException.
            SetAboutBoxDelegate(new AxHost.AboutBoxDelegate(AboutBox));
        }

        #endregion Constructor

        #region Overrides of AxHost

        /// <summary>
        /// Called by the control when the underlying ActiveX control is created.
        /// </summary>
        protected override void CreateSink()
        {
            // AxHost calls this to hook up events. The code relies on AttachInterfaces having
            // already set ocx, since ocx is the source object handed to the connection point. Any
            // exception is caught and not rethrown, so if the connection cannot be made the
            // wrapper still serves method and property calls but none of its events will fire.
            try
            {
                // The multicaster is given this wrapper so that its callbacks can reach the
                // private delegate fields through the internal RaiseOn methods.
                eventMulticaster = new AxigMouseEventMulticaster(this);
                // ConnectionPointCookie looks up the connection point for _DMouseEvents on ocx and
                // advises the multicaster on it. The interface type given here must be the event
                // interface the multicaster implements, or the lookup fails and the exception is
                // swallowed by the catch below.
                cookie = new ConnectionPointCookie(ocx, eventMulticaster, typeof(Valnovex.RAD2D.Interop.MacroControls.I2DMsCtl._DMouseEvents));
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// When overridden in a derived class, detaches the event handlers for the ActiveX control.
        /// </summary>
        protected override void DetachSink()
        {
            // Undoes CreateSink. Any exception, including the one thrown when cookie is null
            // because CreateSink never connected, is caught, so detaching never propagates an
            // error to the host.
            try
            {
                // Disconnect unadvises the sink; after it returns the control no longer calls into
                // eventMulticaster.
                cookie.Disconnect();
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Called when it is time to attach to the underlying ActiveX control.
        /// </summary>
        protected override void AttachInterfaces()
        {
            // AxHost calls this once the ActiveX control exists. If GetOcx returns null or an
            // object that does not implement _DMouse, the exception is caught and ocx stays null,
            // so every later member call throws InvalidActiveXStateException.
            try
            {
                // GetOcx returns the underlying COM object; the cast exposes its typed _DMouse
                // interface for the early-bound calls made throughout this class.
                ocx = (Valnovex.RAD2D.Interop.MacroControls.I2DMsCtl._DMouse)this.GetOcx();
            }
            catch (Exception)
            {
            }
        }

        #endregion Overrides of AxHost

        #region Events

        /// <summary>
        /// Occurs when a mouse button is pressed while the cursor is over a control or display window.
        /// </summary>
        [Browsable(true)]
        public event MouseDownEventHandler MouseDown
        {
            // Custom add accessor that combines the new handler into eventMouseDown without a
            // lock. It reads the current list, builds a combined list, and publishes it only if no
            // other thread changed the field in the meantime; otherwise it retries with the newer
            // list.
            add
            {
                // Snapshot of the current invocation list; later iterations replace it with the
                // value CompareExchange found in the field.
                MouseDownEventHandler handler = eventMouseDown;
                MouseDownEventHandler o;
                // Worked trace: the field holds null and handler A is added. o is null, n becomes
                // A, and CompareExchange stores A and returns null, which equals o, so the loop
                // ends. If another thread had stored B first, CompareExchange returns B instead,
                // nothing is stored, and the next pass uses o = B and n = B+A.
                do
                {
                    o = handler;
                    // Delegates are immutable, so Combine returns a new list and leaves o
                    // untouched. Combining with a null value yields o itself, so adding null
                    // changes nothing.
                    MouseDownEventHandler n = (MouseDownEventHandler)Delegate.Combine(o, value);
                    // CompareExchange writes n only when the field still holds exactly o, and
                    // always returns the value that was there before the call. That returned value
                    // drives the loop test below.
                    handler = System.Threading.Interlocked.CompareExchange<MouseDownEventHandler>(ref eventMouseDown, n, o);
                } while ((object)handler != (object)o);
            }

            // Mirror of add, using Delegate.Remove. Remove drops the last occurrence of value from
            // the list; if value is not subscribed it returns o unchanged, and removing the only
            // handler yields null, which the RaiseOn method treats as no subscribers.
            remove
            {
                MouseDownEventHandler handler = eventMouseDown;
                MouseDownEventHandler o;
                do
                {
                    o = handler;
                    // Example: with the list A+B+A, removing A gives A+B, because only the last A
                    // goes. With the list A alone, the result is null.
                    MouseDownEventHandler n = (MouseDownEventHandler)Delegate.Remove(o, value);
                    // The reference comparison in the loop condition below checks object identity,
                    // not delegate equality, so a list rebuilt concurrently with equal contents
                    // still counts as a change and the removal is retried.
                    handler = System.Threading.Interlocked.CompareExchange<MouseDownEventHandler>(ref eventMouseDown, n, o);
                } while ((object)handler != (object)o);
            }
        }

        /// <summary>
        /// Occurs when a mouse button is released while the cursor is over a control or display window.
        /// </summary>
        [Browsable(true)]
        public event MouseUpEventHandler MouseUp
        {
            // Same compare-and-swap subscription scheme as MouseDown, applied to eventMouseUp.
            // Handlers receive MouseUpEventArgs built from the control's button, shift,
            // coordinates, window, key point type and graphic.
            add
            {
                MouseUpEventHandler handler = eventMouseUp;
                MouseUpEventHandler o;
                do
                {
                    o = handler;
                    MouseUpEventHandler n = (MouseUpEventHandler)Delegate.Combine(o, value);
                    handler = System.Threading.Interlocked.CompareExchange<MouseUpEventHandler>(ref eventMouseUp, n, o);
                } while ((object)handler != (object)o);
            }

            // Removes through the same retry loop; a handler that was never added leaves
            // eventMouseUp unchanged.
            remove
            {
                MouseUpEventHandler handler = eventMouseUp;
                MouseUpEventHandler o;
                do
                {
                    o = handler;
                    MouseUpEventHandler n = (MouseUpEventHandler)Delegate.Remove(o, value);
                    handler = System.Threading.Interlocked.CompareExchange<MouseUpEventHandler>(ref eventMouseUp, n, o);
                } while ((object)handler != (object)o);
            }
        }

        /// <summary>
        /// Occurs when the mouse pointer is moved while the cursor is over a control or display window.
        /// </summary>
        [Browsable(true)]
        public event MouseMoveEventHandler MouseMove
        {
            // Subscribes to eventMouseMove with the lock-free loop. The multicaster creates a new
            // MouseMoveEventArgs for every move callback, whether or not any handler is attached.
            add
            {
                MouseMoveEventHandler handler = eventMouseMove;
                MouseMoveEventHandler o;
                do
                {
                    o = handler;
                    MouseMoveEventHandler n = (MouseMoveEventHandler)Delegate.Combine(o, value);
                    handler = System.Threading.Interlocked.CompareExchange<MouseMoveEventHandler>(ref eventMouseMove, n, o);
                } while ((object)handler != (object)o);
            }

            // Removal for MouseMove; when the last handler is removed the field returns to null
            // and RaiseOnMouseMoveEvent skips the call.
            remove
            {
                MouseMoveEventHandler handler = eventMouseMove;
                MouseMoveEventHandler o;
                do
                {
                    o = handler;
                    MouseMoveEventHandler n = (MouseMoveEventHandler)Delegate.Remove(o, value);
                    handler = System.Threading.Interlocked.CompareExchange<MouseMoveEventHandler>(ref eventMouseMove, n, o);
                } while ((object)handler != (object)o);
            }
        }

        /// <summary>
        /// Occurs when you press and release the mouse button over an active control or display window.
        /// </summary>
        [Browsable(true)]
        public event MouseClickEventHandler MouseClick
        {
            // Subscription for MouseClick, using the same compare-and-swap pattern as the other
            // events.
            add
            {
                MouseClickEventHandler handler = eventMouseClick;
                MouseClickEventHandler o;
                do
                {
                    o = handler;
                    MouseClickEventHandler n = (MouseClickEventHandler)Delegate.Combine(o, value);
                    handler = System.Threading.Interlocked.CompareExchange<MouseClickEventHandler>(ref eventMouseClick, n, o);
                } while ((object)handler != (object)o);
            }

            // Removal for MouseClick, mirroring the add loop with Delegate.Remove.
            remove
            {
                MouseClickEventHandler handler = eventMouseClick;
                MouseClickEventHandler o;
                do
                {
                    o = handler;
                    MouseClickEventHandler n = (MouseClickEventHandler)Delegate.Remove(o, value);
                    handler = System.Threading.Interlocked.CompareExchange<MouseClickEventHandler>(ref eventMouseClick, n, o);
                } while ((object)handler != (object)o);
            }
        }

        /// <summary>
        /// Occurs when you press and release a mouse button over a control or display window twice.
        /// </summary>
        public event MouseDblClickEventHandler MouseDblClick
        {
            // Subscription for MouseDblClick. It carries the same eight values as the other button
            // events, packed into MouseDblClickEventArgs.
            add
            {
                MouseDblClickEventHandler handler = eventMouseDblClick;
                MouseDblClickEventHandler o;
                do
                {
                    o = handler;
                    MouseDblClickEventHandler n = (MouseDblClickEventHandler)Delegate.Combine(o, value);
                    handler = System.Threading.Interlocked.CompareExchange<MouseDblClickEventHandler>(ref eventMouseDblClick, n, o);
                } while ((object)handler != (object)o);
            }

            // Removal for MouseDblClick through the same retry loop.
            remove
            {
                MouseDblClickEventHandler handler = eventMouseDblClick;
                MouseDblClickEventHandler o;
                do
                {
                    o = handler;
                    MouseDblClickEventHandler n = (MouseDblClickEventHandler)Delegate.Remove(o, value);
                    handler = System.Threading.Interlocked.CompareExchange<MouseDblClickEventHandler>(ref eventMouseDblClick, n, o);
                } while ((object)handler != (object)o);
            }
        }

        /// <summary>
        /// Occurs when drag function has begun, is continuing, or has completed by pressing and releasing a mouse button.
        /// </summary>
        public event MouseDragEventHandler MouseDrag
        {
            // Subscription for MouseDrag. Its args include a drag state value that the multicaster
            // takes from the control and passes on unchanged.
            add
            {
                MouseDragEventHandler handler = eventMouseDrag;
                MouseDragEventHandler o;
                do
                {
                    o = handler;
                    MouseDragEventHandler n = (MouseDragEventHandler)Delegate.Combine(o, value);
                    handler = System.Threading.Interlocked.CompareExchange<MouseDragEventHandler>(ref eventMouseDrag, n, o);
                } while ((object)handler != (object)o);
            }

            // Removal for MouseDrag.
            remove
            {
                MouseDragEventHandler handler = eventMouseDrag;
                MouseDragEventHandler o;
                do
                {
                    o = handler;
                    MouseDragEventHandler n = (MouseDragEventHandler)Delegate.Remove(o, value);
                    handler = System.Threading.Interlocked.CompareExchange<MouseDragEventHandler>(ref eventMouseDrag, n, o);
                } while ((object)handler != (object)o);
            }
        }

        /// <summary>
        /// Occurs when dynamically drawing the second point of a line has completed by pressing and releasing a mouse button.
        /// </summary>
        public event DynamicsLineCompletedEventHandler DynamicsLineCompleted
        {
            // Subscription for DynamicsLineCompleted; handlers receive the line's start and end
            // coordinates as doubles.
            add
            {
                DynamicsLineCompletedEventHandler handler = eventDynamicsLineCompleted;
                DynamicsLineCompletedEventHandler o;
                do
                {
                    o = handler;
                    DynamicsLineCompletedEventHandler n = (DynamicsLineCompletedEventHandler)Delegate.Combine(o, value);
                    handler = System.Threading.Interlocked.CompareExchange<DynamicsLineCompletedEventHandler>(ref eventDynamicsLineCompleted, n, o);
                } while ((object)handler != (object)o);
            }

            // Removal for DynamicsLineCompleted.
            remove
            {
                DynamicsLineCompletedEventHandler handler = eventDynamicsLineCompleted;
                DynamicsLineCompletedEventHandler o;
                do
                {
                    o = handler;
                    DynamicsLineCompletedEventHandler n = (DynamicsLineCompletedEventHandler)Delegate.Remove(o, value);
                    handler = System.Threading.Interlocked.CompareExchange<DynamicsLineCompletedEventHandler>(ref eventDynamicsLineCompleted, n, o);
                } while ((object)handler != (object)o);
            }
        }

        /// <summary>
        /// Occurs when dynamically drawing the radius of a circle (By center definition) has completed by pressing and releasing a mouse button.
        /// </summary>
        public event DynamicsCircleByCenterCompletedEventHandler DynamicsCircleByCenterCompleted
        {
            // Subscription for DynamicsCircleByCenterCompleted; the args carry center X, center Y
            // and radius.
            add
            {
                DynamicsCircleByCenterCompletedEventHandler handler = eventDynamicsCircleByCenterCompleted;
                DynamicsCircleByCenterCompletedEventHandler o;
                do
                {
                    o = handler;
                    DynamicsCircleByCenterCompletedEventHandler n = (DynamicsCircleByCenterCompletedEventHandler)Delegate.Combine(o, value);
                    handler = System.Threading.Interlocked.CompareExchange<DynamicsCircleByCenterCompletedEventHandler>(ref eventDynamicsCircleByCenterCompleted, n, o);
                } while ((object)handler != (object)o);
            }

            // Removal for DynamicsCircleByCenterCompleted.
            remove
            {
                DynamicsCircleByCenterCompletedEventHandler handler = eventDynamicsCircleByCenterCompleted;
                DynamicsCircleByCenterCompletedEventHandler o;
                do
                {
                    o = handler;
                    DynamicsCircleByCenterCompletedEventHandler n = (DynamicsCircleByCenterCompletedEventHandler)Delegate.Remove(o, value);
                    handler = System.Threading.Interlocked.CompareExchange<DynamicsCircleByCenterCompletedEventHandler>(ref eventDynamicsCircleByCenterCompleted, n, o);
                } while ((object)handler != (object)o);
            }
        }

        /// <summary>
        /// Occurs when dynamically drawing the third point of a circle (By 3 Points definition) has completed by pressing and releasing a mouse button.
        /// </summary>
        public event DynamicsCircleBy3PointsCompletedEventHandler DynamicsCircleBy3PointsCompleted
        {
            // Subscription for DynamicsCircleBy3PointsCompleted; the args carry three X/Y pairs in
            // the order the control reports them.
            add
            {
                DynamicsCircleBy3PointsCompletedEventHandler handler = eventDynamicsCircleBy3PointsCompleted;
                DynamicsCircleBy3PointsCompletedEventHandler o;
                do
                {
                    o = handler;
                    DynamicsCircleBy3PointsCompletedEventHandler n = (DynamicsCircleBy3PointsCompletedEventHandler)Delegate.Combine(o, value);
                    handler = System.Threading.Interlocked.CompareExchange<DynamicsCircleBy3PointsCompletedEventHandler>(ref eventDynamicsCircleBy3PointsCompleted, n, o);
                } while ((object)handler != (object)o);
            }

            // Removal for DynamicsCircleBy3PointsCompleted.
            remove
            {
                DynamicsCircleBy3PointsCompletedEventHandler handler = eventDynamicsCircleBy3PointsCompleted;
                DynamicsCircleBy3PointsCompletedEventHandler o;
                do
                {
                    o = handler;
                    DynamicsCircleBy3PointsCompletedEventHandler n = (DynamicsCircleBy3PointsCompletedEventHandler)Delegate.Remove(o, value);
                    handler = System.Threading.Interlocked.CompareExchange<DynamicsCircleBy3PointsCompletedEventHandler>(ref eventDynamicsCircleBy3PointsCompleted, n, o);
                } while ((object)handler != (object)o);
            }
        }

        /// <summary>
        /// Occurs when dynamically drawing the second point vertex of a rectangle has completed by pressing and releasing a mouse button.
        /// </summary>
        public event DynamicsRectangleCompletedEventHandler DynamicsRectangleCompleted
        {
            // Subscription for DynamicsRectangleCompleted; the args carry the first and second
            // vertex coordinates.
            add
            {
                DynamicsRectangleCompletedEventHandler handler = eventDynamicsRectangleCompleted;
                DynamicsRectangleCompletedEventHandler o;
                do
                {
                    o = handler;
                    DynamicsRectangleCompletedEventHandler n = (DynamicsRectangleCompletedEventHandler)Delegate.Combine(o, value);
                    handler = System.Threading.Interlocked.CompareExchange<DynamicsRectangleCompletedEventHandler>(ref eventDynamicsRectangleCompleted, n, o);
                } while ((object)handler != (object)o);
            }

            // Removal for DynamicsRectangleCompleted.
            remove
            {
                DynamicsRectangleCompletedEventHandler handler = eventDynamicsRectangleCompleted;
                DynamicsRectangleCompletedEventHandler o;
                do
                {
                    o = handler;
                    DynamicsRectangleCompletedEventHandler n = (DynamicsRectangleCompletedEventHandler)Delegate.Remove(o, value);
                    handler = System.Threading.Interlocked.CompareExchange<DynamicsRectangleCompletedEventHandler>(ref eventDynamicsRectangleCompleted, n, o);
                } while ((object)handler != (object)o);
            }
        }

        /// <summary>
        /// Occurs when dynamically drawing the third point of a rectangle (By 3 Points definition) has completed by pressing and releasing a mouse button.
        /// </summary>
        public event DynamicsRectangleBy3PointsCompletedEventHandler DynamicsRectangleBy3PointsCompleted
        {
            // Subscription for DynamicsRectangleBy3PointsCompleted; the args carry root X and Y,
            // height, width and angle, the same set that get_LastRectangleBy3PointsData reads on
            // demand.
            add
            {
                DynamicsRectangleBy3PointsCompletedEventHandler handler = eventDynamicsRectangleBy3PointsCompleted;
                DynamicsRectangleBy3PointsCompletedEventHandler o;
                do
                {
                    o = handler;
                    DynamicsRectangleBy3PointsCompletedEventHandler n = (DynamicsRectangleBy3PointsCompletedEventHandler)Delegate.Combine(o, value);
                    handler = System.Threading.Interlocked.CompareExchange<DynamicsRectangleBy3PointsCompletedEventHandler>(ref eventDynamicsRectangleBy3PointsCompleted, n, o);
                } while ((object)handler != (object)o);
            }

            // Removal for DynamicsRectangleBy3PointsCompleted.
            remove
            {
                DynamicsRectangleBy3PointsCompletedEventHandler handler = eventDynamicsRectangleBy3PointsCompleted;
                DynamicsRectangleBy3PointsCompletedEventHandler o;
                do
                {
                    o = handler;
                    DynamicsRectangleBy3PointsCompletedEventHandler n = (DynamicsRectangleBy3PointsCompletedEventHandler)Delegate.Remove(o, value);
                    handler = System.Threading.Interlocked.CompareExchange<DynamicsRectangleBy3PointsCompletedEventHandler>(ref eventDynamicsRectangleBy3PointsCompleted, n, o);
                } while ((object)handler != (object)o);
            }
        }

        /// <summary>
        /// Occurs when dynamically drawing the end position of an arc (By center definition) has completed by pressing and releasing a mouse button.
        /// </summary>
        public event DynamicsArcByCenterCompletedEventHandler DynamicsArcByCenterCompleted
        {
            // Subscription for DynamicsArcByCenterCompleted; the args carry the center, start and
            // end points, matching the out values of get_LastArcByCenterData.
            add
            {
                DynamicsArcByCenterCompletedEventHandler handler = eventDynamicsArcByCenterCompleted;
                DynamicsArcByCenterCompletedEventHandler o;
                do
                {
                    o = handler;
                    DynamicsArcByCenterCompletedEventHandler n = (DynamicsArcByCenterCompletedEventHandler)Delegate.Combine(o, value);
                    handler = System.Threading.Interlocked.CompareExchange<DynamicsArcByCenterCompletedEventHandler>(ref eventDynamicsArcByCenterCompleted, n, o);
                } while ((object)handler != (object)o);
            }

            // Removal for DynamicsArcByCenterCompleted.
            remove
            {
                DynamicsArcByCenterCompletedEventHandler handler = eventDynamicsArcByCenterCompleted;
                DynamicsArcByCenterCompletedEventHandler o;
                do
                {
                    o = handler;
                    DynamicsArcByCenterCompletedEventHandler n = (DynamicsArcByCenterCompletedEventHandler)Delegate.Remove(o, value);
                    handler = System.Threading.Interlocked.CompareExchange<DynamicsArcByCenterCompletedEventHandler>(ref eventDynamicsArcByCenterCompleted, n, o);
                } while ((object)handler != (object)o);
            }
        }

        /// <summary>
        /// Occurs when dynamically drawing the third point of an arc (By 3 Points definition) has completed by pressing and releasing a mouse button.
        /// </summary>
        public event DynamicsArcBy3PointsCompletedEventHandler DynamicsArcBy3PointsCompleted
        {
            // Subscription for DynamicsArcBy3PointsCompleted; the args carry start, end and
            // point-on coordinates, matching get_LastArcBy3PointsData.
            add
            {
                DynamicsArcBy3PointsCompletedEventHandler handler = eventDynamicsArcBy3PointsCompleted;
                DynamicsArcBy3PointsCompletedEventHandler o;
                do
                {
                    o = handler;
                    DynamicsArcBy3PointsCompletedEventHandler n = (DynamicsArcBy3PointsCompletedEventHandler)Delegate.Combine(o, value);
                    handler = System.Threading.Interlocked.CompareExchange<DynamicsArcBy3PointsCompletedEventHandler>(ref eventDynamicsArcBy3PointsCompleted, n, o);
                } while ((object)handler != (object)o);
            }

            // Removal for DynamicsArcBy3PointsCompleted.
            remove
            {
                DynamicsArcBy3PointsCompletedEventHandler handler = eventDynamicsArcBy3PointsCompleted;
                DynamicsArcBy3PointsCompletedEventHandler o;
                do
                {
                    o = handler;
                    DynamicsArcBy3PointsCompletedEventHandler n = (DynamicsArcBy3PointsCompletedEventHandler)Delegate.Remove(o, value);
                    handler = System.Threading.Interlocked.CompareExchange<DynamicsArcBy3PointsCompletedEventHandler>(ref eventDynamicsArcBy3PointsCompleted, n, o);
                } while ((object)handler != (object)o);
            }
        }

        /// <summary>
        /// Occurs when dynamically drawing the radius of an ellipse (By center definition) has completed by pressing and releasing a mouse button.
        /// </summary>
        public event DynamicsEllipseByCenterCompletedEventHandler DynamicsEllipseByCenterCompleted
        {
            // Subscription for DynamicsEllipseByCenterCompleted; the args carry center, major-axis
            // point, ratio and an integer orientation, the same values get_LastEllipseData
            // returns.
            add
            {
                DynamicsEllipseByCenterCompletedEventHandler handler = eventDynamicsEllipseByCenterCompleted;
                DynamicsEllipseByCenterCompletedEventHandler o;
                do
                {
                    o = handler;
                    DynamicsEllipseByCenterCompletedEventHandler n = (DynamicsEllipseByCenterCompletedEventHandler)Delegate.Combine(o, value);
                    handler = System.Threading.Interlocked.CompareExchange<DynamicsEllipseByCenterCompletedEventHandler>(ref eventDynamicsEllipseByCenterCompleted, n, o);
                } while ((object)handler != (object)o);
            }

            // Removal for DynamicsEllipseByCenterCompleted.
            remove
            {
                DynamicsEllipseByCenterCompletedEventHandler handler = eventDynamicsEllipseByCenterCompleted;
                DynamicsEllipseByCenterCompletedEventHandler o;
                do
                {
                    o = handler;
                    DynamicsEllipseByCenterCompletedEventHandler n = (DynamicsEllipseByCenterCompletedEventHandler)Delegate.Remove(o, value);
                    handler = System.Threading.Interlocked.CompareExchange<DynamicsEllipseByCenterCompletedEventHandler>(ref eventDynamicsEllipseByCenterCompleted, n, o);
                } while ((object)handler != (object)o);
            }
        }

        /// <summary>
        /// Occurs when dynamically drawing the next point of an Open Curve has completed by pressing and releasing a mouse button.
        /// </summary>
        public event DynamicsOpenCurveCompletedEventHandler DynamicsOpenCurveCompleted
        {
            // Subscription for DynamicsOpenCurveCompleted. Unlike the other shape events, a
            // handler can replace the points array in the args; the multicaster writes
            // e.pointsArray back to the control's by-reference argument after all handlers return.
            add
            {
                DynamicsOpenCurveCompletedEventHandler handler = eventDynamicsOpenCurveCompleted;
                DynamicsOpenCurveCompletedEventHandler o;
                do
                {
                    o = handler;
                    DynamicsOpenCurveCompletedEventHandler n = (DynamicsOpenCurveCompletedEventHandler)Delegate.Combine(o, value);
                    handler = System.Threading.Interlocked.CompareExchange<DynamicsOpenCurveCompletedEventHandler>(ref eventDynamicsOpenCurveCompleted, n, o);
                } while ((object)handler != (object)o);
            }

            // Removal for DynamicsOpenCurveCompleted.
            remove
            {
                DynamicsOpenCurveCompletedEventHandler handler = eventDynamicsOpenCurveCompleted;
                DynamicsOpenCurveCompletedEventHandler o;
                do
                {
                    o = handler;
                    DynamicsOpenCurveCompletedEventHandler n = (DynamicsOpenCurveCompletedEventHandler)Delegate.Remove(o, value);
                    handler = System.Threading.Interlocked.CompareExchange<DynamicsOpenCurveCompletedEventHandler>(ref eventDynamicsOpenCurveCompleted, n, o);
                } while ((object)handler != (object)o);
            }
        }

        /// <summary>
        /// Occurs when dynamically drawing the next point of a Closed Curve has completed by pressing and releasing a mouse button.
        /// </summary>
        public event DynamicsClosedCurveCompletedEventHandler DynamicsClosedCurveCompleted
        {
            // Subscription for DynamicsClosedCurveCompleted, which hands back e.pointsArray to the
            // control after the handlers run, as the open-curve event does.
            add
            {
                DynamicsClosedCurveCompletedEventHandler handler = eventDynamicsClosedCurveCompleted;
                DynamicsClosedCurveCompletedEventHandler o;
                do
                {
                    o = handler;
                    DynamicsClosedCurveCompletedEventHandler n = (DynamicsClosedCurveCompletedEventHandler)Delegate.Combine(o, value);
                    handler = System.Threading.Interlocked.CompareExchange<DynamicsClosedCurveCompletedEventHandler>(ref eventDynamicsClosedCurveCompleted, n, o);
                } while ((object)handler != (object)o);
            }

            // Removal for DynamicsClosedCurveCompleted.
            remove
            {
                DynamicsClosedCurveCompletedEventHandler handler = eventDynamicsClosedCurveCompleted;
                DynamicsClosedCurveCompletedEventHandler o;
                do
                {
                    o = handler;
                    DynamicsClosedCurveCompletedEventHandler n = (DynamicsClosedCurveCompletedEventHandler)Delegate.Remove(o, value);
                    handler = System.Threading.Interlocked.CompareExchange<DynamicsClosedCurveCompletedEventHandler>(ref eventDynamicsClosedCurveCompleted, n, o);
                } while ((object)handler != (object)o);
            }
        }

        /// <summary>
        /// Occurs when the locate process is moving, giving the application a chance to validate the current graphic.
        /// </summary>
        public event MoveLocateValidationEventHandler MoveLocateValidation
        {
            // Subscription for MoveLocateValidation. Handlers can set e.bValid, and the
            // multicaster copies that value back into the control's by-reference flag; with no
            // handler the flag goes back as the control sent it.
            add
            {
                MoveLocateValidationEventHandler handler = eventMoveLocateValidation;
                MoveLocateValidationEventHandler o;
                do
                {
                    o = handler;
                    MoveLocateValidationEventHandler n = (MoveLocateValidationEventHandler)Delegate.Combine(o, value);
                    handler = System.Threading.Interlocked.CompareExchange<MoveLocateValidationEventHandler>(ref eventMoveLocateValidation, n, o);
                } while ((object)handler != (object)o);
            }

            // Removal for MoveLocateValidation.
            remove
            {
                MoveLocateValidationEventHandler handler = eventMoveLocateValidation;
                MoveLocateValidationEventHandler o;
                do
                {
                    o = handler;
                    MoveLocateValidationEventHandler n = (MoveLocateValidationEventHandler)Delegate.Remove(o, value);
                    handler = System.Threading.Interlocked.CompareExchange<MoveLocateValidationEventHandler>(ref eventMoveLocateValidation, n, o);
                } while ((object)handler != (object)o);
            }
        }

        /// <summary>
        /// Occurs when the locate process is paused, giving the application a chance to validate the current graphic.
        /// </summary>
        public event PauseLocateValidationEventHandler PauseLocateValidation
        {
            // Subscription for PauseLocateValidation. The validity flag a handler sets is copied
            // back to the control in the same way as for MoveLocateValidation.
            add
            {
                PauseLocateValidationEventHandler handler = eventPauseLocateValidation;
                PauseLocateValidationEventHandler o;
                do
                {
                    o = handler;
                    PauseLocateValidationEventHandler n = (PauseLocateValidationEventHandler)Delegate.Combine(o, value);
                    handler = System.Threading.Interlocked.CompareExchange<PauseLocateValidationEventHandler>(ref eventPauseLocateValidation, n, o);
                } while ((object)handler != (object)o);
            }

            // Removal for PauseLocateValidation.
            remove
            {
                PauseLocateValidationEventHandler handler = eventPauseLocateValidation;
                PauseLocateValidationEventHandler o;
                do
                {
                    o = handler;
                    PauseLocateValidationEventHandler n = (PauseLocateValidationEventHandler)Delegate.Remove(o, value);
                    handler = System.Threading.Interlocked.CompareExchange<PauseLocateValidationEventHandler>(ref eventPauseLocateValidation, n, o);
                } while ((object)handler != (object)o);
            }
        }

        /// <summary>
        /// Occurs when the mouse wheel is rotated.
        /// </summary>
        [Browsable(true)]
        public event MouseWheelEventHandler MouseWheel
        {
            // Subscription for MouseWheel; the args carry shift, coordinates, window and the wheel
            // delta, but no button.
            add
            {
                MouseWheelEventHandler handler = eventMouseWheel;
                MouseWheelEventHandler o;
                do
                {
                    o = handler;
                    MouseWheelEventHandler n = (MouseWheelEventHandler)Delegate.Combine(o, value);
                    handler = System.Threading.Interlocked.CompareExchange<MouseWheelEventHandler>(ref eventMouseWheel, n, o);
                } while ((object)handler != (object)o);
            }

            // Removal for MouseWheel.
            remove
            {
                MouseWheelEventHandler handler = eventMouseWheel;
                MouseWheelEventHandler o;
                do
                {
                    o = handler;
                    MouseWheelEventHandler n = (MouseWheelEventHandler)Delegate.Remove(o, value);
                    handler = System.Threading.Interlocked.CompareExchange<MouseWheelEventHandler>(ref eventMouseWheel, n, o);
                } while ((object)handler != (object)o);
            }
        }

        /// <summary>
        /// Occurs when either of the graphics selection or locate methods (Location Display Points, Select All Points) have found or located a graphic object. The graphic is highlighted and handles are drawn when this event occurs.
        /// </summary>
        public event System.EventHandler DisplayHandles
        {
            // Subscription for DisplayHandles, a data-less notification backed by a plain
            // System.EventHandler field.
            add
            {
                System.EventHandler handler = eventDisplayHandles;
                System.EventHandler o;
                do
                {
                    o = handler;
                    System.EventHandler n = (System.EventHandler)Delegate.Combine(o, value);
                    handler = System.Threading.Interlocked.CompareExchange<System.EventHandler>(ref eventDisplayHandles, n, o);
                } while ((object)handler != (object)o);
            }

            // Removal for DisplayHandles.
            remove
            {
                System.EventHandler handler = eventDisplayHandles;
                System.EventHandler o;
                do
                {
                    o = handler;
                    System.EventHandler n = (System.EventHandler)Delegate.Remove(o, value);
                    handler = System.Threading.Interlocked.CompareExchange<System.EventHandler>(ref eventDisplayHandles, n, o);
                } while ((object)handler != (object)o);
            }
        }

        /// <summary>
        /// Occurs when either of the graphics selection or locate methods (Location Inspection Points, Select All Points) have found or located a graphic object. The graphic is highlighted when this event occurs.
        /// </summary>
        public event ObjectSelectedEventHandler ObjectSelected
        {
            // Subscription for ObjectSelected; the args carry the graphic object and the locate
            // point coordinates.
            add
            {
                ObjectSelectedEventHandler handler = eventObjectSelected;
                ObjectSelectedEventHandler o;
                do
                {
                    o = handler;
                    ObjectSelectedEventHandler n = (ObjectSelectedEventHandler)Delegate.Combine(o, value);
                    handler = System.Threading.Interlocked.CompareExchange<ObjectSelectedEventHandler>(ref eventObjectSelected, n, o);
                } while ((object)handler != (object)o);
            }

            // Removal for ObjectSelected.
            remove
            {
                ObjectSelectedEventHandler handler = eventObjectSelected;
                ObjectSelectedEventHandler o;
                do
                {
                    o = handler;
                    ObjectSelectedEventHandler n = (ObjectSelectedEventHandler)Delegate.Remove(o, value);
                    handler = System.Threading.Interlocked.CompareExchange<ObjectSelectedEventHandler>(ref eventObjectSelected, n, o);
                } while ((object)handler != (object)o);
            }
        }

        /// <summary>
        /// Occurs when a handle modification process is just about to update a graphic.
        /// </summary>
        public event BeforeHandleModifiedEventHandler BeforeHandleModified
        {
            // Subscription for BeforeHandleModified. A handler can change e.isValid, which the
            // multicaster returns to the control before the control goes on.
            add
            {
                BeforeHandleModifiedEventHandler handler = eventBeforeHandleModified;
                BeforeHandleModifiedEventHandler o;
                do
                {
                    o = handler;
                    BeforeHandleModifiedEventHandler n = (BeforeHandleModifiedEventHandler)Delegate.Combine(o, value);
                    handler = System.Threading.Interlocked.CompareExchange<BeforeHandleModifiedEventHandler>(ref eventBeforeHandleModified, n, o);
                } while ((object)handler != (object)o);
            }

            // Removal for BeforeHandleModified.
            remove
            {
                BeforeHandleModifiedEventHandler handler = eventBeforeHandleModified;
                BeforeHandleModifiedEventHandler o;
                do
                {
                    o = handler;
                    BeforeHandleModifiedEventHandler n = (BeforeHandleModifiedEventHandler)Delegate.Remove(o, value);
                    handler = System.Threading.Interlocked.CompareExchange<BeforeHandleModifiedEventHandler>(ref eventBeforeHandleModified, n, o);
                } while ((object)handler != (object)o);
            }
        }

        /// <summary>
        /// Occurs when the LocateHandleOnInitialSelection method has been called to give the application a chance to validate or replace the located graphic.
        /// </summary>
        public event LocateHandleOnInitialSelectionEventHandler LocateHandleOnInitialSelection
        {
            // Subscription for LocateHandleOnInitialSelection. Handlers may replace both the
            // graphic and the handle id in the args; both are copied back to the control's
            // by-reference arguments.
            add
            {
                LocateHandleOnInitialSelectionEventHandler handler = eventLocateHandleOnInitialSelection;
                LocateHandleOnInitialSelectionEventHandler o;
                do
                {
                    o = handler;
                    LocateHandleOnInitialSelectionEventHandler n = (LocateHandleOnInitialSelectionEventHandler)Delegate.Combine(o, value);
                    handler = System.Threading.Interlocked.CompareExchange<LocateHandleOnInitialSelectionEventHandler>(ref eventLocateHandleOnInitialSelection, n, o);
                } while ((object)handler != (object)o);
            }

            // Removal for LocateHandleOnInitialSelection.
            remove
            {
                LocateHandleOnInitialSelectionEventHandler handler = eventLocateHandleOnInitialSelection;
                LocateHandleOnInitialSelectionEventHandler o;
                do
                {
                    o = handler;
                    LocateHandleOnInitialSelectionEventHandler n = (LocateHandleOnInitialSelectionEventHandler)Delegate.Remove(o, value);
                    handler = System.Threading.Interlocked.CompareExchange<LocateHandleOnInitialSelectionEventHandler>(ref eventLocateHandleOnInitialSelection, n, o);
                } while ((object)handler != (object)o);
            }
        }

        /// <summary>
        /// Occurs when the LocateHandle method has been called after the location process has found or located something.
        /// </summary>
        public event LocateHandleEventHandler LocateHandle
        {
            // Subscription for LocateHandle, which uses the same write-back of graphic and handle
            // id as LocateHandleOnInitialSelection.
            add
            {
                LocateHandleEventHandler handler = eventLocateHandle;
                LocateHandleEventHandler o;
                do
                {
                    o = handler;
                    LocateHandleEventHandler n = (LocateHandleEventHandler)Delegate.Combine(o, value);
                    handler = System.Threading.Interlocked.CompareExchange<LocateHandleEventHandler>(ref eventLocateHandle, n, o);
                } while ((object)handler != (object)o);
            }

            // Removal for LocateHandle.
            remove
            {
                LocateHandleEventHandler handler = eventLocateHandle;
                LocateHandleEventHandler o;
                do
                {
                    o = handler;
                    LocateHandleEventHandler n = (LocateHandleEventHandler)Delegate.Remove(o, value);
                    handler = System.Threading.Interlocked.CompareExchange<LocateHandleEventHandler>(ref eventLocateHandle, n, o);
                } while ((object)handler != (object)o);
            }
        }

        /// <summary>
        /// Occurs every time the mouse moves during the resizing of a handle that has a ModifyHandle or Location attribute. Use this event to perform detailed mouse footprint drawing and/or update the string on the Operator Status bar. It is the responsibility of the application to clean up from the last call of this event. No erasing should be done by this event. This event uses the Z value of the Primary coordinate system for new points from the location process.
        /// </summary>
        public event UpdateHandleCursorEventHandler UpdateHandleCursor
        {
            // Subscription for UpdateHandleCursor. A handler can set e.useDefault, and that value
            // is returned to the control's by-reference argument.
            add
            {
                UpdateHandleCursorEventHandler handler = eventUpdateHandleCursor;
                UpdateHandleCursorEventHandler o;
                do
                {
                    o = handler;
                    UpdateHandleCursorEventHandler n = (UpdateHandleCursorEventHandler)Delegate.Combine(o, value);
                    handler = System.Threading.Interlocked.CompareExchange<UpdateHandleCursorEventHandler>(ref eventUpdateHandleCursor, n, o);
                } while ((object)handler != (object)o);
            }

            // Removal for UpdateHandleCursor.
            remove
            {
                UpdateHandleCursorEventHandler handler = eventUpdateHandleCursor;
                UpdateHandleCursorEventHandler o;
                do
                {
                    o = handler;
                    UpdateHandleCursorEventHandler n = (UpdateHandleCursorEventHandler)Delegate.Remove(o, value);
                    handler = System.Threading.Interlocked.CompareExchange<UpdateHandleCursorEventHandler>(ref eventUpdateHandleCursor, n, o);
                } while ((object)handler != (object)o);
            }
        }

        /// <summary>
        /// Occurs when a user places a fence, selects the Select All Points method, executes a filtered locate, or has selected the Select Locate Mode. This enables the application to either graphically remove selected elements from the current selection set of place or remove a graphic from the selection set.
        /// </summary>
        public event System.EventHandler SelectSetContentsModified
        {
            // Subscription for SelectSetContentsModified, a data-less notification.
            add
            {
                System.EventHandler handler = eventSelectSetContentsModified;
                System.EventHandler o;
                do
                {
                    o = handler;
                    System.EventHandler n = (System.EventHandler)Delegate.Combine(o, value);
                    handler = System.Threading.Interlocked.CompareExchange<System.EventHandler>(ref eventSelectSetContentsModified, n, o);
                } while ((object)handler != (object)o);
            }

            // Removal for SelectSetContentsModified.
            remove
            {
                System.EventHandler handler = eventSelectSetContentsModified;
                System.EventHandler o;
                do
                {
                    o = handler;
                    System.EventHandler n = (System.EventHandler)Delegate.Remove(o, value);
                    handler = System.Threading.Interlocked.CompareExchange<System.EventHandler>(ref eventSelectSetContentsModified, n, o);
                } while ((object)handler != (object)o);
            }
        }

        /// <summary>
        /// Occurs when a located graphic's handles are about to be erased from or moved by the application.
        /// </summary>
        public event System.EventHandler EraseHandles
        {
            // Subscription for EraseHandles, a data-less notification.
            add
            {
                System.EventHandler handler = eventEraseHandles;
                System.EventHandler o;
                do
                {
                    o = handler;
                    System.EventHandler n = (System.EventHandler)Delegate.Combine(o, value);
                    handler = System.Threading.Interlocked.CompareExchange<System.EventHandler>(ref eventEraseHandles, n, o);
                } while ((object)handler != (object)o);
            }

            // Removal for EraseHandles.
            remove
            {
                System.EventHandler handler = eventEraseHandles;
                System.EventHandler o;
                do
                {
                    o = handler;
                    System.EventHandler n = (System.EventHandler)Delegate.Remove(o, value);
                    handler = System.Threading.Interlocked.CompareExchange<System.EventHandler>(ref eventEraseHandles, n, o);
                } while ((object)handler != (object)o);
            }
        }

        #endregion Events

        #region Event Raisers

        /// <summary>
        /// When the MouseDown event is raised by the underlying control(s), the wrapper
        /// class is notified and will raise this event on any registered delegates. 
        /// </summary>
        internal void RaiseOnMouseDownEvent(object sender, MouseDownEventArgs e)
        {
            // The multicaster calls this with the wrapper itself as sender, so handlers see the
            // AxigMouse rather than the COM object. With no subscribers the args are built and
            // then dropped. Handlers run synchronously inside the control's callback, so a slow
            // MouseDown handler delays the control.
            if (eventMouseDown != null)
                eventMouseDown(sender, e);
        }

        /// <summary>
        /// When the MouseUp event is raised by the underlying control(s), the wrapper
        /// class is notified and will raise this event on any registered delegates. 
        /// </summary>
        internal void RaiseOnMouseUpEvent(object sender, MouseUpEventArgs e)
        {
            // Same null-check-then-invoke as MouseDown, for eventMouseUp; an exception from a
            // handler travels back into the multicaster's callback.
            if (eventMouseUp != null)
                eventMouseUp(sender, e);
        }

        /// <summary>
        /// When the MouseMove event is raised by the underlying control(s), the wrapper
        /// class is notified and will raise this event on any registered delegates. 
        /// </summary>
        internal void RaiseOnMouseMoveEvent(object sender, MouseMoveEventArgs e)
        {
            // Invoked for every move callback the control delivers, so handlers here run far more
            // often than those of the other events.
            if (eventMouseMove != null)
                eventMouseMove(sender, e);
        }

        /// <summary>
        /// When the MouseClick event is raised by the underlying control(s), the wrapper
        /// class is notified and will raise this event on any registered delegates. 
        /// </summary>
        internal void RaiseOnMouseClickEvent(object sender, MouseClickEventArgs e)
        {
            // Invokes eventMouseClick when subscribed; otherwise the click is reported to no one.
            if (eventMouseClick != null)
                eventMouseClick(sender, e);
        }

        /// <summary>
        /// When the MouseDblClick event is raised by the underlying control(s), the wrapper
        /// class is notified and will raise this event on any registered delegates. 
        /// </summary>
        internal void RaiseOnMouseDblClick(object sender, MouseDblClickEventArgs e)
        {
            // Invokes eventMouseDblClick when subscribed.
            if (eventMouseDblClick != null)
                eventMouseDblClick(sender, e);
        }

        /// <summary>
        /// When the MouseDrag event is raised by the underlying control(s), the wrapper
        /// class is notified and will raise this event on any registered delegates. 
        /// </summary>
        internal void RaiseOnMouseDrag(object sender, MouseDragEventArgs e)
        {
            // Invokes eventMouseDrag when subscribed; the drag state in e is whatever the control
            // passed.
            if (eventMouseDrag != null)
                eventMouseDrag(sender, e);
        }

        /// <summary>
        /// When the DynamicsLineCompleted event is raised by the underlying control(s), the wrapper
        /// class is notified and will raise this event on any registered delegates. 
        /// </summary>
        internal void RaiseOnDynamicsLineCompleted(object sender, DynamicsLineCompletedEventArgs e)
        {
            // Invokes eventDynamicsLineCompleted when subscribed.
            if (eventDynamicsLineCompleted != null)
                eventDynamicsLineCompleted(sender, e);
        }

        /// <summary>
        /// When the DynamicsCircleByCenterCompleted event is raised by the underlying control(s), the wrapper
        /// class is notified and will raise this event on any registered delegates. 
        /// </summary>
        internal void RaiseOnDynamicsCircleByCenterCompleted(object sender, DynamicsCircleByCenterCompletedEventArgs e)
        {
            // Invokes eventDynamicsCircleByCenterCompleted when subscribed.
            if (eventDynamicsCircleByCenterCompleted != null)
                eventDynamicsCircleByCenterCompleted(sender, e);
        }

        /// <summary>
        /// When the DynamicsCircleBy3PointsCompleted event is raised by the underlying control(s), the wrapper
        /// class is notified and will raise this event on any registered delegates. 
        /// </summary>
        internal void RaiseOnDynamicsCircleBy3PointsCompleted(object sender, DynamicsCircleBy3PointsCompletedEventArgs e)
        {
            // Invokes eventDynamicsCircleBy3PointsCompleted when subscribed.
            if (eventDynamicsCircleBy3PointsCompleted != null)
                eventDynamicsCircleBy3PointsCompleted(sender, e);
        }

        /// <summary>
        /// When the DynamicsRectangleCompleted event is raised by the underlying control(s), the wrapper
        /// class is notified and will raise this event on any registered delegates. 
        /// </summary>
        internal void RaiseOnDynamicsRectangleCompleted(object sender, DynamicsRectangleCompletedEventArgs e)
        {
            // Invokes eventDynamicsRectangleCompleted when subscribed.
            if (eventDynamicsRectangleCompleted != null)
                eventDynamicsRectangleCompleted(sender, e);
        }

        /// <summary>
        /// When the DynamicsRectangleBy3PointsCompleted event is raised by the underlying control(s), the wrapper
        /// class is notified and will raise this event on any registered delegates. 
        /// </summary>
        internal void RaiseOnDynamicsRectangleBy3PointsCompleted(object sender, DynamicsRectangleBy3PointsCompletedEventArgs e)
        {
            // Invokes eventDynamicsRectangleBy3PointsCompleted when subscribed.
            if (eventDynamicsRectangleBy3PointsCompleted != null)
                eventDynamicsRectangleBy3PointsCompleted(sender, e);
        }

        /// <summary>
        /// When the DynamicsArcByCenterCompleted event is raised by the underlying control(s), the wrapper
        /// class is notified and will raise this event on any registered delegates. 
        /// </summary>
        internal void RaiseOnDynamicsArcByCenterCompleted(object sender, DynamicsArcByCenterCompletedEventArgs e)
        {
            // Invokes eventDynamicsArcByCenterCompleted when subscribed.
            if (eventDynamicsArcByCenterCompleted != null)
                eventDynamicsArcByCenterCompleted(sender, e);
        }

        /// <summary>
        /// When the DynamicsArcBy3PointsCompleted event is raised by the underlying control(s), the wrapper
        /// class is notified and will raise this event on any registered delegates. 
        /// </summary>
        internal void RaiseOnDynamicsArcBy3PointsCompleted(object sender, DynamicsArcBy3PointsCompletedEventArgs e)
        {
            // Invokes eventDynamicsArcBy3PointsCompleted when subscribed.
            if (eventDynamicsArcBy3PointsCompleted != null)
                eventDynamicsArcBy3PointsCompleted(sender, e);
        }

        /// <summary>
        /// When the DynamicsEllipseByCenterCompleted event is raised by the underlying control(s), the wrapper
        /// class is notified and will raise this event on any registered delegates. 
        /// </summary>
        internal void RaiseOnDynamicsEllipseByCenterCompleted(object sender, DynamicsEllipseByCenterCompletedEventArgs e)
        {
            // Invokes eventDynamicsEllipseByCenterCompleted when subscribed.
            if (eventDynamicsEllipseByCenterCompleted != null)
                eventDynamicsEllipseByCenterCompleted(sender, e);
        }

        /// <summary>
        /// When the DynamicsOpenCurveCompleted event is raised by the underlying control(s), the wrapper
        /// class is notified and will raise this event on any registered delegates. 
        /// </summary>
        internal void RaiseOnDynamicsOpenCurveCompleted(object sender, DynamicsOpenCurveCompletedEventArgs e)
        {
            // Handlers may reassign e.pointsArray here; the multicaster reads it back only after
            // this method returns, so the last handler's assignment wins.
            if (eventDynamicsOpenCurveCompleted != null)
                eventDynamicsOpenCurveCompleted(sender, e);
        }

        /// <summary>
        /// When the DynamicsClosedCurveCompleted event is raised by the underlying control(s), the wrapper
        /// class is notified and will raise this event on any registered delegates. 
        /// </summary>
        internal void RaiseOnDynamicsClosedCurveCompleted(object sender, DynamicsClosedCurveCompletedEventArgs e)
        {
            // Same as the open-curve raiser: the final e.pointsArray after every handler runs is
            // what the control receives.
            if (eventDynamicsClosedCurveCompleted != null)
                eventDynamicsClosedCurveCompleted(sender, e);
        }

        /// <summary>
        /// When the MoveLocateValidation event is raised by the underlying control(s), the wrapper
        /// class is notified and will raise this event on any registered delegates. 
        /// </summary>
        internal void RaiseOnMoveLocateValidation(object sender, MoveLocateValidationEventArgs e)
        {
            // Handlers share one args object, so each one sees e.bValid as earlier handlers left
            // it, and the last write is what the control gets back.
            if (eventMoveLocateValidation != null)
                eventMoveLocateValidation(sender, e);
        }

        /// <summary>
        /// When the PauseLocateValidation event is raised by the underlying control(s), the wrapper
        /// class is notified and will raise this event on any registered delegates. 
        /// </summary>
        internal void RaiseOnPauseLocateValidation(object sender, MoveLocateValidationEventArgs e)
        {
            // The multicaster builds a MoveLocateValidationEventArgs for pause validation too, so
            // pause handlers read and set bValid on that type.
            if (eventPauseLocateValidation != null)
                eventPauseLocateValidation(sender, e);
        }

        /// <summary>
        /// When the MouseWheel event is raised by the underlying control(s), the wrapper
        /// class is notified and will raise this event on any registered delegates. 
        /// </summary>
        internal void RaiseOnMouseWheelEvent(object sender, MouseWheelEventArgs e)
        {
            // Invokes eventMouseWheel when subscribed.
            if (eventMouseWheel != null)
                eventMouseWheel(sender, e);
        }

        /// <summary>
        /// When the DisplayHandles event is raised by the underlying control(s), the wrapper
        /// class is notified and will raise this event on any registered delegates. 
        /// </summary>
        internal void RaiseOnDisplayHandles(object sender, System.EventArgs e)
        {
            // The EventArgs passed here is always a fresh, empty instance created by the
            // multicaster.
            if (eventDisplayHandles != null)
                eventDisplayHandles(sender, e);
        }

        /// <summary>
        /// When the ObjectSelected event is raised by the underlying control(s), the wrapper
        /// class is notified and will raise this event on any registered delegates. 
        /// </summary>
        internal void RaiseOnObjectSelected(object sender, ObjectSelectedEventArgs e)
        {
            // Invokes eventObjectSelected when subscribed.
            if (eventObjectSelected != null)
                eventObjectSelected(sender, e);
        }

        /// <summary>
        /// When the BeforeHandleModified event is raised by the underlying control(s), the wrapper
        /// class is notified and will raise this event on any registered delegates. 
        /// </summary>
        internal void RaiseOnBeforeHandleModified(object sender, BeforeHandleModifiedEventArgs e)
        {
            // After this returns, the multicaster copies e.isValid back to the control; with no
            // handler the control's own value is returned unchanged.
            if (eventBeforeHandleModified != null)
                eventBeforeHandleModified(sender, e);
        }

        /// <summary>
        /// When the LocateHandleOnInitialSelection event is raised by the underlying control(s), the wrapper
        /// class is notified and will raise this event on any registered delegates. 
        /// </summary>
        internal void RaiseOnLocateHandleOnInitialSelection(object sender, LocateHandleOnInitialSelectionEventArgs e)
        {
            // Handlers can swap the located graphic and handle id; both fields of e are written
            // back after this call.
            if (eventLocateHandleOnInitialSelection != null)
                eventLocateHandleOnInitialSelection(sender, e);
        }

        /// <summary>
        /// When the LocateHandle event is raised by the underlying control(s), the wrapper
        /// class is notified and will raise this event on any registered delegates. 
        /// </summary>
        internal void RaiseOnLocateHandle(object sender, LocateHandleEventArgs e)
        {
            // Same write-back as the initial-selection raiser: e.graphic and e.handleId after the
            // handlers run are returned to the control.
            if (eventLocateHandle != null)
                eventLocateHandle(sender, e);
        }

        /// <summary>
        /// When the UpdateHandleCursor event is raised by the underlying control(s), the wrapper
        /// class is notified and will raise this event on any registered delegates. 
        /// </summary>
        internal void RaiseOnUpdateHandleCursor(object sender, UpdateHandleCursorEventArgs e)
        {
            // Handlers may set e.useDefault; the multicaster returns it to the control after this
            // call.
            if (eventUpdateHandleCursor != null)
                eventUpdateHandleCursor(sender, e);
        }

        /// <summary>
        /// When the SelectSetContentsModified event is raised by the underlying control(s), the wrapper
        /// class is notified and will raise this event on any registered delegates. 
        /// </summary>
        internal void RaiseOnSelectSetContentsModified(object sender, System.EventArgs e)
        {
            // Invokes eventSelectSetContentsModified when subscribed.
            if (eventSelectSetContentsModified != null)
                eventSelectSetContentsModified(sender, e);
        }

        /// <summary>
        /// When the EraseHandles event is raised by the underlying control(s), the wrapper
        /// class is notified and will raise this event on any registered delegates. 
        /// </summary>
        internal void RaiseOnEraseHandles(object sender, System.EventArgs e)
        {
            // Invokes eventEraseHandles when subscribed.
            if (eventEraseHandles != null)
                eventEraseHandles(sender, e);
        }

        #endregion Event Raisers

        #region _DMouse Interface Wrapper

        /// <summary>
        /// User clicked the Circle by Center command. Command code is 0.
        /// </summary>
        public virtual bool get_LastCircleByCenterData(ref double centerX, ref double centerY, ref double radius)
        {
            // Every wrapper method starts with this guard: before AttachInterfaces has stored the
            // interface, the call fails with InvalidActiveXStateException naming the member and
            // the kind of access instead of a null reference error.
            if (ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("get_LastCircleByCenterData", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }

            // The three ref arguments are filled in by the control and seen by the caller on
            // return; C# requires them to be assigned before the call. The bool comes straight
            // from the control and is returned unchanged.
            return ocx.get_LastCircleByCenterData(ref centerX, ref centerY, ref radius);
        }

        /// <summary>
        /// User clicked either the Ellipse by Center or Major Definition command. Command code is 41 for Ellipse by Center and 42 for Ellipse by Major.
        /// </summary>
        public virtual bool get_LastEllipseData(ref double centerX, ref double centerY, ref double majorX, ref double majorY, ref double ratio, ref int orientation)
        {
            // Same guard as the other methods; the exception names get_LastEllipseData as a method
            // invoke.
            if (ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("get_LastEllipseData", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }

            // Six values come back by reference: center, major-axis point, ratio and an integer
            // orientation, the same set DynamicsEllipseByCenterCompleted delivers.
            return ocx.get_LastEllipseData(ref centerX, ref centerY, ref majorX, ref majorY, ref ratio, ref orientation);
        }

        /// <summary>
        /// User clicked the Rectangle by 3 Points command. Command code is 58.
        /// </summary>
        public virtual bool get_LastRectangleBy3PointsData(ref double x, ref double y, ref double height, ref double width, ref double angle)
        {
            // Guard for get_LastRectangleBy3PointsData.
            if (ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("get_LastRectangleBy3PointsData", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }

            // Five values come back by reference, in the same order as the
            // DynamicsRectangleBy3PointsCompleted args: x, y, height, width, angle.
            return ocx.get_LastRectangleBy3PointsData(ref x, ref y, ref height, ref width, ref angle);
        }

        /// <summary>
        /// Resets the values to its default (0, 0). The default values indicate a reset state.
        /// </summary>
        public virtual void ClearDynamicsAnchor()
        {
            // Guard for ClearDynamicsAnchor.
            if (ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("ClearDynamicsAnchor", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }

            // Forwards to the control without arguments; any state change happens inside the
            // control.
            ocx.ClearDynamicsAnchor();
        }

        /// <summary>
        /// Sets an anchor point to the coordinates passed in.
        /// </summary>
        public virtual void SetDynamicsAnchor(double anchorX, double anchorY)
        {
            // Guard for SetDynamicsAnchor.
            if (ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("SetDynamicsAnchor", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }

            // Coordinates are passed by value and unchecked; the control decides how to treat
            // them.
            ocx.SetDynamicsAnchor(anchorX, anchorY);
        }

        /// <summary>
        /// Resets the values to its default (0, 0). The default values indicate a reset state.
        /// </summary>
        public virtual void ClearDynamicsFloatPoint()
        {
            // Guard for ClearDynamicsFloatPoint.
            if (ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("ClearDynamicsFloatPoint", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }

            // The counterpart of SetDynamicsFloatPoint, forwarded without arguments.
            ocx.ClearDynamicsFloatPoint();
        }

        /// <summary>
        /// Sets a floating reference point to the coordinates passed in.
        /// </summary>
        public virtual void SetDynamicsFloatPoint(double floatX, double floatY)
        {
            // Guard for SetDynamicsFloatPoint.
            if (ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("SetDynamicsFloatPoint", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }

            // Float coordinates go to the control unchanged.
            ocx.SetDynamicsFloatPoint(floatX, floatY);
        }

        /// <summary>
        /// Adjust the description of the modify command in the Undo image only for this next modify of graphic.
        /// </summary>
        public virtual void SetHandleUndoText(string handleUndoText)
        {
            // Guard for SetHandleUndoText.
            if (ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("SetHandleUndoText", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }

            // The string is handed over as is; a null string is not checked here and is marshalled
            // however the interop signature defines.
            ocx.SetHandleUndoText(handleUndoText);
        }

        /// <summary>
        /// Overrides the default mouse pointer.
        /// </summary>
        public virtual void SetMouseCursor(ref string resourceFilename, int cursorID)
        {
            // Guard for SetMouseCursor.
            if (ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("SetMouseCursor", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }

            // resourceFilename is passed by reference, so any change the control makes to the
            // string is visible in the caller's variable afterwards. cursorID is passed unchecked.
            ocx.SetMouseCursor(ref resourceFilename, cursorID);
        }

        /// <summary>
        /// Resets the mouse pointer to its default.
        /// </summary>
        public virtual void ClearMouseCursor()
        {
            // Guard for ClearMouseCursor.
            if (ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("ClearMouseCursor", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }

            // Forwards to the control without arguments.
            ocx.ClearMouseCursor();
        }

        /// <summary>
        /// Sets whether to return an object wrapper when returning objects through methods (such as the IGraphicList::Locate* methods).   The default value is VARIANT_TRUE, which indicates that a COM object wrapper should be returned.
        /// </summary>
        public virtual void WantsWrappers(bool bValue)
        {
            // Guard for WantsWrappers.
            if (ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("WantsWrappers", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }

            // The .NET bool is marshalled to the COM boolean type declared by the interop
            // interface.
            ocx.WantsWrappers(bValue);
        }

        /// <summary>
        /// Displays this control's About dialog box.
        /// </summary>
        public virtual void AboutBox()
        {
            // Registered as the About-box delegate in the constructor, so this guard also applies
            // when AxHost's About verb is used before the control is attached.
            if (ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("AboutBox", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }

            // Forwards to the control, which shows its own dialog.
            ocx.AboutBox();
        }

        /// <summary>
        /// Removes all "levels" that are in the filter.
        /// </summary>
        public virtual void ClearLocateFilter()
        {
            // Guard for ClearLocateFilter.
            if (ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("ClearLocateFilter", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }

            // Forwards to the control without arguments.
            ocx.ClearLocateFilter();
        }

        /// <summary>
        /// Adds a graphic attribute object to the locate filter collection.
        /// </summary>
        protected virtual void AddToLocateFilter(object filter)
        {
            // Unlike the other wrapper methods this one is protected, so only derived classes can
            // add filters. The guard is the same.
            if (ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("AddToLocateFilter", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }

            // The filter object is passed through untyped; the control decides what it accepts.
            ocx.AddToLocateFilter(filter);
        }

        /// <summary>
        /// User clicked the Arc by 3 Points command. Command code is 13.
        /// </summary>
        public virtual bool get_LastArcBy3PointsData(ref double startX, ref double startY, ref double endX, ref double endY, ref double pointOnX, ref double pointOnY)
        {
            // Guard for get_LastArcBy3PointsData.
            if (ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("get_LastArcBy3PointsData", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }

            // Start, end and point-on coordinates come back by reference; the bool result is the
            // control's.
            return ocx.get_LastArcBy3PointsData(ref startX, ref startY, ref endX, ref endY, ref pointOnX, ref pointOnY);
        }

        /// <summary>
        /// User clicked the Arc by Center command. Command code is 12.
        /// </summary>
        public virtual bool get_LastArcByCenterData(ref double centerX, ref double centerY, ref double startX, ref double startY, ref double endX, ref double endY)
        {
            // Guard for get_LastArcByCenterData.
            if (ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("get_LastArcByCenterData", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }

            // Center, start and end coordinates come back by reference, in the same order as the
            // DynamicsArcByCenterCompleted args.
            return ocx.get_LastArcByCenterData(ref centerX, ref centerY, ref startX, ref startY, ref endX, ref endY);
        }

        #endregion _DMouse Interface Wrapper

        #region _DMouse (Properties)

        /// <summary>
        /// Hidden serialization keeps the designer from writing this property into generated code;
        /// its value lives in the control, and reading it before the control exists would throw.
        /// DispId(2) ties the property to the control's dispatch member with that id.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(2)]
        public virtual bool EnabledMove
        {
            // Each getter in this region checks ocx first and reports PropertyGet in the
            // exception, so callers can tell a failed read from a failed write.
            get
            {
                if (ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("EnabledMove", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }

                // Returned straight from the control; nothing is cached in the wrapper, so each
                // read crosses into COM.
                return ocx.EnabledMove;
            }
            // Each setter checks ocx first and reports PropertySet when it is null.
            set
            {
                if (ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("EnabledMove", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }

                // Written straight to the control with no validation in the wrapper.
                ocx.EnabledMove = value;
            }
        }

        /// <summary>
        /// This specifies the Window Object the event is associated with in MouseMove. We cannot use a shadow property because MouseMove may be called too often to support a property. We can't use a cached property because it could conceivably flood out the cache of the application.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(3)]
        public virtual object LastEventWindow
        {
            // Guard for LastEventWindow reads; the property is also hidden from the property
            // browser by Browsable(false).
            get
            {
                if (ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("LastEventWindow", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }

                // Returns the COM window object as an untyped object; callers must cast it
                // themselves.
                return ocx.LastEventWindow;
            }
            // Guard for LastEventWindow writes.
            set
            {
                if (ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("LastEventWindow", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }

                // Any object is passed to the control; the wrapper does not check its type.
                ocx.LastEventWindow = value;
            }
        }

        /// <summary>
        /// This specifies the Window Object the event is associated with in MouseUp. We cannot use a shadow property because MouseMove may be called too often to support a property. We can't use a cached property because it could conceivably flood out the cache of the application.
        /// </summary>
        [DispId(4)]
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual object LastUpEventWindow
        {
            // Guard for LastUpEventWindow reads.
            get
            {
                if (ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("LastUpEventWindow", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }

                // Returns the window object recorded by the control, untyped.
                return ocx.LastUpEventWindow;
            }
            // Guard for LastUpEventWindow writes.
            set
            {
                if (ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("LastUpEventWindow", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }

                // Passed to the control without a type check.
                ocx.LastUpEventWindow = value;
            }
        }

        /// <summary>
        /// This specifies the Window Object the event is associated with in MouseDown. We cannot use a shadow property because MouseMove may be called too often to support a property. We can't use a cached property because it could conceivably flood out the cache of the application.
        /// </summary>
        [DispId(5)]
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual object LastDownEventWindow
        {
            // Guard for LastDownEventWindow reads.
            get
            {
                if (ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("LastDownEventWindow", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }

                // Returns the window object recorded by the control, untyped.
                return ocx.LastDownEventWindow;
            }
            // Guard for LastDownEventWindow writes.
            set
            {
                if (ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("LastDownEventWindow", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }

                // Passed to the control without a type check.
                ocx.LastDownEventWindow = value;
            }
        }

        /// <summary>
        /// This specifies the Window Object the event is associated with (specific to the MouseMove event). We cannot use a shadow property because MouseMove may be called too often to support a property. We can't use a cached property because it could conceivably flood out the cache of the application.
        /// </summary>
        [DispId(6)]
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual object LastMoveEventWindow
        {
            // Guard for LastMoveEventWindow reads.
            get
            {
                if (ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("LastMoveEventWindow", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }

                // Each read goes to the control, so calling this inside a MouseMove handler adds a
                // COM round trip per move.
                return ocx.LastMoveEventWindow;
            }
            // Guard for LastMoveEventWindow writes.
            set
            {
                if (ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("LastMoveEventWindow", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }

                // Passed to the control without a type check.
                ocx.LastMoveEventWindow = value;
            }
        }

        /// <summary>
        /// This specifies the shift state for the event that was generated (specific to the MouseMove event). We cannot use a shadow property because MouseMove may be called too often to support a property. We can't use a cached property because it could conceivably flood out the cache of the application.
        /// </summary>
        [DispId(7)]
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual short LastEventShift
        {
            // Guard for LastEventShift reads.
            get
            {
                if (ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("LastEventShift", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }

                // The shift state is the control's raw short value; the wrapper does not map it to
                // Keys.
                return ocx.LastEventShift;
            }
            // Guard for LastEventShift writes.
            set
            {
                if (ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("LastEventShift", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }

                // Any short value is forwarded; the wrapper applies no range check.
                ocx.LastEventShift = value;
            }
        }

        /// <summary>
        /// This specifies the shift state for the event that was generated (specific to the MouseUP event). We cannot use a shadow property because MouseMove may be called too often to support a property. We can't use a cached property because it could conceivably flood out the cache of the application.
        /// </summary>
        [DispId(8)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public virtual short LastUpEventShift
        {
            // Guard for LastUpEventShift reads.
            get
            {
                if (ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("LastUpEventShift", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }

                // Raw short shift value from the control.
                return ocx.LastUpEventShift;
            }
            // Guard for LastUpEventShift writes.
            set
            {
                if (ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("LastUpEventShift", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }

                // Forwarded without a range check.
                ocx.LastUpEventShift = value;
            }
        }

        /// <summary>
        /// This specifies the shift state for the event that was generated (specific to the MouseDown event). We cannot use a shadow property because MouseMove may be called too often to support a property. We can't use a cached property because it could conceivably flood out the cache of the application.
        /// </summary>
        [DispId(9)]
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual short LastDownEventShift
        {
            // Guard for LastDownEventShift reads.
            get
            {
                if (ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("LastDownEventShift", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }

                // Raw short shift value from the control.
                return ocx.LastDownEventShift;
            }
            // Guard for LastDownEventShift writes.
            set
            {
                if (ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("LastDownEventShift", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }

                // Forwarded without a range check.
                ocx.LastDownEventShift = value;
            }
        }

        /// <summary>
        /// This specifies the shift state for the event that was generated (specific to the MouseMove event). We cannot use a shadow property because MouseMove may be called too often to support a property. We can't use a cached property because it could conceivably flood out the cache of the application.
        /// </summary>
        [DispId(10)]
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual short LastMoveEventShift
        {
            // Guard for LastMoveEventShift reads.
            get
            {
                if (ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("LastMoveEventShift", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }

                // Raw short shift value from the control.
                return ocx.LastMoveEventShift;
            }
            // Guard for LastMoveEventShift writes.
            set
            {
                if (ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("LastMoveEventShift", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }

                // Forwarded without a range check.
                ocx.LastMoveEventShift = value;
            }
        }

        /// <summary>
        /// This specifies the mouse button for the event that was generated. We are able to differentiate between the different mouse buttons because of the new mouse events in this version. We cannot use a shadow property because MouseMove may be called too often to support a property. We can't use a cached property because it could conceivably flood out the cache of the application.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(11)]
        public virtual short LastEventButton
        {
            // Guard for LastEventButton reads.
            get
            {
                if (ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("LastEventButton", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }

                // The button is the control's raw short value, the same kind the mouse event args
                // carry; it is not converted to MouseButtons.
                return ocx.LastEventButton;
            }
            // Guard for LastEventButton writes.
            set
            {
                if (ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("LastEventButton", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }

                // Forwarded without a range check.
                ocx.LastEventButton = value;
            }
        }

        /// <summary>
        /// This specifies the mouse button for the event that was generated (specific to the MouseUp event). We cannot use a shadow property because MouseMove may be called too often to support a property. We can't use a cached property because it could conceivably flood out the cache of the application.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        [DispId(12)]
        public virtual short LastUpEventButton
        {
            // Guard for LastUpEventButton reads.
            get
            {
                if (ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("LastUpEventButton", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }

                // Raw short button value from the control.
                return ocx.LastUpEventButton;
            }
            // Guard for LastUpEventButton writes.
            set
            {
                if (ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("LastUpEventButton", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }

                // Forwarded without a range check.
                ocx.LastUpEventButton = value;
            }
        }

        /// <summary>
        /// This specifies the mouse button for the event that was generated (specific to the MouseDown event). We cannot use a shadow property because MouseMove may be called too often to support a property. We can't use a cached property because it could conceivably flood out the cache of the application.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        [DispId(13)]
        public virtual short LastDownEventButton
        {
            // Guard for LastDownEventButton reads.
            get
            {
                if (ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("LastDownEventButton", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }

                // Raw short button value from the control.
                return ocx.LastDownEventButton;
            }
            // Guard for LastDownEventButton writes.
            set
            {
                if (ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("LastDownEventButton", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }

                // Forwarded without a range check.
                ocx.LastDownEventButton = value;
            }
        }

        /// <summary>
        /// This specifies the mouse button for the event that was generated (specific to the MouseMove event). We cannot use a shadow property because MouseMove may be called too often to support a property. We can't use a cached property because it could conceivably flood out the cache of the application.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(14)]
        public virtual short LastMoveEventButton
        {
            // Guard for LastMoveEventButton reads.
            get
            {
                if (ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("LastMoveEventButton", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }

                // Raw short button value from the control.
                return ocx.LastMoveEventButton;
            }
            // Guard for LastMoveEventButton writes.
            set
            {
                if (ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("LastMoveEventButton", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }

                // Forwarded without a range check.
                ocx.LastMoveEventButton = value;
            }
        }

        /// <summary>
        /// This specifies the compensated x-coordinate for the event that was generated. It does not correspond to window units so it cannot be used to translate between device and world coordinates. We cannot use a shadow property because MouseMove may be called too often to support a property. We can't use a cached property because it could conceivably flood out the cache of the application.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(15)]
        public virtual double LastEventX
        {
            // Guard for LastEventX reads.
            get
            {
                if (ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("LastEventX", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }

                // Returned as a double straight from the control; the wrapper applies no unit
                // conversion.
                return ocx.LastEventX;
            }
            // Guard for LastEventX writes.
            set
            {
                if (ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("LastEventX", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }

                // Written to the control unchanged.
                ocx.LastEventX = value;
            }
        }

        /// <summary>
        /// This specifies the compensated y-coordinate for the event that was generated. It does not correspond to window units so it cannot be used to translate between device and world coordinates. We cannot use a shadow property because MouseMove may be called too often to support a property. We can't use a cached property because it could conceivably flood out the cache of the application.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        [DispId(16)]
        public virtual double LastEventY
        {
            // Guard for LastEventY reads.
            get
            {
                if (ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("LastEventY", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }

                // Returned as a double straight from the control.
                return ocx.LastEventY;
            }
            // Guard for LastEventY writes.
            set
            {
                if (ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("LastEventY", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }

                // Written to the control unchanged.
                ocx.LastEventY = value;
            }
        }

        /// <summary>
        /// This specifies the compensated z-coordinate for the event that was generated. It does not correspond to window units so it cannot be used to translate between device and world coordinates. We cannot use a shadow property because MouseMove may be called too often to support a property. We can't use a cached property because it could conceivably flood out the cache of the application.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(17)]
        public virtual double LastEventZ
        {
            // Guard for LastEventZ reads.
            get
            {
                if (ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("LastEventZ", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }

                // Returned as a double straight from the control.
                return ocx.LastEventZ;
            }
            // Guard for LastEventZ writes.
            set
            {
                if (ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("LastEventZ", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }

                // Written to the control unchanged.
                ocx.LastEventZ = value;
            }
        }

        /// <summary>
        /// This specifies the compensated x-coordinate for the event that was generated (specific to the MouseUP event). It does not correspond to window units so it cannot be used to translate between device and world coordinates. We cannot use a shadow property because MouseMove may be called too often to support a property. We can't use a cached property because it could conceivably flood out the cache of the application.
        /// </summary>
        [DispId(18)]
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual double LastUpEventX
        {
            // Guard for LastUpEventX reads.
            get
            {
                if (ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("LastUpEventX", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }

                // The coordinate kept by the control for the last button release.
                return ocx.LastUpEventX;
            }
            // Guard for LastUpEventX writes.
            set
            {
                if (ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("LastUpEventX", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }

                // Written to the control unchanged.
                ocx.LastUpEventX = value;
            }
        }

        /// <summary>
        /// This specifies the compensated y-coordinate for the event that was generated (specific to the MouseUP event). It does not correspond to window units so it cannot be used to translate between device and world coordinates. We cannot use a shadow property because MouseMove may be called too often to support a property. We can't use a cached property because it could conceivably flood out the cache of the application.
        /// </summary>
        [Browsable(false)]
        [DispId(19)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual double LastUpEventY
        {
            // Guard for LastUpEventY reads.
            get
            {
                if (ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("LastUpEventY", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }

                // The y value kept by the control for the last button release.
                return ocx.LastUpEventY;
            }
            // Guard for LastUpEventY writes.
            set
            {
                if (ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("LastUpEventY", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }

                // Written to the control unchanged.
                ocx.LastUpEventY = value;
            }
        }

        /// <summary>
        /// This specifies the compensated z-coordinate for the event that was generated (specific to the MouseUP event). It does not correspond to window units so it cannot be used to translate between device and world coordinates. We cannot use a shadow property because MouseMove may be called too often to support a property. We can't use a cached property because it could conceivably flood out the cache of the application.
        /// </summary>
        [DispId(20)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public virtual double LastUpEventZ
        {
            // Guard for LastUpEventZ reads.
            get
            {
                if (ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("LastUpEventZ", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }

                // The z value kept by the control for the last button release.
                return ocx.LastUpEventZ;
            }
            // Guard for LastUpEventZ writes.
            set
            {
                if (ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("LastUpEventZ", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }

                // Written to the control unchanged.
                ocx.LastUpEventZ = value;
            }
        }

        /// <summary>
        /// This specifies the compensated x-coordinate for the event that was generated (specific to the MouseDown event). It does not correspond to window units so it cannot be used to translate between device and world coordinates. We cannot use a shadow property because MouseMove may be called too often to support a property. We can't use a cached property because it could conceivably flood out the cache of the application.
        /// </summary>
        [DispId(21)]
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual double LastDownEventX
        {
            // Guard for LastDownEventX reads.
            get
            {
                if (ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("LastDownEventX", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }

                // The x value kept by the control for the last button press.
                return ocx.LastDownEventX;
            }
            // Guard for LastDownEventX writes.
            set
            {
                if (ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("LastDownEventX", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }

                // Written to the control unchanged.
                ocx.LastDownEventX = value;
            }
        }

        /// <summary>
        /// This specifies the compensated y-coordinate for the event that was generated (specific to the MouseDown event).  It does not correspond to window units so it cannot be used to translate between device and world coordinates. We cannot use a shadow property because MouseMove may be called too often to support a property. We can't use a cached property because it could conceivably flood out the cache of the application.
        /// </summary>
        [Browsable(false)]
        [DispId(22)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual double LastDownEventY
        {
            // Guard for LastDownEventY reads.
            get
            {
                if (ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("LastDownEventY", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }

                // The y value kept by the control for the last button press.
                return ocx.LastDownEventY;
            }
            // Guard for LastDownEventY writes.
            set
            {
                if (ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("LastDownEventY", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }

                // Written to the control unchanged.
                ocx.LastDownEventY = value;
            }
        }

        /// <summary>
        /// This specifies the compensated z-coordinate for the event that was generated (specific to the MouseDown event).  It does not correspond to window units so it cannot be used to translate between device and world coordinates. We cannot use a shadow property because MouseMove may be called too often to support a property. We can't use a cached property because it could conceivably flood out the cache of the application.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(23)]
        public virtual double LastDownEventZ
        {
            // Guard for LastDownEventZ reads.
            get
            {
                if (ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("LastDownEventZ", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }

                // The z value kept by the control for the last button press.
                return ocx.LastDownEventZ;
            }
            // Guard for LastDownEventZ writes.
            set
            {
                if (ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("LastDownEventZ", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }

                // Written to the control unchanged.
                ocx.LastDownEventZ = value;
            }
        }

        /// <summary>
        /// This specifies the compensated x-coordinate for the event that was generated (specific to the MouseMove event). It does not correspond to window units so it cannot be used to translate between device and world coordinates. We cannot use a shadow property because MouseMove may be called too often to support a property. We can't use a cached property because it could conceivably flood out the cache of the application.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        [DispId(24)]
        public virtual double LastMoveEventX
        {
            // Guard for LastMoveEventX reads.
            get
            {
                if (ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("LastMoveEventX", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }

                // The x value kept by the control for the last move.
                return ocx.LastMoveEventX;
            }
            // Guard for LastMoveEventX writes.
            set
            {
                if (ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("LastMoveEventX", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }

                // Written to the control unchanged.
                ocx.LastMoveEventX = value;
            }
        }

        /// <summary>
        /// This specifies the compensated y-coordinate for the event that was generated (specific to the MouseMove event). It does not correspond to window units so it cannot be used to translate between device and world coordinates. We cannot use a shadow property because MouseMove may be called too often to support a property. We can't use a cached property because it could conceivably flood out the cache of the application.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        [DispId(25)]
        public virtual double LastMoveEventY
        {
            // Guard for LastMoveEventY reads.
            get
            {
                if (ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("LastMoveEventY", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }

                // The y value kept by the control for the last move.
                return ocx.LastMoveEventY;
            }
            // Guard for LastMoveEventY writes.
            set
            {
                if (ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("LastMoveEventY", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }

                // Written to the control unchanged.
                ocx.LastMoveEventY = value;
            }
        }

        /// <summary>
        /// This specifies the compensated z-coordinate for the event that was generated (specific to the MouseMove event). It does not correspond to window units so it cannot be used to translate between device and world coordinates. We cannot use a shadow property because MouseMove may be called too often to support a property. We can't use a cached property because it could conceivably flood out the cache of the application.
        /// </summary>
        [Browsable(false)]
        [DispId(26)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual double LastMoveEventZ
        {
            // Guard for LastMoveEventZ reads.
            get
            {
                if (ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("LastMoveEventZ", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }

                // The z value kept by the control for the last move.
                return ocx.LastMoveEventZ;
            }
            // Guard for LastMoveEventZ writes.
            set
            {
                if (ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("LastMoveEventZ", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }

                // Written to the control unchanged.
                ocx.LastMoveEventZ = value;
            }
        }

        /// <summary>
        /// Returns/sets a value that determines whether an object can respond to user-generated events.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(true)]
        [DispId(-514)]
        public override bool Enabled
        {
            // Unlike every other property here, Enabled never throws when ocx is null; it falls
            // back to the Windows Forms state instead. DispId(-514) is the standard dispatch id
            // for an Enabled property.
            get
            {
                // Both checks are needed: ocx must exist, and AxHost's PropsValid must report that
                // the control's properties can be read now. If either fails, the base control's
                // value is returned.
                if ((object)ocx != null && PropsValid())
                {
                    // When the control is live its own Enabled value wins, even if it differs from
                    // base.Enabled.
                    return ocx.Enabled;
                }
                else
                {
                    // Before the control is attached, this returns whatever was last stored on the
                    // Windows Forms side.
                    return base.Enabled;
                }
            }
            // The setter updates both sides, Windows Forms first, so the host's notion of Enabled
            // is always set even when the ActiveX control does not exist yet.
            set
            {
                // Setting base.Enabled runs the normal Windows Forms enable logic for the host
                // window.
                base.Enabled = value;
                // Only forwarded when the interface is present. Example: setting false before
                // attachment updates base.Enabled only, and no exception is raised.
                if ((object)ocx != null)
                {
                    // Keeps the ActiveX control's own Enabled in step with the value just given to
                    // the base control.
                    ocx.Enabled = value;
                }
            }
        }

        /// <summary>
        /// This specifies the scale mode for the control. This control defaults to a display units scale which is also known as "device units" or "window coordinates". Changing this to "master" changes all numerical values to the master units scale. This affects the coordinates returned for mouse events.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(1)]
        public virtual Valnovex.RAD2D.Interop.MacroControls.I2DMsCtl.ScaleModeConstants ScaleMode
        {
            // Guard for ScaleMode reads.
            get
            {
                if (ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("ScaleMode", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }

                // The interop enum value is returned as is.
                return ocx.ScaleMode;
            }
            // Guard for ScaleMode writes.
            set
            {
                if (ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("ScaleMode", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }

                // Changing the mode affects coordinates the control reports afterwards, including
                // the Last* coordinate properties and the event args.
                ocx.ScaleMode = value;
            }
        }

        /// <summary>
        /// This specifies where mouse events are allowed.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(27)]
        public virtual Valnovex.RAD2D.Interop.MacroControls.I2DMsCtl.WindowTypesConstants WindowTypes
        {
            // Guard for WindowTypes reads.
            get
            {
                if (ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("WindowTypes", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }

                // The interop enum value is returned as is.
                return ocx.WindowTypes;
            }
            // Guard for WindowTypes writes.
            set
            {
                if (ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("WindowTypes", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }

                // Forwarded as the interop enum; the wrapper does not check the value.
                ocx.WindowTypes = value;
            }
        }

        /// <summary>
        /// This specifies the type of event that was generated. Note that multiple events are coded into one event depending on cursor movement. We cannot use a shadow property because MouseMove may be called too often to support a property. We can't use a cached property because it could conceivably flood out the cache of the application.
        /// </summary>
        [Browsable(false)]
        [DispId(28)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual Valnovex.RAD2D.Interop.MacroControls.I2DMsCtl.EventTypeConstants LastEventType
        {
            // Guard for LastEventType reads.
            get
            {
                if (ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("LastEventType", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }

                // The interop enum value is returned as is.
                return ocx.LastEventType;
            }
            // Guard for LastEventType writes.
            set
            {
                if (ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("LastEventType", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }

                // Forwarded without a check.
                ocx.LastEventType = value;
            }
        }

        /// <summary>
        /// This specifies whether the control is in drag mode. This determines whether the control generates mouse drag events. If the locate process has not begun, one or more mouse buttons must be pressed and the cursor moved for the process of dragging to start. If the locate process is in progress, only moving the cursor is required to start the process of dragging.
        /// </summary>
        [DispId(29)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool EnabledDrag
        {
            // Guard for EnabledDrag reads.
            get
            {
                if (ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("EnabledDrag", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }

                // Read straight from the control.
                return ocx.EnabledDrag;
            }
            // Guard for EnabledDrag writes.
            set
            {
                if (ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("EnabledDrag", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }

                // Turning this on lets the control fire the drag callback that the multicaster
                // turns into MouseDrag.
                ocx.EnabledDrag = value;
            }
        }

        /// <summary>
        /// This specifies whether the Locate Graphic command is running. This property cannot be set. When the Locate Graphic command begins, the readable property is set to True to indicate that the command is running. If a user cancels (with ESC) the entire command and then restarts it, or if the user has called either of the Stop commands, the property is set back to False.
        /// </summary>
        [DispId(30)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual Valnovex.RAD2D.Interop.MacroControls.I2DMsCtl.LocateModeConstants LocateMode
        {
            // Guard for LocateMode reads.
            get
            {
                if (ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("LocateMode", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }

                // The interop enum value is returned as is.
                return ocx.LocateMode;
            }
            // The setter exists on the wrapper, and any refusal is left to the control.
            set
            {
                if (ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("LocateMode", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }

                // Forwarded without a check in the wrapper.
                ocx.LocateMode = value;
            }
        }

        /// <summary>
        /// This specifies whether the Dynamics or Dragging commands are running. This property cannot be set. When the Dynamics commands begins, the readable property is set to True to indicate that the command is running. If a predefined command is issued (such as Circle by Center), the property is set to DynamicsCircleByCenter. If a user cancels (with ESC) the entire command and then restarts it, or if the user has called either of the Stop commands, the property is set back to False.
        /// </summary>
        [DispId(31)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual Valnovex.RAD2D.Interop.MacroControls.I2DMsCtl.DynamicsModeConstants DynamicsMode
        {
            // Guard for DynamicsMode reads.
            get
            {
                if (ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("DynamicsMode", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }

                // The interop enum value is returned as is.
                return ocx.DynamicsMode;
            }
            // The setter forwards writes, and the control decides whether to accept them.
            set
            {
                if (ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("DynamicsMode", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }

                // Forwarded without a check in the wrapper.
                ocx.DynamicsMode = value;
            }
        }

        /// <summary>
        /// This specifies whether the Locate Graphic command is paused. This property cannot be set. When the Locate Graphic command begins, the readable property is set to False to indicate that the command is not paused. If the user action pauses the locate process, the property is set to True. If a user cancels (with ESC) the entire command and then restarts it, or if the user has called either of the Stop commands, the property is set back to False.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(32)]
        public virtual int PauseLocate
        {
            // Guard for PauseLocate reads.
            get
            {
                if (ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("PauseLocate", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }

                // Returned as an int, not a bool, exactly as the interop interface declares it.
                return ocx.PauseLocate;
            }
            // Guard for PauseLocate writes.
            set
            {
                if (ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("PauseLocate", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }

                // Any int is forwarded; the wrapper does not limit it to two values.
                ocx.PauseLocate = value;
            }
        }

        /// <summary>
        /// This specifies whether the Single Location or Continuous Location process is active. This property cannot be set. When the Single Location Start method starts, the readable property is set to LocateSingle to indicate that the process is running. If a user cancels (with ESC) the entire process and then restarts it, or if the user has called either the Single Location Stop or Clear Command Queue methods, the property is set back to LocateNone. When the Continuous Location Start method starts, the readable property is set to LocateMultiple to indicate that the process is running. If a user cancels (with ESC) the entire operation and then restarts it, or if the user has called either the Continuous Location Stop or the Clear Command Queue method, the property is set back to LocateNone.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(33)]
        public virtual Valnovex.RAD2D.Interop.MacroControls.I2DMsCtl.LocateMethodConstants LocateMethod
        {
            // Guard for LocateMethod reads.
            get
            {
                if (ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("LocateMethod", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }

                // The interop enum value is returned as is.
                return ocx.LocateMethod;
            }
            // Guard for LocateMethod writes.
            set
            {
                if (ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("LocateMethod", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }

                // Forwarded without a check in the wrapper.
                ocx.LocateMethod = value;
            }
        }

        /// <summary>
        /// This specifies the fence criteria mode. This specifies whether IGraphic elements (normal) or splines are located. When placing a fence, you can also specify how inclusion of graphics in the fence area are to be defined.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(34)]
        public virtual Valnovex.RAD2D.Interop.MacroControls.I2DMsCtl.LocateFenceModeConstants FenceLocateMode
        {
            // Guard for FenceLocateMode reads.
            get
            {
                if (ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("FenceLocateMode", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }

                // The interop enum value is returned as is.
                return ocx.FenceLocateMode;
            }
            // Guard for FenceLocateMode writes.
            set
            {
                if (ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("FenceLocateMode", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }

                // Forwarded without a check in the wrapper.
                ocx.FenceLocateMode = value;
            }
        }

        /// <summary>
        /// This determines when the locate limit is enforced. If set to zero (default value) it is never enforced. If set to a non zero, this value is the number of items to be located before the OnLocateLimitExceeded(...) is fired. See the OnLocateLimitExceeded description for details.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(35)]
        public virtual int LocateLimit
        {
            // Guard for LocateLimit reads.
            get
            {
                if (ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("LocateLimit", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }

                // Returned as the control's int.
                return ocx.LocateLimit;
            }
            // Guard for LocateLimit writes.
            set
            {
                if (ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("LocateLimit", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }

                // Negative values are not rejected here; they go to the control as given.
                ocx.LocateLimit = value;
            }
        }

        /// <summary>
        /// This specifies whether the located object is a GraphicGroup, then whether the Members should also be located.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(36)]
        public virtual bool LocateMembers
        {
            // Guard for LocateMembers reads.
            get
            {
                if (ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("LocateMembers", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }

                // Read straight from the control.
                return ocx.LocateMembers;
            }
            // Guard for LocateMembers writes.
            set
            {
                if (ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("LocateMembers", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }

                // Written straight to the control.
                ocx.LocateMembers = value;
            }
        }

        /// <summary>
        /// This specifies the type of mouse pointer displayed when the control has an object under it. Setting the MousePointer property allows for user feedback while accessing any application's objects or commands.
        /// </summary>
        [DispId(37)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual Valnovex.RAD2D.Interop.MacroControls.I2DMsCtl.MousePointerConstants MousePointer
        {
            // Guard for MousePointer reads.
            get
            {
                if (ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("MousePointer", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }

                // The interop enum value is returned as is; it is separate from the Windows Forms
                // Cursor property.
                return ocx.MousePointer;
            }
            // Guard for MousePointer writes.
            set
            {
                if (ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("MousePointer", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }

                // Forwarded without a check in the wrapper.
                ocx.MousePointer = value;
            }
        }

        /// <summary>
        /// This specifies the Primary line style of rubberband graphics (such as lines and circles).
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(38)]
        [Browsable(false)]
        public virtual Valnovex.RAD2D.Interop.MacroControls.I2DMsCtl.DynamicsLineStyleConstants DynamicsLineStyle
        {
            // Guard for DynamicsLineStyle reads.
            get
            {
                if (ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("DynamicsLineStyle", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }

                // The interop enum value is returned as is.
                return ocx.DynamicsLineStyle;
            }
            // Guard for DynamicsLineStyle writes.
            set
            {
                if (ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("DynamicsLineStyle", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }

                // Forwarded without a check in the wrapper.
                ocx.DynamicsLineStyle = value;
            }
        }

        /// <summary>
        /// This specifies the Primary line weight of rubberband graphics (such as lines and circles).
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(39)]
        public virtual Valnovex.RAD2D.Interop.MacroControls.I2DMsCtl.DynamicsLineWeightConstants DynamicsLineWeight
        {
            // Guard for DynamicsLineWeight reads.
            get
            {
                if (ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("DynamicsLineWeight", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }

                // The interop enum value is returned as is.
                return ocx.DynamicsLineWeight;
            }
            // Guard for DynamicsLineWeight writes.
            set
            {
                if (ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("DynamicsLineWeight", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }

                // Forwarded without a check in the wrapper.
                ocx.DynamicsLineWeight = value;
            }
        }

        /// <summary>
        /// This specifies the custom rubberband or dynamics line color to swap in at runtime.
        /// </summary>
        [DispId(40)]
        [Browsable(false)]
        [ComAliasName("System.UInt32")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual System.Drawing.Color DynamicsLineCustomColor
        {
            // Guard for DynamicsLineCustomColor reads. ComAliasName records that the COM side
            // holds this color as a 32-bit unsigned value.
            get
            {
                if (ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("DynamicsLineCustomColor", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }

                // AxHost's GetColorFromOleColor turns the control's OLE color into a
                // System.Drawing.Color. An OLE color stores red in the low byte, so a value of
                // 0x000000FF comes back as red.
                return GetColorFromOleColor(ocx.DynamicsLineCustomColor);
            }
            // Guard for DynamicsLineCustomColor writes.
            set
            {
                if (ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("DynamicsLineCustomColor", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }

                // GetOleColorFromColor packs the Color into the OLE form. The alpha channel is not
                // carried, so Color.FromArgb(128, 255, 0, 0) and opaque red give the same OLE
                // value.
                ocx.DynamicsLineCustomColor = GetOleColorFromColor(value);
            }
        }

        /// <summary>
        /// This specifies the custom primary line color to swap in at runtime for Dynamics line style.
        /// </summary>
        [DispId(41)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        [ComAliasName("System.UInt32")]
        public virtual System.Drawing.Color DynamicsSecondaryCustomColor
        {
            // Guard for DynamicsSecondaryCustomColor reads.
            get
            {
                if (ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("DynamicsSecondaryCustomColor", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }

                // Converted from the OLE color form the same way as DynamicsLineCustomColor.
                return GetColorFromOleColor(ocx.DynamicsSecondaryCustomColor);
            }
            // Guard for DynamicsSecondaryCustomColor writes.
            set
            {
                if (ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("DynamicsSecondaryCustomColor", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }

                // Converted to the OLE color form before it is written; alpha is dropped.
                ocx.DynamicsSecondaryCustomColor = GetOleColorFromColor(value);
            }
        }

        /// <summary>
        /// This returns whether Primary Color is of type ASCustomType. The property returns False if the Primary Color was predefined or set by user code.
        /// </summary>
        [Browsable(false)]
        [DispId(42)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool DynamicsLineColorIsCustom
        {
            // Guard for DynamicsLineColorIsCustom reads.
            get
            {
                if (ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("DynamicsLineColorIsCustom", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }

                // Read straight from the control.
                return ocx.DynamicsLineColorIsCustom;
            }
            // Guard for DynamicsLineColorIsCustom writes.
            set
            {
                if (ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("DynamicsLineColorIsCustom", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }

                // Written straight to the control.
                ocx.DynamicsLineColorIsCustom = value;
            }
        }

        /// <summary>
        /// This returns whether Secondary Color is of type ASCustomType. The property returns False if the Secondary Color was predefined or set by user code.
        /// </summary>
        [DispId(43)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public virtual bool DynamicsSecondaryColorIsCustom
        {
            // Guard for DynamicsSecondaryColorIsCustom reads.
            get
            {
                if (ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("DynamicsSecondaryColorIsCustom", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }

                // Read straight from the control.
                return ocx.DynamicsSecondaryColorIsCustom;
            }
            // Guard for DynamicsSecondaryColorIsCustom writes.
            set
            {
                if (ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("DynamicsSecondaryColorIsCustom", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }

                // Written straight to the control.
                ocx.DynamicsSecondaryColorIsCustom = value;
            }
        }

        /// <summary>
        /// This specifies the Secondary line style of rubberband graphics (such as lines and circles).
        /// </summary>
        [Browsable(false)]
        [DispId(44)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual Valnovex.RAD2D.Interop.MacroControls.I2DMsCtl.DynamicsLineStyleConstants DynamicsSecondaryLineStyle
        {
            // Guard for DynamicsSecondaryLineStyle reads.
            get
            {
                if (ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("DynamicsSecondaryLineStyle", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }

                // The interop enum value is returned as is.
                return ocx.DynamicsSecondaryLineStyle;
            }
            // Guard for DynamicsSecondaryLineStyle writes.
            set
            {
                if (ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("DynamicsSecondaryLineStyle", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }

                // Forwarded without a check in the wrapper.
                ocx.DynamicsSecondaryLineStyle = value;
            }
        }

        /// <summary>
        /// This specifies the Secondary line weight of rubberband graphics (such as lines and circles).
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        [DispId(45)]
        public virtual Valnovex.RAD2D.Interop.MacroControls.I2DMsCtl.DynamicsLineWeightConstants DynamicsSecondaryLineWeight
        {
            // Guard for DynamicsSecondaryLineWeight reads.
            get
            {
                if (ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("DynamicsSecondaryLineWeight", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }

                // The interop enum value is returned as is.
                return ocx.DynamicsSecondaryLineWeight;
            }
            // Guard for DynamicsSecondaryLineWeight writes.
            set
            {
                if (ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("DynamicsSecondaryLineWeight", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }

                // Forwarded without a check in the wrapper.
                ocx.DynamicsSecondaryLineWeight = value;
            }
        }

        /// <summary>
        /// This specifies the uncompensated x-coordinate for the event that was generated. It does not correspond to window units so it cannot be used to translate between device and world coordinates. We cannot use a shadow property because MouseMove may be called too often to support a property. We can't use a cached property because it could conceivably flood out the cache of the application.
        /// </summary>
        [DispId(46)]
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual double LastUnadjustedX
        {
            // Guard for LastUnadjustedX reads.
            get
            {
                if (ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("LastUnadjustedX", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }

                // The uncompensated counterpart of LastEventX, read straight from the control.
                return ocx.LastUnadjustedX;
            }
            // Guard for LastUnadjustedX writes.
            set
            {
                if (ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("LastUnadjustedX", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }

                // Written to the control unchanged.
                ocx.LastUnadjustedX = value;
            }
        }

        /// <summary>
        /// This specifies the uncompensated y-coordinate for the event that was generated. It does not correspond to window units so it cannot be used to translate between device and world coordinates. We cannot use a shadow property because MouseMove may be called too often to support a property. We can't use a cached property because it could conceivably flood out the cache of the application.
        /// </summary>
        [DispId(47)]
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual double LastUnadjustedY
        {
            // Guard for LastUnadjustedY reads.
            get
            {
                if (ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("LastUnadjustedY", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }

                // The uncompensated counterpart of LastEventY, read straight from the control.
                return ocx.LastUnadjustedY;
            }
            // Guard for LastUnadjustedY writes.
            set
            {
                if (ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("LastUnadjustedY", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }

                // Written to the control unchanged.
                ocx.LastUnadjustedY = value;
            }
        }

        /// <summary>
        /// This enables the Events that are raised when the current graphic is moved. Note, this prevents us from hit testing graphics and raising the event every time the graphic moves.
        /// </summary>
        [DispId(48)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual Valnovex.RAD2D.Interop.MacroControls.I2DMsCtl.EnableDisableConstants MoveLocateValidationEvents
        {
            // Guard for MoveLocateValidationEvents reads.
            get
            {
                if (ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("MoveLocateValidationEvents", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }

                // The interop enable/disable value is returned as is.
                return ocx.MoveLocateValidationEvents;
            }
            // Guard for MoveLocateValidationEvents writes.
            set
            {
                if (ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("MoveLocateValidationEvents", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }

                // This switch controls whether the control calls the sink for move validation,
                // which is what feeds the MoveLocateValidation event; subscribing alone does not
                // turn it on.
                ocx.MoveLocateValidationEvents = value;
            }
        }

        /// <summary>
        /// This enables the Events that are raised when the locate commands are paused.
        /// </summary>
        [DispId(49)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual Valnovex.RAD2D.Interop.MacroControls.I2DMsCtl.EnableDisableConstants PauseLocateValidationEvents
        {
            // Guard for PauseLocateValidationEvents reads.
            get
            {
                if (ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("PauseLocateValidationEvents", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }

                // The interop enable/disable value is returned as is.
                return ocx.PauseLocateValidationEvents;
            }
            // Guard for PauseLocateValidationEvents writes.
            set
            {
                if (ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("PauseLocateValidationEvents", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }

                // Controls whether pause-validation callbacks reach the multicaster and so the
                // PauseLocateValidation event.
                ocx.PauseLocateValidationEvents = value;
            }
        }

        /// <summary>
        /// This enables the Events that are raised when mouse wheels are rotated.
        /// </summary>
        [DispId(50)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual Valnovex.RAD2D.Interop.MacroControls.I2DMsCtl.EnableDisableConstants MouseWheelEvents
        {
            // Guard for MouseWheelEvents reads.
            get
            {
                if (ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("MouseWheelEvents", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }

                // The interop enable/disable value is returned as is.
                return ocx.MouseWheelEvents;
            }
            // Guard for MouseWheelEvents writes.
            set
            {
                if (ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("MouseWheelEvents", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }

                // Controls whether wheel callbacks reach the multicaster and so the MouseWheel
                // event.
                ocx.MouseWheelEvents = value;
            }
        }

        /// <summary>
        /// This enables the Events that are raised when the highlighted graphics or handles are modified. Use these events to notify the application to edit or erase.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(51)]
        public virtual Valnovex.RAD2D.Interop.MacroControls.I2DMsCtl.EnableDisableConstants ModifyCommandEvents
        {
            // Guard for ModifyCommandEvents reads.
            get
            {
                if (ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("ModifyCommandEvents", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }

                // The interop enable/disable value is returned as is.
                return ocx.ModifyCommandEvents;
            }
            // Guard for ModifyCommandEvents writes.
            set
            {
                if (ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("ModifyCommandEvents", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }

                // Forwarded without a check in the wrapper.
                ocx.ModifyCommandEvents = value;
            }
        }

        /// <summary>
        /// This enables the Events that are called every time the cursor moves while the locate commands are running. Note, this prevents us from hit testing graphics and call the method every time the cursor moves.
        /// </summary>
        [DispId(52)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual Valnovex.RAD2D.Interop.MacroControls.I2DMsCtl.EnableDisableConstants LocateGraphicOnMouseMove
        {
            // Guard for LocateGraphicOnMouseMove reads.
            get
            {
                if (ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("LocateGraphicOnMouseMove", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }

                // The interop enable/disable value is returned as is.
                return ocx.LocateGraphicOnMouseMove;
            }
            // Guard for LocateGraphicOnMouseMove writes.
            set
            {
                if (ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("LocateGraphicOnMouseMove", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }

                // Forwarded without a check in the wrapper.
                ocx.LocateGraphicOnMouseMove = value;
            }
        }

        /// <summary>
        /// This enables the MousePan Property and the RADMouse's built-in horizontal and vertical scroll bars.
        /// </summary>
        [DispId(53)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual Valnovex.RAD2D.Interop.MacroControls.I2DMsCtl.EnableDisableConstants MousePan
        {
            // Guard for MousePan reads.
            get
            {
                if (ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("MousePan", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }

                // The interop enable/disable value is returned as is.
                return ocx.MousePan;
            }
            // Guard for MousePan writes.
            set
            {
                if (ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("MousePan", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }

                // Forwarded without a check in the wrapper.
                ocx.MousePan = value;
            }
        }

        #endregion _DMouse (Properties)

        #region Private Event Multicaster Class

        /// <summary>
        /// The COM event sink. ClassInterface(None) means COM sees only the implemented
        /// _DMouseEvents interface and no generated class interface. Each method builds an args
        /// object from the COM parameters, calls the parent's RaiseOn method with the parent as
        /// sender, and, where the COM signature has ref parameters, copies the possibly changed
        /// values back before returning.
        /// </summary>
        [ClassInterface(ClassInterfaceType.None)]
        private class AxigMouseEventMulticaster : Valnovex.RAD2D.Interop.MacroControls.I2DMsCtl._DMouseEvents
        {
            /// <summary>
            /// The wrapper that owns this sink. All events are raised through it, and the sink
            /// holds no other state.
            /// </summary>
            AxigMouse parent;

            /// <summary>
            /// Called only from CreateSink with the wrapper itself.
            /// </summary>
            public AxigMouseEventMulticaster(AxigMouse parent)
            {
                this.parent = parent;
            }

            /// <summary>
            /// Each mouse button callback follows this shape: eight values from the control go into
            /// a new args object in the same order, and the parent raises the event. None of the
            /// parameters are by reference, so nothing flows back to the control.
            /// </summary>
            public virtual void MouseDown(short button, short shift, double x, double y, double z, object	window, int	keyPointType,	object graphic)
            {
                // A new args object is created for every callback, even when no handler is
                // subscribed.
                MouseDownEventArgs e = new MouseDownEventArgs(button, shift, x, y, z, window, keyPointType, graphic);
                // Passing parent as sender means handlers receive the AxigMouse wrapper, not the
                // sink or the COM object.
                parent.RaiseOnMouseDownEvent(parent, e);
            }

            /// <summary>
            /// Same pattern as MouseDown, for button releases.
            /// </summary>
            public virtual void MouseUp(short button, short shift, double x, double y, double z, object	window, int	keyPointType,	object graphic)
            {
                MouseUpEventArgs e = new MouseUpEventArgs(button, shift, x, y, z, window, keyPointType, graphic);
                parent.RaiseOnMouseUpEvent(parent, e);
            }

            /// <summary>
            /// Same pattern as MouseDown; this callback can arrive many times a second while the
            /// cursor moves.
            /// </summary>
            public virtual void MouseMove(short button, short shift, double x, double y, double z, object	window, int	keyPointType,	object graphic)
            {
                MouseMoveEventArgs e = new MouseMoveEventArgs(button, shift, x, y, z, window, keyPointType, graphic);
                parent.RaiseOnMouseMoveEvent(parent, e);
            }

            /// <summary>
            /// Same pattern as MouseDown, for clicks.
            /// </summary>
            public virtual void MouseClick(  short button, short shift, double x, double y, double z, object	window, int	keyPointType,	object graphic)
            {
                MouseClickEventArgs e = new MouseClickEventArgs(button, shift, x, y, z, window, keyPointType, graphic);
                parent.RaiseOnMouseClickEvent(parent, e);
            }

            /// <summary>
            /// Same pattern as MouseDown, for double clicks.
            /// </summary>
            public virtual void MouseDblClick(short button, short shift, double x, double y, double z, object	window, int	keyPointType,	object graphic)
            {
                MouseDblClickEventArgs e = new MouseDblClickEventArgs(button, shift, x, y, z, window, keyPointType, graphic);
                parent.RaiseOnMouseDblClick(parent, e);
            }

            /// <summary>
            /// The drag callback has an extra state parameter between window and key point type,
            /// and the args constructor takes it in that same position.
            /// </summary>
            public virtual void MouseDrag(short button, short shift, double x, double y, double z, object	window, short state, int	keyPointType,	object graphic)
            {
                // The parameter order here must match the MouseDragEventArgs constructor exactly,
                // since several parameters share the same type and a swap would still compile.
                MouseDragEventArgs e = new MouseDragEventArgs(button, shift, x, y, z, window, state, keyPointType, graphic);
                parent.RaiseOnMouseDrag(parent, e);
            }

            /// <summary>
            /// Shape-completion callbacks pass only coordinates by value, so handlers cannot change
            /// what the control keeps.
            /// </summary>
            public virtual void DynamicsLineCompleted(double startX, double startY, double endX, double endY)
            {
                DynamicsLineCompletedEventArgs e = new DynamicsLineCompletedEventArgs(startX, startY, endX, endY);
                parent.RaiseOnDynamicsLineCompleted(parent, e);
            }

            /// <summary>
            /// Center and radius are passed through in the control's order.
            /// </summary>
            public virtual void DynamicsCircleByCenterCompleted(double centerX, double centerY, double radius)
            {
                DynamicsCircleByCenterCompletedEventArgs e = new DynamicsCircleByCenterCompletedEventArgs(centerX, centerY, radius);
                parent.RaiseOnDynamicsCircleByCenterCompleted(parent, e);
            }

            /// <summary>
            /// Three X/Y pairs go into the args in first, second, third order.
            /// </summary>
            public virtual void DynamicsCircleBy3PointsCompleted(double firstX, double firstY, double secondX, double secondY, double thirdX, double thirdY)
            {
                DynamicsCircleBy3PointsCompletedEventArgs e = new DynamicsCircleBy3PointsCompletedEventArgs(firstX, firstY, secondX, secondY, thirdX, thirdY);
                parent.RaiseOnDynamicsCircleBy3PointsCompleted(parent, e);
            }

            /// <summary>
            /// The two vertices are passed through in the control's order.
            /// </summary>
            public virtual void DynamicsRectangleCompleted(double firstX, double firstY, double secondX, double secondY)
            {
                DynamicsRectangleCompletedEventArgs e = new DynamicsRectangleCompletedEventArgs(firstX, firstY, secondX, secondY);
                parent.RaiseOnDynamicsRectangleCompleted(parent, e);
            }

            /// <summary>
            /// The control names the first point root; it becomes the first two constructor
            /// arguments.
            /// </summary>
            public virtual void DynamicsRectangleBy3PointsCompleted(double rootX, double rootY, double height, double width, double angle)
            {
                DynamicsRectangleBy3PointsCompletedEventArgs e = new DynamicsRectangleBy3PointsCompletedEventArgs(rootX, rootY, height, width, angle);
                parent.RaiseOnDynamicsRectangleBy3PointsCompleted(parent, e);
            }

            /// <summary>
            /// Center, start and end pairs are passed through in the control's order.
            /// </summary>
            public virtual void DynamicsArcByCenterCompleted(double centerX, double centerY, double startX, double startY, double endX, double endY)
            {
                DynamicsArcByCenterCompletedEventArgs e = new DynamicsArcByCenterCompletedEventArgs(centerX, centerY, startX, startY, endX, endY);
                parent.RaiseOnDynamicsArcByCenterCompleted(parent, e);
            }

            /// <summary>
            /// Start, end and point-on pairs are passed through in the control's order; this is the
            /// same order used by get_LastArcBy3PointsData.
            /// </summary>
            public virtual void DynamicsArcBy3PointsCompleted(double startX, double startY, double endX, double endY, double pointOnX, double pointOnY)
            {
                DynamicsArcBy3PointsCompletedEventArgs e = new DynamicsArcBy3PointsCompletedEventArgs(startX, startY, endX, endY, pointOnX, pointOnY);
                parent.RaiseOnDynamicsArcBy3PointsCompleted(parent, e);
            }

            /// <summary>
            /// Orientation is the only integer here; the rest are doubles.
            /// </summary>
            public virtual void DynamicsEllipseByCenterCompleted(double centerX, double centerY, double majorX, double majorY, double ratio, int orientation)
            {
                DynamicsEllipseByCenterCompletedEventArgs e = new DynamicsEllipseByCenterCompletedEventArgs(centerX, centerY, majorX, majorY, ratio, orientation);
                parent.RaiseOnDynamicsEllipseByCenterCompleted(parent, e);
            }

            /// <summary>
            /// pointsArray is by reference, so the control expects a possibly new value back. The
            /// callback copies it into the args, raises the event, then returns whatever the args
            /// hold.
            /// </summary>
            public virtual void DynamicsOpenCurveCompleted(int pointCount, ref object pointsArray)
            {
                // The args keep a reference to the same array object the control passed, not a
                // copy, so in-place edits to its elements also reach the control.
                DynamicsOpenCurveCompletedEventArgs e = new DynamicsOpenCurveCompletedEventArgs(pointCount, pointsArray);
                // Handlers run synchronously here; the control does not get its array back until
                // they finish.
                parent.RaiseOnDynamicsOpenCurveCompleted(parent, e);
                // Example: the control passes an array of 4 points; if a handler assigns a 6-point
                // array to e.pointsArray, the control receives the 6-point array. With no handler,
                // the original array goes back unchanged.
                pointsArray = e.pointsArray;
            }

            /// <summary>
            /// Same write-back scheme as the open-curve callback, for closed curves.
            /// </summary>
            public virtual void DynamicsClosedCurveCompleted(int pointCount, ref object pointsArray)
            {
                DynamicsClosedCurveCompletedEventArgs e = new DynamicsClosedCurveCompletedEventArgs(pointCount, pointsArray);
                parent.RaiseOnDynamicsClosedCurveCompleted(parent, e);
                // Whatever e.pointsArray holds after the handlers run is returned to the control.
                pointsArray = e.pointsArray;
            }

            /// <summary>
            /// The control sends its current validity flag by reference and reads the answer after
            /// this returns.
            /// </summary>
            public virtual void MoveLocateValidation(object graphic, ref bool bValid)
            {
                // The args start with the control's own value, so with no handler, or with
                // handlers that leave it alone, the control gets back what it sent.
                MoveLocateValidationEventArgs e = new MoveLocateValidationEventArgs(graphic, bValid);
                // Handlers can set e.bValid to accept or reject the graphic.
                parent.RaiseOnMoveLocateValidation(parent, e);
                // Example: the control sends true; a handler sets e.bValid to false; false is
                // written back here and the control sees the graphic rejected.
                bValid = e.bValid;
            }

            /// <summary>
            /// Pause validation reuses MoveLocateValidationEventArgs and the same
            /// read-raise-write-back order as move validation.
            /// </summary>
            public virtual void PauseLocateValidation(object graphic, ref bool bValid)
            {
                MoveLocateValidationEventArgs e = new MoveLocateValidationEventArgs(graphic, bValid);
                // Raises through the pause-specific raiser, so only PauseLocateValidation
                // subscribers are called.
                parent.RaiseOnPauseLocateValidation(parent, e);
                // The flag as the handlers left it is returned to the control.
                bValid = e.bValid;
            }

            /// <summary>
            /// The wheel callback has no button parameter; zDelta is passed through as the
            /// control's short value.
            /// </summary>
            public virtual void MouseWheel(short shift, double x, double y, double z, object	window, short	zDelta)
            {
                MouseWheelEventArgs e = new MouseWheelEventArgs(shift, x, y, z, window, zDelta);
                parent.RaiseOnMouseWheelEvent(parent, e);
            }

            /// <summary>
            /// The control passes nothing, so a new empty EventArgs is created for each
            /// notification.
            /// </summary>
            public virtual void DisplayHandles()
            {
                // A fresh EventArgs instance rather than EventArgs.Empty; handlers see an empty
                // object either way.
                System.EventArgs e = new System.EventArgs();
                parent.RaiseOnDisplayHandles(parent, e);
            }

            /// <summary>
            /// The graphic and locate point are passed by value; handler changes do not return to
            /// the control.
            /// </summary>
            public virtual void ObjectSelected(object graphic, double locatePointX, double locatePointY)
            {
                ObjectSelectedEventArgs e = new ObjectSelectedEventArgs(graphic, locatePointX, locatePointY);
                parent.RaiseOnObjectSelected(parent, e);
            }

            /// <summary>
            /// isValid is by reference; the args start with the control's value and the final
            /// e.isValid is written back.
            /// </summary>
            public virtual void BeforeHandleModified(object graphic, int handleId, ref bool isValid)
            {
                BeforeHandleModifiedEventArgs e = new BeforeHandleModifiedEventArgs(graphic, handleId, isValid);
                parent.RaiseOnBeforeHandleModified(parent, e);
                // Example: if the control sends true and a handler sets e.isValid to false, false
                // returns to the control before it applies the handle change.
                isValid = e.isValid;
            }

            /// <summary>
            /// Both graphic and handleId are by reference, so a handler can redirect the control to
            /// a different graphic or handle. The cursor point is input only.
            /// </summary>
            public virtual void LocateHandleOnInitialSelection(double cursorPointX, double cursorPointY, ref object graphic, ref int handleId)
            {
                LocateHandleOnInitialSelectionEventArgs e = new LocateHandleOnInitialSelectionEventArgs(cursorPointX, cursorPointY, graphic, handleId);
                parent.RaiseOnLocateHandleOnInitialSelection(parent, e);
                // The graphic is written back even when no handler ran; it is then the same object
                // the control sent.
                graphic = e.graphic;
                // Example: the control sends handle id 3; a handler sets e.handleId to 5; the
                // control continues with 5. Without a handler it gets 3 back.
                handleId = e.handleId;
            }

            /// <summary>
            /// Same write-back scheme as LocateHandleOnInitialSelection, raised through the
            /// LocateHandle event.
            /// </summary>
            public virtual void LocateHandle(double cursorPointX, double cursorPointY, ref object graphic, ref int handleId)
            {
                LocateHandleEventArgs e = new LocateHandleEventArgs(cursorPointX, cursorPointY, graphic, handleId);
                parent.RaiseOnLocateHandle(parent, e);
                // Graphic and handle id are returned in the same order they were received.
                graphic = e.graphic;
                handleId = e.handleId;
            }

            /// <summary>
            /// useDefault is by reference; the args start with the control's value and the final
            /// e.useDefault is returned.
            /// </summary>
            public virtual void UpdateHandleCursor(object graphic, int handleId, ref bool useDefault)
            {
                UpdateHandleCursorEventArgs e = new UpdateHandleCursorEventArgs(graphic, handleId, useDefault);
                parent.RaiseOnUpdateHandleCursor(parent, e);
                // If no handler changes e.useDefault, the control gets back the value it sent.
                useDefault = e.useDefault;
            }

            /// <summary>
            /// Data-less notification; a new EventArgs is raised through the parent.
            /// </summary>
            public virtual void SelectSetContentsModified()
            {
                System.EventArgs e = new System.EventArgs();
                parent.RaiseOnSelectSetContentsModified(parent, e);
            }

            /// <summary>
            /// Data-less notification; a new EventArgs is raised through the parent.
            /// </summary>
            public virtual void EraseHandles()
            {
                System.EventArgs e = new System.EventArgs();
                parent.RaiseOnEraseHandles(parent, e);
            }
        }
        #endregion Private Event Multicaster Class
    }
}
