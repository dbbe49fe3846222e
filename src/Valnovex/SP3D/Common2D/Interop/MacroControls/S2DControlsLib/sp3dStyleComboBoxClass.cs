/*
 * Wraps a COM style drop-down that is created through its GUID and driven by dispatch id. Its
 * style methods have the same signatures as the style button's, but their dispatch ids are lower.
 * GetStyleFromCB turns a short index back into an int style ID, and ResetContent takes no
 * arguments.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Valnovex.SP3D.Common2D.Interop.MacroControls.S2DControlsLib
{
    [TypeLibType(TypeLibTypeFlags.FCanCreate | TypeLibTypeFlags.FControl)]
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("5C6AADE3-5EFA-4517-8165-F9B726CC6926")]
    [ComSourceInterfaces("Valnovex.SP3D.Common2D.Interop.MacroControls.S2DControlsLib._Dsp3dStyleComboBoxEvents\0\0")]
    [ComImport]
    
    public partial class sp3dStyleComboBoxClass : _Dsp3dStyleComboBox, sp3dStyleComboBox, _Dsp3dStyleComboBoxEvents_Event
    {
        /// <summary>
        /// Same signature as the style button's AddStyle, but under dispatch id 3. Any call made by
        /// dispatch id has to use this class's numbering.
        /// </summary>
        [DispId(3)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public virtual extern short AddStyle(int nStyleID, [MarshalAs(UnmanagedType.IDispatch)] object lpBitmap, [MarshalAs(UnmanagedType.BStr)] string styleName);

        [DispId(4)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public virtual extern short DeleteStyle(short nIndex);

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(5)]
        public virtual extern bool ReplaceStyle(short nIndex, int nStyleID, [MarshalAs(UnmanagedType.IDispatch)] object lpBitmap, [MarshalAs(UnmanagedType.BStr)] string styleName);

        [DispId(6)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public virtual extern short GetCount();

        /// <summary>
        /// Takes a short index but returns an int, the same type AddStyle accepts as a style ID.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(7)]
        public virtual extern int GetStyleFromCB(short nIndex);

        [DispId(8)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public virtual extern void ResetContent();

        [DispId(9)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public virtual extern bool AddNoStyle();

        /// <summary>
        /// -552 is the standard ActiveX About-box dispatch id, the same on every control here.
        /// </summary>
        [DispId(-552)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public virtual extern void AboutBox();
    }
}
