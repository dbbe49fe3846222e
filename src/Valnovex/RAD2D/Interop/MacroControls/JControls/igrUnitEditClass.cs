/*
 * Wraps the unit-aware edit ActiveX control, created from the class Guid; its only own member
 * shows the About box through the standard dispatch ID.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Valnovex.RAD2D.Interop.MacroControls.JControls;

/// <summary>
/// new makes the runtime create the COM object from this Guid, so the control must be registered or
/// a COMException is thrown. AboutBox is the only method; every other member is a property whose
/// getter and setter share one dispatch ID.
/// </summary>
[TypeLibType(TypeLibTypeFlags.FControl | TypeLibTypeFlags.FCanCreate)]
[Guid("0F3D1D65-B8E9-11D6-814A-0050DAC52F62")]
[ComSourceInterfaces("Valnovex.RAD2D.Interop.MacroControls.JControls._AlraraUnitEditEvents\0\0")]
[ClassInterface(ClassInterfaceType.None)]
[ComImport]
public class igrUnitEditClass : _AlraraUnitEdit, igrUnitEdit, _AlraraUnitEditEvents_Event
{
	/// <summary>
	/// -552 is the standard OLE dispatch ID for a control's About box.
	/// </summary>
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
	[DispId(-552)]
	public virtual extern void AboutBox();

	[DispId(-520)]
	public virtual extern AppearanceConstants Appearance { get; set; }

	[DispId(19)]
	public virtual extern string ApplicationName { [return: MarshalAs(UnmanagedType.BStr)] get; [param: MarshalAs(UnmanagedType.BStr)] set; }

	[DispId(1)]
	public virtual extern bool CaseSensitive { get; set; }

	[DispId(12)]
	public virtual extern short Denominator { get; set; }

	[DispId(5)]
	public virtual extern bool DisplayUnits { get; set; }

	[DispId(16)]
	public virtual extern bool Enabled { get; set; }

	/// <summary>
	/// -512 is the standard OLE dispatch ID for Font, and the font passes as an OLE font interface
	/// pointer rather than a managed font.
	/// </summary>
	[DispId(-512)]
	public virtual extern stdole.StdFont Font { [return: MarshalAs(UnmanagedType.Interface)] get; [param: MarshalAs(UnmanagedType.Interface)] set; }

	[DispId(3)]
	public virtual extern bool LeadingZero { get; set; }

	[DispId(10)]
	public virtual extern ReadoutUnitModeConstants Mode { get; set; }

	[DispId(11)]
	public virtual extern short Precision { get; set; }

	[DispId(7)]
	public virtual extern ReadoutUnitConstants PrimaryUnit { get; set; }

	[DispId(2)]
	public virtual extern bool Reduce { get; set; }

	[DispId(8)]
	public virtual extern ReadoutUnitConstants SecondaryUnit { get; set; }

	[DispId(17)]
	public virtual extern int SelLength { get; set; }

	[DispId(18)]
	public virtual extern int SelStart { get; set; }

	[DispId(15)]
	public virtual extern bool ShowUnitsOnRightMouseButton { get; set; }

	[DispId(9)]
	public virtual extern ReadoutUnitConstants TertiaryUnit { get; set; }

	/// <summary>
	/// Text and ApplicationName are marshalled as BSTR on each accessor, so each get or set
	/// converts the string.
	/// </summary>
	[DispId(14)]
	public virtual extern string Text { [return: MarshalAs(UnmanagedType.BStr)] get; [param: MarshalAs(UnmanagedType.BStr)] set; }

	[DispId(4)]
	public virtual extern bool TrailingZeros { get; set; }

	[DispId(6)]
	public virtual extern int UnitType { get; set; }

	[DispId(13)]
	public virtual extern double Value { get; set; }

	/// <summary>
	/// Both events are fed through the connection point of the source interface named in
	/// ComSourceInterfaces.
	/// </summary>
	public virtual extern event _AlraraUnitEditEvents_ValueChangedEventHandler ValueChanged;
	public virtual extern event _AlraraUnitEditEvents_ValueClearedEventHandler ValueCleared;
}
