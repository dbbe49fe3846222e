/*
 * Hosts the engine's button gallery ActiveX control in Windows Forms through AxHost, as the other
 * Axigr* wrappers of this folder do: AttachInterfaces keeps the control's _AlraraButtonGallery in ocx,
 * each property and method forwards to it (colours, pictures and the font converted between their
 * .NET and OLE forms) and throws InvalidActiveXStateException while ocx is null, and CreateSink
 * advises AxigrButtonGalleryEventMulticaster, which raises the control's events with their arguments.
 */
namespace Valnovex.RAD2D.MacroControls.JControls
{
using System;
using System.ComponentModel;
using System.Windows.Forms;

/// <summary>
/// Same hosting shape as AxigrButton with its own CLSID. DefaultEvent points the designer at
/// ButtonClicked.
/// </summary>
[System.ComponentModel.DesignTimeVisible(true), System.ComponentModel.Browsable(false), System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never), System.Windows.Forms.AxHost.ClsidAttribute("{0f3d1d62-b8e9-11d6-814a-0050dac52f62}"), System.ComponentModel.DefaultEvent("ButtonClicked")]
public abstract class AxigrButtonGallery : System.Windows.Forms.AxHost
{
	/// <summary>
	/// Holds the control's gallery interface once AttachInterfaces succeeds. While it is null, the
	/// index queries fail on their guard like every other member.
	/// </summary>
	private Valnovex.RAD2D.Interop.MacroControls.JControls._AlraraButtonGallery ocx;
	/// <summary>
	/// Kept referenced from this field for as long as the advise made in CreateSink lasts.
	/// </summary>
	private AxigrButtonGalleryEventMulticaster eventMulticaster;
	/// <summary>
	/// Connection cookie from CreateSink, which DetachSink disconnects. It is null when CreateSink
	/// failed before building it.
	/// </summary>
	private System.Windows.Forms.AxHost.ConnectionPointCookie cookie;

	/// <summary>
	/// The CLSID from the class attribute in bare string form, without braces, which AxHost uses to
	/// create the control.
	/// </summary>
	public AxigrButtonGallery() : base("0f3d1d62-b8e9-11d6-814a-0050dac52f62")
	{
		// Routes AxHost's about-box request to AboutBox below.
		SetAboutBoxDelegate(new AboutBoxDelegate(AboutBox));
	}

	/// <summary>
	/// nIndex goes to the control exactly as given, with no range check here. Whatever the control
	/// does with an index outside the gallery is what the caller gets.
	/// </summary>
	public virtual bool IsSelected(int nIndex)
	{
		if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("IsSelected", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
		return ocx.IsSelected(nIndex);
	}
	public virtual bool IsEnabled(int nIndex)
	{
		if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("IsEnabled", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
		return ocx.IsEnabled(nIndex);
	}
	/// <summary>
	/// Pairs with IsEnabled(nIndex). Both forward the index unchanged, and the state lives only in
	/// the control.
	/// </summary>
	public virtual void SetEnable(int nIndex, bool bEnabled)
	{
		if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SetEnable", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
		ocx.SetEnable(nIndex, bEnabled);
	}
	/// <summary>
	/// IsVisible and SetVisible follow the same pattern as the enabled pair, with the index passed
	/// through unchecked.
	/// </summary>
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
	/// <summary>
	/// lpBitmap is passed through as an object with no conversion, unlike the Image that GetBitmap
	/// returns. The caller must supply a value the control accepts. The int result is the control's
	/// own and is returned as is.
	/// </summary>
	public virtual int Add(object lpBitmap, string lpToolTip)
	{
		if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("Add", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
		return ocx.Add(lpBitmap, lpToolTip);
	}
	/// <summary>
	/// Like Add, but at nIndex. The bitmap argument again reaches the control exactly as received.
	/// </summary>
	public virtual int Insert(int nIndex, object lpBitmap, string lpToolTip)
	{
		if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("Insert", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
		return ocx.Insert(nIndex, lpBitmap, lpToolTip);
	}
	/// <summary>
	/// The bool comes back from the control unchanged. The bitmap is handled as in Add, without
	/// conversion.
	/// </summary>
	public virtual bool SetAt(int nIndex, object lpBitmap, string lpToolTip)
	{
		if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SetAt", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
		return ocx.SetAt(nIndex, lpBitmap, lpToolTip);
	}
	/// <summary>
	/// The control returns an IPicture, and GetPictureFromIPicture turns it into an Image. This is
	/// the conversion that Add, Insert and SetAt leave to their callers.
	/// </summary>
	public virtual System.Drawing.Image GetBitmap(int nIndex)
	{
		if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetBitmap", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
		return GetPictureFromIPicture(ocx.GetBitmap(nIndex));
	}
	public virtual string GetToolTip(int nIndex)
	{
		if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetToolTip", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
		return ocx.GetToolTip(nIndex);
	}
	/// <summary>
	/// The control's int result is returned unchanged.
	/// </summary>
	public virtual int Remove(int nIndex)
	{
		if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("Remove", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
		return ocx.Remove(nIndex);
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
	public virtual void AboutBox()
	{
		if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AboutBox", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
		ocx.AboutBox();
	}
	/// <summary>
	/// DispId carries the control's dispatch ID. Hidden keeps designer-generated form code from
	/// setting this and the other properties below, so their values come from the control and from
	/// run-time code.
	/// </summary>
	[System.Runtime.InteropServices.DispId(1), System.ComponentModel.DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
	public virtual bool AllowMultipleSelections
	{
		get { if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AllowMultipleSelections", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet); return ocx.AllowMultipleSelections; }
		set { if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AllowMultipleSelections", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet); ocx.AllowMultipleSelections = value; }
	}
	[System.Runtime.InteropServices.DispId(2), System.ComponentModel.DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
	public virtual bool AllowNoneSelected
	{
		get { if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AllowNoneSelected", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet); return ocx.AllowNoneSelected; }
		set { if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AllowNoneSelected", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet); ocx.AllowNoneSelected = value; }
	}
	[System.Runtime.InteropServices.DispId(3), System.ComponentModel.DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
	public virtual string ToolTipText
	{
		get { if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("ToolTipText", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet); return ocx.ToolTipText; }
		set { if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("ToolTipText", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet); ocx.ToolTipText = value; }
	}
	[System.Runtime.InteropServices.DispId(4), System.ComponentModel.DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
	public virtual bool ShowToolTip
	{
		get { if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("ShowToolTip", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet); return ocx.ShowToolTip; }
		set { if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("ShowToolTip", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet); ocx.ShowToolTip = value; }
	}
	/// <summary>
	/// NumButtons and NumColumns both have setters that forward any int unchecked to the control,
	/// including zero or a negative value.
	/// </summary>
	[System.Runtime.InteropServices.DispId(5), System.ComponentModel.DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
	public virtual int NumButtons
	{
		get { if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("NumButtons", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet); return ocx.NumButtons; }
		set { if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("NumButtons", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet); ocx.NumButtons = value; }
	}
	[System.Runtime.InteropServices.DispId(6), System.ComponentModel.DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
	public virtual int NumColumns
	{
		get { if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("NumColumns", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet); return ocx.NumColumns; }
		set { if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("NumColumns", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet); ocx.NumColumns = value; }
	}
	[System.Runtime.InteropServices.DispId(7), System.ComponentModel.DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
	public virtual int BitmapWidth
	{
		get { if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("BitmapWidth", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet); return ocx.BitmapWidth; }
		set { if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("BitmapWidth", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet); ocx.BitmapWidth = value; }
	}
	[System.Runtime.InteropServices.DispId(8), System.ComponentModel.DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
	public virtual int BitmapHeight
	{
		get { if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("BitmapHeight", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet); return ocx.BitmapHeight; }
		set { if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("BitmapHeight", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet); ocx.BitmapHeight = value; }
	}
	/// <summary>
	/// CurSel is read and written as the control's own int. Nothing here reconciles it with
	/// AllowMultipleSelections or AllowNoneSelected.
	/// </summary>
	[System.Runtime.InteropServices.DispId(9), System.ComponentModel.DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
	public virtual int CurSel
	{
		get { if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("CurSel", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet); return ocx.CurSel; }
		set { if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("CurSel", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet); ocx.CurSel = value; }
	}
	/// <summary>
	/// The IDs skip from 9 to 23 here. Keep each one equal to the control's dispatch ID rather than
	/// renumbering them in order.
	/// </summary>
	[System.Runtime.InteropServices.DispId(23), System.ComponentModel.DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
	public virtual bool IsMouseActive
	{
		get { if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("IsMouseActive", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet); return ocx.IsMouseActive; }
		set { if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("IsMouseActive", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet); ocx.IsMouseActive = value; }
	}
	/// <summary>
	/// Same OLE_COLOR conversion as in AxigrButton, and named CtlBackColor for the same reason, to
	/// stay clear of Control's BackColor.
	/// </summary>
	[System.Runtime.InteropServices.DispId(24), System.ComponentModel.DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
	public virtual System.Drawing.Color CtlBackColor
	{
		get { if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("CtlBackColor", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet); return GetColorFromOleColor(ocx.BackColor); }
		set { if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("CtlBackColor", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet); ocx.BackColor = GetOleColorFromColor(value); }
	}
	[System.Runtime.InteropServices.DispId(25), System.ComponentModel.DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
	public virtual System.Drawing.Color TranColor
	{
		get { if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TranColor", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet); return GetColorFromOleColor(ocx.TranColor); }
		set { if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TranColor", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet); ocx.TranColor = GetOleColorFromColor(value); }
	}
	[System.Runtime.InteropServices.DispId(26), System.ComponentModel.DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
	public virtual bool ClassicIcons
	{
		get { if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("ClassicIcons", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet); return ocx.ClassicIcons; }
		set { if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("ClassicIcons", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet); ocx.ClassicIcons = value; }
	}
	/// <summary>
	/// -520 is the stock ID that AxigrButton's Appearance also uses. The enum comes from the
	/// interop assembly and passes through without conversion.
	/// </summary>
	[System.Runtime.InteropServices.DispId(-520), System.ComponentModel.DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
	public virtual Valnovex.RAD2D.Interop.MacroControls.JControls.AppearanceConstants Appearance
	{
		get { if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("Appearance", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet); return ocx.Appearance; }
		set { if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("Appearance", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet); ocx.Appearance = value; }
	}

	/// <summary>
	/// The delegate types are declared outside this file. Their argument objects are the small
	/// classes at the end of this file, which the multicaster builds.
	/// </summary>
	public event _AlraraButtonGalleryEvents_ButtonClickedEventHandler ButtonClicked;
	public event _AlraraButtonGalleryEvents_FocusChangedEventHandler FocusChanged;
	/// <summary>
	/// MouseEnterEvent and MouseLeaveEvent carry the suffix because Control already defines
	/// MouseEnter and MouseLeave. These two report a gallery button index from the control.
	/// </summary>
	public event _AlraraButtonGalleryEvents_MouseEnterEventHandler MouseEnterEvent;
	public event _AlraraButtonGalleryEvents_MouseLeaveEventHandler MouseLeaveEvent;

	/// <summary>
	/// Connects the multicaster to the control's _AlraraButtonGalleryEvents connection point using
	/// ocx. A failure goes to debug output only, and the control then has no sink to call for any
	/// of the four events.
	/// </summary>
	protected override void CreateSink()
	{
		try
		{
			eventMulticaster = new AxigrButtonGalleryEventMulticaster(this);
			cookie = new System.Windows.Forms.AxHost.ConnectionPointCookie(ocx, eventMulticaster, typeof(Valnovex.RAD2D.Interop.MacroControls.JControls._AlraraButtonGalleryEvents));
		}
		catch (System.Exception ex)
		{
			System.Diagnostics.Debug.WriteLine(ex.ToString());
		}
	}

	protected override void DetachSink()
	{
		try
		{
			// Unadvises so the control stops calling back. A null cookie left by a failed
			// CreateSink throws here, and the catch only writes that to debug output.
			cookie.Disconnect();
		}
		catch (System.Exception ex)
		{
			System.Diagnostics.Debug.WriteLine(ex.ToString());
		}
	}

	protected override void AttachInterfaces()
	{
		try
		{
			// The cast queries the created control object for the gallery interface. On failure,
			// ocx stays null.
			ocx = (Valnovex.RAD2D.Interop.MacroControls.JControls._AlraraButtonGallery)GetOcx();
		}
		catch (System.Exception ex)
		{
			System.Diagnostics.Debug.WriteLine(ex.ToString());
		}
	}

	/// <summary>
	/// Called by the multicaster. With no subscribers, the argument object is dropped.
	/// </summary>
	internal void RaiseOnButtonClicked(object sender, _AlraraButtonGalleryEvents_ButtonClickedEvent e)
	{
		if (ButtonClicked != null) ButtonClicked(sender, e);
	}

	/// <summary>
	/// FocusChanged hands both indexes to handlers in one argument object, built by the multicaster
	/// from the control's two values.
	/// </summary>
	internal void RaiseOnFocusChanged(object sender, _AlraraButtonGalleryEvents_FocusChangedEvent e)
	{
		if (FocusChanged != null) FocusChanged(sender, e);
	}

	internal void RaiseOnMouseEnterEvent(object sender, _AlraraButtonGalleryEvents_MouseEnterEvent e)
	{
		if (MouseEnterEvent != null) MouseEnterEvent(sender, e);
	}

	internal void RaiseOnMouseLeaveEvent(object sender, _AlraraButtonGalleryEvents_MouseLeaveEvent e)
	{
		if (MouseLeaveEvent != null) MouseLeaveEvent(sender, e);
	}

}

/// <summary>
/// As with the button sink, no class interface is generated for COM, so the control reaches this
/// object only through _AlraraButtonGalleryEvents.
/// </summary>
[System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
public class AxigrButtonGalleryEventMulticaster : Valnovex.RAD2D.Interop.MacroControls.JControls._AlraraButtonGalleryEvents
{
	/// <summary>
	/// The gallery that every event from this sink is raised on, and the sender handlers receive.
	/// </summary>
	private AxigrButtonGallery parent;

	public AxigrButtonGalleryEventMulticaster(AxigrButtonGallery parent)
	{
		this.parent = parent;
	}

	/// <summary>
	/// The control calls this with an index. The index is wrapped in a ButtonClickedEvent and
	/// raised with the gallery, not the sink, as sender.
	/// </summary>
	public virtual void ButtonClicked(int nIndex)
	{
		_AlraraButtonGalleryEvents_ButtonClickedEvent e = new _AlraraButtonGalleryEvents_ButtonClickedEvent(nIndex);
		parent.RaiseOnButtonClicked(parent, e);
	}

	/// <summary>
	/// Both indexes reach handlers unchanged, as prevIndex and newIndex in that order.
	/// </summary>
	public virtual void FocusChanged(int prevIndex, int newIndex)
	{
		_AlraraButtonGalleryEvents_FocusChangedEvent e = new _AlraraButtonGalleryEvents_FocusChangedEvent(prevIndex, newIndex);
		parent.RaiseOnFocusChanged(parent, e);
	}

	/// <summary>
	/// The interface method is MouseEnter, but handlers see it as the gallery's MouseEnterEvent.
	/// </summary>
	public virtual void MouseEnter(int nIndex)
	{
		_AlraraButtonGalleryEvents_MouseEnterEvent e = new _AlraraButtonGalleryEvents_MouseEnterEvent(nIndex);
		parent.RaiseOnMouseEnterEvent(parent, e);
	}

	/// <summary>
	/// Mirrors MouseEnter for MouseLeaveEvent, with the same single index.
	/// </summary>
	public virtual void MouseLeave(int nIndex)
	{
		_AlraraButtonGalleryEvents_MouseLeaveEvent e = new _AlraraButtonGalleryEvents_MouseLeaveEvent(nIndex);
		parent.RaiseOnMouseLeaveEvent(parent, e);
	}

}

/// <summary>
/// Holds the index the control passed to ButtonClicked. A handler may write the public field, but
/// nothing copies it back to the control, unlike the key arguments of the command control.
/// </summary>
public class _AlraraButtonGalleryEvents_ButtonClickedEvent
{
	public int nIndex;
	public _AlraraButtonGalleryEvents_ButtonClickedEvent(int nIndex)
	{
		this.nIndex = nIndex;
	}
}

/// <summary>
/// Built from the control's two indexes. As with the other argument classes here, changes a handler
/// makes stay on the .NET side.
/// </summary>
public class _AlraraButtonGalleryEvents_FocusChangedEvent
{
	public int prevIndex;
	public int newIndex;
	public _AlraraButtonGalleryEvents_FocusChangedEvent(int prevIndex, int newIndex)
	{
		this.prevIndex = prevIndex;
		this.newIndex = newIndex;
	}
}

/// <summary>
/// Carries the index from the control's MouseEnter call.
/// </summary>
public class _AlraraButtonGalleryEvents_MouseEnterEvent
{
	public int nIndex;
	public _AlraraButtonGalleryEvents_MouseEnterEvent(int nIndex)
	{
		this.nIndex = nIndex;
	}
}

/// <summary>
/// Carries the index from the control's MouseLeave call, and mirrors the MouseEnter class field for
/// field.
/// </summary>
public class _AlraraButtonGalleryEvents_MouseLeaveEvent
{
	public int nIndex;
	public _AlraraButtonGalleryEvents_MouseLeaveEvent(int nIndex)
	{
		this.nIndex = nIndex;
	}
}

}
