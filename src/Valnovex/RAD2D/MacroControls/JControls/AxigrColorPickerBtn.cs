/*
 * Wraps an ActiveX colour-picker button in an AxHost so a Windows Forms application can use it as
 * an ordinary control. AxHost creates the OCX from the class ID. AttachInterfaces then stores the
 * OCX's interface in ocx, and CreateSink connects an event multicaster to the OCX's connection
 * point; DetachSink later disconnects it. Every property and method forwards to ocx and throws
 * InvalidActiveXStateException while ocx is still null, so none of them can be used before the OCX
 * exists. Events travel the other way: the OCX calls the multicaster, which builds an argument
 * object and calls the matching Raise method, which fires the public .NET event with the control
 * as sender.
 */
using Valnovex.RAD2D.Interop.MacroControls.JControls;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using stdole;

namespace Valnovex.RAD2D.MacroControls.JControls
{
	/// <summary>
	/// Summary description for AxigrColorPickerBtn.
	/// </summary>
	[DesignTimeVisible(true), AxHost.ClsidAttribute("{0f3d1d50-b8e9-11d6-814a-0050dac52f62}"), DefaultEvent("ColorChanged")]
	[EditorBrowsable(EditorBrowsableState.Never), Browsable(false)]
	public abstract class AxigrColorPickerBtn : AxHost
	{
		#region Private fields
		/// <summary>
		/// Interface on the live OCX. It stays null until AttachInterfaces succeeds, and every
		/// member checks it before forwarding a call.
		/// </summary>
		private _AlraraColorPickerBtn ocx = null;
		/// <summary>
		/// Receives the OCX's events. It is created in CreateSink and kept here for as long as the
		/// connection lasts.
		/// </summary>
		private AxigrColorPickerBtnEventMulticaster eventMulticaster = null;
		/// <summary>
		/// Connection handle returned when the multicaster is attached in CreateSink; DetachSink
		/// uses it to disconnect. It stays null if CreateSink fails.
		/// </summary>
		private ConnectionPointCookie cookie = null;
		#endregion

		#region Constructor & Destructor(?)

		// Create the wrapper, passing the OCX's CLSID to the parent AxHost
		public AxigrColorPickerBtn() : base("0f3d1d50-b8e9-11d6-814a-0050dac52f62") 
		{
			// Registers AboutBox with AxHost so the host's about-box request reaches the OCX; like
			// every forwarded call, it throws if the OCX has not been attached yet.
			SetAboutBoxDelegate(new AboutBoxDelegate(AboutBox));
		}
		#endregion

		#region Properties ...
		/// <summary>
		/// Hidden keeps the designer from writing this value into generated code, since reading it
		/// needs a live OCX; every property below carries the same attribute.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[DispId(1)]
		public virtual bool MoreAllowed 
		{
			get 
			{
				// A missing OCX interface is reported with InvalidActiveXStateException, naming
				// the property and whether a get or a set was attempted; all the properties below
				// follow this pattern.
				if (ocx == null) throw new InvalidActiveXStateException("MoreAllowed", ActiveXInvokeKind.PropertyGet);
				return ocx.MoreAllowed;
			}
			set 
			{
				if (ocx == null) throw new InvalidActiveXStateException("MoreAllowed", ActiveXInvokeKind.PropertySet);
				ocx.MoreAllowed = value;
			}
		}
		

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[DispId(2)]
		public virtual bool NoneAllowed 
		{
			get 
			{
				if (ocx == null) throw new InvalidActiveXStateException("NoneAllowed", ActiveXInvokeKind.PropertyGet);
				return ocx.NoneAllowed;
			}
			set 
			{
				if (ocx == null) throw new InvalidActiveXStateException("NoneAllowed", ActiveXInvokeKind.PropertySet);
				ocx.NoneAllowed = value;
			}
		}
		

		/// <summary>
		/// The OCX stores the colour as an unsigned OLE colour value. The getter and setter convert
		/// between that value and System.Drawing.Color with AxHost's OLE colour helpers, so .NET
		/// callers never handle the raw number here.
		/// </summary>
		[ComAliasName("System.UInt32")]
		[DispId(3)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual Color CurrentColor 
		{
			get
			{
				if (ocx == null) throw new InvalidActiveXStateException("CurrentColor", ActiveXInvokeKind.PropertyGet);
				return GetColorFromOleColor(ocx.CurrentColor);
			}
			set
			{
				if (ocx == null) throw new InvalidActiveXStateException("CurrentColor", ActiveXInvokeKind.PropertySet);
				ocx.CurrentColor = GetOleColorFromColor(value);
			}
		}
		

		[DispId(4)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[ComAliasName("stdole.StdPicture")]
		public virtual Image Bitmap 
		{
			get
			{
				if (ocx == null) throw new InvalidActiveXStateException("Bitmap", ActiveXInvokeKind.PropertyGet);
				return GetPictureFromIPicture(ocx.Bitmap);
			}
			set
			{
				if (ocx == null) throw new InvalidActiveXStateException("Bitmap", ActiveXInvokeKind.PropertySet);
				// AxHost's helper turns the Image into an OLE picture object, which is then cast
				// to the StdPicture type the OCX property expects; the getter uses
				// GetPictureFromIPicture for the reverse direction.
				object t_stdPictureSet = GetIPictureFromPicture(value);
				ocx.Bitmap = (stdole.StdPicture)t_stdPictureSet;
			}
		}
		

		[DispId(5)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[ComAliasName("stdole.StdPicture")]
		public virtual Image Mask 
		{
			get
			{
				if (ocx == null) throw new InvalidActiveXStateException("Mask", ActiveXInvokeKind.PropertyGet);
				return GetPictureFromIPicture(ocx.Mask);
			}
			set
			{
				if (ocx == null) throw new InvalidActiveXStateException("Mask", ActiveXInvokeKind.PropertySet);
				// Same conversion as Bitmap: the Image becomes an OLE picture and is cast to
				// StdPicture before the OCX receives it.
				object t_stdPictureSet = GetIPictureFromPicture(value);
				ocx.Mask = (stdole.StdPicture)t_stdPictureSet;
			}
		}
		

		[DispId(6)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual Int16 Type 
		{
			get
			{
				if (ocx == null) throw new InvalidActiveXStateException("Type", ActiveXInvokeKind.PropertyGet);
				return ocx.Type;
			}
			set
			{
				if (ocx == null) throw new InvalidActiveXStateException("Type", ActiveXInvokeKind.PropertySet);
				ocx.Type = value;
			}
		}
		

		/// <summary>
		/// Exposed as CtlSize rather than Size because the inherited Control.Size property already
		/// uses that name; both accessors read and write the OCX's Size.
		/// </summary>
		[DispId(7)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual Int16 CtlSize 
		{
			get
			{
				if (ocx == null) throw new InvalidActiveXStateException("CtlSize", ActiveXInvokeKind.PropertyGet);
				return ocx.Size;
			}
			set
			{
				if (ocx == null) throw new InvalidActiveXStateException("CtlSize", ActiveXInvokeKind.PropertySet);
				ocx.Size = value;
			}
		}
		

		[DispId(8)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual string CurrentColorString 
		{
			get
			{
				if (ocx == null) throw new InvalidActiveXStateException("CurrentColorString", ActiveXInvokeKind.PropertyGet);
				return ocx.CurrentColorString;
			}
			set
			{
				if (ocx == null) throw new InvalidActiveXStateException("CurrentColorString", ActiveXInvokeKind.PropertySet);
				ocx.CurrentColorString = value;
			}
		}
		

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[DispId(9)]
		public virtual bool IsEnabled 
		{
			get 
			{
				if (ocx == null) throw new InvalidActiveXStateException("IsEnabled", ActiveXInvokeKind.PropertyGet);
				return ocx.IsEnabled;
			}
			set 
			{
				if (ocx == null) throw new InvalidActiveXStateException("IsEnabled", ActiveXInvokeKind.PropertySet);
				ocx.IsEnabled = value;
			}
		}
		

		/// <summary>
		/// Hidden from the property grid; the value is passed to and from the OCX as a plain int,
		/// with no conversion.
		/// </summary>
		[Browsable(false)]
		[DispId(12)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[ComAliasName("System.Int32")]
		public virtual int hPal 
		{
			get
			{
				if (ocx == null) throw new InvalidActiveXStateException("hPal", ActiveXInvokeKind.PropertyGet);
				return ocx.hPal;
			}
			set
			{
				if (ocx == null) throw new InvalidActiveXStateException("hPal", ActiveXInvokeKind.PropertySet);
				ocx.hPal = value;
			}
		}
		

		[DispId(13)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual bool BlankAllowed 
		{
			get 
			{
				if (ocx == null) throw new InvalidActiveXStateException("BlankAllowed", ActiveXInvokeKind.PropertyGet);
				return ocx.BlankAllowed;
			}
			set 
			{
				if (ocx == null) throw new InvalidActiveXStateException("BlankAllowed", ActiveXInvokeKind.PropertySet);
				ocx.BlankAllowed = value;
			}
		}
		

		[DispId(17)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual bool AutomaticAdd 
		{
			get 
			{
				if (ocx == null) throw new InvalidActiveXStateException("AutomaticAdd", ActiveXInvokeKind.PropertyGet);
				return ocx.AutomaticAdd;
			}
			set 
			{
				if (ocx == null) throw new InvalidActiveXStateException("AutomaticAdd", ActiveXInvokeKind.PropertySet);
				ocx.AutomaticAdd = value;
			}
		}
		

		[DispId(18)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual string AppProgID 
		{
			get 
			{
				if (ocx == null) throw new InvalidActiveXStateException("AppProgID", ActiveXInvokeKind.PropertyGet);
				return ocx.AppProgID;
			}
			set 
			{
				if (ocx == null) throw new InvalidActiveXStateException("AppProgID", ActiveXInvokeKind.PropertySet);
				ocx.AppProgID = value;
			}
		}
		

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[DispId(19)]
		public virtual bool IsMouseActive 
		{
			get 
			{
				if (ocx == null) throw new InvalidActiveXStateException("IsMouseActive", ActiveXInvokeKind.PropertyGet);
				return ocx.IsMouseActive;
			}
			set 
			{
				if (ocx == null) throw new InvalidActiveXStateException("IsMouseActive", ActiveXInvokeKind.PropertySet);
				ocx.IsMouseActive = value;
			}
		}
		

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[DispId(20)]
		public virtual Int32 ColorWells 
		{
			get 
			{
				if (ocx == null) throw new InvalidActiveXStateException("ColorWells", ActiveXInvokeKind.PropertyGet);
				return ocx.ColorWells;
			}
			set 
			{
				if (ocx == null) throw new InvalidActiveXStateException("ColorWells", ActiveXInvokeKind.PropertySet);
				ocx.ColorWells = value;
			}
		}
		

		[DispId(21)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual Int32 Columns 
		{
			get 
			{
				if (ocx == null) throw new InvalidActiveXStateException("Columns", ActiveXInvokeKind.PropertyGet);
				return ocx.Columns;
			}
			set 
			{
				if (ocx == null) throw new InvalidActiveXStateException("Columns", ActiveXInvokeKind.PropertySet);
				ocx.Columns = value;
			}
		}
		

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[DispId(22)]
		public virtual bool AutoAdjustRows 
		{
			get 
			{
				if (ocx == null) throw new InvalidActiveXStateException("AutoAdjustRows", ActiveXInvokeKind.PropertyGet);
				return ocx.AutoAdjustRows;
			}
			set 
			{
				if (ocx == null) throw new InvalidActiveXStateException("AutoAdjustRows", ActiveXInvokeKind.PropertySet);
				ocx.AutoAdjustRows = value;
			}
		}
		

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[DispId(23)]
		public virtual Int32 AdjustOnNthRow 
		{
			get 
			{
				if (ocx == null) throw new InvalidActiveXStateException("AdjustOnNthRow", ActiveXInvokeKind.PropertyGet);
				return ocx.AdjustOnNthRow;
			}
			set 
			{
				if (ocx == null) throw new InvalidActiveXStateException("AdjustOnNthRow", ActiveXInvokeKind.PropertySet);
				ocx.AdjustOnNthRow = value;
			}
		}
		

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[DispId(24)]
		public virtual Int32 AdjustColumnBy 
		{
			get 
			{
				if (ocx == null) throw new InvalidActiveXStateException("AdjustColumnBy", ActiveXInvokeKind.PropertyGet);
				return ocx.AdjustColumnBy;
			}
			set 
			{
				if (ocx == null) throw new InvalidActiveXStateException("AdjustColumnBy", ActiveXInvokeKind.PropertySet);
				ocx.AdjustColumnBy = value;
			}
		}
		

		[DispId(25)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual bool AutoGrowPalette 
		{
			get 
			{
				if (ocx == null) throw new InvalidActiveXStateException("AutoGrowPalette", ActiveXInvokeKind.PropertyGet);
				return ocx.AutoGrowPalette;
			}
			set 
			{
				if (ocx == null) throw new InvalidActiveXStateException("AutoGrowPalette", ActiveXInvokeKind.PropertySet);
				ocx.AutoGrowPalette = value;
			}
		}
		

		[DispId(29)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual bool ClassicIcons 
		{
			get 
			{
				if (ocx == null) throw new InvalidActiveXStateException("ClassicIcons", ActiveXInvokeKind.PropertyGet);
				return ocx.ClassicIcons;
			}
			set 
			{
				if (ocx == null) throw new InvalidActiveXStateException("ClassicIcons", ActiveXInvokeKind.PropertySet);
				ocx.ClassicIcons = value;
			}
		}
		

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[DispId(30)]
		public virtual bool ColorIcons 
		{
			get 
			{
				if (ocx == null) throw new InvalidActiveXStateException("ColorIcons", ActiveXInvokeKind.PropertyGet);
				return ocx.ColorIcons;
			}
			set 
			{
				if (ocx == null) throw new InvalidActiveXStateException("ColorIcons", ActiveXInvokeKind.PropertySet);
				ocx.ColorIcons = value;
			}
		}
		

		[DispId(-520)] // DISPID_APPEARANCE
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual Valnovex.RAD2D.Interop.MacroControls.JControls.AppearanceConstants Appearance 
		{
			get 
			{
				if (ocx == null) throw new InvalidActiveXStateException("Appearance", ActiveXInvokeKind.PropertyGet);
				return ocx.Appearance;
			}
			set 
			{
				if (ocx == null) throw new InvalidActiveXStateException("Appearance", ActiveXInvokeKind.PropertySet);
				ocx.Appearance = value;
			}
		}      

		#endregion

 

		#region Events ...

		/// <summary>
		/// Named ClickEvent so it does not hide the Click event inherited from Control. It fires
		/// when the OCX calls the multicaster's Click, with plain EventArgs.
		/// </summary>
		public event EventHandler ClickEvent;

        /// <summary>
        /// Raised from the OCX's CClick call; handlers can set bCancel on the argument, and that
        /// value is passed back to the OCX.
        /// </summary>
        public event _AlraraColorPickerBtnEvents_CClickEventHandler CClick;

		/// <summary>
		/// Default event of the control, per the class attribute. Its argument carries the new
		/// colour as the OCX's raw uint value, not as a Color.
		/// </summary>
		public event _AlraraColorPickerBtnEvents_ColorChangedEventHandler ColorChanged;

		/// <summary>
		/// Carries a raw uint colour from the OCX, like ColorChanged; changes that handlers make to
		/// the argument are not returned to the OCX.
		/// </summary>
		public event _AlraraColorPickerBtnEvents_ColorNotFoundEventHandler ColorNotFound;

		#endregion

		#region Methods ...

		/// <summary>
		/// The methods below report a missing OCX as a MethodInvoke failure named after the method,
		/// then forward their arguments unchanged.
		/// </summary>
		public virtual void SizeToContent() 
		{
			if (ocx == null)
				throw new InvalidActiveXStateException("SizeToContent", ActiveXInvokeKind.MethodInvoke);
			ocx.SizeToContent();
		}

		/// <summary>
		/// Takes the colour as a raw uint, unlike CurrentColor, so callers pass the packed OLE
		/// value themselves instead of a Color; the name is forwarded with it.
		/// </summary>
		public virtual void AddColor(uint newColor, string lpName) 
		{
			if (ocx == null)
				throw new InvalidActiveXStateException("AddColor", ActiveXInvokeKind.MethodInvoke);
			ocx.AddColor(newColor, lpName);
		}

		public virtual int GetRedValue() 
		{
			if (ocx == null)
				throw new InvalidActiveXStateException("GetRedValue", ActiveXInvokeKind.MethodInvoke);
			return ocx.GetRedValue();
		}

		public virtual int GetGreenValue() 
		{
			if (ocx == null)
				throw new InvalidActiveXStateException("GetGreenValue", ActiveXInvokeKind.MethodInvoke);
			return ocx.GetGreenValue();
		}

		public virtual int GetBlueValue() 
		{
			if (ocx == null)
				throw new InvalidActiveXStateException("GetBlueValue", ActiveXInvokeKind.MethodInvoke);
			return ocx.GetBlueValue();
		}

        /// <summary>
        /// Protected, so only derived controls can remove a single custom colour; the raw uint
        /// colour is forwarded as given.
        /// </summary>
        protected virtual void RemoveCustomColor(uint color)
        {
            if (ocx == null)
                throw new InvalidActiveXStateException("RemoveCustomColor", ActiveXInvokeKind.MethodInvoke);
            ocx.RemoveCustomColor(color);
        }

		public virtual void ClearCustomColors() 
		{
			if (ocx == null)
				throw new InvalidActiveXStateException("ClearCustomColors", ActiveXInvokeKind.MethodInvoke);
			ocx.ClearCustomColors();
		}

		public virtual int IsColorInPicker(uint color) 
		{
			if (ocx == null)
				throw new InvalidActiveXStateException("IsColorInPicker", ActiveXInvokeKind.MethodInvoke);
			// The OCX's answer is returned as is; this wrapper gives the number no further meaning.
			return ocx.IsColorInPicker(color);
		}

		public virtual void AboutBox() 
		{
			if (ocx == null)
				throw new InvalidActiveXStateException("AboutBox", ActiveXInvokeKind.MethodInvoke);
			ocx.AboutBox();
		}

		#endregion
      
		#region "Initialization/Binding stuff"

		/// <summary>
		/// Create the AxHost's sink so that events can be forwarded on to the client of the AxHost class.
		/// </summary>
		protected override void CreateSink() 
		{
			try 
			{
				// The multicaster holds this control so it can call the internal Raise methods; it
				// must exist before the cookie can connect it.
				eventMulticaster = new AxigrColorPickerBtnEventMulticaster(this);
				// Connects the multicaster to the OCX's connection point for the event interface.
				// This needs ocx to be set, so it relies on AttachInterfaces having run first. Any
				// failure is caught and dropped, which leaves the events unconnected with no error
				// reported to the caller.
				cookie = new ConnectionPointCookie(ocx, eventMulticaster, typeof(_AlraraColorPickerBtnEvents));
			}
			catch (Exception) 
			{
			}
		}

		/// <summary>
		/// Unhook whatever sink we've attached to the connection point 
		/// </summary>
		protected override void DetachSink() 
		{
			try 
			{
				// Disconnects the event sink so the OCX stops calling the multicaster; if
				// CreateSink left cookie null, the resulting exception is caught here as well.
				cookie.Disconnect();
			}
			catch (Exception) 
			{
			}
		}

		/// <summary>
		/// Retrieve actual interface from the OCX object
		/// </summary>
		protected override void AttachInterfaces() 
		{
			try 
			{
				// The cast succeeds only if the OCX implements the expected interface. On any
				// exception ocx stays null, and every member of this class then throws
				// InvalidActiveXStateException.
				ocx = (_AlraraColorPickerBtn) GetOcx();
			}
			catch (Exception) 
			{
			}
		}

		#endregion

      
		#region Event implementation raising...

		internal void RaiseOnClickEvent(object sender, EventArgs e)
		{
			// Fires only when at least one handler is attached; with no handlers the OCX's event
			// is dropped.
			if (ClickEvent != null) ClickEvent(sender, e);
		}

        internal void RaiseOnCClick(object sender, _AlraraColorPickerBtnEvents_CClickEvent e)
        {
            // Handlers receive the same argument object that the multicaster reads back
            // afterwards, so the OCX sees a handler's change to bCancel.
            if (CClick != null) CClick(sender, e);
        }

		internal void RaiseOnColorChanged(object sender, _AlraraColorPickerBtnEvents_ColorChangedEvent e)
		{
			if (ColorChanged != null) ColorChanged(sender, e);
		}

		internal void RaiseOnColorNotFound(object sender, _AlraraColorPickerBtnEvents_ColorNotFoundEvent e)
		{
			if (ColorNotFound != null) ColorNotFound(sender, e);
		}

		#endregion
	}

    /// <summary>
    /// Argument for CClick. bCancel is a public field that the multicaster writes back into the
    /// OCX's ref parameter after all handlers have run.
    /// </summary>
    public class _AlraraColorPickerBtnEvents_CClickEvent
    {
        public bool bCancel;
        public _AlraraColorPickerBtnEvents_CClickEvent(bool bCancel)
        {
            this.bCancel = bCancel;
        }
    }

	/// <summary>
	/// Snapshot of the new colour as the OCX's raw uint; nothing written here goes back to the OCX.
	/// </summary>
	public class _AlraraColorPickerBtnEvents_ColorChangedEvent
	{
		public uint newColor;
		public _AlraraColorPickerBtnEvents_ColorChangedEvent(uint newColor)
		{
			this.newColor = newColor;
		}
	}

	/// <summary>
	/// Same shape as the ColorChanged argument; it holds the raw uint colour passed to
	/// ColorNotFound.
	/// </summary>
	public class _AlraraColorPickerBtnEvents_ColorNotFoundEvent
	{
		public uint newColor;
		public _AlraraColorPickerBtnEvents_ColorNotFoundEvent(uint newColor)
		{
			this.newColor = newColor;
		}
	}

	/// <summary>
	/// This class contains the event sink implementation for the wrapped OCX.
	/// An instance of this class is handed off to an AxHost, which creates a
	/// Connection Point sink to receive events from the OCX, and re-routes
	/// them out through the .NET event handler delegates interface.
	/// </summary>
	[ClassInterface(ClassInterfaceType.None)]
	internal class AxigrColorPickerBtnEventMulticaster : _AlraraColorPickerBtnEvents 
	{
		/// <summary>
		/// Control whose Raise methods receive every event. It is also passed as the sender, so
		/// handlers see the control rather than this sink.
		/// </summary>
		private AxigrColorPickerBtn parent;

		public AxigrColorPickerBtnEventMulticaster(AxigrColorPickerBtn parent) 
		{
			this.parent = parent;
		}

        public virtual void Click()
        {
            // A fresh EventArgs is built for each call because the OCX's Click carries no data.
            EventArgs e = new EventArgs();

            parent.RaiseOnClickEvent(parent, e);
        }

		public virtual void CClick(ref bool bCancel)
		{
            _AlraraColorPickerBtnEvents_CClickEvent e = new _AlraraColorPickerBtnEvents_CClickEvent(bCancel);

            parent.RaiseOnCClick(parent, e);

		    	// Writing the field back to the ref parameter is what returns the handlers'
		    	// decision to the OCX. For example, false comes in, a handler sets e.bCancel to
		    	// true, and the OCX receives true. Without this line, no handler could cancel.
		    	bCancel = e.bCancel;
		}
		
		public virtual void ColorChanged(uint newColor)
		{
			 // The raw uint is handed to handlers unconverted, so any conversion to a Color is
			 // left to them.
			 _AlraraColorPickerBtnEvents_ColorChangedEvent e = new _AlraraColorPickerBtnEvents_ColorChangedEvent(newColor);

			parent.RaiseOnColorChanged(parent, e);
		}

		public virtual void ColorNotFound(uint newColor)
		{
			// Built the same way as ColorChanged; no value flows back to the OCX.
			_AlraraColorPickerBtnEvents_ColorNotFoundEvent e = new _AlraraColorPickerBtnEvents_ColorNotFoundEvent(newColor);

			parent.RaiseOnColorNotFound(parent, e);
		}
	}
}
