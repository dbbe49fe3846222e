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

    /// <summary>
    /// The Guid names the native class that COM creates, and ClassInterfaceType.None means no
    /// managed class interface is generated. Calls are reached through _AlraraColorPickerBtn and
    /// igrColorPickerBtn, and handlers are attached through _AlraraColorPickerBtnEvents_Event.
    /// </summary>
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

        /// <summary>
        /// Like GetRedValue, this takes no argument and returns one component as an int. The three
        /// component getters are separate native calls, so reading all three means three round
        /// trips made at different moments.
        /// </summary>
        [DispId(15)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [PreserveSig()]
        public virtual extern int GetGreenValue();

        [DispId(16)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [PreserveSig()]
        public virtual extern int GetBlueValue();

        /// <summary>
        /// The colour to remove is given as an OLE_COLOR value, not as an index as with DeleteColor
        /// on the colour combo box. Nothing is returned, so a caller that needs to know whether the
        /// colour was there can test it first with IsColorInPicker.
        /// </summary>
        [DispId(26)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [PreserveSig()]
        public virtual extern void RemoveCustomColor([ComAliasName("stdole.OLE_COLOR")] uint Color);

        /// <summary>
        /// This has id 27, directly after RemoveCustomColor at 26.
        /// </summary>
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

        /// <summary>
        /// -552 is the standard OLE about-box dispatch id, shared by every wrapper in this
        /// namespace.
        /// </summary>
        [DispId(-552)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [PreserveSig()]
        public virtual extern void AboutBox();

        /// <summary>
        /// Properties are declared in name order, not id order. Here 24 comes before 23, and only
        /// the DispId on each accessor decides which native property is read or written.
        /// </summary>
        public virtual extern int AdjustColumnBy
        {
            [DispId(24)]
            get;
            [DispId(24)]
            set;
        }

        /// <summary>
        /// The getter and setter share id 23, as every property pair here shares one id for both
        /// accessors.
        /// </summary>
        public virtual extern int AdjustOnNthRow
        {
            [DispId(23)]
            get;
            [DispId(23)]
            set;
        }

        /// <summary>
        /// The string is marshalled as a BSTR in both directions. Its id is 18 here but 13 on the
        /// colour combo box, so it cannot be copied between the two.
        /// </summary>
        public virtual extern string AppProgID
        {
            [DispId(18)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [DispId(18)]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }

        /// <summary>
        /// -520 is the standard OLE appearance dispatch id, used by every wrapper in this
        /// namespace.
        /// </summary>
        public virtual extern AppearanceConstants Appearance
        {
            [DispId(-520)]
            get;
            [DispId(-520)]
            set;
        }

        public virtual extern bool AutoAdjustRows
        {
            [DispId(22)]
            get;
            [DispId(22)]
            set;
        }

        public virtual extern bool AutoGrowPalette
        {
            [DispId(25)]
            get;
            [DispId(25)]
            set;
        }

        public virtual extern bool AutomaticAdd
        {
            [DispId(17)]
            get;
            [DispId(17)]
            set;
        }

        /// <summary>
        /// The picture crosses as an interface pointer both ways. This uses id 4, while the Bitmap
        /// on igrButtonClass uses -523, so same-named properties are not interchangeable by id.
        /// </summary>
        public virtual extern stdole.StdPicture Bitmap
        {
            [DispId(4)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
            [DispId(4)]
            [param: MarshalAs(UnmanagedType.Interface)]
            set;
        }

        public virtual extern bool BlankAllowed
        {
            [DispId(13)]
            get;
            [DispId(13)]
            set;
        }

        public virtual extern bool ClassicIcons
        {
            [DispId(29)]
            get;
            [DispId(29)]
            set;
        }

        public virtual extern bool ColorIcons
        {
            [DispId(30)]
            get;
            [DispId(30)]
            set;
        }

        public virtual extern int ColorWells
        {
            [DispId(20)]
            get;
            [DispId(20)]
            set;
        }

        public virtual extern int Columns
        {
            [DispId(21)]
            get;
            [DispId(21)]
            set;
        }

        /// <summary>
        /// The value is an unsigned 32-bit colour. Unlike the method parameters, it carries no
        /// ComAliasName, but it is marshalled the same way.
        /// </summary>
        public virtual extern uint CurrentColor
        {
            [DispId(3)]
            get;
            [DispId(3)]
            set;
        }

        /// <summary>
        /// The text is marshalled as a BSTR for both get and set.
        /// </summary>
        public virtual extern string CurrentColorString
        {
            [DispId(8)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [DispId(8)]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }

        public virtual extern bool IsEnabled
        {
            [DispId(9)]
            get;
            [DispId(9)]
            set;
        }

        public virtual extern bool IsMouseActive
        {
            [DispId(19)]
            get;
            [DispId(19)]
            set;
        }

        /// <summary>
        /// Like Bitmap, this is a StdPicture passed as an interface pointer, with its own id 5.
        /// </summary>
        public virtual extern stdole.StdPicture Mask
        {
            [DispId(5)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
            [DispId(5)]
            [param: MarshalAs(UnmanagedType.Interface)]
            set;
        }

        public virtual extern bool MoreAllowed
        {
            [DispId(1)]
            get;
            [DispId(1)]
            set;
        }

        public virtual extern bool NoneAllowed
        {
            [DispId(2)]
            get;
            [DispId(2)]
            set;
        }

        /// <summary>
        /// Size is a 16-bit short, so values outside -32768 to 32767 cannot be set from managed
        /// code.
        /// </summary>
        public virtual extern short Size
        {
            [DispId(7)]
            get;
            [DispId(7)]
            set;
        }

        /// <summary>
        /// Type has id 6 here but 14 on the colour combo box, even though both are shorts with the
        /// same name.
        /// </summary>
        public virtual extern short Type
        {
            [DispId(6)]
            get;
            [DispId(6)]
            set;
        }

        public virtual extern int hPal
        {
            [DispId(12)]
            get;
            [DispId(12)]
            set;
        }

        /// <summary>
        /// Each event uses a delegate type from the _AlraraColorPickerBtnEvents family, matching
        /// the source interface named in ComSourceInterfaces.
        /// </summary>
        public virtual extern event _AlraraColorPickerBtnEvents_ClickEventHandler Click;
        /// <summary>
        /// CClick is declared separately from Click and uses its own handler delegate type.
        /// </summary>
        public virtual extern event _AlraraColorPickerBtnEvents_CClickEventHandler CClick;
        /// <summary>
        /// ColorChanged and ColorNotFound use the same names as the colour combo box events, but
        /// their delegates come from a different event interface.
        /// </summary>
        public virtual extern event _AlraraColorPickerBtnEvents_ColorChangedEventHandler ColorChanged;
        public virtual extern event _AlraraColorPickerBtnEvents_ColorNotFoundEventHandler ColorNotFound;
    }
}
