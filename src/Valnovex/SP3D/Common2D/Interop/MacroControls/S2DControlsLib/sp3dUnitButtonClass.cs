/*
 * Wraps a COM button that keeps a list of double values, created through its GUID and driven
 * through dispatch ids 22 to 27. Unlike the style controls, it uses int rather than short for
 * indexes and counts, so AddValue, DeleteValue, GetCount and GetValueFromLB all share one index
 * type.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Valnovex.SP3D.Common2D.Interop.MacroControls.S2DControlsLib
{
    [TypeLibType(TypeLibTypeFlags.FCanCreate | TypeLibTypeFlags.FControl)]
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("0696318E-7980-49CB-B3BF-75B9F23CBBC5")]
    [ComSourceInterfaces("Valnovex.SP3D.Common2D.Interop.MacroControls.S2DControlsLib._Dsp3dUnitButtonEvents\0\0")]
    [ComImport]
    
    public partial class sp3dUnitButtonClass : _Dsp3dUnitButton, sp3dUnitButton, _Dsp3dUnitButtonEvents_Event
    {
        [DispId(22)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public virtual extern void SizeToContent();

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(23)]
        public virtual extern void ResetContent();

        /// <summary>
        /// The value goes in as a plain double. The int result matches the index type that
        /// DeleteValue and GetValueFromLB take.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(24)]
        public virtual extern int AddValue(double dValue);

        [DispId(25)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public virtual extern int DeleteValue(int nIndex);

        [DispId(26)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public virtual extern int GetCount();

        [DispId(27)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public virtual extern double GetValueFromLB(int nIndex);

        /// <summary>
        /// -552 is the standard ActiveX About-box dispatch id.
        /// </summary>
        [DispId(-552)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public virtual extern void AboutBox();
    }
}
