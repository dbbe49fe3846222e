/*
 * Describes the dispatch interface of the unit text box. It carries the same unit, precision,
 * formatting, value, font and selection members as the combo box, but has no value list, no
 * commands and no default loaders. Calls bind by DispId through IDispatch.
 */
namespace Valnovex.SP3D.Common2D.Interop.MacroControls.S2DControlsLib
{
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComImport()]
    [Guid("4316255F-182A-4799-B923-E6D19004FD3E")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [TypeIdentifier()]
    public interface _Dsp3dUnitEdit
    {

        /// <summary>
        /// Members shared with the combo box use different DispIds here; Value, for example, is 13
        /// here and 15 there. An id taken from one interface must never be used for the other.
        /// </summary>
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

        /// <summary>
        /// Value reads and writes the number as a double, while Text holds the shown string as a
        /// BSTR.
        /// </summary>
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

        [DispId(-512)]
        stdole.StdFont Font { [return: MarshalAs(UnmanagedType.Interface)] get; [param: MarshalAs(UnmanagedType.Interface)] set; }

        [DispId(-520)]
        AppearanceConstants Appearance { get; set; }

        [DispId(19)]
        string ApplicationName { [return: MarshalAs(UnmanagedType.BStr)] get; [param: MarshalAs(UnmanagedType.BStr)] set; }

        [DispId(-552)]
        [MethodImplAttribute(MethodImplOptions.PreserveSig)]
        void AboutBox();
    }
}
