/*
 * Late-bound view of the unit edit COM control. It offers the same unit, formatting, value, text
 * and selection properties as the combo box, but under its own DispIds and without the list
 * methods, and every call is dispatched through IDispatch.
 */
using System;
using stdole;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Valnovex.RAD2D.Interop.MacroControls.JControls
{
	/// <summary>
	/// The Guid together with TypeIdentifier identifies this interface for type equivalence, and
	/// DispIds rather than member order decide which member is called.
	/// </summary>
	[ComImport]
	[Guid("0F3D1D63-B8E9-11D6-814A-0050DAC52F62")]
	[TypeIdentifier]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface _AlraraUnitEdit
	{
		[DispId(-520)]
		AppearanceConstants Appearance { get; set; }

		[DispId(1)]
		bool CaseSensitive { get; set; }

		[DispId(2)]
		bool Reduce { get; set; }

		[DispId(3)]
		bool LeadingZero { get; set; }

		[DispId(4)]
		bool TrailingZeros { get; set; }

		[DispId(5)]
		bool DisplayUnits { get; set; }

		[DispId(6)]
		int UnitType { get; set; }

		[DispId(7)]
		ReadoutUnitConstants PrimaryUnit { get; set; }

		[DispId(8)]
		ReadoutUnitConstants SecondaryUnit { get; set; }

		[DispId(9)]
		ReadoutUnitConstants TertiaryUnit { get; set; }

		[DispId(10)]
		ReadoutUnitModeConstants Mode { get; set; }

		[DispId(11)]
		short Precision { get; set; }

		[DispId(12)]
		short Denominator { get; set; }

		[DispId(13)]
		double Value { get; set; }

		[DispId(14)]
		string Text { [return: MarshalAs(UnmanagedType.BStr)] get; [param: MarshalAs(UnmanagedType.BStr)] set; }

		[DispId(15)]
		bool ShowUnitsOnRightMouseButton { get; set; }

		[DispId(16)]
		bool Enabled { get; set; }

		[DispId(17)]
		int SelLength { get; set; }

		[DispId(18)]
		int SelStart { get; set; }

		/// <summary>
		/// Font travels as a stdole StdFont interface pointer. Appearance, Font and AboutBox use
		/// negative DispIds from the range COM reserves for stock members.
		/// </summary>
		[DispId(-512)]
		StdFont Font { [return: MarshalAs(UnmanagedType.Interface)] get; [param: MarshalAs(UnmanagedType.Interface)] set; }

		[DispId(-552)]
		[MethodImpl(MethodImplOptions.PreserveSig)]
		void AboutBox();

		[DispId(19)]
		string ApplicationName { [return: MarshalAs(UnmanagedType.BStr)] get; [param: MarshalAs(UnmanagedType.BStr)] set; }
	}
}
