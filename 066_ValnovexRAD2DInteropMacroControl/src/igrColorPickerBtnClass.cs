/*
 * Wraps the native colour picker button, a COM control to which macros add named colours, and from
 * which they can remove one custom colour or all of them. IsColorInPicker tests whether an
 * OLE_COLOR is present, and the Get...Value calls return colour components separately. Calls are
 * forwarded by DispId, and events arrive through _AlraraColorPickerBtnEvents.
 */
namespace Valnovex.RAD2D.Interop.MacroControls.JControls {
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.ComTypes;

    [ComImport()]
    [Guid("0F3D1D50-B8E9-11D6-814A-0050DAC52F62")]
    [ClassInterface(ClassInterfaceType.None)]
    [TypeLibType(((short)(TypeLibTypeFlags.FCanCreate | TypeLibTypeFlags.FControl)))]
    [ComSourceInterfaces("Valnovex.RAD2D.Interop.MacroControls.JControls._AlraraColorPickerBtnEvents\0\0")]
    public class igrColorPickerBtnClass : _AlraraColorPickerBtn, igrColorPickerBtn, _AlraraColorPickerBtnEvents_Event {
        
        // The class igrColorPickerBtnClass implicitly implements interface igrColorPickerBtn.
        // The class igrColorPickerBtnClass implicitly implements interface _AlraraColorPickerBtnEvents_Event.

        [DispId(10)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [PreserveSig()]
        public virtual extern void SizeToContent();

        /// <summary>
        /// Unlike AddColor on the colour combo box, this AddColor returns nothing, so no index is
        /// reported back for the added colour.
        /// </summary>
        [DispId(11)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [PreserveSig()]
        public virtual extern void AddColor([ComAliasName("stdole.OLE_COLOR")] uint newColor, [MarshalAs(UnmanagedType.BStr)] string lpName);

        /// <summary>
        /// The dispatch ids jump from 11 to 14 and from 16 to 26; they are fixed by the native
        /// control, so members must keep their ids and must not be renumbered.
        /// </summary>
        [DispId(14)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [PreserveSig()]
        public virtual extern int GetRedValue();

        [DispId(15)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [PreserveSig()]
        public virtual extern int GetGreenValue();

        [DispId(16)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [PreserveSig()]
        public virtual extern int GetBlueValue();

        [DispId(26)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [PreserveSig()]
        public virtual extern void RemoveCustomColor([ComAliasName("stdole.OLE_COLOR")] uint Color);

        [DispId(27)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [PreserveSig()]
        public virtual extern void ClearCustomColors();

        /// <summary>
        /// The result is an int, not a bool as returned by IsEnabled and IsVisible in the gallery
        /// wrappers.
        /// </summary>
        [DispId(28)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [PreserveSig()]
        public virtual extern int IsColorInPicker([ComAliasName("stdole.OLE_COLOR")] uint Color);

        [DispId(-552)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [PreserveSig()]
        public virtual extern void AboutBox();
    }
}
