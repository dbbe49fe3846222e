/*
 * Describes the dispatch interface that .NET code uses to drive the unit combo box control.
 * Properties choose the unit type, the primary, secondary and tertiary units, the mode, precision
 * and formatting flags, and Value and Text read or write the current entry. Methods fill and trim
 * the drop-down list of values, add commands, and load angle, distance or scalar defaults. Every
 * call goes through IDispatch by DispId, so the order of members here has no effect on which
 * member is reached.
 */
namespace Valnovex.SP3D.Common2D.Interop.MacroControls.S2DControlsLib
{
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// Guid with TypeIdentifier lets this definition count as equivalent to any other interface
    /// carrying the same Guid, so the Guid must stay identical to the control's own.
    /// </summary>
    [ComImport()]
    [Guid("5E6E00E0-62BD-448E-8F28-8F710E1807B3")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [TypeIdentifier()]
    public interface _Dsp3dUnitComboBox
    {

        /// <summary>
        /// Each DispId must match the control's numbering. The ids do not follow declaration order:
        /// CaseSensitive is 1 and Style is 7. Changing one sends the call to a different member
        /// with no compile error.
        /// </summary>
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
        /// The negative DispIds on Font, Appearance and AboutBox are the stock ids shared by
        /// ActiveX controls. Font crosses as a COM interface pointer.
        /// </summary>
        [DispId(-512)]
        stdole.StdFont Font { [return: MarshalAs(UnmanagedType.Interface)] get; [param: MarshalAs(UnmanagedType.Interface)] set; }

        [DispId(-520)]
        AppearanceConstants Appearance { get; set; }

        [DispId(2)]
        bool Reduce { get; set; }

        [DispId(3)]
        bool LeadingZero { get; set; }

        [DispId(4)]
        bool TrailingZeros { get; set; }

        [DispId(15)]
        double Value { get; set; }

        [DispId(5)]
        bool Automatic { get; set; }

        [DispId(6)]
        bool DisplayUnits { get; set; }

        [DispId(21)]
        bool Enabled { get; set; }

        [DispId(22)]
        bool ShowUnitsOnRightMouseButton { get; set; }

        [DispId(25)]
        string Text { [return: MarshalAs(UnmanagedType.BStr)] get; [param: MarshalAs(UnmanagedType.BStr)] set; }

        [DispId(27)]
        string AppProgID { [return: MarshalAs(UnmanagedType.BStr)] get; [param: MarshalAs(UnmanagedType.BStr)] set; }

        [DispId(31)]
        int SelLength { get; set; }

        [DispId(32)]
        int SelStart { get; set; }

        [DispId(34)]
        string ApplicationName { [return: MarshalAs(UnmanagedType.BStr)] get; [param: MarshalAs(UnmanagedType.BStr)] set; }

        /// <summary>
        /// The list is addressed by int index. AddValue and AddValueInDBUnits both return an int,
        /// GetValueFromCB reads a stored double back by index, DeleteValue removes by index, and
        /// GetCount reports how many entries there are.
        /// </summary>
        [DispId(16)]
        [MethodImplAttribute(MethodImplOptions.PreserveSig)]
        int AddValue(double dValue);

        [DispId(17)]
        [MethodImplAttribute(MethodImplOptions.PreserveSig)]
        double GetValueFromCB(int nIndex);

        [DispId(18)]
        [MethodImplAttribute(MethodImplOptions.PreserveSig)]
        int GetCount();

        [DispId(19)]
        [MethodImplAttribute(MethodImplOptions.PreserveSig)]
        int DeleteValue(int nIndex);

        [DispId(20)]
        [MethodImplAttribute(MethodImplOptions.PreserveSig)]
        void ResetContent();

        [DispId(23)]
        [MethodImplAttribute(MethodImplOptions.PreserveSig)]
        void AddCommand([MarshalAs(UnmanagedType.BStr)] string lpText);

        [DispId(24)]
        [MethodImplAttribute(MethodImplOptions.PreserveSig)]
        void ClearEditField();

        [DispId(26)]
        [MethodImplAttribute(MethodImplOptions.PreserveSig)]
        int AddValueInDBUnits(double dValue);

        [DispId(28)]
        [MethodImplAttribute(MethodImplOptions.PreserveSig)]
        bool LoadAngleDefaults();

        [DispId(29)]
        [MethodImplAttribute(MethodImplOptions.PreserveSig)]
        bool LoadDistanceDefaults();

        [DispId(30)]
        [MethodImplAttribute(MethodImplOptions.PreserveSig)]
        bool LoadScalarDefaults();

        [DispId(33)]
        [MethodImplAttribute(MethodImplOptions.PreserveSig)]
        void Refresh();

        [DispId(-552)]
        [MethodImplAttribute(MethodImplOptions.PreserveSig)]
        void AboutBox();
    }
}
