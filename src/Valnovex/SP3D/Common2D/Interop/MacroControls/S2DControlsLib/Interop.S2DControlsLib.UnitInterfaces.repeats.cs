/*
 * The unit combo box's and unit edit's dispatch and source interfaces as this part declared them
 * (methods only). They repeat part 021's _Dsp3dUnitComboBox.cs, _Dsp3dUnitComboBoxEvents.cs,
 * _Dsp3dUnitEdit.cs and _Dsp3dUnitEditEvents.cs beside this file
 * (same GUIDs, with the properties too), which are built; this file stays out of the build.
 */
namespace Valnovex.SP3D.Common2D.Interop.MacroControls.S2DControlsLib
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// This interface is IDispatch-only, so each call goes through IDispatch::Invoke using the
    /// DispId on the method. The DispIds must therefore match the control's type library, while the
    /// declaration order does not matter. FHidden hides the interface from object browsers.
    /// </summary>
    [ComImport, Guid("5E6E00E0-62BD-448E-8F28-8F710E1807B3"), TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDispatchable), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface _Dsp3dUnitComboBox
    {
        /// <summary>
        /// Values cross as doubles, and list entries are addressed by the int index. GetCount gives
        /// the bound for a loop over GetValueFromCB or DeleteValue.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0x10)]
        int AddValue(double dValue);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0x11)]
        double GetValueFromCB(int nIndex);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0x12)]
        int GetCount();
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0x13)]
        int DeleteValue(int nIndex);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(20)]
        void ResetContent();
        /// <summary>
        /// The command text is marshalled as a BSTR. The marshaller allocates it from the managed
        /// string and frees it after the call returns.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0x17)]
        void AddCommand([MarshalAs(UnmanagedType.BStr)] string lpText);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0x18)]
        void ClearEditField();
        /// <summary>
        /// This member takes the same double and returns an int like AddValue, but it has its own
        /// DispId. Renaming or swapping the two declarations without their DispIds would change
        /// which native routine runs.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0x1a)]
        int AddValueInDBUnits(double dValue);
        /// <summary>
        /// Each Load...Defaults member returns the control's own bool result. The interop layer
        /// neither checks it nor turns a false into an exception, so callers must test it
        /// themselves.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0x1c)]
        bool LoadAngleDefaults();
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0x1d)]
        bool LoadDistanceDefaults();
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(30)]
        bool LoadScalarDefaults();
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0x21)]
        void Refresh();
        /// <summary>
        /// DispId -552 is the standard ActiveX About box dispatch ID. That is why every control in
        /// this namespace declares AboutBox with the same value.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(-552)]
        void AboutBox();
    }

    /// <summary>
    /// This is a source dispinterface: the native combo box calls these methods on a sink object. A
    /// managed sink must expose exactly these DispIds and parameter types, or the native call will
    /// not reach it.
    /// </summary>
    [ComImport, Guid("2B0F3CAD-C9E7-4768-A0EE-A45D3053F010"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch), TypeLibType(TypeLibTypeFlags.FDispatchable)]
    public interface _Dsp3dUnitComboBoxEvents
    {
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(1)]
        void ValueChanged(double newValue);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(2)]
        void ValueCleared();
        /// <summary>
        /// Command is the only event here that carries text, passed as a BSTR. ValueChanged carries
        /// a double, and ValueCleared carries nothing.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(3)]
        void Command([MarshalAs(UnmanagedType.BStr)] string newValue);
    }

    /// <summary>
    /// AboutBox is the only callable member declared for the unit edit control. Value changes reach
    /// managed code through _Dsp3dUnitEditEvents below.
    /// </summary>
    [ComImport, Guid("4316255F-182A-4799-B923-E6D19004FD3E"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch), TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDispatchable)]
    public interface _Dsp3dUnitEdit
    {
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(-552)]
        void AboutBox();
    }

    /// <summary>
    /// ValueChanged and ValueCleared use the same DispIds, 1 and 2, as the combo box events, but
    /// there is no Command event. A sink written for both controls can therefore share only these
    /// two methods.
    /// </summary>
    [ComImport, Guid("D989D74A-81EE-4F21-9FB2-E4F47E66F5B3"), TypeLibType(TypeLibTypeFlags.FDispatchable), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface _Dsp3dUnitEditEvents
    {
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(1)]
        void ValueChanged(double newValue);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(2)]
        void ValueCleared();
    }
}
