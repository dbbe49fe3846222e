/*
 * Declares the callbacks the unit text box fires by DispId: ValueChanged with the new double, and
 * ValueCleared with no data. Unlike the combo box, it has no Command event.
 */
namespace Valnovex.SP3D.Common2D.Interop.MacroControls.S2DControlsLib
{
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComImport()]
    [Guid("D989D74A-81EE-4F21-9FB2-E4F47E66F5B3")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [TypeIdentifier()]
    public interface _Dsp3dUnitEditEvents
    {

        [DispId(1)]
        [MethodImplAttribute(MethodImplOptions.PreserveSig)]
        void ValueChanged(double newValue);

        [DispId(2)]
        [MethodImplAttribute(MethodImplOptions.PreserveSig)]
        void ValueCleared();
    }
}
