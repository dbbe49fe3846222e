/*
 * Hosts an ActiveX style-picker button and exposes its properties, style-list methods and events
 * to .NET code. AttachInterfaces casts the hosted control to _AlraraStyleBtn and stores it in ocx.
 * Every property and method then forwards to ocx, or throws InvalidActiveXStateException while ocx
 * is still null. CreateSink builds an AxigrStyleBtnEventMulticaster and connects it to the control
 * through a ConnectionPointCookie that is built from ocx, so it depends on AttachInterfaces having
 * run first. The multicaster turns each COM event into an argument object and calls the wrapper's
 * Raise methods, which invoke the public .NET events; the cancelable click copies the handlers'
 * decision back to the control.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Valnovex.RAD2D.Interop.MacroControls.JControls;
namespace Valnovex.RAD2D.MacroControls.JControls
{
	/// <summary>
	/// Forwards the _AlraraStyleBtnEvents of the ActiveX control to AxigrStyleBtn.
	/// </summary>
	[ClassInterface(ClassInterfaceType.None)]
	internal class AxigrStyleBtnEventMulticaster : _AlraraStyleBtnEvents 
	{
		/// <summary>
		/// The wrapper whose Raise methods receive every forwarded event; it is set once in the
		/// constructor and also used as the sender that handlers see.
		/// </summary>
		private AxigrStyleBtn parent;

		public AxigrStyleBtnEventMulticaster(AxigrStyleBtn parent) 
		{ 
			this.parent = parent;	
		}

		public virtual void Click() 
		{
			// The COM Click event carries no data, so handlers get a fresh empty EventArgs with
			// the wrapper, not the multicaster, as sender.
			System.EventArgs e = new System.EventArgs();
			parent.RaiseOnClickEvent(parent, e);	
		}

		public virtual void CClick(ref bool bCancel) 
		{
			// The argument object is a reference type shared by all CClick handlers, so whatever
			// they write to its bCancel field is still there after RaiseOnCClick returns.
			_AlraraStyleBtnEvents_CClickEvent e = new _AlraraStyleBtnEvents_CClickEvent(bCancel);
			parent.RaiseOnCClick(parent, e);
			// Copying the field back into the ref parameter is what hands the handlers' decision
			// to the control; without it a handler setting bCancel to true would have no effect.
			bCancel = e.bCancel;
		}

		public virtual void StyleChanged(int styleID) 
		{
			// The style id from the control is wrapped unchanged, so handlers see exactly the
			// value the control reported.
			_AlraraStyleBtnEvents_StyleChangedEvent e = new _AlraraStyleBtnEvents_StyleChangedEvent(styleID);
			parent.RaiseOnStyleChangedEvent(parent, e);
		}
	}

	/// <summary>
	///	Event class for _AlraraStyleBtnEvents.CClick
	/// </summary>
	public class _AlraraStyleBtnEvents_CClickEvent
	{
		/// <summary>
		/// Public and writable so CClick handlers can change it; with several handlers, the value
		/// left by the last one to write is the one returned to the control.
		/// </summary>
		public bool bCancel;

		public _AlraraStyleBtnEvents_CClickEvent(bool bCancel) 
		{		
			this.bCancel = bCancel;
		}
	}
	/// <summary>
	///	Event class for _AlraraStyleBtnEvents.StyleChanged
	/// </summary>
	public class _AlraraStyleBtnEvents_StyleChangedEvent
	{
		public int styleID;

		public _AlraraStyleBtnEvents_StyleChangedEvent(int styleID) 
		{		
			this.styleID = styleID;
		}
	}

	/// <summary>
	/// This class wraps the IgrStyleBtn ActiveX Control.
	/// </summary>
	[System.Windows.Forms.AxHost.ClsidAttribute("{0F3D1D59-B8E9-11D6-814A-0050DAC52F62}")]
	[DefaultEvent("StyleChangedEvent")]
	[EditorBrowsable(EditorBrowsableState.Never)]
	[DesignTimeVisible(true)]
	[Browsable(false)]
	public abstract class AxigrStyleBtn : System.Windows.Forms.AxHost
	{
		/// <summary>
		/// Stays null until AttachInterfaces succeeds; because that method swallows exceptions, a
		/// failed cast also leaves it null, and every member below then throws instead of calling
		/// the control.
		/// </summary>
		private _AlraraStyleBtn ocx = null;

		/// <summary>
		/// Kept alive for as long as the connection exists, so the control holds a live object to
		/// call back into.
		/// </summary>
		private AxigrStyleBtnEventMulticaster eventMulticaster = null;
		/// <summary>
		/// Set by CreateSink and used only by DetachSink to break the connection; it stays null if
		/// CreateSink failed.
		/// </summary>
		private System.Windows.Forms.AxHost.ConnectionPointCookie cookie = null;

		/// <summary>
		/// The CLSID string passed to AxHost must match the ClsidAttribute on the class; the
		/// delegate routes AxHost's about-box request to AboutBox below.
		/// </summary>
		public AxigrStyleBtn() : base("0F3D1D59-B8E9-11D6-814A-0050DAC52F62")
		{
			SetAboutBoxDelegate(new AboutBoxDelegate(AboutBox));
		}

		#region Properties

		#region CurrentStyle
		/// <summary>
		/// Hidden from designer serialization because the value lives inside the ActiveX control
		/// and can only be read once ocx exists, which is not the case while the designer writes
		/// code.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[DispId(1)]
		public virtual short CurrentStyle
		{
			/*
			* Select the published ActiveX interface (_AlraraStyleBtn) to access it's DispId bindings
			*/
			get
			{
				/*
				* Get the instance data member of the encapsulated control.
				*/
				if (ocx != null) 
				{
					/*
					* Retrieve the value of the DISPID_CURRENTSTYLE property.
					*/
					return ocx.CurrentStyle;				
				}

				// Reached only when ocx is null, for example before the control has been created
				// or after AttachInterfaces failed.
				throw new InvalidActiveXStateException("CurrentStyle", ActiveXInvokeKind.PropertyGet);
			}

			/*
			* Select the published ActiveX interface (_AlraraStyleBtn) to access it's DispId bindings
			*/
			set
			{
				/*
				* Get the instance data member of the encapsulated control.
				*/
				if (ocx != null) 
				{
					/*
					* Set the value of the DISPID_CURRENTSTYLE property.
					*/
					ocx.CurrentStyle = value;					
					return;
				}

				throw new InvalidActiveXStateException("CurrentStyle", ActiveXInvokeKind.PropertySet);
			}
		}

		#endregion CurrentStyle

		#region Bitmap
		/// <summary>
		/// Each get converts the control's IPicture into a new System.Drawing.Image, and each set
		/// converts the given Image back into an IPicture through AxHost's helpers.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[ComAliasName("stdole.StdPicture")]
		[DispId(2)]
		public virtual System.Drawing.Image Bitmap
		{
			/*
			* Select the published ActiveX interface (_AlraraStyleBtn) to access it's DispId bindings
			*/
			get
			{
				/*
				* Get the instance data member of the encapsulated control.
				*/
				if (ocx != null) 
				{
					/*
					* Retrieve the value of the DISPID_BITMAP property.
					*/
					return (Image) System.Windows.Forms.AxHost.GetPictureFromIPicture(ocx.Bitmap);
				};

				throw new InvalidActiveXStateException("Bitmap", ActiveXInvokeKind.PropertyGet);
			}

			/*
			* Select the published ActiveX interface (_AlraraStyleBtn) to access it's DispId bindings
			*/
			set
			{
				/*
				* Get the instance data member of the encapsulated control.
				*/
				if (ocx != null) 
				{
					/*
					* Set the value of the DISPID_BITMAP property.
					*/
					ocx.Bitmap = (stdole.StdPicture) System.Windows.Forms.AxHost.GetIPictureFromPicture(value);
					return;
				};

				throw new InvalidActiveXStateException("Bitmap", ActiveXInvokeKind.PropertySet);
			}
		}

		#endregion Bitmap

		#region IsEnabled
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[DispId(3)]
		public virtual bool IsEnabled
		{
			/*
			* Select the published ActiveX interface (_AlraraStyleBtn) to access it's DispId bindings
			*/
			get
			{
				/*
				* Get the instance data member of the encapsulated control.
				*/
				if (ocx != null) 
				{
					/*
					* Retrieve the value of the DISPID_ENABLED property.
					*/
					return ocx.IsEnabled;				
				};

				throw new InvalidActiveXStateException("IsEnabled", ActiveXInvokeKind.PropertyGet);
			}

			/*
			* Select the published ActiveX interface (_AlraraStyleBtn) to access it's DispId bindings
			*/
			set
			{
				/*
				* Get the instance data member of the encapsulated control.
				*/
				if (ocx != null) 
				{
					/*
					* Set the value of the DISPID_ENABLED property.
					*/
					ocx.IsEnabled = value;					
					return;
				};

				throw new InvalidActiveXStateException("IsEnabled", ActiveXInvokeKind.PropertySet);
			}
		}

		#endregion IsEnabled

		#region Size
		/// <summary>
		/// Exposed as CtlSize because the wrapper already inherits Control.Size, a different
		/// property; this one forwards the control's own short Size value.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[DispId(4)]
		public virtual short CtlSize
		{
			/*
			* Select the published ActiveX interface (_AlraraStyleBtn) to access it's DispId bindings
			*/
			get
			{
				/*
				* Get the instance data member of the encapsulated control.
				*/
				if (ocx != null) 
				{
					/*
					* Retrieve the value of the DISPID_SIZE property.
					*/
					return ocx.Size;				
				};

				throw new InvalidActiveXStateException("CtlSize", ActiveXInvokeKind.PropertyGet);
			}

			/*
			* Select the published ActiveX interface (_AlraraStyleBtn) to access it's DispId bindings
			*/
			set
			{
				/*
				* Get the instance data member of the encapsulated control.
				*/
				if (ocx != null) 
				{
					/*
					* Set the value of the DISPID_SIZE property.
					*/
					ocx.Size = value;					
					return;
				};

				throw new InvalidActiveXStateException("CtlSize", ActiveXInvokeKind.PropertySet);
			}
		}

		#endregion Size

		#region IsMouseActive
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[DispId(14)]
		public virtual bool IsMouseActive
		{
			/*
			* Select the published ActiveX interface (_AlraraStyleBtn) to access it's DispId bindings
			*/
			get
			{
				/*
				* Get the instance data member of the encapsulated control.
				*/
				if (ocx != null) 
				{
					/*
					* Retrieve the value of the DISPID_MOUSEACTIVE property.
					*/
					return ocx.IsMouseActive;				
				};

				throw new InvalidActiveXStateException("IsMouseActive", ActiveXInvokeKind.PropertyGet);
			}

			/*
			* Select the published ActiveX interface (_AlraraStyleBtn) to access it's DispId bindings
			*/
			set
			{
				/*
				* Get the instance data member of the encapsulated control.
				*/
				if (ocx != null) 
				{
					/*
					* Set the value of the DISPID_MOUSEACTIVE property.
					*/
					ocx.IsMouseActive = value;					
					return;
				};

				throw new InvalidActiveXStateException("IsMouseActive", ActiveXInvokeKind.PropertySet);
			}
		}

		#endregion IsMouseActive

		#region ClassicIcons
		[DispId(15)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual bool ClassicIcons 
		{
			/*
			* Select the published ActiveX interface (_AlraraStyleBtn) to access it's DispId bindings
			*/
			get
			{
				/*
				* Get the instance data member of the encapsulated control.
				*/
				if (ocx != null) 
				{
					/*
					* Retrieve the value of the DISPID_CLASSICICONS property.
					*/
					return ocx.ClassicIcons;				
				}

				throw new InvalidActiveXStateException("ClassicIcons", ActiveXInvokeKind.PropertyGet);
			}

			/*
			* Select the published ActiveX interface (_AlraraStyleBtn) to access it's DispId bindings
			*/
			set
			{
				/*
				* Get the instance data member of the encapsulated control.
				*/
				if (ocx != null) 
				{
					/*
					* Set the value of the DISPID_CLASSICICONS property.
					*/
					ocx.ClassicIcons = value;					
					return;
				}

				throw new InvalidActiveXStateException("ClassicIcons", ActiveXInvokeKind.PropertySet);
			}
		}

		#endregion ClassicIcons

		#region ColorIcons
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[DispId(16)]
		public virtual bool ColorIcons
		{
			/*
			* Select the published ActiveX interface (_AlraraStyleBtn) to access it's DispId bindings
			*/
			get
			{
				/*
				* Get the instance data member of the encapsulated control.
				*/
				if (ocx != null) 
				{
					/*
					* Retrieve the value of the DISPID_COLORICONS property.
					*/
					return ocx.ColorIcons;				
				};

				throw new InvalidActiveXStateException("ColorIcons", ActiveXInvokeKind.PropertyGet);
			}

			/*
			* Select the published ActiveX interface (_AlraraStyleBtn) to access it's DispId bindings
			*/
			set
			{
				/*
				* Get the instance data member of the encapsulated control.
				*/
				if (ocx != null) 
				{
					/*
					* Set the value of the DISPID_COLORICONS property.
					*/
					ocx.ColorIcons = value;					
					return;
				};

				throw new InvalidActiveXStateException("ColorIcons", ActiveXInvokeKind.PropertySet);
			}
		}

		#endregion ColorIcons

		#region Appearance
		/// <summary>
		/// The AppearanceConstants value is passed to and from the control without conversion.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[DispId(-520)]
		public virtual Valnovex.RAD2D.Interop.MacroControls.JControls.AppearanceConstants Appearance
		{
			/*
			* Select the published ActiveX interface (_AlraraStyleBtn) to access it's DispId bindings
			*/
			get
			{
				/*
				* Get the instance data member of the encapsulated control.
				*/
				if (ocx != null) 
				{
					/*
					* Retrieve the value of the DISPID_APPEARANCE property.
					*/
					return ocx.Appearance;				
				};

				throw new InvalidActiveXStateException("Appearance", ActiveXInvokeKind.PropertyGet);
			}

			/*
			* Select the published ActiveX interface (_AlraraStyleBtn) to access it's DispId bindings
			*/
			set
			{
				/*
				* Get the instance data member of the encapsulated control.
				*/
				if (ocx != null) 
				{
					/*
					* Set the value of the DISPID_APPEARANCE property.
					*/
					ocx.Appearance = value;					
					return;
				};

				throw new InvalidActiveXStateException("Appearance", ActiveXInvokeKind.PropertySet);
			}
		}

		#endregion Appearance

		#endregion Properties

		#region Events

		#region ClickEvent
		/// <summary>
		/// Event ClickEvent
		/// </summary>
		public event EventHandler ClickEvent;
		#endregion ClickEvent

		#region CClick
		/// <summary>
		/// Event CClick
		/// </summary>
		public event _AlraraStyleBtnEvents_CClickEventHandler CClick;
		#endregion CClick

		#region StyleChanged
		/// <summary>
		/// Event StyleChanged
		/// </summary>
		public event _AlraraStyleBtnEvents_StyleChangedEventHandler StyleChangedEvent;
		#endregion StyleChanged

		#endregion Events

		#region Methods

		#region AddStyle
		/// <summary>
		/// Unlike the other style methods this one is protected, so only derived wrappers can add
		/// styles; lpBitmap is marshalled as a VARIANT, and the control's short result is returned
		/// unchanged.
		/// </summary>
		protected virtual short AddStyle( int nStyleID, [In, MarshalAs(UnmanagedType.Struct)] System.Object lpBitmap, string styleName)
		{

			if (ocx != null) 
			{
				return ocx.AddStyle(nStyleID, lpBitmap, styleName);
			}

			throw new InvalidActiveXStateException("AddStyle", ActiveXInvokeKind.MethodInvoke);

		}
		#endregion AddStyle

		#region DeleteStyle
		/// <summary>
		/// nIndex is a position in the control's style list, not a style id; the control's result
		/// is returned as is.
		/// </summary>
		public virtual short DeleteStyle( short nIndex)
		{

			if (ocx != null) 
			{
				return ocx.DeleteStyle(nIndex);
			}

			throw new InvalidActiveXStateException("DeleteStyle", ActiveXInvokeKind.MethodInvoke);

		}
		#endregion DeleteStyle

		#region ReplaceStyle
		/// <summary>
		/// Replaces the entry at position nIndex with a new id, bitmap and name in one call; the
		/// bool is the control's own success flag.
		/// </summary>
		public virtual bool ReplaceStyle( short nIndex, int nStyleID, [In, MarshalAs(UnmanagedType.Struct)] System.Object lpBitmap, string styleName)
		{

			if (ocx != null) 
			{
				return ocx.ReplaceStyle(nIndex, nStyleID, lpBitmap, styleName);
			}

			throw new InvalidActiveXStateException("ReplaceStyle", ActiveXInvokeKind.MethodInvoke);

		}
		#endregion ReplaceStyle

		#region SizeToContent
		/// <summary>
		/// Asks the control to resize itself to fit its content; the .NET layout is not updated
		/// here.
		/// </summary>
		public virtual void SizeToContent( )
		{

			if (ocx != null) 
			{
				ocx.SizeToContent();
				return;
			}

			throw new InvalidActiveXStateException("SizeToContent", ActiveXInvokeKind.MethodInvoke);

		}
		#endregion SizeToContent

		#region GetCount
		/// <summary>
		/// The count comes from the control each time it is called, so it reflects adds and deletes
		/// made so far.
		/// </summary>
		public virtual short GetCount( )
		{

			if (ocx != null) 
			{
				return ocx.GetCount();
			}

			throw new InvalidActiveXStateException("GetCount", ActiveXInvokeKind.MethodInvoke);

		}
		#endregion GetCount

		#region GetStyleIDFromLB
		/// <summary>
		/// Maps a list position to the style id stored there; pair it with GetCount to walk all
		/// entries.
		/// </summary>
		public virtual int GetStyleIDFromLB( short nIndex)
		{

			if (ocx != null) 
			{
				return ocx.GetStyleIDFromLB(nIndex);
			}

			throw new InvalidActiveXStateException("GetStyleIDFromLB", ActiveXInvokeKind.MethodInvoke);

		}
		#endregion GetStyleIDFromLB

		#region AddNoStyle
		/// <summary>
		/// Forwards directly to the control and returns its bool result unchanged.
		/// </summary>
		public virtual bool AddNoStyle( )
		{

			if (ocx != null) 
			{
				return ocx.AddNoStyle();
			}

			throw new InvalidActiveXStateException("AddNoStyle", ActiveXInvokeKind.MethodInvoke);

		}
		#endregion AddNoStyle

		#region GetStyleNamebyID
		/// <summary>
		/// Name lookups go to the control, which owns the style list; no copy of the list is kept
		/// on the .NET side.
		/// </summary>
		public virtual string GetStyleNamebyID( int styleID)
		{

			if (ocx != null) 
			{
				return ocx.GetStyleNamebyID(styleID);
			}

			throw new InvalidActiveXStateException("GetStyleNamebyID", ActiveXInvokeKind.MethodInvoke);

		}
		#endregion GetStyleNamebyID

		#region GetStyleIDbyName
		/// <summary>
		/// Reverse of GetStyleNamebyID; the returned int is whatever the control reports for that
		/// name.
		/// </summary>
		public virtual int GetStyleIDbyName( string styleName)
		{

			if (ocx != null) 
			{
				return ocx.GetStyleIDbyName(styleName);
			}

			throw new InvalidActiveXStateException("GetStyleIDbyName", ActiveXInvokeKind.MethodInvoke);

		}
		#endregion GetStyleIDbyName

		#region AboutBox
		/// <summary>
		/// Also registered as the about-box delegate in the constructor, so it throws the same
		/// exception if the control is not attached.
		/// </summary>
		public virtual void AboutBox( )
		{

			if (ocx != null) 
			{
				ocx.AboutBox();
				return;
			}

			throw new InvalidActiveXStateException("AboutBox", ActiveXInvokeKind.MethodInvoke);

		}
		#endregion AboutBox


		#endregion Methods

		#region AxHost Overrides


		/// <summary>
		/// Any failure here is swallowed, leaving cookie null, so the wrapper keeps working but
		/// none of its events will ever fire.
		/// </summary>
		protected override void CreateSink()
		{    
			try 
			{
				this.eventMulticaster = new AxigrStyleBtnEventMulticaster(this);
				// The cookie subscribes the multicaster to the control's _AlraraStyleBtnEvents
				// connection point, using ocx as the source.
				this.cookie = new ConnectionPointCookie(this.ocx, this.eventMulticaster, typeof(_AlraraStyleBtnEvents));    
			}
			catch{}
		}

		protected override void DetachSink()
		{    
			try 
			{
				// If CreateSink failed, cookie is null and the resulting exception is caught by
				// the empty catch below, so detaching never throws.
				this.cookie.Disconnect();
			} 
			catch{}
		}

		protected override void AttachInterfaces()
		{
			try 
			{
				// The cast fails if the hosted object does not implement _AlraraStyleBtn; the empty
				// catch then leaves ocx null.
				this.ocx = (_AlraraStyleBtn)this.GetOcx();
			}
			catch{}
		}


		#endregion AxHost Overrides

		#region Internal Event Handlers

		/// <summary>
		/// This method will be called to give you a chance to raise the event.
		/// </summary>
		internal void RaiseOnClickEvent(object sender, System.EventArgs e)
		{
			// The null check makes raising a no-op when nothing is subscribed; otherwise handlers
			// run in the order they were added.
			if(ClickEvent != null)
			{
				ClickEvent(sender, e);
			}
		}		

		internal void RaiseOnCClick(object sender, _AlraraStyleBtnEvents_CClickEvent e)
		{
			// All subscribers receive the same argument object, so a later handler sees, and can
			// overwrite, the bCancel value set by an earlier one.
			if(CClick != null)
			{
				CClick(sender, e);
			}
		}


		internal void RaiseOnStyleChangedEvent(object sender, _AlraraStyleBtnEvents_StyleChangedEvent e)
		{
			// The styleID field of e is the value from the control, so handlers can read the new
			// style straight from it.
			if(StyleChangedEvent != null)
			{
				StyleChangedEvent(sender, e);
			}
		}

		#endregion Internal Event Handlers
	}
}
