/*
 * Declares the managed COM interop types that code uses to create the 2D controls and call them
 * late-bound by dispatch ID. Each creatable control class carries a CLSID in its Guid, so
 * constructing it with new makes the runtime create the native COM object. Its extern members have
 * no managed body, and every call is forwarded to that object. The dispatch interfaces describe
 * control methods and event sinks, and the delegate types give handlers signatures that match the
 * event methods one for one. No state is kept on the managed side, because every value list,
 * bitmap list and colour list lives inside the native control.
 */
namespace Valnovex.SP3D.Common2D.Interop.MacroControls.S2DControlsLib
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using stdole;

    /// <summary>
    /// These delegate signatures mirror _Dsp3dUnitComboBoxEvents one for one, including the BStr
    /// marshalling of the string, so handlers receive exactly what the native event passes.
    /// ComVisible(false) keeps the delegates out of any exported type library.
    /// </summary>
    [ComVisible(false)]
    public delegate void _Dsp3dUnitComboBoxEvents_CommandEventHandler([MarshalAs(UnmanagedType.BStr)] string newValue);

    [ComVisible(false)]
    public delegate void _Dsp3dUnitComboBoxEvents_ValueChangedEventHandler(double newValue);

    [ComVisible(false)]
    public delegate void _Dsp3dUnitComboBoxEvents_ValueClearedEventHandler();

    /// <summary>
    /// These delegate types are distinct from the combo box delegates even though their signatures
    /// are identical. A handler delegate of one type cannot be assigned to the other without
    /// creating a new delegate.
    /// </summary>
    [ComVisible(false)]
    public delegate void _Dsp3dUnitEditEvents_ValueChangedEventHandler(double newValue);

    [ComVisible(false)]
    public delegate void _Dsp3dUnitEditEvents_ValueClearedEventHandler();

    /// <summary>
    /// FCanCreate marks the coclass as creatable, and FControl marks it as a control. The
    /// ComSourceInterfaces string names the event dispinterface, with the double null ending the
    /// list. The runtime uses that name to connect managed event handlers to the control's
    /// connection point.
    /// </summary>
    [ComImport, Guid("36B38D2F-2CD7-4F7F-BBA1-34257F6AB2F6"), TypeLibType(TypeLibTypeFlags.FCanCreate | TypeLibTypeFlags.FControl), ClassInterface(ClassInterfaceType.None), ComSourceInterfaces("Valnovex.SP3D.Common2D.Interop.MacroControls.S2DControlsLib._Dsp3dButtonEvents\0\0")]
    public partial class sp3dButtonClass : _Dsp3dButton, sp3dButton, _Dsp3dButtonEvents_Event
    {
        /// <summary>
        /// Each call is forwarded to the native object under this DispId. Overriding it in a
        /// managed subclass would not change what the native control runs.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(5)]
        public virtual extern void SizeToContent();
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(-552)]
        public virtual extern void AboutBox();
    }

    /// <summary>
    /// This control holds a list of bitmap buttons, each with a picture and a tooltip, addressed by
    /// an int index. The list exists only in the native control, so an index is meaningful only
    /// against that control's current contents.
    /// </summary>
    [ComImport, ClassInterface(ClassInterfaceType.None), TypeLibType(TypeLibTypeFlags.FCanCreate | TypeLibTypeFlags.FControl), ComSourceInterfaces("Valnovex.SP3D.Common2D.Interop.MacroControls.S2DControlsLib._Dsp3dButtonGalleryBtnEvents\0\0"), Guid("8EF3326B-45CF-4BBF-BD9C-1E72A908D43D")]
    public partial class sp3dButtonGalleryBtnClass : _Dsp3dButtonGalleryBtn, sp3dButtonGalleryBtn, _Dsp3dButtonGalleryBtnEvents_Event
    {
        /// <summary>
        /// lpBitmap is marshalled as IDispatch, so the control expects a COM picture object such as
        /// a stdole StdPicture. The int result is whatever the control returns for the new entry.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(7)]
        public virtual extern int Add([MarshalAs(UnmanagedType.IDispatch)] object lpBitmap, [MarshalAs(UnmanagedType.BStr)] string lpToolTip);
        /// <summary>
        /// Insert takes the target index first, followed by the same picture and tooltip pair that
        /// Add takes.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(8)]
        public virtual extern int Insert(int nIndex, [MarshalAs(UnmanagedType.IDispatch)] object lpBitmap, [MarshalAs(UnmanagedType.BStr)] string lpToolTip);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(9)]
        public virtual extern int Remove(int nIndex);
        /// <summary>
        /// SetAt reports through a bool, whereas Add, Insert and Remove return int. Each member's
        /// return type has to be handled separately.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(10)]
        public virtual extern bool SetAt(int nIndex, [MarshalAs(UnmanagedType.IDispatch)] object lpBitmap, [MarshalAs(UnmanagedType.BStr)] string lpToolTip);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(11)]
        public virtual extern void SetEnable(int nIndex, bool bEnabled);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(12)]
        public virtual extern bool IsEnabled(int nIndex);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(13)]
        public virtual extern bool IsVisible(int nIndex);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(14)]
        public virtual extern void SetVisible(int nIndex, bool bVisible);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(15)]
        public virtual extern bool IsSelected(int nIndex);
        /// <summary>
        /// The picture comes back as a StdPicture interface pointer wrapped in a runtime callable
        /// wrapper. The native picture stays referenced until that wrapper is released or
        /// collected.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0x10)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern StdPicture GetBitmap(int nIndex);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0x11)]
        public virtual extern void RemoveAll();
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0x12)]
        public virtual extern void SizeToContent();
        /// <summary>
        /// The tooltip BSTR returned by the control is copied into a managed string, and the
        /// marshaller frees the BSTR.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0x13)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string GetToolTip(int nIndex);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(-552)]
        public virtual extern void AboutBox();
    }

    /// <summary>
    /// This gallery has the same member names as sp3dButtonGalleryBtnClass but different DispIds;
    /// for example, Add is 15 here and 7 there. Declarations cannot be copied between the two
    /// classes without renumbering them.
    /// </summary>
    [ComImport, Guid("90F2CA0B-1749-465F-B553-2E64F0938E16"), ClassInterface(ClassInterfaceType.None), ComSourceInterfaces("Valnovex.SP3D.Common2D.Interop.MacroControls.S2DControlsLib._Dsp3dButtonGalleryEvents\0\0"), TypeLibType(TypeLibTypeFlags.FCanCreate | TypeLibTypeFlags.FControl)]
    public partial class sp3dButtonGalleryClass : _Dsp3dButtonGallery, sp3dButtonGallery, _Dsp3dButtonGalleryEvents_Event
    {
        /// <summary>
        /// The per-index state queries and setters here have the same shape as those on the gallery
        /// button. Visibility and enabled state are kept per entry by the native control.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(10)]
        public virtual extern bool IsSelected(int nIndex);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(11)]
        public virtual extern bool IsEnabled(int nIndex);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(12)]
        public virtual extern void SetEnable(int nIndex, bool bEnabled);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(13)]
        public virtual extern bool IsVisible(int nIndex);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(14)]
        public virtual extern void SetVisible(int nIndex, bool bVisible);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(15)]
        public virtual extern int Add([MarshalAs(UnmanagedType.IDispatch)] object lpBitmap, [MarshalAs(UnmanagedType.BStr)] string lpToolTip);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0x10)]
        public virtual extern int Insert(int nIndex, [MarshalAs(UnmanagedType.IDispatch)] object lpBitmap, [MarshalAs(UnmanagedType.BStr)] string lpToolTip);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0x11)]
        public virtual extern bool SetAt(int nIndex, [MarshalAs(UnmanagedType.IDispatch)] object lpBitmap, [MarshalAs(UnmanagedType.BStr)] string lpToolTip);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0x12)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern StdPicture GetBitmap(int nIndex);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0x13)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string GetToolTip(int nIndex);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(20)]
        public virtual extern int Remove(int nIndex);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0x15)]
        public virtual extern void RemoveAll();
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0x16)]
        public virtual extern void SizeToContent();
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(-552)]
        public virtual extern void AboutBox();
    }

    /// <summary>
    /// Colours cross as OLE_COLOR values carried in a uint. The event interface named in
    /// ComSourceInterfaces is the colour picker combo box one, not a separate colour combo box
    /// interface.
    /// </summary>
    [ComImport, ClassInterface(ClassInterfaceType.None), Guid("9C297880-D38D-4723-BA0E-ECF1D3191A31"), ComSourceInterfaces("Valnovex.SP3D.Common2D.Interop.MacroControls.S2DControlsLib._Dsp3dColorPickerComboBoxEvents\0\0"), TypeLibType(TypeLibTypeFlags.FCanCreate | TypeLibTypeFlags.FControl)]
    public partial class sp3dColorComboBoxClass : _Dsp3dColorComboBox, sp3dColorComboBox, _Dsp3dColorPickerComboBoxEvents_Event
    {
        /// <summary>
        /// An OLE_COLOR with a zero high byte stores red in the low byte, green in the next byte
        /// and blue in the third. For example, orange (255, 128, 0) is 0x000080FF, and pure green
        /// is 0x0000FF00.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(4)]
        public virtual extern int AddColor([ComAliasName("stdole.OLE_COLOR")] uint newColor, [MarshalAs(UnmanagedType.BStr)] string lpName);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(5)]
        public virtual extern int DeleteColor(int nIndex);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(6)]
        public virtual extern int GetCount();
        /// <summary>
        /// The colour is returned in the same OLE_COLOR layout used by AddColor. Reading an entry
        /// back with the index AddColor returned yields the value that was stored.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(7)]
        [return: ComAliasName("stdole.OLE_COLOR")]
        public virtual extern uint GetColorFromCB(int nIndex);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(8)]
        public virtual extern void ResetContent();
        /// <summary>
        /// The component getters take no index, so they report the colour the control holds itself
        /// rather than a list entry. For 0x000080FF they would give red 255, green 128 and blue 0.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(9)]
        public virtual extern int GetRedValue();
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(10)]
        public virtual extern int GetGreenValue();
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(11)]
        public virtual extern int GetBlueValue();
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(-552)]
        public virtual extern void AboutBox();
    }

    /// <summary>
    /// Unlike the colour combo box, this button has no index-based getters. Colours are added,
    /// custom colours are removed by value, and the current colour is read back through the RGB
    /// getters.
    /// </summary>
    [ComImport, TypeLibType(TypeLibTypeFlags.FCanCreate | TypeLibTypeFlags.FControl), Guid("7B7BE358-88A3-48AD-A385-95583E5AAC88"), ClassInterface(ClassInterfaceType.None), ComSourceInterfaces("Valnovex.SP3D.Common2D.Interop.MacroControls.S2DControlsLib._Dsp3dColorPickerBtnEvents\0\0")]
    public partial class sp3dColorPickerBtnClass : _Dsp3dColorPickerBtn, sp3dColorPickerBtn, _Dsp3dColorPickerBtnEvents_Event
    {
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(10)]
        public virtual extern void SizeToContent();
        /// <summary>
        /// AddColor returns short here but int on sp3dColorComboBoxClass. Code shared between the
        /// two controls must widen or narrow the result to match.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(11)]
        public virtual extern short AddColor([ComAliasName("stdole.OLE_COLOR")] uint newColor, [MarshalAs(UnmanagedType.BStr)] string lpName);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(14)]
        public virtual extern int GetRedValue();
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(15)]
        public virtual extern int GetGreenValue();
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0x10)]
        public virtual extern int GetBlueValue();
        /// <summary>
        /// Custom colours are removed by OLE_COLOR value rather than by index. The uint passed must
        /// therefore match the stored colour in every byte, including the high byte.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0x1a)]
        public virtual extern void RemoveCustomColor([ComAliasName("stdole.OLE_COLOR")] uint Color);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0x1b)]
        public virtual extern void ClearCustomColors();
        /// <summary>
        /// Same standard About box DispId as every other control in this namespace.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(-552)]
        public virtual extern void AboutBox();
    }
}
