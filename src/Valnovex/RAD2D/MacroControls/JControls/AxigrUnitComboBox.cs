/*
 * Hosts a COM component in a Windows Forms form through AxHost, which creates it from the class id
 * passed to the base constructor. After AxHost calls AttachInterfaces, the typed interface is kept
 * in ocx. Every guarded property and method then forwards straight to it and throws
 * InvalidActiveXStateException while ocx is still null. CreateSink registers an event multicaster,
 * built around this wrapper, as the component's event sink, and the internal RaiseOn methods pass
 * each notification to ValueChanged, ValueCleared or Command with sender and arguments unchanged.
 * DetachSink ends that connection when AxHost tears the component down.
 */
namespace Valnovex.RAD2D.MacroControls.JControls
{
using System;
using System.Runtime.InteropServices;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;

/// <summary>
/// The class is abstract, so a form places a derived type. Browsable(false) and
/// EditorBrowsable(Never) keep this type out of the property grid and IntelliSense. DefaultEvent
/// makes a designer double-click attach a ValueChanged handler. The ClsidAttribute carries the same
/// class id string as the constructor call below.
/// </summary>
[System.ComponentModel.DesignTimeVisible(true),
System.ComponentModel.Browsable(false),
System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never),
System.Windows.Forms.AxHost.ClsidAttribute("{0f3d1d5f-b8e9-11d6-814a-0050dac52f62}"),
System.ComponentModel.DefaultEvent("ValueChanged")]
public abstract class AxigrUnitComboBox : System.Windows.Forms.AxHost
{
	/// <summary>
	/// Typed interface of the hosted component. It is null until AttachInterfaces succeeds, and
	/// every guarded member checks it before doing anything else.
	/// </summary>
	private Valnovex.RAD2D.Interop.MacroControls.JControls._AlraraUnitComboBox ocx;
	/// <summary>
	/// Sink object created in CreateSink with a reference to this wrapper and handed to the
	/// component's connection point.
	/// </summary>
	private Valnovex.RAD2D.MacroControls.JControls.AxigrUnitComboBoxEventMulticaster eventMulticaster;
    /// <summary>
    /// Connection created in CreateSink and disconnected in DetachSink; it stays null if CreateSink
    /// failed before the assignment.
    /// </summary>
    private System.Windows.Forms.AxHost.ConnectionPointCookie cookie;

	/// <summary>
	/// The base constructor only records the class id of the component to create; ocx is assigned
	/// later by AttachInterfaces, not here, so no forwarding member can be used straight after
	/// construction.
	/// </summary>
	public AxigrUnitComboBox() : base("0f3d1d5f-b8e9-11d6-814a-0050dac52f62")
	{
		// Registers AboutBox as the handler for AxHost's About verb; because AboutBox is guarded,
		// that verb throws if it runs before the component is attached.
		SetAboutBoxDelegate(new AboutBoxDelegate(AboutBox));
	}

	#region Property getter/setters
	/// <summary>
	/// Every guarded property follows this pattern. If ocx is null, the get or set throws
	/// InvalidActiveXStateException carrying the property name and whether it was a get or set;
	/// otherwise the value passes to or from the component with no conversion or range check.
	/// DispId repeats the component's dispatch id. Hidden stops the designer from writing the
	/// property into generated initialization code, so these values have to be assigned in code
	/// once the component exists.
	/// </summary>
	[System.Runtime.InteropServices.DispId(7), System.ComponentModel.DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
	public virtual System.Int32 Style
	{
		get { if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("Style", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet); return ocx.Style; }
		set { if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("Style", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet); ocx.Style = value; }
	}
	[System.Runtime.InteropServices.DispId(8), System.ComponentModel.DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
	public virtual System.Int32 UnitType
	{
		get { if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("UnitType", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet); return ocx.UnitType; }
		set { if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("UnitType", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet); ocx.UnitType = value; }
	}
	/// <summary>
	/// PrimaryUnit, SecondaryUnit and TertiaryUnit take the ReadoutUnitConstants enumeration from
	/// the interop namespace as it is, so callers work with those interop values directly.
	/// </summary>
	[System.Runtime.InteropServices.DispId(9), System.ComponentModel.DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
	public virtual Valnovex.RAD2D.Interop.MacroControls.JControls.ReadoutUnitConstants PrimaryUnit
	{
		get { if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("PrimaryUnit", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet); return ocx.PrimaryUnit; }
		set { if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("PrimaryUnit", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet); ocx.PrimaryUnit = value; }
	}
	[System.Runtime.InteropServices.DispId(10), System.ComponentModel.DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
	public virtual Valnovex.RAD2D.Interop.MacroControls.JControls.ReadoutUnitConstants SecondaryUnit
	{
		get { if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SecondaryUnit", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet); return ocx.SecondaryUnit; }
		set { if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SecondaryUnit", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet); ocx.SecondaryUnit = value; }
	}
	[System.Runtime.InteropServices.DispId(11), System.ComponentModel.DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
	public virtual Valnovex.RAD2D.Interop.MacroControls.JControls.ReadoutUnitConstants TertiaryUnit
	{
		get { if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TertiaryUnit", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet); return ocx.TertiaryUnit; }
		set { if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TertiaryUnit", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet); ocx.TertiaryUnit = value; }
	}
	[System.Runtime.InteropServices.DispId(1), System.ComponentModel.DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
	public virtual System.Boolean CaseSensitive
	{
		get { if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("CaseSensitive", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet); return ocx.CaseSensitive; }
		set { if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("CaseSensitive", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet); ocx.CaseSensitive = value; }
	}
	[System.Runtime.InteropServices.DispId(12), System.ComponentModel.DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
	public virtual Valnovex.RAD2D.Interop.MacroControls.JControls.ReadoutUnitModeConstants Mode
	{
		get { if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("Mode", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet); return ocx.Mode; }
		set { if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("Mode", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet); ocx.Mode = value; }
	}
	/// <summary>
	/// Precision and Denominator are 16-bit here, so a caller holding an int must narrow it before
	/// assigning; the wrapper does no clamping.
	/// </summary>
	[System.Runtime.InteropServices.DispId(13), System.ComponentModel.DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
	public virtual System.Int16 Precision
	{
		get { if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("Precision", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet); return ocx.Precision; }
		set { if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("Precision", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet); ocx.Precision = value; }
	}
	[System.Runtime.InteropServices.DispId(14), System.ComponentModel.DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
	public virtual System.Int16 Denominator
	{
		get { if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("Denominator", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet); return ocx.Denominator; }
		set { if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("Denominator", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet); ocx.Denominator = value; }
	}
	/// <summary>
	/// Font differs from the other properties: it overrides the inherited Control.Font, is
	/// browsable, uses the standard font dispatch id and has no null guard, so it never throws for
	/// a missing component.
	/// </summary>
	[System.Runtime.InteropServices.DispId(-512), System.ComponentModel.Browsable(true), System.ComponentModel.DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
	[System.Runtime.InteropServices.ComAliasName("stdole.StdFont")]
	public override System.Drawing.Font Font
	{
		// Returns the component's font, converted from its OLE font, only when ocx exists and
		// PropsValid() reports valid properties; otherwise it falls back to the font stored on the
		// host control.
		get { if ((ocx != null) && (PropsValid())) return ((Font)(GetFontFromIFont(ocx.Font))); return base.Font; }
		// The value is stored on the host first, so the getter's fallback returns it while ocx is
		// null. It is then converted to an OLE font and pushed to the component only when ocx is
		// set.
		set { base.Font = value; if (ocx != null) ocx.@Font = (stdole.StdFont)(GetIFontFromFont((Font)value)); }
	}
	/// <summary>
	/// Appearance uses the standard appearance dispatch id but is guarded like the other component
	/// properties, unlike Font.
	/// </summary>
	[System.Runtime.InteropServices.DispId(-520), System.ComponentModel.DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
	public virtual Valnovex.RAD2D.Interop.MacroControls.JControls.AppearanceConstants Appearance
	{
		get { if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("Appearance", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet); return ocx.Appearance; }
		set { if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("Appearance", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet); ocx.Appearance = value; }
	}
	[System.Runtime.InteropServices.DispId(2), System.ComponentModel.DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
	public virtual System.Boolean Reduce
	{
		get { if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("Reduce", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet); return ocx.Reduce; }
		set { if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("Reduce", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet); ocx.Reduce = value; }
	}
	[System.Runtime.InteropServices.DispId(3), System.ComponentModel.DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
	public virtual System.Boolean LeadingZero
	{
		get { if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("LeadingZero", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet); return ocx.LeadingZero; }
		set { if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("LeadingZero", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet); ocx.LeadingZero = value; }
	}
	[System.Runtime.InteropServices.DispId(4), System.ComponentModel.DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
	public virtual System.Boolean TrailingZeros
	{
		get { if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TrailingZeros", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet); return ocx.TrailingZeros; }
		set { if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TrailingZeros", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet); ocx.TrailingZeros = value; }
	}
	/// <summary>
	/// Value is a double handed to and from the component as is; this wrapper does no unit
	/// conversion, so any scaling depends on the component's own unit settings.
	/// </summary>
	[System.Runtime.InteropServices.DispId(15), System.ComponentModel.DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
	public virtual System.Double Value
	{
		get { if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("Value", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet); return ocx.Value; }
		set { if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("Value", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet); ocx.Value = value; }
	}
	[System.Runtime.InteropServices.DispId(5), System.ComponentModel.DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
	public virtual System.Boolean Automatic
	{
		get { if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("Automatic", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet); return ocx.Automatic; }
		set { if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("Automatic", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet); ocx.Automatic = value; }
	}
	[System.Runtime.InteropServices.DispId(6), System.ComponentModel.DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
	public virtual System.Boolean DisplayUnits
	{
		get { if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("DisplayUnits", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet); return ocx.DisplayUnits; }
		set { if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("DisplayUnits", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet); ocx.DisplayUnits = value; }
	}
	/// <summary>
	/// CtlEnabled reads and writes the component's own Enabled, which is separate from the
	/// inherited Control.Enabled of the host window; nothing in this class links the two.
	/// </summary>
	[System.Runtime.InteropServices.DispId(21), System.ComponentModel.DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
	public virtual System.Boolean CtlEnabled
	{
		get { if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("CtlEnabled", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet); return ocx.Enabled; }
		set { if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("CtlEnabled", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet); ocx.Enabled = value; }
	}
	[System.Runtime.InteropServices.DispId(22), System.ComponentModel.DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
	public virtual System.Boolean ShowUnitsOnRightMouseButton
	{
		get { if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("ShowUnitsOnRightMouseButton", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet); return ocx.ShowUnitsOnRightMouseButton; }
		set { if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("ShowUnitsOnRightMouseButton", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet); ocx.ShowUnitsOnRightMouseButton = value; }
	}
	/// <summary>
	/// CtlText likewise maps to the component's Text, not the inherited Control.Text, so reading
	/// the host's Text does not return what this property returns.
	/// </summary>
	[System.Runtime.InteropServices.DispId(25), System.ComponentModel.DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
	public virtual System.String CtlText
	{
		get { if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("CtlText", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet); return ocx.Text; }
		set { if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("CtlText", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet); ocx.Text = value; }
	}
	/// <summary>
	/// Str, which igrUnitComboBox overrides, is no member of the control's interface: the wrapper
	/// keeps the value itself.
	/// </summary>
	[System.ComponentModel.DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
	public virtual System.String Str { get; set; }
	[System.Runtime.InteropServices.DispId(27), System.ComponentModel.DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
	public virtual System.String AppProgID
	{
		get { if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AppProgID", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet); return ocx.AppProgID; }
		set { if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AppProgID", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet); ocx.AppProgID = value; }
	}
	/// <summary>
	/// SelLength and SelStart pass the selection positions through with no range check in this
	/// wrapper.
	/// </summary>
	[System.Runtime.InteropServices.DispId(31), System.ComponentModel.DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
	public virtual System.Int32 SelLength
	{
		get { if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SelLength", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet); return ocx.SelLength; }
		set { if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SelLength", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet); ocx.SelLength = value; }
	}
	[System.Runtime.InteropServices.DispId(32), System.ComponentModel.DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
	public virtual System.Int32 SelStart
	{
		get { if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SelStart", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet); return ocx.SelStart; }
		set { if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SelStart", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet); ocx.SelStart = value; }
	}
	[System.Runtime.InteropServices.DispId(34), System.ComponentModel.DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
	public virtual System.String ApplicationName
	{
		get { if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("ApplicationName", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet); return ocx.ApplicationName; }
		set { if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("ApplicationName", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet); ocx.ApplicationName = value; }
	}
	[System.Runtime.InteropServices.DispId(35), System.ComponentModel.DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
	public virtual System.Boolean Sort
	{
		get { if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("Sort", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet); return ocx.Sort; }
		set { if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("Sort", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet); ocx.Sort = value; }
	}
	[System.Runtime.InteropServices.DispId(36), System.ComponentModel.DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
	public virtual System.Boolean NoNegativeValues
	{
		get { if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("NoNegativeValues", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet); return ocx.NoNegativeValues; }
		set { if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("NoNegativeValues", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet); ocx.NoNegativeValues = value; }
	}
	[System.Runtime.InteropServices.DispId(37), System.ComponentModel.DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
	public virtual System.String CustomType
	{
		get { if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("CustomType", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet); return ocx.CustomType; }
		set { if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("CustomType", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet); ocx.CustomType = value; }
	}

	#endregion


	/// <summary>
	/// Methods use the same null guard with MethodInvoke as the call kind and return the
	/// component's result unchanged. No integer or boolean result is interpreted here, so its
	/// meaning is defined by the component.
	/// </summary>
	public virtual int GetCount()
	{
		if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetCount", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
		return ocx.GetCount();
	}
	/// <summary>
	/// nIndex is passed on without any bounds check in this wrapper; an out-of-range index is
	/// handled only by the component.
	/// </summary>
	public virtual int DeleteValue(System.Int32 nIndex)
	{
		if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("DeleteValue", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
		return ocx.DeleteValue(nIndex);
	}
	/// <summary>
	/// ResetContent and ClearEditField are separate calls to the component; this wrapper does not
	/// call one from the other.
	/// </summary>
	public virtual void ResetContent()
	{
		if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("ResetContent", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
		ocx.ResetContent();
	}
	public virtual void AddCommand(System.String lpText)
	{
		if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AddCommand", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
		ocx.AddCommand(lpText);
	}
	public virtual void ClearEditField()
	{
		if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("ClearEditField", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
		ocx.ClearEditField();
	}
	/// <summary>
	/// AddValueInDBUnits and AddValue both hand a double to the component and return its integer
	/// result; which unit each expects is decided by the component, not here.
	/// </summary>
	public virtual int AddValueInDBUnits(System.Double dValue)
	{
		if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AddValueInDBUnits", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
		return ocx.AddValueInDBUnits(dValue);
	}
	/// <summary>
	/// LoadAngleDefaults, LoadDistanceDefaults and LoadScalarDefaults return the component's
	/// boolean as is; a false result is not turned into an exception.
	/// </summary>
	public virtual bool LoadAngleDefaults()
	{
		if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("LoadAngleDefaults", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
		return ocx.LoadAngleDefaults();
	}
	public virtual bool LoadDistanceDefaults()
	{
		if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("LoadDistanceDefaults", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
		return ocx.LoadDistanceDefaults();
	}
	public virtual bool LoadScalarDefaults()
	{
		if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("LoadScalarDefaults", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
		return ocx.LoadScalarDefaults();
	}
	/// <summary>
	/// Declared virtual rather than override, so it hides Control.Refresh. A call through this type
	/// goes to the component and throws if ocx is null, while a call through a Control reference
	/// runs the inherited repaint instead.
	/// </summary>
	public virtual void Refresh()
	{
		if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("Refresh", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
		ocx.Refresh();
	}
	/// <summary>
	/// Also reached through the delegate registered in the constructor, so the About verb gets the
	/// same guard and throws before the component is attached.
	/// </summary>
	public virtual void AboutBox()
	{
		if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AboutBox", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
		ocx.AboutBox();
	}
	public virtual int AddValue(System.Double dValue)
	{
		if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AddValue", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
		return ocx.AddValue(dValue);
	}
	/// <summary>
	/// GetValueFromCB returns the component's double for nIndex, with no bounds check in this
	/// wrapper.
	/// </summary>
	public virtual double GetValueFromCB(System.Int32 nIndex)
	{
		if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetValueFromCB", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
		return ocx.GetValueFromCB(nIndex);
	}


	#region Events

    /// <summary>
    /// These three events are raised only through the internal RaiseOn methods below; with no
    /// subscriber, a notification is dropped silently.
    /// </summary>
    public event Valnovex.RAD2D.MacroControls.JControls._AlraraUnitComboBoxEvents_ValueChangedEventHandler ValueChanged;
    /// <summary>
    /// ValueCleared uses plain EventHandler, so its handlers receive only the EventArgs passed to
    /// RaiseOnValueCleared and no value.
    /// </summary>
    public event System.EventHandler ValueCleared;
    /// <summary>
    /// Command handlers receive a _AlraraUnitComboBoxEvents_CommandEvent whose newValue field holds a
    /// string.
    /// </summary>
    public event Valnovex.RAD2D.MacroControls.JControls._AlraraUnitComboBoxEvents_CommandEventHandler Command;
	#endregion

	#region AxHost overrides
	/// <summary>
	/// Creates the multicaster around this wrapper, then connects it to the component's connection
	/// point for the _AlraraUnitComboBoxEvents interface and keeps the returned cookie for
	/// DetachSink. This uses ocx, so it depends on AttachInterfaces having already assigned it.
	/// </summary>
	protected override void CreateSink()
	{
		try
		{
			eventMulticaster = new Valnovex.RAD2D.MacroControls.JControls.AxigrUnitComboBoxEventMulticaster(this);
            cookie = new System.Windows.Forms.AxHost.ConnectionPointCookie(ocx, eventMulticaster, typeof(Valnovex.RAD2D.Interop.MacroControls.JControls._AlraraUnitComboBoxEvents));
		}
		catch(System.Exception ex)
		{
			// Failures are only written to debug output: the control stays usable through its
			// properties and methods, but none of the three events will be raised.
			System.Diagnostics.Debug.WriteLine(ex.ToString());
		}
    }


    /// <summary>
    /// Disconnecting ends delivery of component notifications to the multicaster, after which the
    /// RaiseOn methods are no longer reached from the component.
    /// </summary>
    protected override void DetachSink()
    {
        try
        {
            // If CreateSink never assigned cookie, this call fails, and the exception is logged
            // the same way as any other disconnect error.
            cookie.Disconnect();
        }
        catch (Exception ex)
        {
            System.Diagnostics.Debug.WriteLine(ex.ToString());
        }
    }


	/// <summary>
	/// The cast to the typed interface is what makes every guarded member usable. It must succeed
	/// before CreateSink runs, because the sink connection is made against ocx.
	/// </summary>
	protected override void AttachInterfaces()
	{
		try
		{
			ocx = (Valnovex.RAD2D.Interop.MacroControls.JControls._AlraraUnitComboBox) GetOcx();
		}
		catch(System.Exception ex)
		{
			// On failure the exception is only logged and ocx stays null, so guarded members keep
			// throwing InvalidActiveXStateException and Font keeps returning the host's font.
			System.Diagnostics.Debug.WriteLine(ex.ToString());
		}
	}
	#endregion


	/// <summary>
	/// Passes the sender and argument object unchanged, so handlers see whatever sender the caller
	/// supplied, not necessarily this control.
	/// </summary>
	internal void RaiseOnValueChanged(object sender, _AlraraUnitComboBoxEvents_ValueChangedEvent e)
	{
		if(ValueChanged != null) ValueChanged(sender, e);
	}


	/// <summary>
	/// Same forwarding for ValueCleared: the EventArgs object reaches each handler as given, and
	/// nothing happens without subscribers.
	/// </summary>
	internal void RaiseOnValueCleared(object sender, System.EventArgs e)
	{
		if(ValueCleared != null) ValueCleared(sender, e);
	}


	/// <summary>
	/// Same forwarding for Command: the argument object carrying the command string is handed
	/// unchanged to each handler.
	/// </summary>
	internal void RaiseOnCommand(object sender, _AlraraUnitComboBoxEvents_CommandEvent e)
	{
		if(Command != null) Command(sender, e);
	}

}
}
