/*
 * Hosts a COM picture-button gallery inside Windows Forms. Axsp3dButtonGalleryBtn derives from
 * AxHost and stores the control's dispatch interface in ocx when AxHost calls AttachInterfaces.
 * Every property and method checks that ocx is set and then forwards the call to it. Events travel
 * the other way: CreateSink connects an Axsp3dButtonGalleryBtnEventMulticaster to the control's
 * event connection point. Each multicaster method wraps the raw arguments in a small event class
 * and calls the host's internal Raise method, which invokes the delegates kept in the host's
 * private fields. Until AttachInterfaces has stored the interface, every member throws
 * InvalidActiveXStateException.
 */
namespace Valnovex.SP3D.Common2D.Interop.MacroControls.AxS2DControlsLib {
    
    
    /// <summary>
    /// Host control for the gallery. ClsidAttribute names the same class id that the constructor
    /// passes to AxHost, so the two GUID strings must stay identical.
    /// </summary>
    [System.ComponentModel.DesignTimeVisible(true)]
    [System.Windows.Forms.AxHost.ClsidAttribute("{8ef3326b-45cf-4bbf-bd9c-1e72a908d43d}")]
    public class Axsp3dButtonGalleryBtn : System.Windows.Forms.AxHost {
        
        /// <summary>
        /// Typed dispatch interface of the running control, assigned only in AttachInterfaces. It
        /// is null before the control is created or if the cast there fails, and every public
        /// member tests it first.
        /// </summary>
        private Valnovex.SP3D.Common2D.Interop.MacroControls.S2DControlsLib._Dsp3dButtonGalleryBtn ocx;
      
        /// <summary>
        /// Receives the control's COM callbacks and forwards them to this host. It is created in
        /// CreateSink and kept for as long as the connection exists.
        /// </summary>
        private Axsp3dButtonGalleryBtnEventMulticaster eventMulticaster;
      
        /// <summary>
        /// Connection to the control's event source. DetachSink disconnects it to stop event
        /// delivery, and it stays null if CreateSink failed before assigning it.
        /// </summary>
        private System.Windows.Forms.AxHost.ConnectionPointCookie cookie;
      
        /// <summary>
        /// Backing delegates for the five public events. The add and remove accessors replace them
        /// atomically, and the internal Raise methods read them.
        /// </summary>
        private _Dsp3dButtonGalleryBtnEvents_ButtonChangedEventHandler onButtonChanged;
      
        private _Dsp3dButtonGalleryBtnEvents_FocusChangedEventHandler onFocusChanged;
      
        private _Dsp3dButtonGalleryBtnEvents_MouseEnterEventHandler onMouseEnterEvent;
      
        private _Dsp3dButtonGalleryBtnEvents_MouseLeaveEventHandler onMouseLeaveEvent;
      
        private System.EventHandler onClickEvent;
      
        /// <summary>
        /// Passes the class id to AxHost so the base class can create the COM object. It also
        /// registers AboutBox as the about-box handler, which AxHost uses when an about box is
        /// requested.
        /// </summary>
        public Axsp3dButtonGalleryBtn() : 
                base("8ef3326b-45cf-4bbf-bd9c-1e72a908d43d") {
            this.SetAboutBoxDelegate(new System.Windows.Forms.AxHost.AboutBoxDelegate(this.AboutBox));
        }
      
        /// <summary>
        /// All wrappers below share one pattern. If ocx is null, they throw
        /// InvalidActiveXStateException naming the member and whether it was a get, set or method
        /// call. Otherwise they pass the value straight to the control. Hidden serialization stops
        /// the forms designer from writing these properties into generated code.
        /// </summary>
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [System.Runtime.InteropServices.DispIdAttribute(1)]
        public virtual bool ShowToolTip {
            get {
                if ((this.ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("ShowToolTip", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.ShowToolTip;
            }
            set {
                if ((this.ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("ShowToolTip", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.ShowToolTip = value;
            }
        }
        
        /// <summary>
        /// The count goes to the control unchanged. No range check happens here, so the control
        /// alone decides whether a negative or oversized value is accepted.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(2)]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public virtual int NumberOfButtons {
            get {
                if ((this.ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("NumberOfButtons", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.NumberOfButtons;
            }
            set {
                if ((this.ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("NumberOfButtons", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.NumberOfButtons = value;
            }
        }
        
        /// <summary>
        /// Forwarded exactly like NumberOfButtons, with no validation in the wrapper.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(3)]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public virtual int NumberOfColumns {
            get {
                if ((this.ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("NumberOfColumns", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.NumberOfColumns;
            }
            set {
                if ((this.ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("NumberOfColumns", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.NumberOfColumns = value;
            }
        }
        
        /// <summary>
        /// Selection index as held by the control, with no bounds check on set. Whether setting it
        /// makes the control fire ButtonChanged is decided by the control, not by this wrapper.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(4)]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public virtual int CurSel {
            get {
                if ((this.ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("CurSel", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.CurSel;
            }
            set {
                if ((this.ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("CurSel", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.CurSel = value;
            }
        }
        
        /// <summary>
        /// Bitmap dimensions are plain integers forwarded without validation or unit conversion, in
        /// both directions.
        /// </summary>
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [System.Runtime.InteropServices.DispIdAttribute(5)]
        public virtual int BitmapWidth {
            get {
                if ((this.ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("BitmapWidth", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.BitmapWidth;
            }
            set {
                if ((this.ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("BitmapWidth", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.BitmapWidth = value;
            }
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(6)]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public virtual int BitmapHeight {
            get {
                if ((this.ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("BitmapHeight", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.BitmapHeight;
            }
            set {
                if ((this.ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("BitmapHeight", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.BitmapHeight = value;
            }
        }
        
        /// <summary>
        /// Boolean flag stored by the control. The wrapper keeps no copy, so the getter always
        /// reads the control's current value.
        /// </summary>
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [System.Runtime.InteropServices.DispIdAttribute(20)]
        public virtual bool IsMouseActive {
            get {
                if ((this.ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("IsMouseActive", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.IsMouseActive;
            }
            set {
                if ((this.ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("IsMouseActive", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.IsMouseActive = value;
            }
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(21)]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public virtual bool ShowDropDownButton {
            get {
                if ((this.ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("ShowDropDownButton", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.ShowDropDownButton;
            }
            set {
                if ((this.ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("ShowDropDownButton", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.ShowDropDownButton = value;
            }
        }
        
        /// <summary>
        /// Uses the interop library's enumeration directly, so no conversion happens between the
        /// .NET and COM sides.
        /// </summary>
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [System.Runtime.InteropServices.DispIdAttribute(-520)]
        public virtual Valnovex.SP3D.Common2D.Interop.MacroControls.S2DControlsLib.AppearanceConstants Appearance {
            get {
                if ((this.ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("Appearance", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.Appearance;
            }
            set {
                if ((this.ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("Appearance", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.Appearance = value;
            }
        }
        
        /// <summary>
        /// Named with a Ctl prefix because AxHost already inherits BackColor from Control. This
        /// property reads and writes the control's own BackColor instead.
        /// </summary>
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [System.Runtime.InteropServices.DispIdAttribute(23)]
        [System.Runtime.InteropServices.ComAliasNameAttribute("System.UInt32")]
        public virtual System.Drawing.Color CtlBackColor {
            get {
                if ((this.ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("CtlBackColor", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                // The COM side stores an OLE colour as a UInt32, so the getter converts it into a
                // System.Drawing.Color through AxHost's helper.
                return ((System.Drawing.Color)(System.Windows.Forms.AxHost.GetColorFromOleColor(this.ocx.BackColor)));
            }
            set {
                if ((this.ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("CtlBackColor", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                // Converts back to an OLE colour, which keeps red in the low byte. For example,
                // Color.Red becomes 0x000000FF before it reaches the control.
                this.ocx.BackColor = System.Windows.Forms.AxHost.GetOleColorFromColor(value);
            }
        }
        
        /// <summary>
        /// Same OLE colour round trip as CtlBackColor, applied to the control's TranColor value.
        /// </summary>
        [System.Runtime.InteropServices.ComAliasNameAttribute("System.UInt32")]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [System.Runtime.InteropServices.DispIdAttribute(24)]
        public virtual System.Drawing.Color TranColor {
            get {
                if ((this.ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TranColor", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return ((System.Drawing.Color)(System.Windows.Forms.AxHost.GetColorFromOleColor(this.ocx.TranColor)));
            }
            set {
                if ((this.ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TranColor", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.TranColor = System.Windows.Forms.AxHost.GetOleColorFromColor(value);
            }
        }
        
        /// <summary>
        /// The Ctl prefix avoids a clash with Control.Enabled. Setting this changes the control's
        /// own Enabled property, not the host's inherited one.
        /// </summary>
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [System.Runtime.InteropServices.DispIdAttribute(25)]
        public virtual bool CtlEnabled {
            get {
                if ((this.ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("CtlEnabled", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.Enabled;
            }
            set {
                if ((this.ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("CtlEnabled", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.Enabled = value;
            }
        }
        
        /// <summary>
        /// Converts between a .NET Image and the control's StdPicture using AxHost's IPicture
        /// helpers. The getter turns the control's picture into an Image, and the setter turns the
        /// Image into an IPicture and casts it to StdPicture.
        /// </summary>
        [System.Runtime.InteropServices.ComAliasNameAttribute("stdole.StdPicture")]
        [System.Runtime.InteropServices.DispIdAttribute(26)]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public virtual System.Drawing.Image NoSelectionBitmap {
            get {
                if ((this.ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("NoSelectionBitmap", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return ((System.Drawing.Image)(System.Windows.Forms.AxHost.GetPictureFromIPicture(this.ocx.NoSelectionBitmap)));
            }
            set {
                if ((this.ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("NoSelectionBitmap", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.NoSelectionBitmap = ((stdole.StdPicture)(System.Windows.Forms.AxHost.GetIPictureFromPicture(value)));
            }
        }
        
        /// <summary>
        /// Subscription is lock-free: the loop reads the current delegate, builds a combined one,
        /// and stores it only if the field still holds what was read. If another thread changed the
        /// field in between, CompareExchange returns that newer value and the loop retries. For
        /// example, with A subscribed and two threads adding B and C at once, one swap fails, that
        /// thread rereads A+B and stores A+B+C, so neither addition is lost.
        /// </summary>
        public event _Dsp3dButtonGalleryBtnEvents_ButtonChangedEventHandler ButtonChanged {
            add {
      _Dsp3dButtonGalleryBtnEvents_ButtonChangedEventHandler dlg;
      _Dsp3dButtonGalleryBtnEvents_ButtonChangedEventHandler old;
      do {
          old = this.onButtonChanged;
          dlg = ((_Dsp3dButtonGalleryBtnEvents_ButtonChangedEventHandler)(System.Delegate.Combine(old, value)));
      } while ((System.Threading.Interlocked.CompareExchange(ref this.onButtonChanged, dlg, old) != old));
            }
            // Removal uses the same retry loop. Delegate.Remove drops the last matching entry,
            // removing a handler that was never added leaves the list as it was, and removing the
            // only handler sets the field to null.
            remove {
      _Dsp3dButtonGalleryBtnEvents_ButtonChangedEventHandler dlg;
      _Dsp3dButtonGalleryBtnEvents_ButtonChangedEventHandler old;
      do {
          old = this.onButtonChanged;
          dlg = ((_Dsp3dButtonGalleryBtnEvents_ButtonChangedEventHandler)(System.Delegate.Remove(old, value)));
      } while ((System.Threading.Interlocked.CompareExchange(ref this.onButtonChanged, dlg, old) != old));
            }
        }
        
        /// <summary>
        /// Same compare-and-swap subscription as ButtonChanged, applied to onFocusChanged.
        /// </summary>
        public event _Dsp3dButtonGalleryBtnEvents_FocusChangedEventHandler FocusChanged {
            add {
      _Dsp3dButtonGalleryBtnEvents_FocusChangedEventHandler dlg;
      _Dsp3dButtonGalleryBtnEvents_FocusChangedEventHandler old;
      do {
          old = this.onFocusChanged;
          dlg = ((_Dsp3dButtonGalleryBtnEvents_FocusChangedEventHandler)(System.Delegate.Combine(old, value)));
      } while ((System.Threading.Interlocked.CompareExchange(ref this.onFocusChanged, dlg, old) != old));
            }
            remove {
      _Dsp3dButtonGalleryBtnEvents_FocusChangedEventHandler dlg;
      _Dsp3dButtonGalleryBtnEvents_FocusChangedEventHandler old;
      do {
          old = this.onFocusChanged;
          dlg = ((_Dsp3dButtonGalleryBtnEvents_FocusChangedEventHandler)(System.Delegate.Remove(old, value)));
      } while ((System.Threading.Interlocked.CompareExchange(ref this.onFocusChanged, dlg, old) != old));
            }
        }
        
        /// <summary>
        /// Named MouseEnterEvent because Control already declares MouseEnter. The multicaster's
        /// MouseEnter callback is what feeds this event.
        /// </summary>
        public event _Dsp3dButtonGalleryBtnEvents_MouseEnterEventHandler MouseEnterEvent {
            add {
      _Dsp3dButtonGalleryBtnEvents_MouseEnterEventHandler dlg;
      _Dsp3dButtonGalleryBtnEvents_MouseEnterEventHandler old;
      do {
          old = this.onMouseEnterEvent;
          dlg = ((_Dsp3dButtonGalleryBtnEvents_MouseEnterEventHandler)(System.Delegate.Combine(old, value)));
      } while ((System.Threading.Interlocked.CompareExchange(ref this.onMouseEnterEvent, dlg, old) != old));
            }
            remove {
      _Dsp3dButtonGalleryBtnEvents_MouseEnterEventHandler dlg;
      _Dsp3dButtonGalleryBtnEvents_MouseEnterEventHandler old;
      do {
          old = this.onMouseEnterEvent;
          dlg = ((_Dsp3dButtonGalleryBtnEvents_MouseEnterEventHandler)(System.Delegate.Remove(old, value)));
      } while ((System.Threading.Interlocked.CompareExchange(ref this.onMouseEnterEvent, dlg, old) != old));
            }
        }
        
        /// <summary>
        /// Named MouseLeaveEvent to stay apart from Control.MouseLeave. It is fed by the
        /// multicaster's MouseLeave callback.
        /// </summary>
        public event _Dsp3dButtonGalleryBtnEvents_MouseLeaveEventHandler MouseLeaveEvent {
            add {
      _Dsp3dButtonGalleryBtnEvents_MouseLeaveEventHandler dlg;
      _Dsp3dButtonGalleryBtnEvents_MouseLeaveEventHandler old;
      do {
          old = this.onMouseLeaveEvent;
          dlg = ((_Dsp3dButtonGalleryBtnEvents_MouseLeaveEventHandler)(System.Delegate.Combine(old, value)));
      } while ((System.Threading.Interlocked.CompareExchange(ref this.onMouseLeaveEvent, dlg, old) != old));
            }
            remove {
      _Dsp3dButtonGalleryBtnEvents_MouseLeaveEventHandler dlg;
      _Dsp3dButtonGalleryBtnEvents_MouseLeaveEventHandler old;
      do {
          old = this.onMouseLeaveEvent;
          dlg = ((_Dsp3dButtonGalleryBtnEvents_MouseLeaveEventHandler)(System.Delegate.Remove(old, value)));
      } while ((System.Threading.Interlocked.CompareExchange(ref this.onMouseLeaveEvent, dlg, old) != old));
            }
        }
        
        /// <summary>
        /// Exposed as ClickEvent because Control.Click already exists. Its handlers receive a new,
        /// empty EventArgs, since the control's click callback carries no data.
        /// </summary>
        public event System.EventHandler ClickEvent {
            add {
      System.EventHandler dlg;
      System.EventHandler old;
      do {
          old = this.onClickEvent;
          dlg = ((System.EventHandler)(System.Delegate.Combine(old, value)));
      } while ((System.Threading.Interlocked.CompareExchange(ref this.onClickEvent, dlg, old) != old));
            }
            remove {
      System.EventHandler dlg;
      System.EventHandler old;
      do {
          old = this.onClickEvent;
          dlg = ((System.EventHandler)(System.Delegate.Remove(old, value)));
      } while ((System.Threading.Interlocked.CompareExchange(ref this.onClickEvent, dlg, old) != old));
            }
        }
        
        /// <summary>
        /// The bitmap argument goes to the control as an untyped object, with no Image-to-IPicture
        /// conversion like the one NoSelectionBitmap performs. The returned integer is whatever the
        /// control reports.
        /// </summary>
        public virtual int Add(object lpBitmap, string lpToolTip) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("Add", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.Add(lpBitmap, lpToolTip);
        }
        
        /// <summary>
        /// The position comes first, followed by the bitmap and tooltip. As with every index-taking
        /// method here, index checking is left to the control.
        /// </summary>
        public virtual int Insert(int nIndex, object lpBitmap, string lpToolTip) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("Insert", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.Insert(nIndex, lpBitmap, lpToolTip);
        }
        
        /// <summary>
        /// Returns the control's integer result unchanged. Any shift of later indices after a
        /// removal happens inside the control, not in this wrapper.
        /// </summary>
        public virtual int Remove(int nIndex) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("Remove", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.Remove(nIndex);
        }
        
        /// <summary>
        /// Passes an index, bitmap and tooltip through, with the bitmap again as a raw object. It
        /// returns the control's boolean result unchanged.
        /// </summary>
        public virtual bool SetAt(int nIndex, object lpBitmap, string lpToolTip) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SetAt", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.SetAt(nIndex, lpBitmap, lpToolTip);
        }
        
        /// <summary>
        /// Per-button state is set by index through the control and not cached. A later IsEnabled
        /// call always reflects what the control holds.
        /// </summary>
        public virtual void SetEnable(int nIndex, bool bEnabled) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SetEnable", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.SetEnable(nIndex, bEnabled);
        }
        
        /// <summary>
        /// Reads the enabled flag for one index from the control; an index outside its range is
        /// handled by the control.
        /// </summary>
        public virtual bool IsEnabled(int nIndex) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("IsEnabled", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.IsEnabled(nIndex);
        }
        
        /// <summary>
        /// Reads per-button visibility from the control. It is paired with SetVisible, which writes
        /// the same state.
        /// </summary>
        public virtual bool IsVisible(int nIndex) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("IsVisible", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.IsVisible(nIndex);
        }
        
        /// <summary>
        /// Sets visibility for one index. The wrapper does not relayout or resize anything itself.
        /// </summary>
        public virtual void SetVisible(int nIndex, bool bVisible) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SetVisible", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.SetVisible(nIndex, bVisible);
        }
        
        /// <summary>
        /// Asks the control whether the button at this index is selected, independently of reading
        /// CurSel.
        /// </summary>
        public virtual bool IsSelected(int nIndex) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("IsSelected", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.IsSelected(nIndex);
        }
        
        /// <summary>
        /// The control returns a StdPicture, which AxHost's helper turns into a .NET Image before
        /// it is handed to the caller.
        /// </summary>
        public virtual System.Drawing.Image GetBitmap(int nIndex) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetBitmap", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            stdole.StdPicture pRetVal = this.ocx.GetBitmap(nIndex);
            return ((System.Drawing.Image)(System.Windows.Forms.AxHost.GetPictureFromIPicture(pRetVal)));
        }
        
        /// <summary>
        /// Forwards to the control; the wrapper holds no button list of its own to clear.
        /// </summary>
        public virtual void RemoveAll() {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("RemoveAll", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.RemoveAll();
        }
        
        /// <summary>
        /// Asks the control to fit itself to its content. Any resulting size change comes from the
        /// control, not from this host.
        /// </summary>
        public virtual void SizeToContent() {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SizeToContent", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.SizeToContent();
        }
        
        /// <summary>
        /// Returns the control's tooltip string for the index without any conversion.
        /// </summary>
        public virtual string GetToolTip(int nIndex) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetToolTip", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.GetToolTip(nIndex);
        }
        
        /// <summary>
        /// Also registered in the constructor as the about-box delegate. If it is triggered before
        /// the control exists, it throws the same state exception as every other member.
        /// </summary>
        public virtual void AboutBox() {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AboutBox", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.AboutBox();
        }
      
        /// <summary>
        /// Wraps this host in a multicaster and connects it to the control's event interface
        /// through a connection-point cookie. It uses ocx, so it depends on AttachInterfaces having
        /// run first. Any failure is caught, leaving cookie unassigned and no events delivered.
        /// </summary>
        protected override void CreateSink() {
            try {
                this.eventMulticaster = new Axsp3dButtonGalleryBtnEventMulticaster(this);
                this.cookie = new System.Windows.Forms.AxHost.ConnectionPointCookie(this.ocx, this.eventMulticaster, typeof(Valnovex.SP3D.Common2D.Interop.MacroControls.S2DControlsLib._Dsp3dButtonGalleryBtnEvents));
            }
            catch (System.Exception ) {
            }
        }
      
        /// <summary>
        /// Disconnects the event connection. Every exception is caught, including the one raised
        /// when cookie was never assigned, so this method never throws.
        /// </summary>
        protected override void DetachSink() {
            try {
                this.cookie.Disconnect();
            }
            catch (System.Exception ) {
            }
        }
      
        /// <summary>
        /// Casts the object from GetOcx to the gallery's dispatch interface. If that fails, the
        /// exception is swallowed and ocx stays null, so every later member call throws
        /// InvalidActiveXStateException.
        /// </summary>
        protected override void AttachInterfaces() {
            try {
                this.ocx = ((Valnovex.SP3D.Common2D.Interop.MacroControls.S2DControlsLib._Dsp3dButtonGalleryBtn)(this.GetOcx()));
            }
            catch (System.Exception ) {
            }
        }
        
        /// <summary>
        /// Invoked by the multicaster when the control reports a change. Subscribers run only when
        /// at least one is registered, and the sender they see is whatever the multicaster passes,
        /// which is the host.
        /// </summary>
        internal void RaiseOnButtonChanged(object sender, _Dsp3dButtonGalleryBtnEvents_ButtonChangedEvent e) {
            if ((this.onButtonChanged != null)) {
                this.onButtonChanged(sender, e);
            }
        }
        
        /// <summary>
        /// Same guarded invoke as RaiseOnButtonChanged, applied to the focus-change delegate.
        /// </summary>
        internal void RaiseOnFocusChanged(object sender, _Dsp3dButtonGalleryBtnEvents_FocusChangedEvent e) {
            if ((this.onFocusChanged != null)) {
                this.onFocusChanged(sender, e);
            }
        }
        
        /// <summary>
        /// Raises MouseEnterEvent with the index the control reported.
        /// </summary>
        internal void RaiseOnMouseEnterEvent(object sender, _Dsp3dButtonGalleryBtnEvents_MouseEnterEvent e) {
            if ((this.onMouseEnterEvent != null)) {
                this.onMouseEnterEvent(sender, e);
            }
        }
        
        /// <summary>
        /// Raises MouseLeaveEvent with the index the control reported.
        /// </summary>
        internal void RaiseOnMouseLeaveEvent(object sender, _Dsp3dButtonGalleryBtnEvents_MouseLeaveEvent e) {
            if ((this.onMouseLeaveEvent != null)) {
                this.onMouseLeaveEvent(sender, e);
            }
        }
        
        /// <summary>
        /// Raises ClickEvent. When nobody subscribed, the call does nothing.
        /// </summary>
        internal void RaiseOnClickEvent(object sender, System.EventArgs e) {
            if ((this.onClickEvent != null)) {
                this.onClickEvent(sender, e);
            }
        }
    }
    
    /// <summary>
    /// Argument object for ButtonChanged. It holds the two indices the control passed, as public
    /// mutable fields in the same order.
    /// </summary>
    public class _Dsp3dButtonGalleryBtnEvents_ButtonChangedEvent {
        public int prevIndex;
        public int newIndex;
        public _Dsp3dButtonGalleryBtnEvents_ButtonChangedEvent(int prevIndex, int newIndex) {
            this.prevIndex = prevIndex;
            this.newIndex = newIndex;
        }
    }
    
    /// <summary>
    /// Argument object for FocusChanged, with the same previous-and-new index shape as the
    /// ButtonChanged arguments.
    /// </summary>
    public class _Dsp3dButtonGalleryBtnEvents_FocusChangedEvent {
        public int prevIndex;
        public int newIndex;
        public _Dsp3dButtonGalleryBtnEvents_FocusChangedEvent(int prevIndex, int newIndex) {
            this.prevIndex = prevIndex;
            this.newIndex = newIndex;
        }
    }
    
    /// <summary>
    /// Argument object carrying the single index reported with a mouse-enter callback.
    /// </summary>
    public class _Dsp3dButtonGalleryBtnEvents_MouseEnterEvent {
        public int nIndex;
        public _Dsp3dButtonGalleryBtnEvents_MouseEnterEvent(int nIndex) {
            this.nIndex = nIndex;
        }
    }
    
    /// <summary>
    /// Argument object carrying the single index reported with a mouse-leave callback.
    /// </summary>
    public class _Dsp3dButtonGalleryBtnEvents_MouseLeaveEvent {
        public int nIndex;
        public _Dsp3dButtonGalleryBtnEvents_MouseLeaveEvent(int nIndex) {
            this.nIndex = nIndex;
        }
    }
    
    /// <summary>
    /// Implements the control's event interface and turns each COM callback into a call on the
    /// owning host. ClassInterfaceType.None means COM sees only the implemented event interface,
    /// with no generated class interface.
    /// </summary>
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public class Axsp3dButtonGalleryBtnEventMulticaster : Valnovex.SP3D.Common2D.Interop.MacroControls.S2DControlsLib._Dsp3dButtonGalleryBtnEvents {
        /// <summary>
        /// Host that receives every forwarded event. It is set once in the constructor and never
        /// changed.
        /// </summary>
        private Axsp3dButtonGalleryBtn parent;
        public Axsp3dButtonGalleryBtnEventMulticaster(Axsp3dButtonGalleryBtn parent) {
            this.parent = parent;
        }
        
        /// <summary>
        /// Wraps both indices in an event object and raises it with the host, not this multicaster,
        /// as sender. For example, a change from 2 to 5 reaches handlers as e.prevIndex 2 and
        /// e.newIndex 5.
        /// </summary>
        public virtual void ButtonChanged(int prevIndex, int newIndex) {
            Valnovex.SP3D.Common2D.Interop.MacroControls.AxS2DControlsLib._Dsp3dButtonGalleryBtnEvents_ButtonChangedEvent e = new Valnovex.SP3D.Common2D.Interop.MacroControls.AxS2DControlsLib._Dsp3dButtonGalleryBtnEvents_ButtonChangedEvent(prevIndex, newIndex);
            this.parent.RaiseOnButtonChanged(parent, e);
        }
        
        /// <summary>
        /// Same wrapping as ButtonChanged, but routed to the host's focus-change event.
        /// </summary>
        public virtual void FocusChanged(int prevIndex, int newIndex) {
            Valnovex.SP3D.Common2D.Interop.MacroControls.AxS2DControlsLib._Dsp3dButtonGalleryBtnEvents_FocusChangedEvent e = new Valnovex.SP3D.Common2D.Interop.MacroControls.AxS2DControlsLib._Dsp3dButtonGalleryBtnEvents_FocusChangedEvent(prevIndex, newIndex);
            this.parent.RaiseOnFocusChanged(parent, e);
        }
        
        /// <summary>
        /// Wraps the index and raises the host's MouseEnterEvent, so subscribers never see
        /// Control.MouseEnter for these callbacks.
        /// </summary>
        public virtual void MouseEnter(int nIndex) {
            Valnovex.SP3D.Common2D.Interop.MacroControls.AxS2DControlsLib._Dsp3dButtonGalleryBtnEvents_MouseEnterEvent e = new Valnovex.SP3D.Common2D.Interop.MacroControls.AxS2DControlsLib._Dsp3dButtonGalleryBtnEvents_MouseEnterEvent(nIndex);
            this.parent.RaiseOnMouseEnterEvent(parent, e);
        }
        
        /// <summary>
        /// Wraps the index and raises the host's MouseLeaveEvent with the host as sender.
        /// </summary>
        public virtual void MouseLeave(int nIndex) {
            Valnovex.SP3D.Common2D.Interop.MacroControls.AxS2DControlsLib._Dsp3dButtonGalleryBtnEvents_MouseLeaveEvent e = new Valnovex.SP3D.Common2D.Interop.MacroControls.AxS2DControlsLib._Dsp3dButtonGalleryBtnEvents_MouseLeaveEvent(nIndex);
            this.parent.RaiseOnMouseLeaveEvent(parent, e);
        }

        /// <summary>
        /// The COM click callback has no parameters, so a fresh empty EventArgs is created each
        /// time and sent through RaiseOnClickEvent.
        /// </summary>
        public virtual void Click() {
            System.EventArgs e = new System.EventArgs();
            this.parent.RaiseOnClickEvent(parent, e);
        }
    }
}
