/*
 * Late-bound view of the unit button COM control. The host reads and writes its display, unit and
 * number-formatting properties and calls methods such as AddValue, DeleteValue and ResetContent.
 * Every call goes through IDispatch using the DispId on each member.
 */
using System;
using stdole;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Valnovex.RAD2D.Interop.MacroControls.JControls
{
	/// <summary>
	/// ComImport with TypeIdentifier makes this an embedded interop type, which the runtime treats
	/// as equivalent to any other definition carrying the same Guid. The Guid and the DispIds must
	/// therefore stay exactly as they are.
	/// </summary>
	[ComImport]
	[Guid("0F3D1D54-B8E9-11D6-814A-0050DAC52F62")]
	[TypeIdentifier]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface _AlraraUnitButton
	{
		/// <summary>
		/// Negative DispIds fall in the range COM reserves for stock members, while the positive
		/// ones are specific to this control. Because calls are bound by DispId, the order of
		/// members in this interface does not matter.
		/// </summary>
		[DispId(-520)]
		AppearanceConstants Appearance { get; set; }

		[DispId(9)]
		StdPicture Bitmap { [return: MarshalAs(UnmanagedType.Interface)] get; [param: MarshalAs(UnmanagedType.Interface)] set; }

		[DispId(1)]
		bool IsEnabled { get; set; }

		/// <summary>
		/// BStr marshalling passes the string as a COM BSTR in both directions.
		/// </summary>
		[DispId(10)]
		string DisplayString { [return: MarshalAs(UnmanagedType.BStr)] get; [param: MarshalAs(UnmanagedType.BStr)] set; }

		[DispId(2)]
		bool CustomAllowed { get; set; }

		[DispId(22)]
		[MethodImpl(MethodImplOptions.PreserveSig)]
		void SizeToContent();

		[DispId(11)]
		int UnitType { get; set; }

		[DispId(12)]
		double CurrentValue { get; set; }

		[DispId(3)]
		short ButtonType { get; set; }

		[DispId(13)]
		short Denominator { get; set; }

		[DispId(23)]
		[MethodImpl(MethodImplOptions.PreserveSig)]
		void ResetContent();

		[DispId(24)]
		[MethodImpl(MethodImplOptions.PreserveSig)]
		int AddValue(double dValue);

		[DispId(4)]
		bool DisplayUnits { get; set; }

		[DispId(5)]
		bool LeadingZero { get; set; }

		[DispId(14)]
		ReadoutUnitModeConstants Mode { get; set; }

		[DispId(25)]
		[MethodImpl(MethodImplOptions.PreserveSig)]
		int DeleteValue(int nIndex);

		[DispId(15)]
		short Precision { get; set; }

		[DispId(6)]
		bool Reduce { get; set; }

		[DispId(16)]
		ReadoutUnitConstants PrimaryUnit { get; set; }

		[DispId(17)]
		ReadoutUnitConstants SecondaryUnit { get; set; }

		[DispId(18)]
		ReadoutUnitConstants TertiaryUnit { get; set; }

		[DispId(26)]
		[MethodImpl(MethodImplOptions.PreserveSig)]
		int GetCount();

		[DispId(27)]
		[MethodImpl(MethodImplOptions.PreserveSig)]
		double GetValueFromLB(int nIndex);

		[DispId(7)]
		bool TrailingZeros { get; set; }

		[DispId(-552)]
		[MethodImpl(MethodImplOptions.PreserveSig)]
		void AboutBox();

		[DispId(19)]
		short NumberOfRows { get; set; }

		[DispId(8)]
		bool Automatic { get; set; }

		[DispId(20)]
		short Size { get; set; }

		[DispId(21)]
		short Type { get; set; }

		[DispId(28)]
		bool IsMouseActive { get; set; }

		[DispId(29)]
		bool ClassicIcons { get; set; }

		[DispId(30)]
		bool ColorIcons { get; set; }
	}
}
