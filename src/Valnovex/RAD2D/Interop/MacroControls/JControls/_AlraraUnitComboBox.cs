/*
 * Late-bound view of the unit combo box COM control. Besides the unit and formatting properties it
 * shares with the unit button and unit edit, it has list methods, a command entry, text selection
 * and loaders for defaults. All of these are reached through IDispatch by each member's DispId.
 */
using System;
using stdole;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Valnovex.RAD2D.Interop.MacroControls.JControls
{
	/// <summary>
	/// TypeIdentifier lets this embedded definition stand in for the control's own interface
	/// wherever the Guid matches, so changing the Guid breaks that match.
	/// </summary>
	[ComImport]
	[Guid("0F3D1D5D-B8E9-11D6-814A-0050DAC52F62")]
	[TypeIdentifier]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
		public interface _AlraraUnitComboBox
	{
		[DispId(-520)]
		AppearanceConstants Appearance { get; set; }

		[DispId(7)]
		int Style { get; set; }

		[DispId(8)]
		int UnitType { get; set; }

		[DispId(9)]
		ReadoutUnitConstants PrimaryUnit { get; set; }

		[DispId(10)]
		ReadoutUnitConstants SecondaryUnit { get; set; }

		[DispId(11)]
		ReadoutUnitConstants TertiaryUnit { get; set; }

		[DispId(1)]
		bool CaseSensitive { get; set; }

		[DispId(12)]
		ReadoutUnitModeConstants Mode { get; set; }

		[DispId(13)]
		short Precision { get; set; }

		[DispId(14)]
		short Denominator { get; set; }

		/// <summary>
		/// Font crosses as a COM interface pointer (StdFont from stdole) and uses a negative DispId
		/// from the reserved stock range.
		/// </summary>
		[DispId(-512)]
		StdFont Font { [return: MarshalAs(UnmanagedType.Interface)] get; [param: MarshalAs(UnmanagedType.Interface)] set; }

		[DispId(2)]
		bool Reduce { get; set; }

		[DispId(3)]
		bool LeadingZero { get; set; }

		[DispId(4)]
		bool TrailingZeros { get; set; }

		[DispId(15)]
		double Value { get; set; }

		[DispId(16)]
		[MethodImpl(MethodImplOptions.PreserveSig)]
		int AddValue(double dValue);

		/// <summary>
		/// GetValueFromCB, GetCount and DeleteValue take or return plain int indices and counts.
		/// Nothing on the managed side checks their range, so any bounds rule lies with the
		/// control.
		/// </summary>
		[DispId(17)]
		[MethodImpl(MethodImplOptions.PreserveSig)]
		double GetValueFromCB(int nIndex);

		[DispId(18)]
		[MethodImpl(MethodImplOptions.PreserveSig)]
		int GetCount();

		[DispId(19)]
		[MethodImpl(MethodImplOptions.PreserveSig)]
		int DeleteValue(int nIndex);

		[DispId(20)]
		[MethodImpl(MethodImplOptions.PreserveSig)]
		void ResetContent();

		[DispId(5)]
		bool Automatic { get; set; }

		[DispId(6)]
		bool DisplayUnits { get; set; }

		[DispId(21)]
		bool Enabled { get; set; }

		[DispId(22)]
		bool ShowUnitsOnRightMouseButton { get; set; }

		/// <summary>
		/// The command text is passed as a BSTR, and the Command member of the combo box event
		/// interface also carries a BSTR.
		/// </summary>
		[DispId(23)]
		[MethodImpl(MethodImplOptions.PreserveSig)]
		void AddCommand([MarshalAs(UnmanagedType.BStr)] string lpText);

		[DispId(24)]
		[MethodImpl(MethodImplOptions.PreserveSig)]
		void ClearEditField();

		/// <summary>
		/// Text, like the other string properties AppProgID, ApplicationName and CustomType, is
		/// marshalled as a BSTR in both directions.
		/// </summary>
		[DispId(25)]
		string Text { [return: MarshalAs(UnmanagedType.BStr)] get; [param: MarshalAs(UnmanagedType.BStr)] set; }

		[DispId(26)]
		[MethodImpl(MethodImplOptions.PreserveSig)]
		int AddValueInDBUnits(double dValue);

		[DispId(27)]
		string AppProgID { [return: MarshalAs(UnmanagedType.BStr)] get; [param: MarshalAs(UnmanagedType.BStr)] set; }

		[DispId(28)]
		[MethodImpl(MethodImplOptions.PreserveSig)]
		bool LoadAngleDefaults();

		[DispId(29)]
		[MethodImpl(MethodImplOptions.PreserveSig)]
		bool LoadDistanceDefaults();

		[DispId(30)]
		[MethodImpl(MethodImplOptions.PreserveSig)]
		bool LoadScalarDefaults();

		[DispId(31)]
		int SelLength { get; set; }

		[DispId(32)]
		int SelStart { get; set; }

		[DispId(33)]
		[MethodImpl(MethodImplOptions.PreserveSig)]
		void Refresh();

		[DispId(-552)]
		[MethodImpl(MethodImplOptions.PreserveSig)]
		void AboutBox();

		[DispId(34)]
		string ApplicationName { [return: MarshalAs(UnmanagedType.BStr)] get; [param: MarshalAs(UnmanagedType.BStr)] set; }

		[DispId(35)]
		bool Sort { get; set; }

		[DispId(36)]
		bool NoNegativeValues { get; set; }

		[DispId(37)]
		string CustomType { [return: MarshalAs(UnmanagedType.BStr)] get; [param: MarshalAs(UnmanagedType.BStr)] set; }
	}
}
