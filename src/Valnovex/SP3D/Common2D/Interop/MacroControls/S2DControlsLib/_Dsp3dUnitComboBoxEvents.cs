/*
 * Declares the callbacks the combo box fires by DispId: ValueChanged carries the new double,
 * ValueCleared has no data, and Command passes the text of the picked command.
 */
namespace Valnovex.SP3D.Common2D.Interop.MacroControls.S2DControlsLib
{
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComImport()]
    [Guid("2B0F3CAD-C9E7-4768-A0EE-A45D3053F010")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [TypeIdentifier()]
    public interface _Dsp3dUnitComboBoxEvents
    {

        [DispId(1)]
        [MethodImplAttribute(MethodImplOptions.PreserveSig)]
        void ValueChanged(double newValue);

        [DispId(2)]
        [MethodImplAttribute(MethodImplOptions.PreserveSig)]
        void ValueCleared();

        /// <summary>
        /// Although it is named newValue, this BSTR holds the command text rather than a number.
        /// </summary>
        [DispId(3)]
        [MethodImplAttribute(MethodImplOptions.PreserveSig)]
        void Command([MarshalAs(UnmanagedType.BStr)] string newValue);
    }
}
