/*
 * Hosts the engine's drop-down button gallery ActiveX control in Windows Forms through AxHost, as the other
 * Axigr* wrappers of this folder do: AttachInterfaces keeps the control's _AlraraButtonGalleryBtn in ocx,
 * each property and method forwards to it (colours, pictures and the font converted between their
 * .NET and OLE forms) and throws InvalidActiveXStateException while ocx is null, and CreateSink
 * advises AxigrButtonGalleryBtnEventMulticaster, which raises the control's events with their arguments.
 */
namespace Valnovex.RAD2D.MacroControls.JControls
{
using System;
using System.ComponentModel;
using System.Windows.Forms;

/// <summary>
/// The CLSID in ClsidAttribute is the same one the constructor passes to AxHost. DefaultEvent makes
/// ButtonChanged the handler a designer opens by default. Browsable(false) and
/// EditorBrowsable(Never) keep the type out of the property browser and IntelliSense. The class is
/// abstract, so only a derived type can be placed on a form.
/// </summary>
[System.ComponentModel.DesignTimeVisible(true), System.ComponentModel.Browsable(false), System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never), System.Windows.Forms.AxHost.ClsidAttribute("{0f3d1d5c-b8e9-11d6-814a-0050dac52f62}"), System.ComponentModel.DefaultEvent("ButtonChanged")]
public abstract class AxigrButtonGalleryBtn : System.Windows.Forms.AxHost
{
	/// <summary>
	/// Stays null until AttachInterfaces casts the hosted object successfully. If that cast throws,
	/// the error only goes to debug output and ocx remains null, so every member below keeps
	/// throwing InvalidActiveXStateException.
	/// </summary>
	private Valnovex.RAD2D.Interop.MacroControls.JControls._AlraraButtonGalleryBtn ocx;
	/// <summary>
	/// Held in a field so the sink object lives as long as the connection that the control calls
	/// back through.
	/// </summary>
	private AxigrButtonGalleryBtnEventMulticaster eventMulticaster;
	/// <summary>
	/// Set by CreateSink and read only by DetachSink. It stays null if CreateSink fails before the
	/// cookie is built.
	/// </summary>
	private System.Windows.Forms.AxHost.ConnectionPointCookie cookie;

	/// <summary>
	/// The string is the CLSID without braces; AxHost uses it to create the COM control when the
	/// handle is made.
	/// </summary>
	public AxigrButtonGalleryBtn() : base("0f3d1d5c-b8e9-11d6-814a-0050dac52f62")
	{
		// Registers AboutBox with AxHost, so the host's about-box verb runs the method below,
		// which needs ocx attached like every other member.
		SetAboutBoxDelegate(new AboutBoxDelegate(AboutBox));
	}

	/// <summary>
	/// Returns whatever int the control returns; its meaning is defined by the control. lpBitmap is
	/// handed over as the object given, with no IPicture conversion, unlike the NoSelectionBitmap
	/// setter.
	/// </summary>
	public virtual int Add(object lpBitmap, string lpToolTip)
	{
		// Every member repeats this guard, naming itself and the kind of access (MethodInvoke,
		// PropertyGet or PropertySet), so a call before the control is attached fails with a clear
		// exception rather than a NullReferenceException.
		if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("Add", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
		return ocx.Add(lpBitmap, lpToolTip);
	}
	/// <summary>
	/// nIndex is passed through unchecked. Any range rule and the meaning of the returned int
	/// belong to the control.
	/// </summary>
	public virtual int Insert(int nIndex, object lpBitmap, string lpToolTip)
	{
		if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("Insert", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
		return ocx.Insert(nIndex, lpBitmap, lpToolTip);
	}
	public virtual int Remove(int nIndex)
	{
		if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("Remove", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
		return ocx.Remove(nIndex);
	}
	/// <summary>
	/// The bool result is the control's own answer and is returned untouched.
	/// </summary>
	public virtual bool SetAt(int nIndex, object lpBitmap, string lpToolTip)
	{
		if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SetAt", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
		return ocx.SetAt(nIndex, lpBitmap, lpToolTip);
	}
	public virtual void SetEnable(int nIndex, bool bEnabled)
	{
		if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SetEnable", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
		ocx.SetEnable(nIndex, bEnabled);
	}
	public virtual bool IsEnabled(int nIndex)
	{
		if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("IsEnabled", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
		return ocx.IsEnabled(nIndex);
	}
	public virtual bool IsVisible(int nIndex)
	{
		if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("IsVisible", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
		return ocx.IsVisible(nIndex);
	}
	public virtual void SetVisible(int nIndex, bool bVisible)
	{
		if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SetVisible", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
		ocx.SetVisible(nIndex, bVisible);
	}
	public virtual bool IsSelected(int nIndex)
	{
		if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("IsSelected", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
		return ocx.IsSelected(nIndex);
	}
	/// <summary>
	/// The control returns an OLE picture; AxHost's GetPictureFromIPicture turns it into a
	/// System.Drawing.Image for .NET callers.
	/// </summary>
	public virtual System.Drawing.Image GetBitmap(int nIndex)
	{
		if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetBitmap", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
		return GetPictureFromIPicture(ocx.GetBitmap(nIndex));
	}
	public virtual void RemoveAll()
	{
		if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("RemoveAll", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
		ocx.RemoveAll();
	}
	public virtual void SizeToContent()
	{
		if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SizeToContent", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
		ocx.SizeToContent();
	}
	public virtual string GetToolTip(int nIndex)
	{
		if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetToolTip", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
		return ocx.GetToolTip(nIndex);
	}
	/// <summary>
	/// Besides direct calls, this is the delegate registered in the constructor.
	/// </summary>
	public virtual void AboutBox()
	{
		if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AboutBox", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
		ocx.AboutBox();
	}
	/// <summary>
	/// Each DispId matches the control's dispatch ID for the property. Hidden serialization keeps
	/// the designer from writing these values into generated code, which would read getters that
	/// throw while ocx is null.
	/// </summary>
	[System.Runtime.InteropServices.DispId(1), System.ComponentModel.DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
	public virtual bool ShowToolTip
	{
		get { if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("ShowToolTip", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet); return ocx.ShowToolTip; }
		set { if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("ShowToolTip", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet); ocx.ShowToolTip = value; }
	}
	[System.Runtime.InteropServices.DispId(2), System.ComponentModel.DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
	public virtual int NumberOfButtons
	{
		get { if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("NumberOfButtons", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet); return ocx.NumberOfButtons; }
		set { if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("NumberOfButtons", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet); ocx.NumberOfButtons = value; }
	}
	[System.Runtime.InteropServices.DispId(3), System.ComponentModel.DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
	public virtual int NumberOfColumns
	{
		get { if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("NumberOfColumns", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet); return ocx.NumberOfColumns; }
		set { if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("NumberOfColumns", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet); ocx.NumberOfColumns = value; }
	}
	[System.Runtime.InteropServices.DispId(4), System.ComponentModel.DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
	public virtual int CurSel
	{
		get { if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("CurSel", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet); return ocx.CurSel; }
		set { if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("CurSel", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet); ocx.CurSel = value; }
	}
	[System.Runtime.InteropServices.DispId(5), System.ComponentModel.DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
	public virtual int BitmapWidth
	{
		get { if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("BitmapWidth", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet); return ocx.BitmapWidth; }
		set { if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("BitmapWidth", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet); ocx.BitmapWidth = value; }
	}
	[System.Runtime.InteropServices.DispId(6), System.ComponentModel.DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
	public virtual int BitmapHeight
	{
		get { if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("BitmapHeight", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet); return ocx.BitmapHeight; }
		set { if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("BitmapHeight", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet); ocx.BitmapHeight = value; }
	}
	[System.Runtime.InteropServices.DispId(20), System.ComponentModel.DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
	public virtual bool IsMouseActive
	{
		get { if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("IsMouseActive", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet); return ocx.IsMouseActive; }
		set { if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("IsMouseActive", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet); ocx.IsMouseActive = value; }
	}
	[System.Runtime.InteropServices.DispId(21), System.ComponentModel.DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
	public virtual bool ShowDropDownButton
	{
		get { if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("ShowDropDownButton", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet); return ocx.ShowDropDownButton; }
		set { if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("ShowDropDownButton", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet); ocx.ShowDropDownButton = value; }
	}
	/// <summary>
	/// Named CtlBackColor because Control already has BackColor; this one goes to the COM control's
	/// BackColor. Values pass through AxHost's OLE_COLOR conversions, GetColorFromOleColor on read
	/// and GetOleColorFromColor on write.
	/// </summary>
	[System.Runtime.InteropServices.DispId(23), System.ComponentModel.DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
	public virtual System.Drawing.Color CtlBackColor
	{
		get { if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("CtlBackColor", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet); return GetColorFromOleColor(ocx.BackColor); }
		set { if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("CtlBackColor", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet); ocx.BackColor = GetOleColorFromColor(value); }
	}
	[System.Runtime.InteropServices.DispId(24), System.ComponentModel.DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
	public virtual System.Drawing.Color TranColor
	{
		get { if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TranColor", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet); return GetColorFromOleColor(ocx.TranColor); }
		set { if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TranColor", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet); ocx.TranColor = GetOleColorFromColor(value); }
	}
	/// <summary>
	/// The Ctl prefix keeps this apart from Control.Enabled. It reads and writes the COM control's
	/// own Enabled property, not the host window's.
	/// </summary>
	[System.Runtime.InteropServices.DispId(25), System.ComponentModel.DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
	public virtual bool CtlEnabled
	{
		get { if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("CtlEnabled", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet); return ocx.Enabled; }
		set { if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("CtlEnabled", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet); ocx.Enabled = value; }
	}
	[System.Runtime.InteropServices.DispId(26), System.ComponentModel.DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
	public virtual System.Drawing.Image NoSelectionBitmap
	{
		get { if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("NoSelectionBitmap", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet); return GetPictureFromIPicture(ocx.NoSelectionBitmap); }
		set { if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("NoSelectionBitmap", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet); ocx.NoSelectionBitmap = (stdole.StdPicture)GetIPictureFromPicture(value); }
	}
	[System.Runtime.InteropServices.DispId(27), System.ComponentModel.DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
	public virtual bool ClassicIcons
	{
		get { if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("ClassicIcons", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet); return ocx.ClassicIcons; }
		set { if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("ClassicIcons", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet); ocx.ClassicIcons = value; }
	}
	/// <summary>
	/// -520 is the standard OLE stock DISPID for Appearance. The enum value is passed through
	/// without conversion.
	/// </summary>
	[System.Runtime.InteropServices.DispId(-520), System.ComponentModel.DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
	public virtual Valnovex.RAD2D.Interop.MacroControls.JControls.AppearanceConstants Appearance
	{
		get { if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("Appearance", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet); return ocx.Appearance; }
		set { if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("Appearance", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet); ocx.Appearance = value; }
	}

	/// <summary>
	/// Raised only through RaiseOnButtonChanged, which the event sink calls; nothing in the Windows
	/// Forms side raises it.
	/// </summary>
	public event _AlraraButtonGalleryBtnEvents_ButtonChangedEventHandler ButtonChanged;
	public event _AlraraButtonGalleryBtnEvents_FocusChangedEventHandler FocusChanged;
	/// <summary>
	/// The Event suffix on these three names avoids clashing with Control's MouseEnter, MouseLeave
	/// and Click. They carry the COM control's events, not the host window's.
	/// </summary>
	public event _AlraraButtonGalleryBtnEvents_MouseEnterEventHandler MouseEnterEvent;
	public event _AlraraButtonGalleryBtnEvents_MouseLeaveEventHandler MouseLeaveEvent;
	public event System.EventHandler ClickEvent;

	/// <summary>
	/// AxHost calls this once the control exists, after AttachInterfaces has set ocx. Advising the
	/// event interface on ocx connects the control's outgoing calls to the multicaster. If this
	/// throws, the error is only written to debug output, no events ever fire, and cookie is left
	/// null.
	/// </summary>
	protected override void CreateSink()
	{
		try
		{
			eventMulticaster = new AxigrButtonGalleryBtnEventMulticaster(this);
			cookie = new System.Windows.Forms.AxHost.ConnectionPointCookie(ocx, eventMulticaster, typeof(Valnovex.RAD2D.Interop.MacroControls.JControls._AlraraButtonGalleryBtnEvents));
		}
		catch (System.Exception ex)
		{
			System.Diagnostics.Debug.WriteLine(ex.ToString());
		}
	}

	/// <summary>
	/// Disconnect unadvises the sink. If CreateSink never built a cookie, the resulting
	/// NullReferenceException is caught and logged, so teardown still goes on.
	/// </summary>
	protected override void DetachSink()
	{
		try
		{
			cookie.Disconnect();
		}
		catch (System.Exception ex)
		{
			System.Diagnostics.Debug.WriteLine(ex.ToString());
		}
	}

	/// <summary>
	/// GetOcx returns the underlying COM object. The cast to _AlraraButtonGalleryBtn is what every
	/// forwarding member depends on; a failed cast is logged and leaves ocx null.
	/// </summary>
	protected override void AttachInterfaces()
	{
		try
		{
			ocx = (Valnovex.RAD2D.Interop.MacroControls.JControls._AlraraButtonGalleryBtn)GetOcx();
		}
		catch (System.Exception ex)
		{
			System.Diagnostics.Debug.WriteLine(ex.ToString());
		}
	}

	/// <summary>
	/// The null check makes the raise a no-op when nothing is subscribed. The sender is whatever
	/// the sink passes, which is always the wrapper itself.
	/// </summary>
	internal void RaiseOnButtonChanged(object sender, _AlraraButtonGalleryBtnEvents_ButtonChangedEvent e)
	{
		if (ButtonChanged != null) ButtonChanged(sender, e);
	}

	internal void RaiseOnFocusChanged(object sender, _AlraraButtonGalleryBtnEvents_FocusChangedEvent e)
	{
		if (FocusChanged != null) FocusChanged(sender, e);
	}

	internal void RaiseOnMouseEnterEvent(object sender, _AlraraButtonGalleryBtnEvents_MouseEnterEvent e)
	{
		if (MouseEnterEvent != null) MouseEnterEvent(sender, e);
	}

	internal void RaiseOnMouseLeaveEvent(object sender, _AlraraButtonGalleryBtnEvents_MouseLeaveEvent e)
	{
		if (MouseLeaveEvent != null) MouseLeaveEvent(sender, e);
	}

	/// <summary>
	/// Uses plain EventHandler because the COM Click event carries no arguments.
	/// </summary>
	internal void RaiseOnClickEvent(object sender, System.EventArgs e)
	{
		if (ClickEvent != null) ClickEvent(sender, e);
	}

}

/// <summary>
/// ClassInterfaceType.None stops COM interop from generating a class interface, so the connection
/// point sees only _AlraraButtonGalleryBtnEvents.
/// </summary>
[System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
public class AxigrButtonGalleryBtnEventMulticaster : Valnovex.RAD2D.Interop.MacroControls.JControls._AlraraButtonGalleryBtnEvents
{
	/// <summary>
	/// The wrapper that owns this sink; it is both the target of every Raise call and the sender
	/// handlers receive.
	/// </summary>
	private AxigrButtonGalleryBtn parent;

	public AxigrButtonGalleryBtnEventMulticaster(AxigrButtonGalleryBtn parent)
	{
		this.parent = parent;
	}

	/// <summary>
	/// Example: a call of ButtonChanged(0, 2) reaches handlers with sender set to the wrapper,
	/// e.prevIndex 0 and e.newIndex 2.
	/// </summary>
	public virtual void ButtonChanged(int prevIndex, int newIndex)
	{
		_AlraraButtonGalleryBtnEvents_ButtonChangedEvent e = new _AlraraButtonGalleryBtnEvents_ButtonChangedEvent(prevIndex, newIndex);
		parent.RaiseOnButtonChanged(parent, e);
	}

	/// <summary>
	/// Same shape as ButtonChanged, but it raises FocusChanged, so handlers can tell focus moves
	/// apart from button changes.
	/// </summary>
	public virtual void FocusChanged(int prevIndex, int newIndex)
	{
		_AlraraButtonGalleryBtnEvents_FocusChangedEvent e = new _AlraraButtonGalleryBtnEvents_FocusChangedEvent(prevIndex, newIndex);
		parent.RaiseOnFocusChanged(parent, e);
	}

	/// <summary>
	/// The COM method name MouseEnter is kept for the interface. It is re-raised as
	/// MouseEnterEvent, carrying the single index the control reports.
	/// </summary>
	public virtual void MouseEnter(int nIndex)
	{
		_AlraraButtonGalleryBtnEvents_MouseEnterEvent e = new _AlraraButtonGalleryBtnEvents_MouseEnterEvent(nIndex);
		parent.RaiseOnMouseEnterEvent(parent, e);
	}

	public virtual void MouseLeave(int nIndex)
	{
		_AlraraButtonGalleryBtnEvents_MouseLeaveEvent e = new _AlraraButtonGalleryBtnEvents_MouseLeaveEvent(nIndex);
		parent.RaiseOnMouseLeaveEvent(parent, e);
	}

	/// <summary>
	/// A new empty EventArgs is created for each click, since the control passes no data.
	/// </summary>
	public virtual void Click()
	{
		System.EventArgs e = new System.EventArgs();
		parent.RaiseOnClickEvent(parent, e);
	}

}

/// <summary>
/// Argument holder with public mutable fields, not derived from EventArgs. A handler that changes a
/// field changes it for any later handler of the same raise, because all of them share one
/// instance.
/// </summary>
public class _AlraraButtonGalleryBtnEvents_ButtonChangedEvent
{
	public int prevIndex;
	public int newIndex;
	public _AlraraButtonGalleryBtnEvents_ButtonChangedEvent(int prevIndex, int newIndex)
	{
		this.prevIndex = prevIndex;
		this.newIndex = newIndex;
	}
}

public class _AlraraButtonGalleryBtnEvents_FocusChangedEvent
{
	public int prevIndex;
	public int newIndex;
	public _AlraraButtonGalleryBtnEvents_FocusChangedEvent(int prevIndex, int newIndex)
	{
		this.prevIndex = prevIndex;
		this.newIndex = newIndex;
	}
}

/// <summary>
/// Carries only the index that the control gave to MouseEnter; MouseLeave's holder below has the
/// same shape.
/// </summary>
public class _AlraraButtonGalleryBtnEvents_MouseEnterEvent
{
	public int nIndex;
	public _AlraraButtonGalleryBtnEvents_MouseEnterEvent(int nIndex)
	{
		this.nIndex = nIndex;
	}
}

public class _AlraraButtonGalleryBtnEvents_MouseLeaveEvent
{
	public int nIndex;
	public _AlraraButtonGalleryBtnEvents_MouseLeaveEvent(int nIndex)
	{
		this.nIndex = nIndex;
	}
}

}
