/*
 * Hosts the engine's unit edit box ActiveX control in Windows Forms through AxHost, as the other
 * Axigr* wrappers of this folder do: AttachInterfaces keeps the control's _AlraraUnitEdit in ocx,
 * each property and method forwards to it (colours, pictures and the font converted between their
 * .NET and OLE forms) and throws InvalidActiveXStateException while ocx is null, and CreateSink
 * advises AxigrUnitEditEventMulticaster, which raises the control's events with their arguments.
 */
namespace Valnovex.RAD2D.MacroControls.JControls
{
using System;
using System.ComponentModel;
using System.Windows.Forms;

/// <summary>
/// The ClsidAttribute and the base constructor carry the same CLSID, one with braces and one
/// without. DefaultEvent names ValueChanged, so a designer double-click wires that event.
/// </summary>
[System.ComponentModel.DesignTimeVisible(true), System.ComponentModel.Browsable(false), System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never), System.Windows.Forms.AxHost.ClsidAttribute("{0f3d1d65-b8e9-11d6-814a-0050dac52f62}"), System.ComponentModel.DefaultEvent("ValueChanged")]
public abstract class AxigrUnitEdit : System.Windows.Forms.AxHost
{
	/// <summary>
	/// Null until AttachInterfaces stores the cast result of GetOcx. While it is null, Font falls
	/// back to the inherited value and every other member refuses the call.
	/// </summary>
	private Valnovex.RAD2D.Interop.MacroControls.JControls._AlraraUnitEdit ocx;
	private AxigrUnitEditEventMulticaster eventMulticaster;
	/// <summary>
	/// Set by CreateSink and disconnected by DetachSink. It stays null if the connection could not
	/// be made.
	/// </summary>
	private System.Windows.Forms.AxHost.ConnectionPointCookie cookie;

	public AxigrUnitEdit() : base("0f3d1d65-b8e9-11d6-814a-0050dac52f62")
	{
		// Gives AxHost's About verb the AboutBox method, which forwards to the control.
		SetAboutBoxDelegate(new AboutBoxDelegate(AboutBox));
	}

	/// <summary>
	/// -520 is the standard dispatch ID of the stock Appearance property. The AppearanceConstants
	/// value passes through unchanged.
	/// </summary>
	[System.Runtime.InteropServices.DispId(-520), System.ComponentModel.DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
	public virtual Valnovex.RAD2D.Interop.MacroControls.JControls.AppearanceConstants Appearance
	{
		get { if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("Appearance", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet); return ocx.Appearance; }
		set { if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("Appearance", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet); ocx.Appearance = value; }
	}
	/// <summary>
	/// Hidden serialization keeps this property and the ones below out of designer-generated code,
	/// so no generated setter can run before ocx is set.
	/// </summary>
	[System.Runtime.InteropServices.DispId(1), System.ComponentModel.DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
	public virtual bool CaseSensitive
	{
		// This flag and the flags that follow are read from and written to the control on every
		// access. The wrapper holds no copy of them.
		get { if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("CaseSensitive", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet); return ocx.CaseSensitive; }
		set { if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("CaseSensitive", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet); ocx.CaseSensitive = value; }
	}
	[System.Runtime.InteropServices.DispId(2), System.ComponentModel.DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
	public virtual bool Reduce
	{
		get { if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("Reduce", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet); return ocx.Reduce; }
		set { if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("Reduce", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet); ocx.Reduce = value; }
	}
	[System.Runtime.InteropServices.DispId(3), System.ComponentModel.DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
	public virtual bool LeadingZero
	{
		get { if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("LeadingZero", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet); return ocx.LeadingZero; }
		set { if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("LeadingZero", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet); ocx.LeadingZero = value; }
	}
	[System.Runtime.InteropServices.DispId(4), System.ComponentModel.DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
	public virtual bool TrailingZeros
	{
		get { if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TrailingZeros", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet); return ocx.TrailingZeros; }
		set { if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TrailingZeros", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet); ocx.TrailingZeros = value; }
	}
	[System.Runtime.InteropServices.DispId(5), System.ComponentModel.DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
	public virtual bool DisplayUnits
	{
		get { if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("DisplayUnits", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet); return ocx.DisplayUnits; }
		set { if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("DisplayUnits", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet); ocx.DisplayUnits = value; }
	}
	/// <summary>
	/// UnitType is a plain int. PrimaryUnit, SecondaryUnit and TertiaryUnit use the interop
	/// ReadoutUnitConstants enum. Both kinds pass through without conversion.
	/// </summary>
	[System.Runtime.InteropServices.DispId(6), System.ComponentModel.DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
	public virtual int UnitType
	{
		get { if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("UnitType", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet); return ocx.UnitType; }
		set { if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("UnitType", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet); ocx.UnitType = value; }
	}
	/// <summary>
	/// The three unit properties share one enum type. Each exception names its own property, so the
	/// message shows which one failed.
	/// </summary>
	[System.Runtime.InteropServices.DispId(7), System.ComponentModel.DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
	public virtual Valnovex.RAD2D.Interop.MacroControls.JControls.ReadoutUnitConstants PrimaryUnit
	{
		get { if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("PrimaryUnit", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet); return ocx.PrimaryUnit; }
		set { if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("PrimaryUnit", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet); ocx.PrimaryUnit = value; }
	}
	[System.Runtime.InteropServices.DispId(8), System.ComponentModel.DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
	public virtual Valnovex.RAD2D.Interop.MacroControls.JControls.ReadoutUnitConstants SecondaryUnit
	{
		get { if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SecondaryUnit", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet); return ocx.SecondaryUnit; }
		set { if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SecondaryUnit", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet); ocx.SecondaryUnit = value; }
	}
	[System.Runtime.InteropServices.DispId(9), System.ComponentModel.DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
	public virtual Valnovex.RAD2D.Interop.MacroControls.JControls.ReadoutUnitConstants TertiaryUnit
	{
		get { if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TertiaryUnit", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet); return ocx.TertiaryUnit; }
		set { if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TertiaryUnit", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet); ocx.TertiaryUnit = value; }
	}
	/// <summary>
	/// Mode uses the interop ReadoutUnitModeConstants enum and is forwarded as is.
	/// </summary>
	[System.Runtime.InteropServices.DispId(10), System.ComponentModel.DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
	public virtual Valnovex.RAD2D.Interop.MacroControls.JControls.ReadoutUnitModeConstants Mode
	{
		get { if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("Mode", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet); return ocx.Mode; }
		set { if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("Mode", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet); ocx.Mode = value; }
	}
	/// <summary>
	/// Precision and Denominator are shorts. The wrapper makes no range check, so any short value
	/// reaches the control.
	/// </summary>
	[System.Runtime.InteropServices.DispId(11), System.ComponentModel.DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
	public virtual short Precision
	{
		get { if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("Precision", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet); return ocx.Precision; }
		set { if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("Precision", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet); ocx.Precision = value; }
	}
	[System.Runtime.InteropServices.DispId(12), System.ComponentModel.DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
	public virtual short Denominator
	{
		get { if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("Denominator", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet); return ocx.Denominator; }
		set { if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("Denominator", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet); ocx.Denominator = value; }
	}
	/// <summary>
	/// Value is a double passed unchanged in both directions. The ValueChanged event also carries a
	/// double.
	/// </summary>
	[System.Runtime.InteropServices.DispId(13), System.ComponentModel.DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
	public virtual double Value
	{
		get { if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("Value", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet); return ocx.Value; }
		set { if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("Value", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet); ocx.Value = value; }
	}
	/// <summary>
	/// The control's Text is exposed as CtlText, separate from the Text member the wrapper inherits
	/// from Control. The exception message uses the name CtlText.
	/// </summary>
	[System.Runtime.InteropServices.DispId(14), System.ComponentModel.DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
	public virtual string CtlText
	{
		get { if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("CtlText", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet); return ocx.Text; }
		set { if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("CtlText", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet); ocx.Text = value; }
	}
	[System.Runtime.InteropServices.DispId(15), System.ComponentModel.DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
	public virtual bool ShowUnitsOnRightMouseButton
	{
		get { if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("ShowUnitsOnRightMouseButton", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet); return ocx.ShowUnitsOnRightMouseButton; }
		set { if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("ShowUnitsOnRightMouseButton", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet); ocx.ShowUnitsOnRightMouseButton = value; }
	}
	/// <summary>
	/// In the same way, the control's Enabled is reached only through CtlEnabled. Setting the
	/// inherited Enabled on the wrapper does not go through this forwarder.
	/// </summary>
	[System.Runtime.InteropServices.DispId(16), System.ComponentModel.DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
	public virtual bool CtlEnabled
	{
		get { if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("CtlEnabled", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet); return ocx.Enabled; }
		set { if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("CtlEnabled", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet); ocx.Enabled = value; }
	}
	/// <summary>
	/// SelLength and SelStart are ints forwarded straight to the control. No check is made here
	/// against the length of the current text.
	/// </summary>
	[System.Runtime.InteropServices.DispId(17), System.ComponentModel.DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
	public virtual int SelLength
	{
		get { if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SelLength", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet); return ocx.SelLength; }
		set { if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SelLength", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet); ocx.SelLength = value; }
	}
	[System.Runtime.InteropServices.DispId(18), System.ComponentModel.DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
	public virtual int SelStart
	{
		get { if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SelStart", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet); return ocx.SelStart; }
		set { if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SelStart", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet); ocx.SelStart = value; }
	}
	/// <summary>
	/// Browsable(true) lifts the class-level Browsable(false) for Font alone. -512 is the stock
	/// Font dispatch ID.
	/// </summary>
	[System.Runtime.InteropServices.DispId(-512), System.ComponentModel.Browsable(true), System.ComponentModel.DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
	public override System.Drawing.Font Font
	{
		// This getter needs no control: while ocx is null, it returns the inherited Font.
		get { if (ocx != null) return GetFontFromIFont(ocx.Font); return base.Font; }
		// The inherited Font is always updated first. The OLE font conversion and the StdFont cast
		// run only once ocx exists.
		set { base.Font = value; if (ocx != null) ocx.Font = (stdole.StdFont)GetIFontFromFont(value); }
	}
	/// <summary>
	/// Reached directly or through the delegate set in the constructor. Before attachment, the
	/// exception it throws is tagged MethodInvoke.
	/// </summary>
	public virtual void AboutBox()
	{
		if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AboutBox", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
		ocx.AboutBox();
	}
	/// <summary>
	/// The string goes to and from the control with no null or empty check in this wrapper.
	/// </summary>
	[System.Runtime.InteropServices.DispId(19), System.ComponentModel.DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
	public virtual string ApplicationName
	{
		get { if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("ApplicationName", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet); return ocx.ApplicationName; }
		set { if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("ApplicationName", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet); ocx.ApplicationName = value; }
	}

	/// <summary>
	/// Raised through RaiseOnValueChanged, with the control's double in the argument object.
	/// </summary>
	public event _AlraraUnitEditEvents_ValueChangedEventHandler ValueChanged;
	/// <summary>
	/// A plain EventHandler, because the control's ValueCleared carries no argument. The sink
	/// raises it with a new, empty EventArgs.
	/// </summary>
	public event System.EventHandler ValueCleared;

	/// <summary>
	/// AxHost calls this to connect the control's events. It needs ocx from AttachInterfaces,
	/// because ocx is the source of the connection point.
	/// </summary>
	protected override void CreateSink()
	{
		try
		{
			eventMulticaster = new AxigrUnitEditEventMulticaster(this);
			// The third argument is the event interface the sink implements. The constructor
			// throws if ocx is null or the control offers no such connection point.
			cookie = new System.Windows.Forms.AxHost.ConnectionPointCookie(ocx, eventMulticaster, typeof(Valnovex.RAD2D.Interop.MacroControls.JControls._AlraraUnitEditEvents));
		}
		catch (System.Exception ex)
		{
			// The exception is only logged. The control still works, but neither event reaches
			// .NET handlers.
			System.Diagnostics.Debug.WriteLine(ex.ToString());
		}
	}

	protected override void DetachSink()
	{
		try
		{
			// Ends the connection CreateSink made. A cookie that was never set makes this call
			// throw, and the catch below logs it.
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
			// If the hosted object does not implement _AlraraUnitEdit, the cast throws and ocx
			// stays null.
			ocx = (Valnovex.RAD2D.Interop.MacroControls.JControls._AlraraUnitEdit)GetOcx();
		}
		catch (System.Exception ex)
		{
			// The exception is not rethrown, so a failed attach surfaces later, when a member is
			// first used.
			System.Diagnostics.Debug.WriteLine(ex.ToString());
		}
	}

	/// <summary>
	/// Called by the sink. It checks for handlers, then runs them synchronously on the calling
	/// thread. With none attached, the change is dropped.
	/// </summary>
	internal void RaiseOnValueChanged(object sender, _AlraraUnitEditEvents_ValueChangedEvent e)
	{
		if (ValueChanged != null) ValueChanged(sender, e);
	}

	/// <summary>
	/// The same route for ValueCleared, using the sink's empty EventArgs.
	/// </summary>
	internal void RaiseOnValueCleared(object sender, System.EventArgs e)
	{
		if (ValueCleared != null) ValueCleared(sender, e);
	}

}

/// <summary>
/// ClassInterface(None) means COM sees this object only through _AlraraUnitEditEvents.
/// </summary>
[System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
public class AxigrUnitEditEventMulticaster : Valnovex.RAD2D.Interop.MacroControls.JControls._AlraraUnitEditEvents
{
	/// <summary>
	/// The wrapper whose events this sink raises. It is fixed once, in the constructor.
	/// </summary>
	private AxigrUnitEdit parent;

	public AxigrUnitEditEventMulticaster(AxigrUnitEdit parent)
	{
		this.parent = parent;
	}

	/// <summary>
	/// The control's double is copied into an argument object and raised on the parent. The parent,
	/// not the COM object, is passed as sender.
	/// </summary>
	public virtual void ValueChanged(double newValue)
	{
		_AlraraUnitEditEvents_ValueChangedEvent e = new _AlraraUnitEditEvents_ValueChangedEvent(newValue);
		parent.RaiseOnValueChanged(parent, e);
	}

	/// <summary>
	/// The control passes no arguments for ValueCleared, so a new, empty EventArgs is built for
	/// each call.
	/// </summary>
	public virtual void ValueCleared()
	{
		System.EventArgs e = new System.EventArgs();
		parent.RaiseOnValueCleared(parent, e);
	}

}

/// <summary>
/// The argument object for ValueChanged. newValue holds the control's double as passed.
/// </summary>
public class _AlraraUnitEditEvents_ValueChangedEvent
{
	public double newValue;
	public _AlraraUnitEditEvents_ValueChangedEvent(double newValue)
	{
		this.newValue = newValue;
	}
}

}
