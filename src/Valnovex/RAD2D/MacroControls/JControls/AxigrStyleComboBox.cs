/*
 * Hosts the engine's style combo box ActiveX control in Windows Forms through AxHost, as the other
 * Axigr* wrappers of this folder do: AttachInterfaces keeps the control's _AlraraStyleComboBox in ocx,
 * each property and method forwards to it (colours, pictures and the font converted between their
 * .NET and OLE forms) and throws InvalidActiveXStateException while ocx is null, and CreateSink
 * advises AxigrStyleComboBoxEventMulticaster, which raises the control's events with their arguments.
 */
namespace Valnovex.RAD2D.MacroControls.JControls
{
using System;
using System.ComponentModel;
using System.Windows.Forms;

/// <summary>
/// The ClsidAttribute and the base constructor carry the same CLSID, one with braces and one
/// without. DefaultEvent names StyleChangedEvent, the .NET event's name, which differs from the
/// StyleChanged method the control calls on the sink.
/// </summary>
[System.ComponentModel.DesignTimeVisible(true), System.ComponentModel.Browsable(false), System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never), System.Windows.Forms.AxHost.ClsidAttribute("{0f3d1d68-b8e9-11d6-814a-0050dac52f62}"), System.ComponentModel.DefaultEvent("StyleChangedEvent")]
public abstract class AxigrStyleComboBox : System.Windows.Forms.AxHost
{
	/// <summary>
	/// Null until AttachInterfaces stores the cast result of GetOcx. Every property and method
	/// below checks it before forwarding.
	/// </summary>
	private Valnovex.RAD2D.Interop.MacroControls.JControls._AlraraStyleComboBox ocx;
	private AxigrStyleComboBoxEventMulticaster eventMulticaster;
	private System.Windows.Forms.AxHost.ConnectionPointCookie cookie;

	public AxigrStyleComboBox() : base("0f3d1d68-b8e9-11d6-814a-0050dac52f62")
	{
		// Hooks AxHost's About verb to AboutBox, which forwards to the control.
		SetAboutBoxDelegate(new AboutBoxDelegate(AboutBox));
	}

	/// <summary>
	/// CurrentStyle passes the control's int straight through, with no conversion in either
	/// direction.
	/// </summary>
	[System.Runtime.InteropServices.DispId(1), System.ComponentModel.DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
	public virtual int CurrentStyle
	{
		get { if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("CurrentStyle", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet); return ocx.CurrentStyle; }
		set { if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("CurrentStyle", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet); ocx.CurrentStyle = value; }
	}
	[System.Runtime.InteropServices.DispId(2), System.ComponentModel.DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
	public virtual bool IsEnabled
	{
		get { if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("IsEnabled", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet); return ocx.IsEnabled; }
		set { if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("IsEnabled", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet); ocx.IsEnabled = value; }
	}
	/// <summary>
	/// lpBitmap is handed over as a plain object, with no picture conversion in this wrapper. The
	/// short result is returned unchanged.
	/// </summary>
	public virtual short AddStyle(int nStyleID, object lpBitmap, string styleName)
	{
		if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AddStyle", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
		return ocx.AddStyle(nStyleID, lpBitmap, styleName);
	}
	/// <summary>
	/// The index and the result are both shorts here. GetStyleFromCB, by contrast, takes a short
	/// index and returns an int style ID.
	/// </summary>
	public virtual short DeleteStyle(short nIndex)
	{
		if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("DeleteStyle", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
		return ocx.DeleteStyle(nIndex);
	}
	/// <summary>
	/// Takes the same three values as AddStyle, plus the short index of the entry to replace. It
	/// returns the control's bool result.
	/// </summary>
	public virtual bool ReplaceStyle(short nIndex, int nStyleID, object lpBitmap, string styleName)
	{
		if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("ReplaceStyle", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
		return ocx.ReplaceStyle(nIndex, nStyleID, lpBitmap, styleName);
	}
	/// <summary>
	/// The count comes back as a short, the same type as the indexes that DeleteStyle, ReplaceStyle
	/// and GetStyleFromCB take.
	/// </summary>
	public virtual short GetCount()
	{
		if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetCount", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
		return ocx.GetCount();
	}
	public virtual int GetStyleFromCB(short nIndex)
	{
		if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetStyleFromCB", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
		return ocx.GetStyleFromCB(nIndex);
	}
	public virtual void ResetContent()
	{
		if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("ResetContent", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
		ocx.ResetContent();
	}
	public virtual bool AddNoStyle()
	{
		if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AddNoStyle", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
		return ocx.AddNoStyle();
	}
	public virtual void AboutBox()
	{
		if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AboutBox", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
		ocx.AboutBox();
	}
	/// <summary>
	/// -520 is the standard dispatch ID of the stock Appearance property. The AppearanceConstants
	/// value passes through as is.
	/// </summary>
	[System.Runtime.InteropServices.DispId(-520), System.ComponentModel.DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
	public virtual Valnovex.RAD2D.Interop.MacroControls.JControls.AppearanceConstants Appearance
	{
		get { if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("Appearance", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet); return ocx.Appearance; }
		set { if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("Appearance", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet); ocx.Appearance = value; }
	}

	/// <summary>
	/// Raised only by RaiseOnStyleChangedEvent, which the sink calls when the control reports
	/// StyleChanged.
	/// </summary>
	public event _AlraraStyleComboBoxEvents_StyleChangedEventHandler StyleChangedEvent;

	/// <summary>
	/// AxHost calls this to connect the control's events. It needs ocx from AttachInterfaces,
	/// because ocx is the source of the connection point.
	/// </summary>
	protected override void CreateSink()
	{
		try
		{
			eventMulticaster = new AxigrStyleComboBoxEventMulticaster(this);
			cookie = new System.Windows.Forms.AxHost.ConnectionPointCookie(ocx, eventMulticaster, typeof(Valnovex.RAD2D.Interop.MacroControls.JControls._AlraraStyleComboBoxEvents));
		}
		catch (System.Exception ex)
		{
			// A failure is only logged. The control keeps working, but StyleChangedEvent never
			// fires.
			System.Diagnostics.Debug.WriteLine(ex.ToString());
		}
	}

	protected override void DetachSink()
	{
		try
		{
			// Releases the connection made in CreateSink. If cookie was never set, the exception
			// is caught and logged below.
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
			// A failed cast leaves ocx null. After that, every property and method above throws
			// when used.
			ocx = (Valnovex.RAD2D.Interop.MacroControls.JControls._AlraraStyleComboBox)GetOcx();
		}
		catch (System.Exception ex)
		{
			System.Diagnostics.Debug.WriteLine(ex.ToString());
		}
	}

	/// <summary>
	/// The handlers run synchronously on the thread that delivered the control's call. With no
	/// handler attached, the event is dropped.
	/// </summary>
	internal void RaiseOnStyleChangedEvent(object sender, _AlraraStyleComboBoxEvents_StyleChangedEvent e)
	{
		if (StyleChangedEvent != null) StyleChangedEvent(sender, e);
	}

}

/// <summary>
/// ClassInterface(None) means COM sees this object only through _AlraraStyleComboBoxEvents.
/// </summary>
[System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
public class AxigrStyleComboBoxEventMulticaster : Valnovex.RAD2D.Interop.MacroControls.JControls._AlraraStyleComboBoxEvents
{
	private AxigrStyleComboBox parent;

	public AxigrStyleComboBoxEventMulticaster(AxigrStyleComboBox parent)
	{
		this.parent = parent;
	}

	/// <summary>
	/// The control's int is copied into an argument object and raised on the parent, with the
	/// parent as sender.
	/// </summary>
	public virtual void StyleChanged(int newValue)
	{
		_AlraraStyleComboBoxEvents_StyleChangedEvent e = new _AlraraStyleComboBoxEvents_StyleChangedEvent(newValue);
		parent.RaiseOnStyleChangedEvent(parent, e);
	}

}

/// <summary>
/// The argument object for StyleChangedEvent. newValue holds the control's int as passed.
/// </summary>
public class _AlraraStyleComboBoxEvents_StyleChangedEvent
{
	public int newValue;
	public _AlraraStyleComboBoxEvents_StyleChangedEvent(int newValue)
	{
		this.newValue = newValue;
	}
}

}
