/*
 * Wraps the native colour combo box, a COM control that holds an indexed list of named colours.
 * AddColor adds an OLE_COLOR with a name, DeleteColor and GetColorFromCB work by index, GetCount
 * gives the number of entries and ResetContent empties the list. GetRedValue, GetGreenValue and
 * GetBlueValue return single colour components as ints, and events come through
 * _AlraraColorPickerComboBoxEvents.
 */
namespace Valnovex.RAD2D.Interop.MacroControls.JControls {
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.ComTypes;

    /// <summary>
    /// The event source is the colour picker combo box interface, matching the
    /// _AlraraColorPickerComboBoxEvents_Event interface the class implements, and not an interface
    /// named after the combo box itself.
    /// </summary>
    [ComImport()]
    [Guid("0F3D1D53-B8E9-11D6-814A-0050DAC52F62")]
    [ClassInterface(ClassInterfaceType.None)]
    [TypeLibType(((short)(TypeLibTypeFlags.FCanCreate | TypeLibTypeFlags.FControl)))]
    [ComSourceInterfaces("Valnovex.RAD2D.Interop.MacroControls.JControls._AlraraColorPickerComboBoxEvents\0\0")]
    public class igrColorComboBoxClass : _AlraraColorComboBox, igrColorComboBox, _AlraraColorPickerComboBoxEvents_Event {
        
        // The class igrColorComboBoxClass implicitly implements interface igrColorComboBox.
        // The class igrColorComboBoxClass implicitly implements interface _AlraraColorPickerComboBoxEvents_Event.

        [DispId(4)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [PreserveSig()]
        public virtual extern int AddColor([ComAliasName("stdole.OLE_COLOR")] uint newColor, [MarshalAs(UnmanagedType.BStr)] string lpName);

        [DispId(5)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [PreserveSig()]
        public virtual extern int DeleteColor(int nIndex);

        [DispId(6)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [PreserveSig()]
        public virtual extern int GetCount();

        /// <summary>
        /// OLE_COLOR crosses as an unsigned 32-bit value; ComAliasName only records the stdole type
        /// for type tools and does not change the marshalling.
        /// </summary>
        [DispId(7)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [PreserveSig()]
        [return: ComAliasName("stdole.OLE_COLOR")]
        public virtual extern uint GetColorFromCB(int nIndex);

        [DispId(8)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [PreserveSig()]
        public virtual extern void ResetContent();

        /// <summary>
        /// The colour components come back as separate ints, so callers do not have to unpack an
        /// OLE_COLOR value themselves.
        /// </summary>
        [DispId(9)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [PreserveSig()]
        public virtual extern int GetRedValue();

        [DispId(10)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [PreserveSig()]
        public virtual extern int GetGreenValue();

        [DispId(11)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [PreserveSig()]
        public virtual extern int GetBlueValue();

        [DispId(-552)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [PreserveSig()]
        public virtual extern void AboutBox();

        public virtual extern string AppProgID
        {
            [DispId(13)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [DispId(13)]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }

        public virtual extern bool AutomaticAdd
        {
            [DispId(12)]
            get;
            [DispId(12)]
            set;
        }

        public virtual extern uint CurrentColor
        {
            [DispId(3)]
            get;
            [DispId(3)]
            set;
        }

        public virtual extern stdole.StdFont Font
        {
            [DispId(-512)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
            [DispId(-512)]
            [param: MarshalAs(UnmanagedType.Interface)]
            set;
        }

        public virtual extern bool IsEnabled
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

        public virtual extern short Type
        {
            [DispId(14)]
            get;
            [DispId(14)]
            set;
        }

        public virtual extern event _AlraraColorPickerComboBoxEvents_ColorChangedEventHandler ColorChanged;
        public virtual extern event _AlraraColorPickerComboBoxEvents_ColorNotFoundEventHandler ColorNotFound;
    }
}
