/*
 * The coclass interfaces and event interfaces that the type-library import writes beside the
 * JControls coclasses: each igr* interface names its coclass and joins the control's dispatch
 * interface with the event interface of its source, and each _Alrara*Events_Event interface lists
 * the source's callbacks as .NET events of the delegates in Interop.JControls.Delegates.cs. No
 * event provider is given for these sources, so the event interfaces carry no provider.
 */
using System;
using System.Runtime.InteropServices;

namespace Valnovex.RAD2D.Interop.MacroControls.JControls
{
    /// <summary>
    /// Shares its GUID with _AlraraButton, so a cast to igrButton queries the same interface ID as
    /// the dispatch interface. CoClass lets C# code write new igrButton(), which creates
    /// igrButtonClass and returns it typed as this interface.
    /// </summary>
    [ComImport]
    [Guid("0F3D1D4B-B8E9-11D6-814A-0050DAC52F62")]
    [CoClass(typeof(igrButtonClass))]
    public interface igrButton : _AlraraButton, _AlraraButtonEvents_Event
    {
    }

    /// <summary>
    /// The gallery and the gallery button are distinct coclasses with distinct GUIDs and event
    /// interfaces, and their same-named events use different delegate types.
    /// </summary>
    [ComImport]
    [Guid("0F3D1D60-B8E9-11D6-814A-0050DAC52F62")]
    [CoClass(typeof(igrButtonGalleryClass))]
    public interface igrButtonGallery : _AlraraButtonGallery, _AlraraButtonGalleryEvents_Event
    {
    }

    [ComImport]
    [Guid("0F3D1D5A-B8E9-11D6-814A-0050DAC52F62")]
    [CoClass(typeof(igrButtonGalleryBtnClass))]
    public interface igrButtonGalleryBtn : _AlraraButtonGalleryBtn, _AlraraButtonGalleryBtnEvents_Event
    {
    }

    /// <summary>
    /// The combo box's events come from _AlraraColorPickerComboBoxEvents_Event. Its ColorChanged
    /// and ColorNotFound take the same uint OLE_COLOR argument as the picker button's events, but
    /// through separate delegate types, so a delegate instance built for one cannot be added to the
    /// other.
    /// </summary>
    [ComImport]
    [Guid("0F3D1D51-B8E9-11D6-814A-0050DAC52F62")]
    [CoClass(typeof(igrColorComboBoxClass))]
    public interface igrColorComboBox : _AlraraColorComboBox, _AlraraColorPickerComboBoxEvents_Event
    {
    }

    [ComImport]
    [Guid("0F3D1D4E-B8E9-11D6-814A-0050DAC52F62")]
    [CoClass(typeof(igrColorPickerBtnClass))]
    public interface igrColorPickerBtn : _AlraraColorPickerBtn, _AlraraColorPickerBtnEvents_Event
    {
    }

    [ComImport]
    [Guid("0F3D1D57-B8E9-11D6-814A-0050DAC52F62")]
    [CoClass(typeof(igrStyleBtnClass))]
    public interface igrStyleBtn : _AlraraStyleBtn, _AlraraStyleBtnEvents_Event
    {
    }

    [ComImport]
    [Guid("0F3D1D66-B8E9-11D6-814A-0050DAC52F62")]
    [CoClass(typeof(igrStyleComboBoxClass))]
    public interface igrStyleComboBox : _AlraraStyleComboBox, _AlraraStyleComboBoxEvents_Event
    {
    }

    [ComImport]
    [Guid("0F3D1D54-B8E9-11D6-814A-0050DAC52F62")]
    [CoClass(typeof(igrUnitButtonClass))]
    public interface igrUnitButton : _AlraraUnitButton, _AlraraUnitButtonEvents_Event
    {
    }

    [ComImport]
    [Guid("0F3D1D5D-B8E9-11D6-814A-0050DAC52F62")]
    [CoClass(typeof(igrUnitComboBoxClass))]
    public interface igrUnitComboBox : _AlraraUnitComboBox, _AlraraUnitComboBoxEvents_Event
    {
    }

    [ComImport]
    [Guid("0F3D1D63-B8E9-11D6-814A-0050DAC52F62")]
    [CoClass(typeof(igrUnitEditClass))]
    public interface igrUnitEdit : _AlraraUnitEdit, _AlraraUnitEditEvents_Event
    {
    }

    /// <summary>
    /// ComVisible(false) leaves these event interfaces out of anything exported to COM, and FHidden
    /// keeps them from type library browsers. .NET callers reach them through the coclass
    /// interfaces and attach handlers with +=.
    /// </summary>
    [ComVisible(false)]
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    public interface _AlraraButtonEvents_Event
    {
        event _AlraraButtonEvents_DropdownPressedEventHandler DropdownPressed;
        event _AlraraButtonEvents_ClickEventHandler Click;
    }

    [ComVisible(false)]
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    public interface _AlraraButtonGalleryEvents_Event
    {
        /// <summary>
        /// The gallery raises ButtonClicked, while its gallery buttons raise ButtonChanged and
        /// Click. FocusChanged, MouseEnter and MouseLeave appear on both, each with its own
        /// delegate type.
        /// </summary>
        event _AlraraButtonGalleryEvents_ButtonClickedEventHandler ButtonClicked;
        event _AlraraButtonGalleryEvents_FocusChangedEventHandler FocusChanged;
        event _AlraraButtonGalleryEvents_MouseEnterEventHandler MouseEnter;
        event _AlraraButtonGalleryEvents_MouseLeaveEventHandler MouseLeave;
    }

    [ComVisible(false)]
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    public interface _AlraraButtonGalleryBtnEvents_Event
    {
        event _AlraraButtonGalleryBtnEvents_ButtonChangedEventHandler ButtonChanged;
        event _AlraraButtonGalleryBtnEvents_FocusChangedEventHandler FocusChanged;
        event _AlraraButtonGalleryBtnEvents_MouseEnterEventHandler MouseEnter;
        event _AlraraButtonGalleryBtnEvents_MouseLeaveEventHandler MouseLeave;
        event _AlraraButtonGalleryBtnEvents_ClickEventHandler Click;
    }

    [ComVisible(false)]
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    public interface _AlraraColorPickerBtnEvents_Event
    {
        event _AlraraColorPickerBtnEvents_ClickEventHandler Click;
        /// <summary>
        /// CClick's handler receives bCancel by ref, so a value it assigns is seen by the code that
        /// raised the event. Click carries no argument.
        /// </summary>
        event _AlraraColorPickerBtnEvents_CClickEventHandler CClick;
        /// <summary>
        /// Colors arrive as a uint tagged stdole.OLE_COLOR, and any conversion to a .NET color is
        /// left to the handler.
        /// </summary>
        event _AlraraColorPickerBtnEvents_ColorChangedEventHandler ColorChanged;
        event _AlraraColorPickerBtnEvents_ColorNotFoundEventHandler ColorNotFound;
    }

    [ComVisible(false)]
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    public interface _AlraraColorPickerComboBoxEvents_Event
    {
        event _AlraraColorPickerComboBoxEvents_ColorChangedEventHandler ColorChanged;
        event _AlraraColorPickerComboBoxEvents_ColorNotFoundEventHandler ColorNotFound;
    }

    [ComVisible(false)]
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    public interface _AlraraStyleBtnEvents_Event
    {
        event _AlraraStyleBtnEvents_ClickEventHandler Click;
        event _AlraraStyleBtnEvents_CClickEventHandler CClick;
        /// <summary>
        /// StyleChanged passes an int style ID. The combo box's StyleChanged below also passes an
        /// int, through its own delegate type.
        /// </summary>
        event _AlraraStyleBtnEvents_StyleChangedEventHandler StyleChanged;
    }

    [ComVisible(false)]
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    public interface _AlraraStyleComboBoxEvents_Event
    {
        event _AlraraStyleComboBoxEvents_StyleChangedEventHandler StyleChanged;
    }

    [ComVisible(false)]
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    public interface _AlraraUnitButtonEvents_Event
    {
        /// <summary>
        /// ValueChanged passes a double, unlike the int styles and uint colors above, and the unit
        /// button also has the cancelable CClick.
        /// </summary>
        event _AlraraUnitButtonEvents_ValueChangedEventHandler ValueChanged;
        event _AlraraUnitButtonEvents_ClickEventHandler Click;
        event _AlraraUnitButtonEvents_CClickEventHandler CClick;
    }

    [ComVisible(false)]
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    public interface _AlraraUnitComboBoxEvents_Event
    {
        /// <summary>
        /// Command's handler receives a string, as the unit combo box sink forwards it, while
        /// ValueCleared carries no argument.
        /// </summary>
        event _AlraraUnitComboBoxEvents_ValueChangedEventHandler ValueChanged;
        event _AlraraUnitComboBoxEvents_ValueClearedEventHandler ValueCleared;
        event _AlraraUnitComboBoxEvents_CommandEventHandler Command;
    }

    [ComVisible(false)]
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    public interface _AlraraUnitEditEvents_Event
    {
        /// <summary>
        /// The unit edit has the same two value events as the unit combo box, but no Command.
        /// </summary>
        event _AlraraUnitEditEvents_ValueChangedEventHandler ValueChanged;
        event _AlraraUnitEditEvents_ValueClearedEventHandler ValueCleared;
    }
}
