/*
 * Hosts a native ActiveX colour-picker button in Windows Forms through AxHost. Every property and
 * method is forwarded to the native interface held in ocx, and the control's events come back as
 * .NET events. AttachInterfaces fetches ocx from the running control. CreateSink then connects an
 * Axsp3dColorPickerBtnEventMulticaster to the control's event interface, so native Click, CClick,
 * ColorChanged and ColorNotFound calls arrive as Raise calls on the wrapper. Every member checks
 * ocx first and throws InvalidActiveXStateException while it is null, so nothing here works until
 * the native control exists. Colours cross the boundary as raw uint values, except CurrentColor,
 * which converts to and from System.Drawing.Color.
 */
namespace Valnovex.SP3D.Common2D.Interop.MacroControls.AxS2DControlsLib
{
	/// <summary>
	/// The class id here and the string passed to the base constructor name the same COM class, so
	/// the two must stay identical.
	/// </summary>
	[global::System.Windows.Forms.AxHost.ClsidAttribute("{7b7be358-88a3-48ad-a385-95583e5aac88}")]
	[global::System.ComponentModel.DefaultEventAttribute("ColorChanged")]
	[global::System.ComponentModel.DesignTimeVisibleAttribute(true)]
	public class Axsp3dColorPickerBtn : global::System.Windows.Forms.AxHost
	{
		
		/// <summary>
		/// Native dispatch interface of the hosted control, set only by AttachInterfaces. It stays
		/// null until then, or for good if the cast there fails, and every member below checks it
		/// before use.
		/// </summary>
		private global::Valnovex.SP3D.Common2D.Interop.MacroControls.S2DControlsLib._Dsp3dColorPickerBtn ocx;
		
		/// <summary>
		/// Sink handed to the native control in CreateSink; it turns native event calls into calls
		/// on this class's Raise methods.
		/// </summary>
		private Axsp3dColorPickerBtnEventMulticaster eventMulticaster;
		
		/// <summary>
		/// Connection to the native event source, made in CreateSink and broken in DetachSink
		/// through Disconnect.
		/// </summary>
		private global::System.Windows.Forms.AxHost.ConnectionPointCookie cookie;
		
		/// <summary>
		/// Delegate list behind ClickEvent, read by RaiseOnClickEvent; null while there are no
		/// subscribers.
		/// </summary>
		private global::System.EventHandler clickEventHandler;
		
		/// <summary>
		/// Delegate list behind CClick, read by RaiseOnCClick.
		/// </summary>
		private _Dsp3dColorPickerBtnEvents_CClickEventHandler cClickHandler;
		
		/// <summary>
		/// Delegate list behind ColorChanged, read by RaiseOnColorChanged.
		/// </summary>
		private _Dsp3dColorPickerBtnEvents_ColorChangedEventHandler colorChangedHandler;

		/// <summary>
		/// Delegate list behind ColorNotFound, read by RaiseOnColorNotFound.
		/// </summary>
		private _Dsp3dColorPickerBtnEvents_ColorNotFoundEventHandler colorNotFoundHandler;
		
		/// <summary>
		/// Passes the class id to AxHost, which creates the native control from it. Also registers
		/// AboutBox as the about-box delegate so the designer can offer it.
		/// </summary>
		public Axsp3dColorPickerBtn() : 
				base("7b7be358-88a3-48ad-a385-95583e5aac88")
		{
			SetAboutBoxDelegate(new global::System.Windows.Forms.AxHost.AboutBoxDelegate(this.AboutBox));
		}
		
		/// <summary>
		/// Like every property in this class, the getter and setter forward straight to the ocx
		/// member of the same name. While ocx is null they throw InvalidActiveXStateException,
		/// tagged PropertyGet or PropertySet. Hidden serialization keeps the designer from writing
		/// the value into form setup code, so these settings must be assigned in code once the
		/// native control exists.
		/// </summary>
		[global::System.Runtime.InteropServices.DispIdAttribute(1)]
		[global::System.ComponentModel.DesignerSerializationVisibilityAttribute(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
		public virtual bool MoreAllowed
		{
			get
			{
				if ((this.ocx == null))
				{
					throw new global::System.Windows.Forms.AxHost.InvalidActiveXStateException("MoreAllowed", global::System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
				}
				return this.ocx.MoreAllowed;
			}
			set
			{
				if ((this.ocx == null))
				{
					throw new global::System.Windows.Forms.AxHost.InvalidActiveXStateException("MoreAllowed", global::System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
				}
				this.ocx.MoreAllowed = value;
			}
		}
		
		[global::System.ComponentModel.DesignerSerializationVisibilityAttribute(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
		[global::System.Runtime.InteropServices.DispIdAttribute(2)]
		public virtual bool NoneAllowed
		{
			get
			{
				if ((this.ocx == null))
				{
					throw new global::System.Windows.Forms.AxHost.InvalidActiveXStateException("NoneAllowed", global::System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
				}
				return this.ocx.NoneAllowed;
			}
			set
			{
				if ((this.ocx == null))
				{
					throw new global::System.Windows.Forms.AxHost.InvalidActiveXStateException("NoneAllowed", global::System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
				}
				this.ocx.NoneAllowed = value;
			}
		}
		
		/// <summary>
		/// The native property holds a uint OLE colour. It is converted on each read with
		/// GetColorFromOleColor and on each write with GetOleColorFromColor. For example,
		/// Color.FromArgb(255, 0, 0) is written as 0x000000FF, with red in the low byte. The alpha
		/// channel is not carried over, so a value read back has full alpha.
		/// </summary>
		[global::System.Runtime.InteropServices.DispIdAttribute(3)]
		[global::System.Runtime.InteropServices.ComAliasNameAttribute("System.UInt32")]
		[global::System.ComponentModel.DesignerSerializationVisibilityAttribute(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
		public virtual global::System.Drawing.Color CurrentColor
		{
			get
			{
				if ((this.ocx == null))
				{
					throw new global::System.Windows.Forms.AxHost.InvalidActiveXStateException("CurrentColor", global::System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
				}
				return global::System.Windows.Forms.AxHost.GetColorFromOleColor(this.ocx.CurrentColor);
			}
			set
			{
				if ((this.ocx == null))
				{
					throw new global::System.Windows.Forms.AxHost.InvalidActiveXStateException("CurrentColor", global::System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
				}
				this.ocx.CurrentColor = global::System.Windows.Forms.AxHost.GetOleColorFromColor(value);
			}
		}
		
		/// <summary>
		/// Converts through GetPictureFromIPicture and GetIPictureFromPicture on every access
		/// rather than storing an Image here. The setter casts the converted object to StdPicture,
		/// the type the native property takes.
		/// </summary>
		[global::System.Runtime.InteropServices.ComAliasNameAttribute("stdole.StdPicture")]
		[global::System.ComponentModel.DesignerSerializationVisibilityAttribute(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
		[global::System.Runtime.InteropServices.DispIdAttribute(4)]
		public virtual global::System.Drawing.Image Bitmap
		{
			get
			{
				if ((this.ocx == null))
				{
					throw new global::System.Windows.Forms.AxHost.InvalidActiveXStateException("Bitmap", global::System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
				}
				return global::System.Windows.Forms.AxHost.GetPictureFromIPicture(this.ocx.Bitmap);
			}
			set
			{
				if ((this.ocx == null))
				{
					throw new global::System.Windows.Forms.AxHost.InvalidActiveXStateException("Bitmap", global::System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
				}
				this.ocx.Bitmap = ((stdole.StdPicture)(global::System.Windows.Forms.AxHost.GetIPictureFromPicture(value)));
			}
		}
		
		/// <summary>
		/// Handled the same way as Bitmap, through the same pair of picture conversions and the
		/// same StdPicture cast.
		/// </summary>
		[global::System.Runtime.InteropServices.ComAliasNameAttribute("stdole.StdPicture")]
		[global::System.ComponentModel.DesignerSerializationVisibilityAttribute(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
		[global::System.Runtime.InteropServices.DispIdAttribute(5)]
		public virtual global::System.Drawing.Image Mask
		{
			get
			{
				if ((this.ocx == null))
				{
					throw new global::System.Windows.Forms.AxHost.InvalidActiveXStateException("Mask", global::System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
				}
				return global::System.Windows.Forms.AxHost.GetPictureFromIPicture(this.ocx.Mask);
			}
			set
			{
				if ((this.ocx == null))
				{
					throw new global::System.Windows.Forms.AxHost.InvalidActiveXStateException("Mask", global::System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
				}
				this.ocx.Mask = ((stdole.StdPicture)(global::System.Windows.Forms.AxHost.GetIPictureFromPicture(value)));
			}
		}
		
		/// <summary>
		/// The short value passes through unchanged in both directions; this wrapper applies no
		/// range check to it.
		/// </summary>
		[global::System.ComponentModel.DesignerSerializationVisibilityAttribute(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
		[global::System.Runtime.InteropServices.DispIdAttribute(6)]
		public virtual short Type
		{
			get
			{
				if ((this.ocx == null))
				{
					throw new global::System.Windows.Forms.AxHost.InvalidActiveXStateException("Type", global::System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
				}
				return this.ocx.Type;
			}
			set
			{
				if ((this.ocx == null))
				{
					throw new global::System.Windows.Forms.AxHost.InvalidActiveXStateException("Type", global::System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
				}
				this.ocx.Type = value;
			}
		}
		
		/// <summary>
		/// Reads and writes the native Size property under the name CtlSize, because AxHost already
		/// inherits a Size property of type System.Drawing.Size from Control.
		/// </summary>
		[global::System.ComponentModel.DesignerSerializationVisibilityAttribute(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
		[global::System.Runtime.InteropServices.DispIdAttribute(7)]
		public virtual short CtlSize
		{
			get
			{
				if ((this.ocx == null))
				{
					throw new global::System.Windows.Forms.AxHost.InvalidActiveXStateException("CtlSize", global::System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
				}
				return this.ocx.Size;
			}
			set
			{
				if ((this.ocx == null))
				{
					throw new global::System.Windows.Forms.AxHost.InvalidActiveXStateException("CtlSize", global::System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
				}
				this.ocx.Size = value;
			}
		}
		
		/// <summary>
		/// The string passes through unchanged; this side does no parsing or checking of its
		/// content.
		/// </summary>
		[global::System.Runtime.InteropServices.DispIdAttribute(8)]
		[global::System.ComponentModel.DesignerSerializationVisibilityAttribute(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
		public virtual string CurrentColorString
		{
			get
			{
				if ((this.ocx == null))
				{
					throw new global::System.Windows.Forms.AxHost.InvalidActiveXStateException("CurrentColorString", global::System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
				}
				return this.ocx.CurrentColorString;
			}
			set
			{
				if ((this.ocx == null))
				{
					throw new global::System.Windows.Forms.AxHost.InvalidActiveXStateException("CurrentColorString", global::System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
				}
				this.ocx.CurrentColorString = value;
			}
		}
		
		[global::System.ComponentModel.DesignerSerializationVisibilityAttribute(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
		[global::System.Runtime.InteropServices.DispIdAttribute(9)]
		public virtual bool IsEnabled
		{
			get
			{
				if ((this.ocx == null))
				{
					throw new global::System.Windows.Forms.AxHost.InvalidActiveXStateException("IsEnabled", global::System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
				}
				return this.ocx.IsEnabled;
			}
			set
			{
				if ((this.ocx == null))
				{
					throw new global::System.Windows.Forms.AxHost.InvalidActiveXStateException("IsEnabled", global::System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
				}
				this.ocx.IsEnabled = value;
			}
		}
		
		/// <summary>
		/// Browsable(false) hides this int from the property grid. The value is forwarded as given,
		/// with no conversion in either direction.
		/// </summary>
		[global::System.Runtime.InteropServices.DispIdAttribute(12)]
		[global::System.Runtime.InteropServices.ComAliasNameAttribute("System.Int32")]
		[global::System.ComponentModel.DesignerSerializationVisibilityAttribute(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
		[global::System.ComponentModel.Browsable(false)]
		public virtual int hPal
		{
			get
			{
				if ((this.ocx == null))
				{
					throw new global::System.Windows.Forms.AxHost.InvalidActiveXStateException("hPal", global::System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
				}
				return this.ocx.hPal;
			}
			set
			{
				if ((this.ocx == null))
				{
					throw new global::System.Windows.Forms.AxHost.InvalidActiveXStateException("hPal", global::System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
				}
				this.ocx.hPal = value;
			}
		}
		
		[global::System.Runtime.InteropServices.DispIdAttribute(13)]
		[global::System.ComponentModel.DesignerSerializationVisibilityAttribute(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
		public virtual bool BlankAllowed
		{
			get
			{
				if ((this.ocx == null))
				{
					throw new global::System.Windows.Forms.AxHost.InvalidActiveXStateException("BlankAllowed", global::System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
				}
				return this.ocx.BlankAllowed;
			}
			set
			{
				if ((this.ocx == null))
				{
					throw new global::System.Windows.Forms.AxHost.InvalidActiveXStateException("BlankAllowed", global::System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
				}
				this.ocx.BlankAllowed = value;
			}
		}
		
		[global::System.Runtime.InteropServices.DispIdAttribute(17)]
		[global::System.ComponentModel.DesignerSerializationVisibilityAttribute(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
		public virtual bool AutomaticAdd
		{
			get
			{
				if ((this.ocx == null))
				{
					throw new global::System.Windows.Forms.AxHost.InvalidActiveXStateException("AutomaticAdd", global::System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
				}
				return this.ocx.AutomaticAdd;
			}
			set
			{
				if ((this.ocx == null))
				{
					throw new global::System.Windows.Forms.AxHost.InvalidActiveXStateException("AutomaticAdd", global::System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
				}
				this.ocx.AutomaticAdd = value;
			}
		}
		
		/// <summary>
		/// The string is forwarded unchanged; null and empty values are not checked on this side.
		/// </summary>
		[global::System.Runtime.InteropServices.DispIdAttribute(18)]
		[global::System.ComponentModel.DesignerSerializationVisibilityAttribute(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
		public virtual string AppProgID
		{
			get
			{
				if ((this.ocx == null))
				{
					throw new global::System.Windows.Forms.AxHost.InvalidActiveXStateException("AppProgID", global::System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
				}
				return this.ocx.AppProgID;
			}
			set
			{
				if ((this.ocx == null))
				{
					throw new global::System.Windows.Forms.AxHost.InvalidActiveXStateException("AppProgID", global::System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
				}
				this.ocx.AppProgID = value;
			}
		}
		
		[global::System.Runtime.InteropServices.DispIdAttribute(19)]
		[global::System.ComponentModel.DesignerSerializationVisibilityAttribute(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
		public virtual bool IsMouseActive
		{
			get
			{
				if ((this.ocx == null))
				{
					throw new global::System.Windows.Forms.AxHost.InvalidActiveXStateException("IsMouseActive", global::System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
				}
				return this.ocx.IsMouseActive;
			}
			set
			{
				if ((this.ocx == null))
				{
					throw new global::System.Windows.Forms.AxHost.InvalidActiveXStateException("IsMouseActive", global::System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
				}
				this.ocx.IsMouseActive = value;
			}
		}
		
		/// <summary>
		/// This and the following int and bool layout settings are forwarded as given. No range or
		/// sign check happens here, so any validation is left to the native control.
		/// </summary>
		[global::System.Runtime.InteropServices.DispIdAttribute(20)]
		[global::System.ComponentModel.DesignerSerializationVisibilityAttribute(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
		public virtual int ColorWells
		{
			get
			{
				if ((this.ocx == null))
				{
					throw new global::System.Windows.Forms.AxHost.InvalidActiveXStateException("ColorWells", global::System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
				}
				return this.ocx.ColorWells;
			}
			set
			{
				if ((this.ocx == null))
				{
					throw new global::System.Windows.Forms.AxHost.InvalidActiveXStateException("ColorWells", global::System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
				}
				this.ocx.ColorWells = value;
			}
		}
		
		[global::System.Runtime.InteropServices.DispIdAttribute(21)]
		[global::System.ComponentModel.DesignerSerializationVisibilityAttribute(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
		public virtual int Columns
		{
			get
			{
				if ((this.ocx == null))
				{
					throw new global::System.Windows.Forms.AxHost.InvalidActiveXStateException("Columns", global::System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
				}
				return this.ocx.Columns;
			}
			set
			{
				if ((this.ocx == null))
				{
					throw new global::System.Windows.Forms.AxHost.InvalidActiveXStateException("Columns", global::System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
				}
				this.ocx.Columns = value;
			}
		}
		
		[global::System.Runtime.InteropServices.DispIdAttribute(22)]
		[global::System.ComponentModel.DesignerSerializationVisibilityAttribute(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
		public virtual bool AutoAdjustRows
		{
			get
			{
				if ((this.ocx == null))
				{
					throw new global::System.Windows.Forms.AxHost.InvalidActiveXStateException("AutoAdjustRows", global::System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
				}
				return this.ocx.AutoAdjustRows;
			}
			set
			{
				if ((this.ocx == null))
				{
					throw new global::System.Windows.Forms.AxHost.InvalidActiveXStateException("AutoAdjustRows", global::System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
				}
				this.ocx.AutoAdjustRows = value;
			}
		}
		
		[global::System.Runtime.InteropServices.DispIdAttribute(23)]
		[global::System.ComponentModel.DesignerSerializationVisibilityAttribute(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
		public virtual int AdjustOnNthRow
		{
			get
			{
				if ((this.ocx == null))
				{
					throw new global::System.Windows.Forms.AxHost.InvalidActiveXStateException("AdjustOnNthRow", global::System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
				}
				return this.ocx.AdjustOnNthRow;
			}
			set
			{
				if ((this.ocx == null))
				{
					throw new global::System.Windows.Forms.AxHost.InvalidActiveXStateException("AdjustOnNthRow", global::System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
				}
				this.ocx.AdjustOnNthRow = value;
			}
		}
		
		[global::System.Runtime.InteropServices.DispIdAttribute(24)]
		[global::System.ComponentModel.DesignerSerializationVisibilityAttribute(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
		public virtual int AdjustColumnBy
		{
			get
			{
				if ((this.ocx == null))
				{
					throw new global::System.Windows.Forms.AxHost.InvalidActiveXStateException("AdjustColumnBy", global::System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
				}
				return this.ocx.AdjustColumnBy;
			}
			set
			{
				if ((this.ocx == null))
				{
					throw new global::System.Windows.Forms.AxHost.InvalidActiveXStateException("AdjustColumnBy", global::System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
				}
				this.ocx.AdjustColumnBy = value;
			}
		}
		
		[global::System.Runtime.InteropServices.DispIdAttribute(25)]
		[global::System.ComponentModel.DesignerSerializationVisibilityAttribute(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
		public virtual bool AutoGrowPalette
		{
			get
			{
				if ((this.ocx == null))
				{
					throw new global::System.Windows.Forms.AxHost.InvalidActiveXStateException("AutoGrowPalette", global::System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
				}
				return this.ocx.AutoGrowPalette;
			}
			set
			{
				if ((this.ocx == null))
				{
					throw new global::System.Windows.Forms.AxHost.InvalidActiveXStateException("AutoGrowPalette", global::System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
				}
				this.ocx.AutoGrowPalette = value;
			}
		}
		
		/// <summary>
		/// Uses the AppearanceConstants enum from the native type library directly, so the value
		/// needs no conversion on the way through.
		/// </summary>
		[global::System.Runtime.InteropServices.DispIdAttribute(-520)]
		[global::System.ComponentModel.DesignerSerializationVisibilityAttribute(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
		public virtual global::Valnovex.SP3D.Common2D.Interop.MacroControls.S2DControlsLib.AppearanceConstants Appearance
		{
			get
			{
				if ((this.ocx == null))
				{
					throw new global::System.Windows.Forms.AxHost.InvalidActiveXStateException("Appearance", global::System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
				}
				return this.ocx.Appearance;
			}
			set
			{
				if ((this.ocx == null))
				{
					throw new global::System.Windows.Forms.AxHost.InvalidActiveXStateException("Appearance", global::System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
				}
				this.ocx.Appearance = value;
			}
		}

		/// <summary>
		/// Named ClickEvent because Control already declares Click. The accessors update field clickEventHandler
		/// without a lock. Each pass reads the current list into snapshot, builds a new list updated from it,
		/// and CompareExchange stores updated only if clickEventHandler still equals snapshot. If another thread changed clickEventHandler in
		/// between, CompareExchange returns that newer list, the loop retries with it, and no
		/// subscription is lost.
		/// </summary>
		public event global::System.EventHandler ClickEvent
		{
			add
			{
				global::System.EventHandler current = this.clickEventHandler;
				global::System.EventHandler snapshot;
				do
				{
					snapshot = current;
					global::System.EventHandler updated = ((global::System.EventHandler)(global::System.Delegate.Combine(snapshot, value)));
					current = global::System.Threading.Interlocked.CompareExchange(ref this.clickEventHandler, updated, snapshot);
				}
				while ((current != snapshot));
			}
			// Same retry loop, using Delegate.Remove. Removing a handler that was never added
			// leaves the list as it was, and removing the last one sets clickEventHandler back to null.
			remove
			{
				global::System.EventHandler current = this.clickEventHandler;
				global::System.EventHandler snapshot;
				do
				{
					snapshot = current;
					global::System.EventHandler updated = ((global::System.EventHandler)(global::System.Delegate.Remove(snapshot, value)));
					current = global::System.Threading.Interlocked.CompareExchange(ref this.clickEventHandler, updated, snapshot);
				}
				while ((current != snapshot));
			}
		}
		
		/// <summary>
		/// Same lock-free add and remove as ClickEvent, applied to field cClickHandler.
		/// </summary>
		public event _Dsp3dColorPickerBtnEvents_CClickEventHandler CClick
		{
			add
			{
				_Dsp3dColorPickerBtnEvents_CClickEventHandler current = this.cClickHandler;
				_Dsp3dColorPickerBtnEvents_CClickEventHandler snapshot;
				do
				{
					snapshot = current;
					_Dsp3dColorPickerBtnEvents_CClickEventHandler updated = ((_Dsp3dColorPickerBtnEvents_CClickEventHandler)(global::System.Delegate.Combine(snapshot, value)));
					current = global::System.Threading.Interlocked.CompareExchange(ref this.cClickHandler, updated, snapshot);
				}
				while ((current != snapshot));
			}
			remove
			{
				_Dsp3dColorPickerBtnEvents_CClickEventHandler current = this.cClickHandler;
				_Dsp3dColorPickerBtnEvents_CClickEventHandler snapshot;
				do
				{
					snapshot = current;
					_Dsp3dColorPickerBtnEvents_CClickEventHandler updated = ((_Dsp3dColorPickerBtnEvents_CClickEventHandler)(global::System.Delegate.Remove(snapshot, value)));
					current = global::System.Threading.Interlocked.CompareExchange(ref this.cClickHandler, updated, snapshot);
				}
				while ((current != snapshot));
			}
		}
		
		/// <summary>
		/// Same lock-free add and remove as ClickEvent, applied to field colorChangedHandler.
		/// </summary>
		public event _Dsp3dColorPickerBtnEvents_ColorChangedEventHandler ColorChanged
		{
			add
			{
				_Dsp3dColorPickerBtnEvents_ColorChangedEventHandler current = this.colorChangedHandler;
				_Dsp3dColorPickerBtnEvents_ColorChangedEventHandler snapshot;
				do
				{
					snapshot = current;
					_Dsp3dColorPickerBtnEvents_ColorChangedEventHandler updated = ((_Dsp3dColorPickerBtnEvents_ColorChangedEventHandler)(global::System.Delegate.Combine(snapshot, value)));
					current = global::System.Threading.Interlocked.CompareExchange(ref this.colorChangedHandler, updated, snapshot);
				}
				while ((current != snapshot));
			}
			remove
			{
				_Dsp3dColorPickerBtnEvents_ColorChangedEventHandler current = this.colorChangedHandler;
				_Dsp3dColorPickerBtnEvents_ColorChangedEventHandler snapshot;
				do
				{
					snapshot = current;
					_Dsp3dColorPickerBtnEvents_ColorChangedEventHandler updated = ((_Dsp3dColorPickerBtnEvents_ColorChangedEventHandler)(global::System.Delegate.Remove(snapshot, value)));
					current = global::System.Threading.Interlocked.CompareExchange(ref this.colorChangedHandler, updated, snapshot);
				}
				while ((current != snapshot));
			}
		}
		
		/// <summary>
		/// Same lock-free add and remove as ClickEvent, applied to field colorNotFoundHandler.
		/// </summary>
		public event _Dsp3dColorPickerBtnEvents_ColorNotFoundEventHandler ColorNotFound
		{
			add
			{
				_Dsp3dColorPickerBtnEvents_ColorNotFoundEventHandler current = this.colorNotFoundHandler;
				_Dsp3dColorPickerBtnEvents_ColorNotFoundEventHandler snapshot;
				do
				{
					snapshot = current;
					_Dsp3dColorPickerBtnEvents_ColorNotFoundEventHandler updated = ((_Dsp3dColorPickerBtnEvents_ColorNotFoundEventHandler)(global::System.Delegate.Combine(snapshot, value)));
					current = global::System.Threading.Interlocked.CompareExchange(ref this.colorNotFoundHandler, updated, snapshot);
				}
				while ((current != snapshot));
			}
			remove
			{
				_Dsp3dColorPickerBtnEvents_ColorNotFoundEventHandler current = this.colorNotFoundHandler;
				_Dsp3dColorPickerBtnEvents_ColorNotFoundEventHandler snapshot;
				do
				{
					snapshot = current;
					_Dsp3dColorPickerBtnEvents_ColorNotFoundEventHandler updated = ((_Dsp3dColorPickerBtnEvents_ColorNotFoundEventHandler)(global::System.Delegate.Remove(snapshot, value)));
					current = global::System.Threading.Interlocked.CompareExchange(ref this.colorNotFoundHandler, updated, snapshot);
				}
				while ((current != snapshot));
			}
		}
		
		/// <summary>
		/// Like every method below, throws InvalidActiveXStateException tagged MethodInvoke while
		/// ocx is null. Otherwise it calls the native method of the same name.
		/// </summary>
		public virtual void SizeToContent()
		{
			if ((this.ocx == null))
			{
				throw new global::System.Windows.Forms.AxHost.InvalidActiveXStateException("SizeToContent", global::System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
			}
			this.ocx.SizeToContent();
		}
		
		/// <summary>
		/// Passes the colour as a raw uint and the name unchanged, and returns the native short
		/// result as is. Unlike CurrentColor, no Color conversion takes place, so callers must
		/// supply the packed value themselves.
		/// </summary>
		public virtual short AddColor(uint newColor, string lpName)
		{
			if ((this.ocx == null))
			{
				throw new global::System.Windows.Forms.AxHost.InvalidActiveXStateException("AddColor", global::System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
			}
			return this.ocx.AddColor(newColor, lpName);
		}
		
		/// <summary>
		/// GetRedValue, GetGreenValue and GetBlueValue each return the native int result unchanged;
		/// this side does no masking or range check.
		/// </summary>
		public virtual int GetRedValue()
		{
			if ((this.ocx == null))
			{
				throw new global::System.Windows.Forms.AxHost.InvalidActiveXStateException("GetRedValue", global::System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
			}
			return this.ocx.GetRedValue();
		}
		
		public virtual int GetGreenValue()
		{
			if ((this.ocx == null))
			{
				throw new global::System.Windows.Forms.AxHost.InvalidActiveXStateException("GetGreenValue", global::System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
			}
			return this.ocx.GetGreenValue();
		}
		
		public virtual int GetBlueValue()
		{
			if ((this.ocx == null))
			{
				throw new global::System.Windows.Forms.AxHost.InvalidActiveXStateException("GetBlueValue", global::System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
			}
			return this.ocx.GetBlueValue();
		}
		
		/// <summary>
		/// Takes the same raw uint form as AddColor, again with no conversion from
		/// System.Drawing.Color.
		/// </summary>
		public virtual void RemoveCustomColor(uint color)
		{
			if ((this.ocx == null))
			{
				throw new global::System.Windows.Forms.AxHost.InvalidActiveXStateException("RemoveCustomColor", global::System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
			}
			this.ocx.RemoveCustomColor(color);
		}
		
		public virtual void ClearCustomColors()
		{
			if ((this.ocx == null))
			{
				throw new global::System.Windows.Forms.AxHost.InvalidActiveXStateException("ClearCustomColors", global::System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
			}
			this.ocx.ClearCustomColors();
		}
		
		/// <summary>
		/// Also registered as the about-box delegate in the constructor, so invoking it before the
		/// native control exists throws the same exception as any other member.
		/// </summary>
		public virtual void AboutBox()
		{
			if ((this.ocx == null))
			{
				throw new global::System.Windows.Forms.AxHost.InvalidActiveXStateException("AboutBox", global::System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
			}
			this.ocx.AboutBox();
		}
		
		/// <summary>
		/// Builds the multicaster and subscribes it to the native event interface through a
		/// connection point on ocx, so it depends on AttachInterfaces having set ocx first. Any
		/// exception is caught and dropped. The control then still hosts, but none of the four
		/// events will be raised to handlers here.
		/// </summary>
		protected override void CreateSink()
		{
			try
			{
				this.eventMulticaster = new Axsp3dColorPickerBtnEventMulticaster(this);
				this.cookie = new global::System.Windows.Forms.AxHost.ConnectionPointCookie(this.ocx, this.eventMulticaster, typeof(global::Valnovex.SP3D.Common2D.Interop.MacroControls.S2DControlsLib._Dsp3dColorPickerBtnEvents));
			}
			catch (global::System.Exception )
			{
			}
		}
		
		/// <summary>
		/// Breaks the connection made in CreateSink so the native control stops calling the
		/// multicaster. Exceptions are caught and dropped here too, so detaching never throws back
		/// into AxHost.
		/// </summary>
		protected override void DetachSink()
		{
			try
			{
				this.cookie.Disconnect();
			}
			catch (global::System.Exception )
			{
			}
		}
		
		/// <summary>
		/// Casts the object returned by GetOcx to the native interface and stores it in ocx. If the
		/// cast throws, the exception is dropped and ocx stays null, so later member calls throw
		/// InvalidActiveXStateException instead.
		/// </summary>
		protected override void AttachInterfaces()
		{
			try
			{
				this.ocx = ((global::Valnovex.SP3D.Common2D.Interop.MacroControls.S2DControlsLib._Dsp3dColorPickerBtn)(this.GetOcx()));
			}
			catch (global::System.Exception )
			{
			}
		}
		
		/// <summary>
		/// Copies clickEventHandler into a local before the null check. A handler removed on another thread between
		/// the check and the call therefore cannot leave a null delegate to invoke. With no
		/// subscribers the event is simply dropped.
		/// </summary>
		internal void RaiseOnClickEvent(object sender, global::System.EventArgs  e)
		{
			global::System.EventHandler handler = this.clickEventHandler;
			if ((handler != null))
			{
				handler(sender, e);
			}
		}
		
		/// <summary>
		/// Every handler receives the same event object and may change its bCancel; the multicaster
		/// reads the final value back after this returns.
		/// </summary>
		internal void RaiseOnCClick(object sender, _Dsp3dColorPickerBtnEvents_CClickEvent  e)
		{
			_Dsp3dColorPickerBtnEvents_CClickEventHandler handler = this.cClickHandler;
			if ((handler != null))
			{
				handler(sender, e);
			}
		}
		
		/// <summary>
		/// Same copy-then-invoke pattern as RaiseOnClickEvent, over colorChangedHandler; RaiseOnColorNotFound below
		/// does the same over colorNotFoundHandler.
		/// </summary>
		internal void RaiseOnColorChanged(object sender, _Dsp3dColorPickerBtnEvents_ColorChangedEvent  e)
		{
			_Dsp3dColorPickerBtnEvents_ColorChangedEventHandler handler = this.colorChangedHandler;
			if ((handler != null))
			{
				handler(sender, e);
			}
		}
		
		internal void RaiseOnColorNotFound(object sender, _Dsp3dColorPickerBtnEvents_ColorNotFoundEvent  e)
		{
			_Dsp3dColorPickerBtnEvents_ColorNotFoundEventHandler handler = this.colorNotFoundHandler;
			if ((handler != null))
			{
				handler(sender, e);
			}
		}
	}
	
	/// <summary>
	/// Mutable holder for the CClick cancel flag. bCancel is a public field so handlers can set it
	/// and the multicaster can copy the final value back to the native caller.
	/// </summary>
	public class _Dsp3dColorPickerBtnEvents_CClickEvent
	{

		public bool bCancel;

		public _Dsp3dColorPickerBtnEvents_CClickEvent(bool bCancel)
		{
			this.bCancel = bCancel;
		}
	}
	
	/// <summary>
	/// Carries newColor as the raw uint from the native event, without the Color conversion that
	/// CurrentColor applies.
	/// </summary>
	public class _Dsp3dColorPickerBtnEvents_ColorChangedEvent
	{
		
		public uint newColor;
		
		public _Dsp3dColorPickerBtnEvents_ColorChangedEvent(uint newColor)
		{
			this.newColor = newColor;
		}
	}
	
	/// <summary>
	/// Same shape as the ColorChanged arguments, delivered through the ColorNotFound event.
	/// </summary>
	public class _Dsp3dColorPickerBtnEvents_ColorNotFoundEvent
	{
		
		public uint newColor;
		
		public _Dsp3dColorPickerBtnEvents_ColorNotFoundEvent(uint newColor)
		{
			this.newColor = newColor;
		}
	}
	
	/// <summary>
	/// ClassInterfaceType.None exposes only the implemented native event interface to COM, so the
	/// connection point sees just these four methods. Each method wraps the native arguments in an
	/// event object and forwards it to the matching Raise method. It passes parent as sender, so
	/// handlers see the wrapper control rather than this sink.
	/// </summary>
	[global::System.Runtime.InteropServices.ClassInterfaceAttribute(global::System.Runtime.InteropServices.ClassInterfaceType.None)]
	public class Axsp3dColorPickerBtnEventMulticaster : global::Valnovex.SP3D.Common2D.Interop.MacroControls.S2DControlsLib._Dsp3dColorPickerBtnEvents
	{
		
		/// <summary>
		/// Wrapper whose Raise methods receive every event; set once by the constructor and never
		/// replaced.
		/// </summary>
		private Axsp3dColorPickerBtn parent;
		
		public Axsp3dColorPickerBtnEventMulticaster(Axsp3dColorPickerBtn parent)
		{
			this.parent = parent;
		}
		
		/// <summary>
		/// Native Click carries no arguments, so a fresh empty EventArgs is sent on every call.
		/// </summary>
		public virtual void Click()
		{
			global::System.EventArgs e_ = new System.EventArgs();
			this.parent.RaiseOnClickEvent(parent, e_);
		}
		
		/// <summary>
		/// bCancel is a ref parameter. Its value is copied into the event object, handlers may
		/// change it, and the final value is written back so the native control sees it. For
		/// example, if the control passes false and one handler sets bCancel to true, the native
		/// caller receives true; with several handlers the last write wins.
		/// </summary>
		public virtual void CClick(ref bool bCancel)
		{
			_Dsp3dColorPickerBtnEvents_CClickEvent e_ = new _Dsp3dColorPickerBtnEvents_CClickEvent(bCancel);
			this.parent.RaiseOnCClick(parent, e_);
			bCancel = e_.bCancel;
		}
		
		/// <summary>
		/// Forwards newColor unchanged; nothing is returned to the native control.
		/// </summary>
		public virtual void ColorChanged(uint newColor)
		{
			_Dsp3dColorPickerBtnEvents_ColorChangedEvent e_ = new _Dsp3dColorPickerBtnEvents_ColorChangedEvent(newColor);
			this.parent.RaiseOnColorChanged(parent, e_);
		}
		
		/// <summary>
		/// Same as ColorChanged, but routed to RaiseOnColorNotFound; the raw uint is passed on
		/// unconverted.
		/// </summary>
		public virtual void ColorNotFound(uint newColor)
		{
			_Dsp3dColorPickerBtnEvents_ColorNotFoundEvent e_ = new _Dsp3dColorPickerBtnEvents_ColorNotFoundEvent(newColor);
			this.parent.RaiseOnColorNotFound(parent, e_);
		}
	}
}
