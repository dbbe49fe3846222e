/*
 * Wraps the command ActiveX control in a Windows Forms AxHost so managed code can read and set its
 * properties, call its undo and about-box methods, and subscribe to its events. AttachInterfaces
 * stores the control's dispatch interface in ocx. CreateSink then connects an
 * AxigCommandEventMulticaster to the control's event connection point, and DetachSink breaks that
 * connection through the saved cookie. Every property and method forwards to ocx and throws
 * InvalidActiveXStateException while ocx is null. COM events reach the multicaster, which wraps
 * the arguments, calls the matching internal RaiseOn method, and copies any ref value a handler
 * changed back to the component.
 */
using System;
using System.ComponentModel;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using Valnovex.RAD2D.Interop.MacroControls.I2dcmctl;

namespace Valnovex.RAD2D.Interop.MacroControls.AxI2Dcmctl
{
    /// <summary>
    /// The CLSID here and the string passed to the base constructor name the same COM class.
    /// DefaultEvent makes Activate the handler a designer creates on double-click.
    /// </summary>
    [AxHost.ClsidAttribute("{2fe1fd43-76fd-11d1-9f64-080036944303}")]
    [DesignTimeVisible(true)]
    [DefaultEvent("Activate")]
    public class AxigCommand : AxHost
    {
        /// <summary>
        /// Set only by AttachInterfaces. It stays null before that call or when the cast there
        /// fails, which is why every member below checks it first.
        /// </summary>
        private _DCommand ocx;
        /// <summary>
        /// Keeps the sink object created in CreateSink referenced while the connection exists.
        /// </summary>
        private AxigCommandEventMulticaster eventMulticaster;
        /// <summary>
        /// Token for the connection made in CreateSink. DetachSink disconnects through it.
        /// </summary>
        private ConnectionPointCookie cookie;
        /// <summary>
        /// Backing delegates for the public events, one per event. Each is null while nobody
        /// subscribes and is changed only by the compare-and-swap loops in the add and remove
        /// accessors.
        /// </summary>
        private EventHandler ActivateEvent;
        private EventHandler DeactivateEvent;
        private EventHandler TerminateEvent;
        private _DCommandEvents_KeyDownEventHandler KeyDownEventEvent;
        private _DCommandEvents_KeyPressEventHandler KeyPressEventEvent;
        private _DCommandEvents_KeyUpEventHandler KeyUpEventEvent;
        private _DCommandEvents_IdleEventHandler IdleEvent;
        private EventHandler InitializeEvent;

        /// <summary>
        /// Creates the host for the COM class given by the CLSID string and registers AboutBox as
        /// the host's about-box handler.
        /// </summary>
        public AxigCommand()
            : base("2fe1fd43-76fd-11d1-9f64-080036944303")
        {
            SetAboutBoxDelegate(new AboutBoxDelegate(AboutBox));
        }
      
        /// <summary>
        /// DispId 1 matches the interface. Hidden serialization keeps the designer from writing
        /// this value into generated code, so it is set only at run time once the control exists.
        /// </summary>
        [DispId(1)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual object Application
        {
            get
            {
                // ocx is null until AttachInterfaces succeeds. Touching the property before then
                // throws InvalidActiveXStateException, which names the property and says whether
                // it was a get or a set.
                if (this.ocx == null)
                {
                    throw new InvalidActiveXStateException("Application", ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.Application;
            }

            set
            {
                if (this.ocx == null)
                {
                    throw new InvalidActiveXStateException("Application", ActiveXInvokeKind.PropertySet);
                }
                this.ocx.Application = value;
            }
        }

        /// <summary>
        /// The interface marshals this object as IDispatch in both directions, so the value passed
        /// in must be a dispatch object.
        /// </summary>
        [DispId(2)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual object Command
        {
            get
            {
                if (this.ocx == null)
                {
                    throw new InvalidActiveXStateException("Command", ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.Command;
            }

            set
            {
                if (this.ocx == null)
                {
                    throw new InvalidActiveXStateException("Command", ActiveXInvokeKind.PropertySet);
                }
                this.ocx.Command = value;
            }
        }

        /// <summary>
        /// Read/write flag on the component. The wrapper adds nothing beyond the null check.
        /// </summary>
        [DispId(3)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool Done
        {
            get
            {
                if (this.ocx == null)
                {
                    throw new InvalidActiveXStateException("Done", ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.Done;
            }

            set
            {
                if (this.ocx == null)
                {
                    throw new InvalidActiveXStateException("Done", ActiveXInvokeKind.PropertySet);
                }
                this.ocx.Done = value;
            }
        }

        /// <summary>
        /// Carries a window handle as a 32-bit int, exactly as the interface declares it. No
        /// conversion to IntPtr happens here.
        /// </summary>
        [DispId(4)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual int hWndForm
        {
            get
            {
                if (this.ocx == null)
                {
                    throw new InvalidActiveXStateException("hWndForm", ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.hWndForm;
            }

            set
            {
                if (this.ocx == null)
                {
                    throw new InvalidActiveXStateException("hWndForm", ActiveXInvokeKind.PropertySet);
                }
                this.ocx.hWndForm = value;
            }
        }

        /// <summary>
        /// Normally igCommandContinue (0) or igCommandTerminate (1). The wrapper passes any value
        /// through unchecked.
        /// </summary>
        [DispId(5)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual I2dcmctl.CommandConstants OnEditOwnerChange
        {
            get
            {
                if (this.ocx == null)
                {
                    throw new InvalidActiveXStateException("OnEditOwnerChange", ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.OnEditOwnerChange;
            }

            set
            {
                if (this.ocx == null)
                {
                    throw new InvalidActiveXStateException("OnEditOwnerChange", ActiveXInvokeKind.PropertySet);
                }
                this.ocx.OnEditOwnerChange = value;
            }
        }

        /// <summary>
        /// Uses the same CommandConstants pair as OnEditOwnerChange, through its own DispId 6.
        /// </summary>
        [DispId(6)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual I2dcmctl.CommandConstants OnEnvironmentChange
        {
            get
            {
                if (this.ocx == null)
                {
                    throw new InvalidActiveXStateException("OnEnvironmentChange", ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.OnEnvironmentChange;
            }

            set
            {
                if (this.ocx == null)
                {
                    throw new InvalidActiveXStateException("OnEnvironmentChange", ActiveXInvokeKind.PropertySet);
                }
                this.ocx.OnEnvironmentChange = value;
            }
        }

        /// <summary>
        /// The interface marshals this string as a BSTR in both directions.
        /// </summary>
        [DispId(7)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual string CmdLineArgs
        {
            get
            {
                if (this.ocx == null)
                {
                    throw new InvalidActiveXStateException("CmdLineArgs", ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.CmdLineArgs;
            }

            set
            {
                if (this.ocx == null)
                {
                    throw new InvalidActiveXStateException("CmdLineArgs", ActiveXInvokeKind.PropertySet);
                }
                this.ocx.CmdLineArgs = value;
            }
        }

        /// <summary>
        /// DispIds 8 and 9 belong to BeginUndoTransaction and EndUndoTransaction, so this property
        /// uses 10.
        /// </summary>
        [DispId(10)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool CommandControlsUndo
        {
            get
            {
                if (this.ocx == null)
                {
                    throw new InvalidActiveXStateException("CommandControlsUndo", ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.CommandControlsUndo;
            }

            set
            {
                if (this.ocx == null)
                {
                    throw new InvalidActiveXStateException("CommandControlsUndo", ActiveXInvokeKind.PropertySet);
                }
                this.ocx.CommandControlsUndo = value;
            }
        }

        /// <summary>
        /// Adds handlers without a lock. Each pass reads the field, builds the combined delegate,
        /// and CompareExchange stores it only if the field still holds what was read; otherwise the
        /// loop retries. Example: threads A and B both read null and A stores first. B's exchange
        /// then returns A's handler, so B rereads it and stores A+B.
        /// </summary>
        public event EventHandler Activate
        {
            add
            {
                 EventHandler oldHandler;
                 EventHandler currentHandler;
                do
                {
                    oldHandler = this.ActivateEvent;
                    EventHandler newHandler = (EventHandler)Delegate.Combine(oldHandler, value);
                    currentHandler = Interlocked.CompareExchange(ref this.ActivateEvent, newHandler, oldHandler);
                }
                while ((object)currentHandler != (object)oldHandler);
            }

            // Delegate.Remove drops the last matching occurrence of value. Removing a handler
            // never added leaves the field unchanged, and removing the only one sets it back to
            // null.
            remove
            {
                 EventHandler oldHandler;
                 EventHandler currentHandler;
                do
                {
                    oldHandler = this.ActivateEvent;
                    EventHandler newHandler = (EventHandler)Delegate.Remove(oldHandler, value);
                    currentHandler = Interlocked.CompareExchange(ref this.ActivateEvent, newHandler, oldHandler);
                }
                while ((object)currentHandler != (object)oldHandler);
            }
        }

        /// <summary>
        /// Same compare-and-swap pattern as Activate, on DeactivateEvent.
        /// </summary>
        public event EventHandler Deactivate
        {
            add
            {
                 EventHandler oldHandler;
                 EventHandler currentHandler;
                do
                {
                    oldHandler = this.DeactivateEvent;
                    EventHandler newHandler = (EventHandler)Delegate.Combine(oldHandler, value);
                    currentHandler = Interlocked.CompareExchange(ref this.DeactivateEvent, newHandler, oldHandler);
                }
                while ((object)currentHandler != (object)oldHandler);
            }

            remove
            {
                 EventHandler oldHandler;
                 EventHandler currentHandler;
                do
                {
                    oldHandler = this.DeactivateEvent;
                    EventHandler newHandler = (EventHandler)Delegate.Remove(oldHandler, value);
                    currentHandler = Interlocked.CompareExchange(ref this.DeactivateEvent, newHandler, oldHandler);
                }
                while ((object)currentHandler != (object)oldHandler);
            }
        }

        /// <summary>
        /// Same pattern, on TerminateEvent.
        /// </summary>
        public event EventHandler Terminate
        {
            add
            {
                 EventHandler oldHandler;
                 EventHandler currentHandler;
                do
                {
                    oldHandler = this.TerminateEvent;
                    EventHandler newHandler = (EventHandler)Delegate.Combine(oldHandler, value);
                    currentHandler = Interlocked.CompareExchange(ref this.TerminateEvent, newHandler, oldHandler);
                }
                while ((object)currentHandler != (object)oldHandler);
            }

            remove
            {
                 EventHandler oldHandler;
                 EventHandler currentHandler;
                do
                {
                    oldHandler = this.TerminateEvent;
                    EventHandler newHandler = (EventHandler)Delegate.Remove(oldHandler, value);
                    currentHandler = Interlocked.CompareExchange(ref this.TerminateEvent, newHandler, oldHandler);
                }
                while ((object)currentHandler != (object)oldHandler);
            }
        }

        /// <summary>
        /// Subscribers receive a _DCommandEvents_KeyDownEvent whose keyCode they may change before
        /// it returns to the component.
        /// </summary>
        public event _DCommandEvents_KeyDownEventHandler KeyDownEvent
        {
            add
            {
                 _DCommandEvents_KeyDownEventHandler oldHandler;
                 _DCommandEvents_KeyDownEventHandler currentHandler;
                do
                {
                    oldHandler = this.KeyDownEventEvent;
                    _DCommandEvents_KeyDownEventHandler newHandler = (_DCommandEvents_KeyDownEventHandler)Delegate.Combine(oldHandler, value);
                    currentHandler = Interlocked.CompareExchange(ref this.KeyDownEventEvent, newHandler, oldHandler);
                }
                while ((object)currentHandler != (object)oldHandler);
            }

            remove
            {
                 _DCommandEvents_KeyDownEventHandler oldHandler;
                 _DCommandEvents_KeyDownEventHandler currentHandler;
                do
                {
                    oldHandler = this.KeyDownEventEvent;
                    _DCommandEvents_KeyDownEventHandler newHandler = (_DCommandEvents_KeyDownEventHandler)Delegate.Remove(oldHandler, value);
                    currentHandler = Interlocked.CompareExchange(ref this.KeyDownEventEvent, newHandler, oldHandler);
                }
                while ((object)currentHandler != (object)oldHandler);
            }
        }

        /// <summary>
        /// Same pattern, on KeyPressEventEvent. Handlers may change keyAscii.
        /// </summary>
        public event _DCommandEvents_KeyPressEventHandler KeyPressEvent
        {
            add
            {
                 _DCommandEvents_KeyPressEventHandler oldHandler;
                 _DCommandEvents_KeyPressEventHandler currentHandler;
                do
                {
                    oldHandler = this.KeyPressEventEvent;
                    _DCommandEvents_KeyPressEventHandler newHandler = (_DCommandEvents_KeyPressEventHandler)Delegate.Combine(oldHandler, value);
                    currentHandler = Interlocked.CompareExchange(ref this.KeyPressEventEvent, newHandler, oldHandler);
                }
                while ((object)currentHandler != (object)oldHandler);
            }

            remove
            {
                 _DCommandEvents_KeyPressEventHandler oldHandler;
                 _DCommandEvents_KeyPressEventHandler currentHandler;
                do
                {
                    oldHandler = this.KeyPressEventEvent;
                    _DCommandEvents_KeyPressEventHandler newHandler = (_DCommandEvents_KeyPressEventHandler)Delegate.Remove(oldHandler, value);
                    currentHandler = Interlocked.CompareExchange(ref this.KeyPressEventEvent, newHandler, oldHandler);
                }
                while ((object)currentHandler != (object)oldHandler);
            }
        }

        /// <summary>
        /// Same pattern as KeyDownEvent, on KeyUpEventEvent.
        /// </summary>
        public event _DCommandEvents_KeyUpEventHandler KeyUpEvent
        {
            add
            {
                 _DCommandEvents_KeyUpEventHandler oldHandler;
                 _DCommandEvents_KeyUpEventHandler currentHandler;
                do
                {
                    oldHandler = this.KeyUpEventEvent;
                    _DCommandEvents_KeyUpEventHandler newHandler = (_DCommandEvents_KeyUpEventHandler)Delegate.Combine(oldHandler, value);
                    currentHandler = Interlocked.CompareExchange(ref this.KeyUpEventEvent, newHandler, oldHandler);
                }
                while ((object)currentHandler != (object)oldHandler);
            }

            remove
            {
                 _DCommandEvents_KeyUpEventHandler oldHandler;
                 _DCommandEvents_KeyUpEventHandler currentHandler;
                do
                {
                    oldHandler = this.KeyUpEventEvent;
                    _DCommandEvents_KeyUpEventHandler newHandler = (_DCommandEvents_KeyUpEventHandler)Delegate.Remove(oldHandler, value);
                    currentHandler = Interlocked.CompareExchange(ref this.KeyUpEventEvent, newHandler, oldHandler);
                }
                while ((object)currentHandler != (object)oldHandler);
            }
        }

        /// <summary>
        /// Same pattern, on IdleEvent. Handlers may change the more flag.
        /// </summary>
        public event _DCommandEvents_IdleEventHandler Idle
        {
            add
            {
                 _DCommandEvents_IdleEventHandler oldHandler;
                 _DCommandEvents_IdleEventHandler currentHandler;
                do
                {
                    oldHandler = this.IdleEvent;
                    _DCommandEvents_IdleEventHandler newHandler = (_DCommandEvents_IdleEventHandler)Delegate.Combine(oldHandler, value);
                    currentHandler = Interlocked.CompareExchange(ref this.IdleEvent, newHandler, oldHandler);
                }
                while ((object)currentHandler != (object)oldHandler);
            }

            remove
            {
                 _DCommandEvents_IdleEventHandler oldHandler;
                 _DCommandEvents_IdleEventHandler currentHandler;
                do
                {
                    oldHandler = this.IdleEvent;
                    _DCommandEvents_IdleEventHandler newHandler = (_DCommandEvents_IdleEventHandler)Delegate.Remove(oldHandler, value);
                    currentHandler = Interlocked.CompareExchange(ref this.IdleEvent, newHandler, oldHandler);
                }
                while ((object)currentHandler != (object)oldHandler);
            }
        }

        /// <summary>
        /// Same pattern, on InitializeEvent.
        /// </summary>
        public event EventHandler Initialize
        {
            add
            {
                 EventHandler oldHandler;
                 EventHandler currentHandler;
                do
                {
                    oldHandler = this.InitializeEvent;
                    EventHandler newHandler = (EventHandler)Delegate.Combine(oldHandler, value);
                    currentHandler = Interlocked.CompareExchange(ref this.InitializeEvent, newHandler, oldHandler);
                }
                while ((object)currentHandler != (object)oldHandler);
            }

            remove
            {
                 EventHandler oldHandler;
                 EventHandler currentHandler;
                do
                {
                    oldHandler = this.InitializeEvent;
                    EventHandler newHandler = (EventHandler)Delegate.Remove(oldHandler, value);
                    currentHandler = Interlocked.CompareExchange(ref this.InitializeEvent, newHandler, oldHandler);
                }
                while ((object)currentHandler != (object)oldHandler);
            }
        }

        /// <summary>
        /// Starts a named undo transaction on the component. The name is sent as a BSTR.
        /// </summary>
        public virtual void BeginUndoTransaction(string transactionName)
        {
            if (this.ocx == null)
            {
                throw new InvalidActiveXStateException("BeginUndoTransaction", ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.BeginUndoTransaction(transactionName);
        }

        /// <summary>
        /// Ends the transaction without a SaveTransaction argument. The call goes through
        /// reflection on _DCommand with Missing.Value, which COM interop sends as an omitted
        /// optional argument. Because MethodInfo.Invoke is used, an error from the component
        /// arrives wrapped in TargetInvocationException, unlike the direct calls elsewhere in this
        /// class.
        /// </summary>
        public virtual void EndUndoTransaction()
        {
            if (this.ocx == null)
            {
                throw new InvalidActiveXStateException("EndUndoTransaction", ActiveXInvokeKind.MethodInvoke);
            }
            object[] paramsArray = new object[1];
            paramsArray[0] = Missing.Value;
            object[] tempRef_paramsArray = paramsArray;
            Type type = typeof(_DCommand);
            // The interface declares a single EndUndoTransaction, so looking it up by name alone
            // finds it without ambiguity.
            System.Reflection.MethodInfo methodInfo = type.GetMethod("EndUndoTransaction");
            methodInfo.Invoke(this.ocx, tempRef_paramsArray);
        }

        /// <summary>
        /// The interface marshals saveTransaction as a VARIANT, so any boxed value is accepted
        /// here.
        /// </summary>
        virtual public void EndUndoTransaction(object saveTransaction)
        {
            if (this.ocx == null)
            {
                throw new InvalidActiveXStateException("EndUndoTransaction", ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.EndUndoTransaction(saveTransaction);
        }
        /// <summary>
        /// Shows the component's about box, DispId -552. The delegate registered in the constructor
        /// reaches it as well.
        /// </summary>
        virtual public void AboutBox()
        {
            if (this.ocx == null)
            {
                throw new InvalidActiveXStateException("AboutBox", ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.AboutBox();
        }
        /// <summary>
        /// Connects the sink to the component's _DCommandEvents connection point. It reads ocx, so
        /// AttachInterfaces must have set it first. Any failure is caught and leaves no connection,
        /// so subscribers are never called.
        /// </summary>
        protected override void CreateSink()
        {
            try
            {
                this.eventMulticaster = new AxigCommandEventMulticaster(this);
                this.cookie = new ConnectionPointCookie(this.ocx, this.eventMulticaster, typeof(_DCommandEvents));
            }
            catch (Exception)
            {
            }

        }

        /// <summary>
        /// Breaks the connection through the cookie saved by CreateSink. Any exception while
        /// disconnecting is caught and ignored.
        /// </summary>
        protected override void DetachSink()
        {
            try
            {
                this.cookie.Disconnect();
            }
            catch (Exception)
            {
            }

        }

        /// <summary>
        /// If the cast fails, the exception is swallowed and ocx stays null, and from then on every
        /// property and method throws InvalidActiveXStateException.
        /// </summary>
        protected override void AttachInterfaces()
        {
            try
            {
                this.ocx = (_DCommand)this.GetOcx();
            }
            catch (Exception)
            {
            }

        }

        /// <summary>
        /// Called by the multicaster when the component fires Activate. Invokes the handlers in
        /// subscription order and does nothing when none are attached. An exception from one
        /// handler stops the rest and propagates back to the multicaster's caller.
        /// </summary>
        internal void RaiseOnActivate(object sender, EventArgs e)
        {
            if (ActivateEvent != null)
                ((EventHandler)ActivateEvent).Invoke(sender, e);
        }

        /// <summary>
        /// Same dispatch as RaiseOnActivate, for Deactivate.
        /// </summary>
        internal void RaiseOnDeactivate(object sender, EventArgs e)
        {
            if (DeactivateEvent != null)
                ((EventHandler)DeactivateEvent).Invoke(sender, e);
        }

        /// <summary>
        /// Same dispatch, for Terminate.
        /// </summary>
        internal void RaiseOnTerminate(object sender, EventArgs e)
        {
            if (TerminateEvent != null)
                ((EventHandler)TerminateEvent).Invoke(sender, e);
        }

        /// <summary>
        /// All handlers share one event object. A change one handler makes to e.keyCode is seen by
        /// the next and is finally copied back to the component by the multicaster.
        /// </summary>
        internal void RaiseOnKeyDownEvent(object sender, _DCommandEvents_KeyDownEvent e)
        {
            if (KeyDownEventEvent != null)
                ((_DCommandEvents_KeyDownEventHandler)KeyDownEventEvent).Invoke(sender, e);
        }

        /// <summary>
        /// Handlers share e, so the last value written to keyAscii is the one returned to the
        /// component.
        /// </summary>
        internal void RaiseOnKeyPressEvent(object sender, _DCommandEvents_KeyPressEvent e)
        {
            if (KeyPressEventEvent != null)
                ((_DCommandEvents_KeyPressEventHandler)KeyPressEventEvent).Invoke(sender, e);
        }

        /// <summary>
        /// Same shared-object rule as RaiseOnKeyDownEvent.
        /// </summary>
        internal void RaiseOnKeyUpEvent(object sender, _DCommandEvents_KeyUpEvent e)
        {
            if (KeyUpEventEvent != null)
                ((_DCommandEvents_KeyUpEventHandler)KeyUpEventEvent).Invoke(sender, e);
        }

        /// <summary>
        /// The last value any handler leaves in e.more is the one returned to the component.
        /// </summary>
        internal void RaiseOnIdle(object sender, _DCommandEvents_IdleEvent e)
        {
            if (IdleEvent != null)
                ((_DCommandEvents_IdleEventHandler)IdleEvent).Invoke(sender, e);
        }

        /// <summary>
        /// Same dispatch, for Initialize.
        /// </summary>
        internal void RaiseOnInitialize(object sender, EventArgs e)
        {
            if (InitializeEvent != null)
                ((EventHandler)InitializeEvent).Invoke(sender, e);
        }
    }
    /// <summary>
    /// Handler signature for KeyDownEvent. The argument object is mutable so handlers can hand a
    /// new key code back.
    /// </summary>
    public delegate void _DCommandEvents_KeyDownEventHandler(object sender, _DCommandEvents_KeyDownEvent e);

    public delegate void _DCommandEvents_KeyPressEventHandler(object sender, _DCommandEvents_KeyPressEvent e);

    public delegate void _DCommandEvents_KeyUpEventHandler(object sender, _DCommandEvents_KeyUpEvent e);

    public delegate void _DCommandEvents_IdleEventHandler(object sender, _DCommandEvents_IdleEvent e);


    /// <summary>
    /// Argument object for KeyDownEvent. keyCode is copied back to the component after the handlers
    /// run; shift is input only.
    /// </summary>
    public class _DCommandEvents_KeyDownEvent
    {
        public short keyCode;
        public short shift;

        public _DCommandEvents_KeyDownEvent(short keyCode, short shift)
        {
            this.keyCode = keyCode;
            this.shift = shift;
        }
    }

    /// <summary>
    /// keyAscii is copied back after the handlers run, so setting it changes the value the
    /// component gets through its ref parameter.
    /// </summary>
    public class _DCommandEvents_KeyPressEvent
    {
        public short keyAscii;

        public _DCommandEvents_KeyPressEvent(short keyAscii)
        {
            this.keyAscii = keyAscii;
        }
    }

    /// <summary>
    /// Argument object for KeyUpEvent. keyCode is copied back as in KeyDown; shift is input only.
    /// </summary>
    public class _DCommandEvents_KeyUpEvent
    {
        public short keyCode;
        public short shift;

        public _DCommandEvents_KeyUpEvent(short keyCode, short shift)
        {
            this.keyCode = keyCode;
            this.shift = shift;
        }
    }

    /// <summary>
    /// count is input only. more is copied back to the component's ref parameter after the handlers
    /// return.
    /// </summary>
    public class _DCommandEvents_IdleEvent
    {
        public int count;
        public bool more;

        public _DCommandEvents_IdleEvent(int count, bool more)
        {
            this.count = count;
            this.more = more;
        }
    }

    /// <summary>
    /// Receives the component's event calls. ClassInterfaceType.None keeps a class interface from
    /// being generated, so COM reaches the object through _DCommandEvents.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    public class AxigCommandEventMulticaster : _DCommandEvents
    {
        /// <summary>
        /// Each event passes this parent, not the multicaster, as the sender.
        /// </summary>
        private AxigCommand parent;

        public AxigCommandEventMulticaster(AxigCommand parent)
        {
            this.parent = parent;
        }

        /// <summary>
        /// Each parameterless event is raised with a fresh EventArgs.
        /// </summary>
        virtual public void Activate()
        {
            EventArgs e = new EventArgs();
            this.parent.RaiseOnActivate(this.parent, e);
        }

        virtual public void Deactivate()
        {
            EventArgs e = new EventArgs();
            this.parent.RaiseOnDeactivate(this.parent, e);
        }

        virtual public void Terminate()
        {
            EventArgs e = new EventArgs();
            this.parent.RaiseOnTerminate(this.parent, e);
        }

        /// <summary>
        /// Copies keyCode into an event object, raises it, then writes e.keyCode back through the
        /// ref parameter. For example, a handler that sets keyCode to 0 leaves the component's
        /// variable at 0 after the call.
        /// </summary>
        virtual public void KeyDown(ref short keyCode, short shift)
        {
            _DCommandEvents_KeyDownEvent e = new _DCommandEvents_KeyDownEvent(keyCode, shift);
            this.parent.RaiseOnKeyDownEvent(this.parent, e);
            keyCode = e.keyCode;
        }

        /// <summary>
        /// Same copy-in, raise, copy-back sequence as KeyDown, for keyAscii.
        /// </summary>
        virtual public void KeyPress(ref short keyAscii)
        {
            _DCommandEvents_KeyPressEvent e = new _DCommandEvents_KeyPressEvent(keyAscii);
            this.parent.RaiseOnKeyPressEvent(this.parent, e);
            keyAscii = e.keyAscii;
        }

        /// <summary>
        /// Same as KeyDown, for key release.
        /// </summary>
        virtual public void KeyUp(ref short keyCode, short shift)
        {
            _DCommandEvents_KeyUpEvent e = new _DCommandEvents_KeyUpEvent(keyCode, shift);
            this.parent.RaiseOnKeyUpEvent(this.parent, e);
            keyCode = e.keyCode;
        }

        /// <summary>
        /// Example: count 3 and more false arrive. If a handler sets e.more to true, the
        /// component's More is true when this call returns.
        /// </summary>
        virtual public void Idle(int count, ref bool more)
        {
            _DCommandEvents_IdleEvent e = new _DCommandEvents_IdleEvent(count, more);
            this.parent.RaiseOnIdle(this.parent, e);
            more = e.more;
        }

        /// <summary>
        /// Raises Initialize on the parent with empty arguments.
        /// </summary>
        virtual public void Initialize()
        {
            EventArgs e = new EventArgs();
            this.parent.RaiseOnInitialize(this.parent, e);
        }
    }
}
