/*
 * Wraps the unit-aware combo box ActiveX control: creating the class makes the runtime start the
 * COM object from its Guid, and every extern method forwards to the control by DispId. Double
 * values are listed and addressed by int index. Text commands can also be added, the edit field
 * cleared, and the list filled with angle, distance or scalar defaults.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Valnovex.RAD2D.Interop.MacroControls.JControls;

/// <summary>
/// new creates the COM object from this Guid, which must be registered or construction throws a
/// COMException. ClassInterfaceType.None means no class interface is generated for this type, so
/// members are reached through the interfaces it implements.
/// </summary>
[TypeLibType(TypeLibTypeFlags.FControl | TypeLibTypeFlags.FCanCreate)]
[Guid("0F3D1D5F-B8E9-11D6-814A-0050DAC52F62")]
[ComSourceInterfaces("Valnovex.RAD2D.Interop.MacroControls.JControls._AlraraUnitComboBoxEvents\0\0")]
[ClassInterface(ClassInterfaceType.None)]
[ComImport]
public class igrUnitComboBoxClass : _AlraraUnitComboBox, igrUnitComboBox, _AlraraUnitComboBoxEvents_Event
{
	/// <summary>
	/// The method IDs run 16–20 and then skip about (23, 24, 26, 28…). The gaps belong to
	/// properties such as Enabled (21), ShowUnitsOnRightMouseButton (22), Text (25) and AppProgID
	/// (27). Methods and properties share one dispatch-ID space on the control, so a new member
	/// needs an ID used by neither.
	/// </summary>
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
	[DispId(16)]
	public virtual extern int AddValue(double dValue);

	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
	[DispId(17)]
	public virtual extern double GetValueFromCB(int nIndex);

	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
	[DispId(18)]
	public virtual extern int GetCount();

	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
	[DispId(19)]
	public virtual extern int DeleteValue(int nIndex);

	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
	[DispId(20)]
	public virtual extern void ResetContent();

	/// <summary>
	/// The command text is passed to the control as a BSTR. The wrapper keeps no list of its own,
	/// so whatever the control stores is all there is.
	/// </summary>
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
	[DispId(23)]
	public virtual extern void AddCommand([MarshalAs(UnmanagedType.BStr)] string lpText);

	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
	[DispId(24)]
	public virtual extern void ClearEditField();

	/// <summary>
	/// This uses a different dispatch ID (26) from AddValue (16), so the two calls reach separate
	/// members of the control even though both take one double and return an int.
	/// </summary>
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
	[DispId(26)]
	public virtual extern int AddValueInDBUnits(double dValue);

	/// <summary>
	/// Each of the three Load…Defaults calls returns the control's bool result unchanged. The
	/// wrapper neither checks it nor throws on false, so a caller that needs to know whether
	/// loading worked must test the return value.
	/// </summary>
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
	[DispId(28)]
	public virtual extern bool LoadAngleDefaults();

	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
	[DispId(29)]
	public virtual extern bool LoadDistanceDefaults();

	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
	[DispId(30)]
	public virtual extern bool LoadScalarDefaults();

	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
	[DispId(33)]
	public virtual extern void Refresh();

	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
	[DispId(-552)]
	public virtual extern void AboutBox();

	/// <summary>
	/// Strings cross as BSTR in both directions. Because a property's getter and setter are
	/// separate calls to the control, the marshalling is declared on each accessor.
	/// </summary>
	[DispId(27)]
	public virtual extern string AppProgID { [return: MarshalAs(UnmanagedType.BStr)] get; [param: MarshalAs(UnmanagedType.BStr)] set; }

	[DispId(-520)]
	public virtual extern AppearanceConstants Appearance { get; set; }

	[DispId(34)]
	public virtual extern string ApplicationName { [return: MarshalAs(UnmanagedType.BStr)] get; [param: MarshalAs(UnmanagedType.BStr)] set; }

	[DispId(5)]
	public virtual extern bool Automatic { get; set; }

	[DispId(1)]
	public virtual extern bool CaseSensitive { get; set; }

	[DispId(37)]
	public virtual extern string CustomType { [return: MarshalAs(UnmanagedType.BStr)] get; [param: MarshalAs(UnmanagedType.BStr)] set; }

	[DispId(14)]
	public virtual extern short Denominator { get; set; }

	[DispId(6)]
	public virtual extern bool DisplayUnits { get; set; }

	[DispId(21)]
	public virtual extern bool Enabled { get; set; }

	/// <summary>
	/// -512 is the standard OLE dispatch ID for a control's Font. The value is an interface pointer
	/// to an OLE font object, so the caller and the control refer to the same font object.
	/// </summary>
	[DispId(-512)]
	public virtual extern stdole.StdFont Font { [return: MarshalAs(UnmanagedType.Interface)] get; [param: MarshalAs(UnmanagedType.Interface)] set; }

	[DispId(3)]
	public virtual extern bool LeadingZero { get; set; }

	[DispId(12)]
	public virtual extern ReadoutUnitModeConstants Mode { get; set; }

	[DispId(36)]
	public virtual extern bool NoNegativeValues { get; set; }

	[DispId(13)]
	public virtual extern short Precision { get; set; }

	[DispId(9)]
	public virtual extern ReadoutUnitConstants PrimaryUnit { get; set; }

	[DispId(2)]
	public virtual extern bool Reduce { get; set; }

	[DispId(10)]
	public virtual extern ReadoutUnitConstants SecondaryUnit { get; set; }

	/// <summary>
	/// SelStart and SelLength are plain ints handed straight to the control. Nothing here checks
	/// them against the length of Text.
	/// </summary>
	[DispId(31)]
	public virtual extern int SelLength { get; set; }

	[DispId(32)]
	public virtual extern int SelStart { get; set; }

	[DispId(22)]
	public virtual extern bool ShowUnitsOnRightMouseButton { get; set; }

	[DispId(35)]
	public virtual extern bool Sort { get; set; }

	[DispId(7)]
	public virtual extern int Style { get; set; }

	[DispId(11)]
	public virtual extern ReadoutUnitConstants TertiaryUnit { get; set; }

	[DispId(25)]
	public virtual extern string Text { [return: MarshalAs(UnmanagedType.BStr)] get; [param: MarshalAs(UnmanagedType.BStr)] set; }

	[DispId(4)]
	public virtual extern bool TrailingZeros { get; set; }

	[DispId(8)]
	public virtual extern int UnitType { get; set; }

	[DispId(15)]
	public virtual extern double Value { get; set; }

	/// <summary>
	/// All three events come from the one source interface named in ComSourceInterfaces and reach
	/// managed handlers through its connection point.
	/// </summary>
	public virtual extern event _AlraraUnitComboBoxEvents_ValueChangedEventHandler ValueChanged;
	public virtual extern event _AlraraUnitComboBoxEvents_ValueClearedEventHandler ValueCleared;
	public virtual extern event _AlraraUnitComboBoxEvents_CommandEventHandler Command;
}
