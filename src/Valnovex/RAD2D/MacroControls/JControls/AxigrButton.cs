/*
 * Hosts the engine's button ActiveX control in Windows Forms through AxHost, as the other
 * Axigr* wrappers of this folder do: AttachInterfaces keeps the control's _AlraraButton in ocx,
 * each property and method forwards to it (colours, pictures and the font converted between their
 * .NET and OLE forms) and throws InvalidActiveXStateException while ocx is null, and CreateSink
 * advises AxigrButtonEventMulticaster, which raises the control's events with their arguments.
 */
namespace Valnovex.RAD2D.MacroControls.JControls
{
using System;
using System.ComponentModel;
using System.Windows.Forms;

/// <summary>
/// The CLSID here is the same one the constructor passes to AxHost, and DefaultEvent names
/// ClickEvent, so a designer double-click on a derived control wires that event. The class is
/// abstract, so a derived type hosts it. Browsable(false) and EditorBrowsable(Never) keep it out of
/// property grids and IntelliSense, while DesignTimeVisible still lets the derived control sit on a
/// design surface.
/// </summary>
[System.ComponentModel.DesignTimeVisible(true), System.ComponentModel.Browsable(false), System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never), System.Windows.Forms.AxHost.ClsidAttribute("{0f3d1d4d-b8e9-11d6-814a-0050dac52f62}"), System.ComponentModel.DefaultEvent("ClickEvent")]
public abstract class AxigrButton : System.Windows.Forms.AxHost
{
	/// <summary>
	/// Stays null until AttachInterfaces casts GetOcx() to the button interface. If that cast
	/// fails, the error goes only to debug output and ocx stays null, so every member below keeps
	/// failing on its guard.
	/// </summary>
	private Valnovex.RAD2D.Interop.MacroControls.JControls._AlraraButton ocx;
	/// <summary>
	/// Held in this field so the sink object stays referenced for as long as the connection point
	/// holds it.
	/// </summary>
	private AxigrButtonEventMulticaster eventMulticaster;
	/// <summary>
	/// Set by CreateSink and used by DetachSink to unadvise. It stays null when CreateSink fails
	/// before the cookie is built.
	/// </summary>
	private System.Windows.Forms.AxHost.ConnectionPointCookie cookie;

	/// <summary>
	/// AxHost takes the CLSID as a bare string without braces and creates the control later, not in
	/// this constructor.
	/// </summary>
	public AxigrButton() : base("0f3d1d4d-b8e9-11d6-814a-0050dac52f62")
	{
		// Routes AxHost's about-box request to AboutBox below, which forwards to the control and
		// so needs ocx to be set.
		SetAboutBoxDelegate(new AboutBoxDelegate(AboutBox));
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
	/// DispId carries the control's dispatch ID for this property. Hidden stops the Windows Forms
	/// designer from writing the value into generated form code, so only run-time code or the
	/// control itself sets it.
	/// </summary>
	[System.Runtime.InteropServices.DispId(1), System.ComponentModel.DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
	public virtual bool IsToggle
	{
		get { if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("IsToggle", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet); return ocx.IsToggle; }
		set { if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("IsToggle", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet); ocx.IsToggle = value; }
	}
	[System.Runtime.InteropServices.DispId(2), System.ComponentModel.DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
	public virtual bool IsDropdown
	{
		get { if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("IsDropdown", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet); return ocx.IsDropdown; }
		set { if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("IsDropdown", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet); ocx.IsDropdown = value; }
	}
	[System.Runtime.InteropServices.DispId(3), System.ComponentModel.DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
	public virtual bool IsDown
	{
		get { if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("IsDown", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet); return ocx.IsDown; }
		set { if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("IsDown", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet); ocx.IsDown = value; }
	}
	[System.Runtime.InteropServices.DispId(4), System.ComponentModel.DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
	public virtual bool IsEnabled
	{
		get { if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("IsEnabled", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet); return ocx.IsEnabled; }
		set { if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("IsEnabled", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet); ocx.IsEnabled = value; }
	}
	[System.Runtime.InteropServices.DispId(6), System.ComponentModel.DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
	public virtual bool ShowDropDownButton
	{
		get { if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("ShowDropDownButton", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet); return ocx.ShowDropDownButton; }
		set { if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("ShowDropDownButton", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet); ocx.ShowDropDownButton = value; }
	}
	/// <summary>
	/// Named CtlBackColor because AxHost already has Control's BackColor. The getter converts the
	/// control's OLE_COLOR with GetColorFromOleColor and the setter converts back with
	/// GetOleColorFromColor. For example, OLE_COLOR 0x000000FF, whose low byte is red, reads as a
	/// Color with R 255, G 0, B 0.
	/// </summary>
	[System.Runtime.InteropServices.DispId(7), System.ComponentModel.DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
	public virtual System.Drawing.Color CtlBackColor
	{
		get { if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("CtlBackColor", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet); return GetColorFromOleColor(ocx.BackColor); }
		set { if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("CtlBackColor", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet); ocx.BackColor = GetOleColorFromColor(value); }
	}
	/// <summary>
	/// Converted both ways exactly as CtlBackColor is.
	/// </summary>
	[System.Runtime.InteropServices.DispId(8), System.ComponentModel.DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
	public virtual System.Drawing.Color TranColor
	{
		get { if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TranColor", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet); return GetColorFromOleColor(ocx.TranColor); }
		set { if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TranColor", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet); ocx.TranColor = GetOleColorFromColor(value); }
	}
	[System.Runtime.InteropServices.DispId(9), System.ComponentModel.DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
	public virtual bool IsMouseActive
	{
		get { if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("IsMouseActive", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet); return ocx.IsMouseActive; }
		set { if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("IsMouseActive", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet); ocx.IsMouseActive = value; }
	}
	[System.Runtime.InteropServices.DispId(10), System.ComponentModel.DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
	public virtual bool ClassicIcons
	{
		get { if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("ClassicIcons", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet); return ocx.ClassicIcons; }
		set { if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("ClassicIcons", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet); ocx.ClassicIcons = value; }
	}
	/// <summary>
	/// Negative DispIds such as this one and -520 below are OLE stock property IDs. The getter
	/// turns the control's IPicture into an Image. The setter turns the Image into an IPicture
	/// object and casts it to stdole.StdPicture, the type the interop property takes.
	/// </summary>
	[System.Runtime.InteropServices.DispId(-523), System.ComponentModel.DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
	public virtual System.Drawing.Image Bitmap
	{
		get { if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("Bitmap", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet); return GetPictureFromIPicture(ocx.Bitmap); }
		set { if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("Bitmap", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet); ocx.Bitmap = (stdole.StdPicture)GetIPictureFromPicture(value); }
	}
	[System.Runtime.InteropServices.DispId(-520), System.ComponentModel.DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
	public virtual Valnovex.RAD2D.Interop.MacroControls.JControls.AppearanceConstants Appearance
	{
		get { if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("Appearance", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet); return ocx.Appearance; }
		set { if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("Appearance", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet); ocx.Appearance = value; }
	}

	/// <summary>
	/// Named ClickEvent so it does not clash with Control.Click. Both events here carry a new,
	/// empty EventArgs.
	/// </summary>
	public event System.EventHandler DropdownPressed;
	public event System.EventHandler ClickEvent;

	/// <summary>
	/// AxHost calls this to connect the control's event interface. It passes ocx, so it depends on
	/// AttachInterfaces having set it. Any failure, such as a null ocx, is only written to debug
	/// output, so no exception reaches the form and the control has no sink to call.
	/// </summary>
	protected override void CreateSink()
	{
		try
		{
			eventMulticaster = new AxigrButtonEventMulticaster(this);
			cookie = new System.Windows.Forms.AxHost.ConnectionPointCookie(ocx, eventMulticaster, typeof(Valnovex.RAD2D.Interop.MacroControls.JControls._AlraraButtonEvents));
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
			// Disconnect ends the advise so the control stops calling the multicaster. When the
			// cookie was never built, this call throws and the catch only writes that to debug
			// output.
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
			// The cast queries the created control object for _AlraraButton and fails if the
			// object does not expose it.
			ocx = (Valnovex.RAD2D.Interop.MacroControls.JControls._AlraraButton)GetOcx();
		}
		catch (System.Exception ex)
		{
			System.Diagnostics.Debug.WriteLine(ex.ToString());
		}
	}

	/// <summary>
	/// Internal and called by AxigrButtonEventMulticaster. With no subscribers, the call does
	/// nothing.
	/// </summary>
	internal void RaiseOnDropdownPressed(object sender, System.EventArgs e)
	{
		if (DropdownPressed != null) DropdownPressed(sender, e);
	}

	internal void RaiseOnClickEvent(object sender, System.EventArgs e)
	{
		if (ClickEvent != null) ClickEvent(sender, e);
	}

}

/// <summary>
/// ClassInterfaceType.None means COM gets no generated class interface, so the control sees only
/// the _AlraraButtonEvents methods this class implements.
/// </summary>
[System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
public class AxigrButtonEventMulticaster : Valnovex.RAD2D.Interop.MacroControls.JControls._AlraraButtonEvents
{
	/// <summary>
	/// The control whose events this sink raises. It is set once in the constructor.
	/// </summary>
	private AxigrButton parent;

	public AxigrButtonEventMulticaster(AxigrButton parent)
	{
		this.parent = parent;
	}

	/// <summary>
	/// The control calls this through the connection point. It raises DropdownPressed with the
	/// parent, not this sink, as sender.
	/// </summary>
	public virtual void DropdownPressed()
	{
		System.EventArgs e = new System.EventArgs();
		parent.RaiseOnDropdownPressed(parent, e);
	}

	public virtual void Click()
	{
		System.EventArgs e = new System.EventArgs();
		// Same pattern for the control's Click, which handlers see as ClickEvent.
		parent.RaiseOnClickEvent(parent, e);
	}

}

}
