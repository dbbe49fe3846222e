/*
 * Wraps a COM combo box for unit values, created through its GUID and driven by dispatch id.
 * Values go in through AddValue or AddValueInDBUnits. Both take a double and return an int of the
 * index type that GetValueFromCB and DeleteValue use. Text entries go in as a BSTR through
 * AddCommand. The three Load...Defaults methods each report a bool.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Valnovex.SP3D.Common2D.Interop.MacroControls.S2DControlsLib
{
    [TypeLibType(TypeLibTypeFlags.FCanCreate | TypeLibTypeFlags.FControl)]
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("23A3BA9A-3E9E-496C-B733-B3872F0ACE34")]
    [ComSourceInterfaces("Valnovex.SP3D.Common2D.Interop.MacroControls.S2DControlsLib._Dsp3dUnitComboBoxEvents\0\0")]
    [ComImport]
    
    public partial class sp3dUnitComboBoxClass : _Dsp3dUnitComboBox, sp3dUnitComboBox, _Dsp3dUnitComboBoxEvents_Event
    {
        /// <summary>
        /// Has the same double-in, int-out signature as AddValueInDBUnits. Only the dispatch id, 16
        /// versus 26, tells the native control which of the two was called.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(16)]
        public virtual extern int AddValue(double dValue);

        [DispId(17)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public virtual extern double GetValueFromCB(int nIndex);

        [DispId(18)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public virtual extern int GetCount();

        [DispId(19)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public virtual extern int DeleteValue(int nIndex);

        [DispId(20)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public virtual extern void ResetContent();

        /// <summary>
        /// The text is marshalled as a BSTR, the only string parameter on this control.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(23)]
        public virtual extern void AddCommand([MarshalAs(UnmanagedType.BStr)] string lpText);

        [DispId(24)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public virtual extern void ClearEditField();

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(26)]
        public virtual extern int AddValueInDBUnits(double dValue);

        /// <summary>
        /// LoadAngleDefaults, LoadDistanceDefaults and LoadScalarDefaults have identical signatures
        /// and consecutive dispatch ids 28 to 30. The id alone tells them apart.
        /// </summary>
        [DispId(28)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public virtual extern bool LoadAngleDefaults();

        [DispId(29)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public virtual extern bool LoadDistanceDefaults();

        [DispId(30)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public virtual extern bool LoadScalarDefaults();

        [DispId(33)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public virtual extern void Refresh();

        /// <summary>
        /// -552 is the standard ActiveX About-box dispatch id.
        /// </summary>
        [DispId(-552)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public virtual extern void AboutBox();
    }
}
