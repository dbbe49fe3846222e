/*
 * Wraps a native color drop-down control so Windows Forms code can host it. The constructor
 * registers the control's identity and about box. The AxHost base then calls AttachInterfaces,
 * which stores the control's COM interface in ocx. CreateSink then connects a multicaster to the
 * control's event source, and DetachSink disconnects it on teardown. Each property and method
 * forwards to ocx, converting between OLE color values and System.Drawing.Color where the
 * signature uses Color. Control-side events enter through the multicaster and are re-raised as
 * .NET events on the host control.
 */
namespace Valnovex.SP3D.Common2D.Interop.MacroControls.AxS2DControlsLib
{
    
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Runtime.InteropServices;
    using System.Security.Permissions;
    using System.Windows.Forms;

    using stdole;
    
    
    [DesignTimeVisibleAttribute(true)]
    [DefaultEvent("ColorChanged")]
    [AxHost.ClsidAttribute("{9c297880-d38d-4723-ba0e-ecf1d3191a31}")]
    public class Axsp3dColorComboBox : AxHost
    {
        
        /// <summary>
        /// Null until AttachInterfaces succeeds; every forwarding member except Font checks it
        /// first and throws InvalidActiveXStateException while it is null.
        /// </summary>
        private Valnovex.SP3D.Common2D.Interop.MacroControls.S2DControlsLib._Dsp3dColorComboBox ocx;
        
        /// <summary>
        /// Held in a field for as long as the connection exists, because it is the object the
        /// control calls back on when it fires ColorChanged or ColorNotFound.
        /// </summary>
        private Axsp3dColorComboBoxEventMulticaster eventMulticaster;

        /// <summary>
        /// Set by CreateSink and used only by DetachSink to undo the event connection.
        /// </summary>
        private global::System.Windows.Forms.AxHost.ConnectionPointCookie cookie;



        /// <summary>
        /// The DispId values name the member on the control's dispatch interface. Hidden
        /// serialization means the forms designer writes no code for these properties, so their
        /// values are not persisted in generated form code.
        /// </summary>
        [DispId(1)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool IsEnabled
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("IsEnabled", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.IsEnabled;
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("IsEnabled", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.IsEnabled = value;
            }
        }
        
        [DispId(2)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool NoneAllowed
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("NoneAllowed", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.NoneAllowed;
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("NoneAllowed", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.NoneAllowed = value;
            }
        }
		
        /// <summary>
        /// The -512 dispatch id is the standard OLE font property. Unlike the other properties,
        /// this one never throws when the control is absent.
        /// </summary>
        [DispId(-512)]
        [ComAliasName("stdole.StdFont")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [BrowsableAttribute(true)]
        public override global::System.Drawing.Font Font
        {
            get
            {
                // Before the control exists or while its properties are invalid, the getter falls
                // back to the managed font instead of throwing.
                if (((this.ocx != null) 
                            && this.PropsValid()))
                {
                    return AxHost.GetFontFromIFont(this.ocx.Font);
                }
                return base.Font;
            }
            set
            {
                // The managed font is stored first, so the host keeps the value even when the
                // control has not been created yet.
                base.Font = value;
                if ((this.ocx != null))
                {
                    // The font is converted to an OLE font object and pushed into the control, but
                    // only once ocx is attached.
                    this.ocx.Font = ((stdole.StdFont)(AxHost.GetIFontFromFont(value)));
                    
                }
            }
        }

        /// <summary>
        /// The control stores this value as a uint (see ComAliasName), and the accessors translate
        /// it. For example, a stored value of 0x000000FF is read back as Color red (255, 0, 0),
        /// because the lowest byte of an OLE color holds the red part.
        /// </summary>
        [DispId(3)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [ComAliasName("System.UInt32")]
        public virtual global::System.Drawing.Color CurrentColor
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("CurrentColor", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return AxHost.GetColorFromOleColor(ocx.CurrentColor);
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("CurrentColor", AxHost.ActiveXInvokeKind.PropertySet);
                }
                ocx.CurrentColor = AxHost.GetOleColorFromColor(value);
            }
        }
        
        [DispId(12)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool AutomaticAdd
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("AutomaticAdd", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.AutomaticAdd;
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("AutomaticAdd", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.AutomaticAdd = value;
            }
        }
        
        [DispId(13)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual string AppProgID
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("AppProgID", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.AppProgID;
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("AppProgID", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.AppProgID = value;
            }
        }
        
        [DispId(14)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual short Type
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("Type", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.Type;
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("Type", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.Type = value;
            }
        }

        public event _Dsp3dColorPickerComboBoxEvents_ColorChangedEventHandler ColorChanged;

        public event _Dsp3dColorPickerComboBoxEvents_ColorNotFoundEventHandler ColorNotFound;

		/// <summary>
		/// The identifier string passed here matches the ClsidAttribute on the class, and AxHost
		/// uses it to create the native control.
		/// </summary>
		public Axsp3dColorComboBox() : 
                base("9c297880-d38d-4723-ba0e-ecf1d3191a31")
        {
			// Registering AboutBox lets AxHost's about-box command reach the control through this
			// wrapper.
			SetAboutBoxDelegate(new AboutBoxDelegate(this.AboutBox));
        }
		
        /// <summary>
        /// newColor is passed to the control as a raw uint with no conversion, unlike CurrentColor,
        /// which converts from Color. The returned int comes straight from the control.
        /// </summary>
        public virtual int AddColor(uint newColor, string lpName)
        {
            if ((this.ocx == null))
            {
                throw new AxHost.InvalidActiveXStateException("AddColor", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.AddColor(newColor, lpName);
        }
        
        /// <summary>
        /// nIndex and the returned int are passed through unchanged, with no range check on this
        /// side.
        /// </summary>
        public virtual int DeleteColor(int nIndex)
        {
            if ((this.ocx == null))
            {
                throw new AxHost.InvalidActiveXStateException("DeleteColor", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.DeleteColor(nIndex);
        }
        
        public virtual int GetCount()
        {
            if ((this.ocx == null))
            {
                throw new AxHost.InvalidActiveXStateException("GetCount", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.GetCount();
        }
        
        /// <summary>
        /// The control's uint result for the given index is converted with the same OLE color
        /// translation that CurrentColor uses.
        /// </summary>
        public virtual global::System.Drawing.Color GetColorFromCB(int nIndex)
        {
            if ((this.ocx == null))
            {
                throw new AxHost.InvalidActiveXStateException("GetColorFromCB", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            uint pRetValue = this.ocx.GetColorFromCB(nIndex);
            return AxHost.GetColorFromOleColor(pRetValue);
        }
        
        public virtual void ResetContent()
        {
            if ((this.ocx == null))
            {
                throw new AxHost.InvalidActiveXStateException("ResetContent", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.ResetContent();
        }
        
        /// <summary>
        /// These three getters take no argument. Each returns the control's own int result without
        /// changing it.
        /// </summary>
        public virtual int GetRedValue()
        {
            if ((this.ocx == null))
            {
                throw new AxHost.InvalidActiveXStateException("GetRedValue", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.GetRedValue();
        }
        
        public virtual int GetGreenValue()
        {
            if ((this.ocx == null))
            {
                throw new AxHost.InvalidActiveXStateException("GetGreenValue", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.GetGreenValue();
        }
        
        public virtual int GetBlueValue()
        {
            if ((this.ocx == null))
            {
                throw new AxHost.InvalidActiveXStateException("GetBlueValue", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.GetBlueValue();
        }
        
        /// <summary>
        /// Also reached through the delegate set in the constructor, so it throws in the same way
        /// if ocx is missing.
        /// </summary>
        public virtual void AboutBox()
        {
            if ((this.ocx == null))
            {
                throw new AxHost.InvalidActiveXStateException("AboutBox", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.AboutBox();
        }

        /// <summary>
        /// Relies on ocx already being set by AttachInterfaces, because the connection point is
        /// looked up on that object. If setup throws, the exception is swallowed and no events are
        /// delivered.
        /// </summary>
        protected override void CreateSink()
        {
            try
            {
                this.eventMulticaster = new Axsp3dColorComboBoxEventMulticaster(this);
                // The third argument names the events interface the multicaster implements, and
                // the control's matching connection point calls into it.
                this.cookie = new AxHost.ConnectionPointCookie(this.ocx, this.eventMulticaster, typeof(Valnovex.SP3D.Common2D.Interop.MacroControls.S2DControlsLib._Dsp3dColorPickerComboBoxEvents));
            }
            catch (System.Exception)
            {
            }
        }
        
        protected override void DetachSink()
        {
            try
            {
                // Any exception here is swallowed. That includes the case where cookie was never
                // set because CreateSink failed.
                this.cookie.Disconnect();
            }
            catch (System.Exception)
            {
            }
        }
        
        protected override void AttachInterfaces()
        {
            try
            {
                // If the created object does not support the expected interface, the cast throws
                // and is swallowed. ocx then stays null, so the guarded members report
                // InvalidActiveXStateException rather than failing later.
                this.ocx = ((Valnovex.SP3D.Common2D.Interop.MacroControls.S2DControlsLib._Dsp3dColorComboBox)(this.GetOcx()));
            }
            catch (System.Exception)
            {
            }
        }
        
        //Called by the sink to raise the event
        internal void RaiseOnColorChanged(object sender, _Dsp3dColorPickerComboBoxEvents_ColorChangedEvent e)
        {
            // With no subscribers the event is simply dropped.
            if ((this.ColorChanged != null))
            {
                this.ColorChanged(sender, e);
            }
        }
        
        //Called by the sink to raise the event
        internal void RaiseOnColorNotFound(object sender, _Dsp3dColorPickerComboBoxEvents_ColorNotFoundEvent e)
        {
            if ((this.ColorNotFound != null))
            {
                this.ColorNotFound(sender, e);
            }
        }
    }
    
    /// <summary>
    /// Handlers receive the host control as sender, not the native object.
    /// </summary>
    public delegate void _Dsp3dColorPickerComboBoxEvents_ColorChangedEventHandler(object sender, _Dsp3dColorPickerComboBoxEvents_ColorChangedEvent e);
    
    public delegate void _Dsp3dColorPickerComboBoxEvents_ColorNotFoundEventHandler(object sender, _Dsp3dColorPickerComboBoxEvents_ColorNotFoundEvent e);

    /// <summary>
    /// newColor carries the control's raw uint unchanged. A handler wanting a Color must convert it
    /// itself, for example with ColorTranslator.FromOle.
    /// </summary>
    public class _Dsp3dColorPickerComboBoxEvents_ColorChangedEvent{
        
        public uint newColor;

        public _Dsp3dColorPickerComboBoxEvents_ColorChangedEvent(uint newColor)
        {
            this.newColor = newColor;
        }
    }

    /// <summary>
    /// Same shape as the ColorChanged argument, so it also carries the raw uint value.
    /// </summary>
    public class _Dsp3dColorPickerComboBoxEvents_ColorNotFoundEvent{
        
        public uint newColor;

        public _Dsp3dColorPickerComboBoxEvents_ColorNotFoundEvent(uint newColor)
        {
            this.newColor = newColor;
        }
    }

    /// <summary>
    /// ClassInterfaceType.None makes COM see only the implemented events interface, which is what
    /// the connection point needs.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    public class Axsp3dColorComboBoxEventMulticaster : global::Valnovex.SP3D.Common2D.Interop.MacroControls.S2DControlsLib._Dsp3dColorPickerComboBoxEvents
            {
        
        /// <summary>
        /// Set once in the constructor. Every callback goes to this control's raise methods.
        /// </summary>
        private Axsp3dColorComboBox parent;
        
        public Axsp3dColorComboBoxEventMulticaster(Axsp3dColorComboBox parent)
        {
            this.parent = parent;
        }
        
        //Fire Event ColorChanged() to the parent control.
        public virtual void ColorChanged(uint newColor)
        {
            _Dsp3dColorPickerComboBoxEvents_ColorChangedEvent e = new _Dsp3dColorPickerComboBoxEvents_ColorChangedEvent(newColor);
            // The parent control is passed as sender, so subscribers see the control they attached
            // to.
            this.parent.RaiseOnColorChanged(parent, e);
        }
        
        //Fire Event ColorNotFound() to the parent control.
        public virtual void ColorNotFound(uint newColor)
        {
            _Dsp3dColorPickerComboBoxEvents_ColorNotFoundEvent e = new _Dsp3dColorPickerComboBoxEvents_ColorNotFoundEvent(newColor);
            // Handled like ColorChanged: the value is wrapped without conversion and passed on to
            // the parent, which delivers it to subscribers if there are any.
            this.parent.RaiseOnColorNotFound(parent, e);
        }
    }
}
