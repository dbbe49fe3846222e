/*
 * Wraps the unit-aware button ActiveX control: the runtime creates the COM object from the class
 * Guid, and the bodiless extern methods are dispatched to the control by DispId. Double values are
 * added, counted, read back and deleted by int index, and cleared with ResetContent.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Valnovex.RAD2D.Interop.MacroControls.JControls;

/// <summary>
/// Constructing this class with new makes the runtime create the COM object registered under the
/// Guid below. If no class with that Guid is registered on the machine, construction throws a
/// COMException instead of returning an instance.
/// </summary>
[TypeLibType(TypeLibTypeFlags.FControl | TypeLibTypeFlags.FCanCreate)]
[Guid("0F3D1D56-B8E9-11D6-814A-0050DAC52F62")]
[ComSourceInterfaces("Valnovex.RAD2D.Interop.MacroControls.JControls._AlraraUnitButtonEvents\0\0")]
[ClassInterface(ClassInterfaceType.None)]
[ComImport]
public class igrUnitButtonClass : _AlraraUnitButton, igrUnitButton, _AlraraUnitButtonEvents_Event
{
	/// <summary>
	/// Each extern method here has no managed body: the runtime supplies the call and dispatches it
	/// to the control member with the ID in the DispId attribute. That ID, not the C# name, decides
	/// which member of the control runs, so renaming a method is harmless but changing its ID is
	/// not.
	/// </summary>
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
	[DispId(22)]
	public virtual extern void SizeToContent();

	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
	[DispId(23)]
	public virtual extern void ResetContent();

	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
	[DispId(24)]
	public virtual extern int AddValue(double dValue);

	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
	[DispId(25)]
	public virtual extern int DeleteValue(int nIndex);

	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
	[DispId(26)]
	public virtual extern int GetCount();

	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
	[DispId(27)]
	public virtual extern double GetValueFromLB(int nIndex);

	/// <summary>
	/// -552 is the standard OLE dispatch ID for a control's About box, so this reaches the
	/// control's own dialog, not a managed one.
	/// </summary>
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
	[DispId(-552)]
	public virtual extern void AboutBox();

	/// <summary>
	/// -520 is the standard OLE dispatch ID for Appearance. The other properties use the control's
	/// own positive IDs, and each property's getter and setter share one ID.
	/// </summary>
	[DispId(-520)]
	public virtual extern AppearanceConstants Appearance { get; set; }

	[DispId(8)]
	public virtual extern bool Automatic { get; set; }

	/// <summary>
	/// The picture crosses to the control as a COM interface pointer to an OLE picture object, not
	/// as a managed image. The marshalling is declared separately on the getter's return and the
	/// setter's parameter.
	/// </summary>
	[DispId(9)]
	public virtual extern stdole.StdPicture Bitmap { [return: MarshalAs(UnmanagedType.Interface)] get; [param: MarshalAs(UnmanagedType.Interface)] set; }

	[DispId(3)]
	public virtual extern short ButtonType { get; set; }

	[DispId(29)]
	public virtual extern bool ClassicIcons { get; set; }

	[DispId(30)]
	public virtual extern bool ColorIcons { get; set; }

	[DispId(12)]
	public virtual extern double CurrentValue { get; set; }

	[DispId(2)]
	public virtual extern bool CustomAllowed { get; set; }

	[DispId(13)]
	public virtual extern short Denominator { get; set; }

	/// <summary>
	/// The display text travels as a BSTR in both directions, so the string is converted at each
	/// get and set rather than shared with the control.
	/// </summary>
	[DispId(10)]
	public virtual extern string DisplayString { [return: MarshalAs(UnmanagedType.BStr)] get; [param: MarshalAs(UnmanagedType.BStr)] set; }

	[DispId(4)]
	public virtual extern bool DisplayUnits { get; set; }

	[DispId(1)]
	public virtual extern bool IsEnabled { get; set; }

	[DispId(28)]
	public virtual extern bool IsMouseActive { get; set; }

	[DispId(5)]
	public virtual extern bool LeadingZero { get; set; }

	[DispId(14)]
	public virtual extern ReadoutUnitModeConstants Mode { get; set; }

	[DispId(19)]
	public virtual extern short NumberOfRows { get; set; }

	[DispId(15)]
	public virtual extern short Precision { get; set; }

	[DispId(16)]
	public virtual extern ReadoutUnitConstants PrimaryUnit { get; set; }

	[DispId(6)]
	public virtual extern bool Reduce { get; set; }

	[DispId(17)]
	public virtual extern ReadoutUnitConstants SecondaryUnit { get; set; }

	[DispId(20)]
	public virtual extern short Size { get; set; }

	[DispId(18)]
	public virtual extern ReadoutUnitConstants TertiaryUnit { get; set; }

	[DispId(7)]
	public virtual extern bool TrailingZeros { get; set; }

	[DispId(21)]
	public virtual extern short Type { get; set; }

	[DispId(11)]
	public virtual extern int UnitType { get; set; }

	/// <summary>
	/// Events are extern as well. Adding or removing a handler is routed by the runtime to the
	/// control's connection point for the source interface named in ComSourceInterfaces, and the
	/// control then calls the handler back.
	/// </summary>
	public virtual extern event _AlraraUnitButtonEvents_ValueChangedEventHandler ValueChanged;
	public virtual extern event _AlraraUnitButtonEvents_ClickEventHandler Click;
	public virtual extern event _AlraraUnitButtonEvents_CClickEventHandler CClick;
}
