/*
 * Wraps a COM style-picker control in an AxHost so Windows Forms code can use it as an ordinary
 * control. AttachInterfaces stores the control's dispatch interface in ocx. Every method and
 * property then checks ocx: it throws InvalidActiveXStateException while ocx is null, and
 * otherwise forwards the call unchanged. CreateSink connects an Axsp3dStyleBtnEventMulticaster to
 * the control's event interface, and that sink calls the internal Raise methods, which fire the
 * three public events. The handler fields are shared between the lock-free add/remove accessors
 * and those Raise methods.
 */
namespace Valnovex.SP3D.Common2D.Interop.MacroControls.AxS2DControlsLib
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Runtime.InteropServices;
    using System.Windows.Forms;

    /// <summary>
    /// The designer uses StyleChangedEvent as the default event. The class id here must match the
    /// string passed to the base constructor, so that AxHost creates the same COM class.
    /// </summary>
    [DefaultEvent("StyleChangedEvent"), AxHost.Clsid("{64cb1ae3-18b6-4eef-ab64-d7dda73e8461}"), DesignTimeVisible(true)]
    public class Axsp3dStyleBtn : AxHost
    {
        /// <summary>
        /// Dispatch interface of the hosted control. It is null until AttachInterfaces succeeds,
        /// and every wrapper member checks it before forwarding.
        /// </summary>
        private Valnovex.SP3D.Common2D.Interop.MacroControls.S2DControlsLib._Dsp3dStyleBtn ocx;
        /// <summary>
        /// Sink that receives the control's events and relays them to this wrapper; CreateSink
        /// creates it.
        /// </summary>
        private Axsp3dStyleBtnEventMulticaster eventMulticaster;
        /// <summary>
        /// Connection made when the sink is advised; DetachSink disconnects through it.
        /// </summary>
        private AxHost.ConnectionPointCookie cookie;
        /// <summary>
        /// Subscriber lists for the three public events. The accessors' compare-and-swap loops
        /// write them, and the Raise methods read them.
        /// </summary>
        private EventHandler clickEventHandler;
        private _Dsp3dStyleBtnEvents_CClickEventHandler cClickHandler;
        private _Dsp3dStyleBtnEvents_StyleChangedEventHandler styleChangedEventHandler;

        /// <summary>
        /// AxHost creates the COM control from this class id. Registering AboutBox lets the
        /// designer's About command reach the control's own about box.
        /// </summary>
        public Axsp3dStyleBtn() : base("64cb1ae3-18b6-4eef-ab64-d7dda73e8461")
        {
            base.SetAboutBoxDelegate(new AxHost.AboutBoxDelegate(this.AboutBox));
        }

        public virtual bool AddNoStyle()
        {
            // Every member uses this guard. A call made before the COM control is attached, or
            // after AttachInterfaces failed, throws InvalidActiveXStateException naming the member
            // and the kind of access, instead of a NullReferenceException.
            if (this.ocx == null)
            {
                throw new InvalidActiveXStateException("AddNoStyle", ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.AddNoStyle();
        }

        /// <summary>
        /// lpBitmap goes to the control as a plain object, without the picture conversion that the
        /// Bitmap property applies. The short result is whatever the control returns.
        /// </summary>
        public virtual short AddStyle(int nStyleID, object lpBitmap, string styleName)
        {
            if (this.ocx == null)
            {
                throw new InvalidActiveXStateException("AddStyle", ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.AddStyle(nStyleID, lpBitmap, styleName);
        }

        public virtual void AboutBox()
        {
            if (this.ocx == null)
            {
                throw new InvalidActiveXStateException("AboutBox", ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.AboutBox();
        }

        /// <summary>
        /// AxHost calls this once the COM object exists, and the cast to _Dsp3dStyleBtn is what
        /// makes ocx usable. If GetOcx or the cast throws, the exception is swallowed and ocx stays
        /// null, so later calls hit the InvalidActiveXStateException guard.
        /// </summary>
        protected override void AttachInterfaces()
        {
            try
            {
                this.ocx = (Valnovex.SP3D.Common2D.Interop.MacroControls.S2DControlsLib._Dsp3dStyleBtn) base.GetOcx();
            }
            catch
            {
            }
        }

        /// <summary>
        /// Takes a list position as a short, not a style ID; GetStyleIDFromLB maps a position to
        /// its ID.
        /// </summary>
        public virtual short DeleteStyle(short nIndex)
        {
            if (this.ocx == null)
            {
                throw new InvalidActiveXStateException("DeleteStyle", ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.DeleteStyle(nIndex);
        }

        /// <summary>
        /// Uses ocx, so it depends on AttachInterfaces having run first. The typeof argument
        /// selects the event interface that the multicaster implements. Any failure is swallowed,
        /// which leaves cookie unset, and then no events arrive.
        /// </summary>
        protected override void CreateSink()
        {
            try
            {
                this.eventMulticaster = new Axsp3dStyleBtnEventMulticaster(this);
                this.cookie = new AxHost.ConnectionPointCookie(this.ocx, this.eventMulticaster, typeof(Valnovex.SP3D.Common2D.Interop.MacroControls.S2DControlsLib._Dsp3dStyleBtnEvents));
            }
            catch
            {
            }
        }

        /// <summary>
        /// Undoes CreateSink by disconnecting the cookie. Any exception, including one from a
        /// cookie that CreateSink never set, is swallowed.
        /// </summary>
        protected override void DetachSink()
        {
            try
            {
                this.cookie.Disconnect();
            }
            catch
            {
            }
        }

        /// <summary>
        /// Raised for the control's plain click. It is named ClickEvent so that it does not hide
        /// the inherited Control.Click.
        /// </summary>
        public event EventHandler ClickEvent
        {
            add
            {
                EventHandler snapshot;
                EventHandler current = this.clickEventHandler;
                // Lock-free add: build a combined delegate from the snapshot, and store it only if
                // the field still holds that snapshot. If another thread changed the field first,
                // CompareExchange returns the newer value and the loop retries with it, so no
                // subscription is lost. Example: the field holds A, and two threads add B and C at
                // once. One swap wins, and the other sees A+B or A+C and retries, ending with
                // A+B+C.
                do
                {
                    snapshot = current;
                    EventHandler updated = (EventHandler) Delegate.Combine(snapshot, value);
                    current = System.Threading.Interlocked.CompareExchange<EventHandler>(ref this.clickEventHandler, updated, snapshot);
                }
                while (current != snapshot);
            }
            remove
            {
                EventHandler snapshot;
                EventHandler current = this.clickEventHandler;
                // The same loop using Delegate.Remove. Removing a handler that is not subscribed
                // leaves the list unchanged, and removing the last one sets the field to null.
                do
                {
                    snapshot = current;
                    EventHandler updated = (EventHandler) Delegate.Remove(snapshot, value);
                    current = System.Threading.Interlocked.CompareExchange<EventHandler>(ref this.clickEventHandler, updated, snapshot);
                }
                while (current != snapshot);
            }
        }

        /// <summary>
        /// Cancellable click. Handlers receive a _Dsp3dStyleBtnEvents_CClickEvent and may change
        /// its bCancel, which the multicaster writes back to the control.
        /// </summary>
        public event _Dsp3dStyleBtnEvents_CClickEventHandler CClick
        {
            add
            {
                _Dsp3dStyleBtnEvents_CClickEventHandler snapshot;
                _Dsp3dStyleBtnEvents_CClickEventHandler current = this.cClickHandler;
                do
                {
                    snapshot = current;
                    _Dsp3dStyleBtnEvents_CClickEventHandler updated = (_Dsp3dStyleBtnEvents_CClickEventHandler) Delegate.Combine(snapshot, value);
                    current = System.Threading.Interlocked.CompareExchange<_Dsp3dStyleBtnEvents_CClickEventHandler>(ref this.cClickHandler, updated, snapshot);
                }
                while (current != snapshot);
            }
            remove
            {
                _Dsp3dStyleBtnEvents_CClickEventHandler snapshot;
                _Dsp3dStyleBtnEvents_CClickEventHandler current = this.cClickHandler;
                do
                {
                    snapshot = current;
                    _Dsp3dStyleBtnEvents_CClickEventHandler updated = (_Dsp3dStyleBtnEvents_CClickEventHandler) Delegate.Remove(snapshot, value);
                    current = System.Threading.Interlocked.CompareExchange<_Dsp3dStyleBtnEvents_CClickEventHandler>(ref this.cClickHandler, updated, snapshot);
                }
                while (current != snapshot);
            }
        }

        public virtual short GetCount()
        {
            if (this.ocx == null)
            {
                throw new InvalidActiveXStateException("GetCount", ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.GetCount();
        }

        /// <summary>
        /// Name-to-ID lookup, the reverse of GetStyleNamebyID; both results come straight from the
        /// control.
        /// </summary>
        public virtual int GetStyleIDbyName(string styleName)
        {
            if (this.ocx == null)
            {
                throw new InvalidActiveXStateException("GetStyleIDbyName", ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.GetStyleIDbyName(styleName);
        }

        /// <summary>
        /// Maps a list position, the same short index that DeleteStyle and ReplaceStyle take, to
        /// the style ID stored there.
        /// </summary>
        public virtual int GetStyleIDFromLB(short nIndex)
        {
            if (this.ocx == null)
            {
                throw new InvalidActiveXStateException("GetStyleIDFromLB", ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.GetStyleIDFromLB(nIndex);
        }

        public virtual string GetStyleNamebyID(int styleID)
        {
            if (this.ocx == null)
            {
                throw new InvalidActiveXStateException("GetStyleNamebyID", ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.GetStyleNamebyID(styleID);
        }

        /// <summary>
        /// DispId ties the property to the control's dispatch member, and Hidden keeps the form
        /// designer from writing it into generated code.
        /// </summary>
        [DispId(2), ComAliasName("stdole.StdPicture"), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual System.Drawing.Image Bitmap
        {
            get
            {
                if (this.ocx == null)
                {
                    throw new InvalidActiveXStateException("Bitmap", ActiveXInvokeKind.PropertyGet);
                }
                // Converts the control's COM picture to a System.Drawing.Image on every read.
                return AxHost.GetPictureFromIPicture(this.ocx.Bitmap);
            }
            set
            {
                if (this.ocx == null)
                {
                    throw new InvalidActiveXStateException("Bitmap", ActiveXInvokeKind.PropertySet);
                }
                // The Image is converted to an IPicture and cast to StdPicture, the type the
                // control's property takes.
                this.ocx.Bitmap = (stdole.StdPicture) AxHost.GetIPictureFromPicture(value);
            }
        }

        /// <summary>
        /// Maps to the control's own Size member. A wrapper property named Size would hide the
        /// inherited Control.Size, which sets the host window's bounds.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), DispId(4)]
        public virtual short CtlSize
        {
            get
            {
                if (this.ocx == null)
                {
                    throw new InvalidActiveXStateException("CtlSize", ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.Size;
            }
            set
            {
                if (this.ocx == null)
                {
                    throw new InvalidActiveXStateException("CtlSize", ActiveXInvokeKind.PropertySet);
                }
                this.ocx.Size = value;
            }
        }

        /// <summary>
        /// Forwarded with no range check here, so out-of-range values are left to the control.
        /// </summary>
        [DispId(1), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual short CurrentStyle
        {
            get
            {
                if (this.ocx == null)
                {
                    throw new InvalidActiveXStateException("CurrentStyle", ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.CurrentStyle;
            }
            set
            {
                if (this.ocx == null)
                {
                    throw new InvalidActiveXStateException("CurrentStyle", ActiveXInvokeKind.PropertySet);
                }
                this.ocx.CurrentStyle = value;
            }
        }

        /// <summary>
        /// Uses the control library's own AppearanceConstants enum rather than a Windows Forms
        /// type, so values pass straight through.
        /// </summary>
        [DispId(-520), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual Valnovex.SP3D.Common2D.Interop.MacroControls.S2DControlsLib.AppearanceConstants Appearance
        {
            get
            {
                if (this.ocx == null)
                {
                    throw new InvalidActiveXStateException("Appearance", ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.Appearance;
            }
            set
            {
                if (this.ocx == null)
                {
                    throw new InvalidActiveXStateException("Appearance", ActiveXInvokeKind.PropertySet);
                }
                this.ocx.Appearance = value;
            }
        }

        /// <summary>
        /// A separate flag on the COM control. Nothing here ties it to Control.Enabled, so each
        /// must be set on its own.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), DispId(3)]
        public virtual bool IsEnabled
        {
            get
            {
                if (this.ocx == null)
                {
                    throw new InvalidActiveXStateException("IsEnabled", ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.IsEnabled;
            }
            set
            {
                if (this.ocx == null)
                {
                    throw new InvalidActiveXStateException("IsEnabled", ActiveXInvokeKind.PropertySet);
                }
                this.ocx.IsEnabled = value;
            }
        }

        [DispId(14), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool IsMouseActive
        {
            get
            {
                if (this.ocx == null)
                {
                    throw new InvalidActiveXStateException("IsMouseActive", ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.IsMouseActive;
            }
            set
            {
                if (this.ocx == null)
                {
                    throw new InvalidActiveXStateException("IsMouseActive", ActiveXInvokeKind.PropertySet);
                }
                this.ocx.IsMouseActive = value;
            }
        }

        /// <summary>
        /// Overwrites the entry at list position nIndex with a new ID, picture and name. As in
        /// AddStyle, lpBitmap goes to the control as a raw object.
        /// </summary>
        public virtual bool ReplaceStyle(short nIndex, int nStyleID, object lpBitmap, string styleName)
        {
            if (this.ocx == null)
            {
                throw new InvalidActiveXStateException("ReplaceStyle", ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.ReplaceStyle(nIndex, nStyleID, lpBitmap, styleName);
        }

        /// <summary>
        /// Handlers receive the new style ID in the event object's styleID field.
        /// </summary>
        public event _Dsp3dStyleBtnEvents_StyleChangedEventHandler StyleChangedEvent
        {
            add
            {
                _Dsp3dStyleBtnEvents_StyleChangedEventHandler snapshot;
                _Dsp3dStyleBtnEvents_StyleChangedEventHandler current = this.styleChangedEventHandler;
                do
                {
                    snapshot = current;
                    _Dsp3dStyleBtnEvents_StyleChangedEventHandler updated = (_Dsp3dStyleBtnEvents_StyleChangedEventHandler) Delegate.Combine(snapshot, value);
                    current = System.Threading.Interlocked.CompareExchange<_Dsp3dStyleBtnEvents_StyleChangedEventHandler>(ref this.styleChangedEventHandler, updated, snapshot);
                }
                while (current != snapshot);
            }
            remove
            {
                _Dsp3dStyleBtnEvents_StyleChangedEventHandler snapshot;
                _Dsp3dStyleBtnEvents_StyleChangedEventHandler current = this.styleChangedEventHandler;
                do
                {
                    snapshot = current;
                    _Dsp3dStyleBtnEvents_StyleChangedEventHandler updated = (_Dsp3dStyleBtnEvents_StyleChangedEventHandler) Delegate.Remove(snapshot, value);
                    current = System.Threading.Interlocked.CompareExchange<_Dsp3dStyleBtnEvents_StyleChangedEventHandler>(ref this.styleChangedEventHandler, updated, snapshot);
                }
                while (current != snapshot);
            }
        }

        public virtual void SizeToContent()
        {
            if (this.ocx == null)
            {
                throw new InvalidActiveXStateException("SizeToContent", ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.SizeToContent();
        }

        /// <summary>
        /// Called only by the multicaster, which passes the wrapper itself as sender. With no
        /// subscribers the event is dropped.
        /// </summary>
        internal void RaiseOnClickEvent(object sender, EventArgs e)
        {
            if (this.clickEventHandler != null)
            {
                this.clickEventHandler(sender, e);
            }
        }

        /// <summary>
        /// Handlers run synchronously, so any bCancel they set is already on e when the multicaster
        /// reads it back.
        /// </summary>
        internal void RaiseOnCClick(object sender, _Dsp3dStyleBtnEvents_CClickEvent e)
        {
            if (this.cClickHandler != null)
            {
                this.cClickHandler(sender, e);
            }
        }

        internal void RaiseOnStyleChangedEvent(object sender, _Dsp3dStyleBtnEvents_StyleChangedEvent e)
        {
            if (this.styleChangedEventHandler != null)
            {
                this.styleChangedEventHandler(sender, e);
            }
        }
    }
}
