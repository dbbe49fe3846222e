/*
 * Wraps a COM unit edit control created through its GUID. Its events reach .NET through the
 * _Dsp3dUnitEditEvents_Event interface, which matches the source interface named in
 * ComSourceInterfaces.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Valnovex.SP3D.Common2D.Interop.MacroControls.S2DControlsLib
{
    [TypeLibType(TypeLibTypeFlags.FCanCreate | TypeLibTypeFlags.FControl)]
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("FF158F8E-DF58-4805-9A52-3B691B280425")]
    [ComSourceInterfaces("Valnovex.SP3D.Common2D.Interop.MacroControls.S2DControlsLib._Dsp3dUnitEditEvents\0\0")]
    [ComImport]
    
    public partial class sp3dUnitEditClass : _Dsp3dUnitEdit, sp3dUnitEdit, _Dsp3dUnitEditEvents_Event
    {
        /// <summary>
        /// -552 is the standard ActiveX About-box dispatch id.
        /// </summary>
        [DispId(-552)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public virtual extern void AboutBox();
    }
}
