/*
 * Exposes a COM style-picker control to .NET: creating the class with new starts the COM object
 * registered under its GUID, and the runtime forwards each extern method to native code by its
 * dispatch id. Each style carries an int ID, a bitmap and a name. A list entry is located by a
 * short index, so IDs and indexes are different types and must not be swapped. Events raised by
 * the control reach .NET through the event interface the class implements.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Valnovex.SP3D.Common2D.Interop.MacroControls.S2DControlsLib
{
    /// <summary>
    /// ComSourceInterfaces takes a null-separated list that ends with a double null, so the doubled
    /// terminator means one event interface is named.
    /// </summary>
    [TypeLibType(TypeLibTypeFlags.FCanCreate | TypeLibTypeFlags.FControl)]
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("64CB1AE3-18B6-4EEF-AB64-D7DDA73E8461")]
    [ComSourceInterfaces("Valnovex.SP3D.Common2D.Interop.MacroControls.S2DControlsLib._Dsp3dStyleBtnEvents\0\0")]
    [ComImport]
    
    public partial class sp3dStyleBtnClass : _Dsp3dStyleBtn, sp3dStyleBtn, _Dsp3dStyleBtnEvents_Event
    {
        /// <summary>
        /// The bitmap goes across as an IDispatch pointer and the name as a BSTR. The short result
        /// has the same type as the index that DeleteStyle, ReplaceStyle and GetStyleIDFromLB take.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(5)]
        public virtual extern short AddStyle(int nStyleID, [MarshalAs(UnmanagedType.IDispatch)] object lpBitmap, [MarshalAs(UnmanagedType.BStr)] string styleName);

        [DispId(6)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public virtual extern short DeleteStyle(short nIndex);

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(7)]
        public virtual extern bool ReplaceStyle(short nIndex, int nStyleID, [MarshalAs(UnmanagedType.IDispatch)] object lpBitmap, [MarshalAs(UnmanagedType.BStr)] string styleName);

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(8)]
        public virtual extern void SizeToContent();

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(9)]
        public virtual extern short GetCount();

        [DispId(10)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public virtual extern int GetStyleIDFromLB(short nIndex);

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(11)]
        public virtual extern bool AddNoStyle();

        /// <summary>
        /// GetStyleNamebyID and GetStyleIDbyName both work from the int style ID, not from the
        /// short list index.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(12)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string GetStyleNamebyID(int styleID);

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(13)]
        public virtual extern int GetStyleIDbyName([MarshalAs(UnmanagedType.BStr)] string styleName);

        /// <summary>
        /// -552 is the standard ActiveX dispatch id for showing a control's About box.
        /// </summary>
        [DispId(-552)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public virtual extern void AboutBox();
    }
}
