/*
 * The pieces of the S2DControlsLib type library import that the other files of this part use and
 * don't hold: the source interfaces' delegates and their _Event interfaces (events a .NET caller
 * adds handlers to, connected through the _EventProvider classes), the coclass interfaces (a
 * control's dispatch interface with its events, created as the matching Class), and the coclasses'
 * properties and events, forwarded to the native control like their methods.
 */
namespace Valnovex.SP3D.Common2D.Interop.MacroControls.S2DControlsLib
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using stdole;

    /// <summary>
    /// Handler type for the button's DropdownPressed event. It takes no arguments, so a handler
    /// learns only that the event fired and must read any state it needs from the control's
    /// properties. ComVisible(false) keeps the delegate out of what COM sees, so it serves only
    /// .NET callers.
    /// </summary>
    [ComVisible(false)]
    public delegate void _Dsp3dButtonEvents_DropdownPressedEventHandler();
    /// <summary>
    /// Handler type for the button's Click event. Like DropdownPressed, it passes no arguments.
    /// </summary>
    [ComVisible(false)]
    public delegate void _Dsp3dButtonEvents_ClickEventHandler();

    /// <summary>
    /// ComEventInterface pairs this interface with the source interface _Dsp3dButtonEvents and with
    /// the provider class that does the connecting. When a handler is added through this interface
    /// on a control object, the runtime creates a _Dsp3dButtonEvents_EventProvider for that object
    /// and passes the add on to it. FHidden marks the interface as hidden to tools that read type
    /// information.
    /// </summary>
    [ComEventInterface(typeof(_Dsp3dButtonEvents), typeof(_Dsp3dButtonEvents_EventProvider)), ComVisible(false), TypeLibType(TypeLibTypeFlags.FHidden)]
    public interface _Dsp3dButtonEvents_Event
    {
        /// <summary>
        /// This event has no body of its own. Its add and remove reach the provider's explicit
        /// implementation of this member, which forwards the same delegate to add_DropdownPressed
        /// and remove_DropdownPressed.
        /// </summary>
        event _Dsp3dButtonEvents_DropdownPressedEventHandler DropdownPressed;
        event _Dsp3dButtonEvents_ClickEventHandler Click;
    }

    /// <summary>
    /// The two ints arrive in the order prevIndex, then newIndex. Both are passed by value, so a
    /// handler that changes them changes only its own copies and has no effect on the control.
    /// </summary>
    [ComVisible(false)]
    public delegate void _Dsp3dButtonGalleryBtnEvents_ButtonChangedEventHandler(int prevIndex, int newIndex);
    /// <summary>
    /// FocusChanged has the same signature as ButtonChanged. The two delegate types still can't be
    /// used in place of each other, because C# doesn't convert between delegate types that merely
    /// share a signature.
    /// </summary>
    [ComVisible(false)]
    public delegate void _Dsp3dButtonGalleryBtnEvents_FocusChangedEventHandler(int prevIndex, int newIndex);
    /// <summary>
    /// MouseEnter and MouseLeave each pass a single index, nIndex, by value.
    /// </summary>
    [ComVisible(false)]
    public delegate void _Dsp3dButtonGalleryBtnEvents_MouseEnterEventHandler(int nIndex);
    [ComVisible(false)]
    public delegate void _Dsp3dButtonGalleryBtnEvents_MouseLeaveEventHandler(int nIndex);
    /// <summary>
    /// The gallery button's Click passes nothing. The gallery's ButtonClicked, declared below,
    /// passes an index instead.
    /// </summary>
    [ComVisible(false)]
    public delegate void _Dsp3dButtonGalleryBtnEvents_ClickEventHandler();

    /// <summary>
    /// Joins the gallery button's five events to _Dsp3dButtonGalleryBtnEvents_EventProvider. Its
    /// explicit members, later in this file, forward each add and remove to that provider's add_
    /// and remove_ method of the same event name.
    /// </summary>
    [ComEventInterface(typeof(_Dsp3dButtonGalleryBtnEvents), typeof(_Dsp3dButtonGalleryBtnEvents_EventProvider)), ComVisible(false), TypeLibType(TypeLibTypeFlags.FHidden)]
    public interface _Dsp3dButtonGalleryBtnEvents_Event
    {
        event _Dsp3dButtonGalleryBtnEvents_ButtonChangedEventHandler ButtonChanged;
        event _Dsp3dButtonGalleryBtnEvents_FocusChangedEventHandler FocusChanged;
        event _Dsp3dButtonGalleryBtnEvents_MouseEnterEventHandler MouseEnter;
        event _Dsp3dButtonGalleryBtnEvents_MouseLeaveEventHandler MouseLeave;
        event _Dsp3dButtonGalleryBtnEvents_ClickEventHandler Click;
    }

    /// <summary>
    /// The gallery's click event passes an int index, nIndex, whereas the gallery button's Click
    /// passes no argument at all.
    /// </summary>
    [ComVisible(false)]
    public delegate void _Dsp3dButtonGalleryEvents_ButtonClickedEventHandler(int nIndex);
    [ComVisible(false)]
    public delegate void _Dsp3dButtonGalleryEvents_FocusChangedEventHandler(int prevIndex, int newIndex);
    [ComVisible(false)]
    public delegate void _Dsp3dButtonGalleryEvents_MouseEnterEventHandler(int nIndex);
    [ComVisible(false)]
    public delegate void _Dsp3dButtonGalleryEvents_MouseLeaveEventHandler(int nIndex);

    /// <summary>
    /// Uses the same arrangement as the gallery button's event interface, but for the four events
    /// of _Dsp3dButtonGalleryEvents and their own provider class.
    /// </summary>
    [ComEventInterface(typeof(_Dsp3dButtonGalleryEvents), typeof(_Dsp3dButtonGalleryEvents_EventProvider)), ComVisible(false), TypeLibType(TypeLibTypeFlags.FHidden)]
    public interface _Dsp3dButtonGalleryEvents_Event
    {
        event _Dsp3dButtonGalleryEvents_ButtonClickedEventHandler ButtonClicked;
        event _Dsp3dButtonGalleryEvents_FocusChangedEventHandler FocusChanged;
        event _Dsp3dButtonGalleryEvents_MouseEnterEventHandler MouseEnter;
        event _Dsp3dButtonGalleryEvents_MouseLeaveEventHandler MouseLeave;
    }

    /// <summary>
    /// Click passes nothing. The CClick event below carries a by-reference flag in addition.
    /// </summary>
    [ComVisible(false)]
    public delegate void _Dsp3dColorPickerBtnEvents_ClickEventHandler();
    /// <summary>
    /// bCancel is passed by reference, so a value the handler assigns to it goes back to the
    /// control that raised CClick. This file only carries that value back; what the control does
    /// with it is decided by the control.
    /// </summary>
    [ComVisible(false)]
    public delegate void _Dsp3dColorPickerBtnEvents_CClickEventHandler(ref bool bCancel);
    /// <summary>
    /// The color arrives as a raw uint. This file does no conversion to or from any .NET color
    /// type, so a handler gets exactly the bits the control sent.
    /// </summary>
    [ComVisible(false)]
    public delegate void _Dsp3dColorPickerBtnEvents_ColorChangedEventHandler(uint newColor);
    /// <summary>
    /// Has the same uint argument as ColorChanged, but is a separate delegate type.
    /// </summary>
    [ComVisible(false)]
    public delegate void _Dsp3dColorPickerBtnEvents_ColorNotFoundEventHandler(uint newColor);

    /// <summary>
    /// Groups the color picker button's four events, two click events and two color events, all
    /// connected through _Dsp3dColorPickerBtnEvents_EventProvider.
    /// </summary>
    [ComEventInterface(typeof(_Dsp3dColorPickerBtnEvents), typeof(_Dsp3dColorPickerBtnEvents_EventProvider)), ComVisible(false), TypeLibType(TypeLibTypeFlags.FHidden)]
    public interface _Dsp3dColorPickerBtnEvents_Event
    {
        event _Dsp3dColorPickerBtnEvents_ClickEventHandler Click;
        event _Dsp3dColorPickerBtnEvents_CClickEventHandler CClick;
        event _Dsp3dColorPickerBtnEvents_ColorChangedEventHandler ColorChanged;
        event _Dsp3dColorPickerBtnEvents_ColorNotFoundEventHandler ColorNotFound;
    }

    /// <summary>
    /// These have the same signatures as the picker button's color events, but they are distinct
    /// delegate types tied to _Dsp3dColorPickerComboBoxEvents.
    /// </summary>
    [ComVisible(false)]
    public delegate void _Dsp3dColorPickerComboBoxEvents_ColorChangedEventHandler(uint newColor);
    [ComVisible(false)]
    public delegate void _Dsp3dColorPickerComboBoxEvents_ColorNotFoundEventHandler(uint newColor);

    /// <summary>
    /// The sp3dColorComboBox interface further down pairs with this events interface, so these are
    /// the events that the color combo box raises.
    /// </summary>
    [ComEventInterface(typeof(_Dsp3dColorPickerComboBoxEvents), typeof(_Dsp3dColorPickerComboBoxEvents_EventProvider)), ComVisible(false), TypeLibType(TypeLibTypeFlags.FHidden)]
    public interface _Dsp3dColorPickerComboBoxEvents_Event
    {
        event _Dsp3dColorPickerComboBoxEvents_ColorChangedEventHandler ColorChanged;
        event _Dsp3dColorPickerComboBoxEvents_ColorNotFoundEventHandler ColorNotFound;
    }

    /// <summary>
    /// The style button's Click and CClick follow the same pattern as the color picker button's,
    /// including the by-reference cancel flag on CClick.
    /// </summary>
    [ComVisible(false)]
    public delegate void _Dsp3dStyleBtnEvents_ClickEventHandler();
    [ComVisible(false)]
    public delegate void _Dsp3dStyleBtnEvents_CClickEventHandler(ref bool bCancel);
    /// <summary>
    /// styleID is an int, but sp3dStyleBtnClass.CurrentStyle is a short. A handler that writes the
    /// ID back into CurrentStyle needs an explicit cast, and in an unchecked context that cast
    /// wraps any value outside the short range.
    /// </summary>
    [ComVisible(false)]
    public delegate void _Dsp3dStyleBtnEvents_StyleChangedEventHandler(int styleID);

    /// <summary>
    /// Groups the style button's three events, connected through
    /// _Dsp3dStyleBtnEvents_EventProvider.
    /// </summary>
    [ComEventInterface(typeof(_Dsp3dStyleBtnEvents), typeof(_Dsp3dStyleBtnEvents_EventProvider)), ComVisible(false), TypeLibType(TypeLibTypeFlags.FHidden)]
    public interface _Dsp3dStyleBtnEvents_Event
    {
        event _Dsp3dStyleBtnEvents_ClickEventHandler Click;
        event _Dsp3dStyleBtnEvents_CClickEventHandler CClick;
        event _Dsp3dStyleBtnEvents_StyleChangedEventHandler StyleChanged;
    }

    /// <summary>
    /// newValue is an int, the same type as sp3dStyleComboBoxClass.CurrentStyle, so it can be
    /// stored there without a cast.
    /// </summary>
    [ComVisible(false)]
    public delegate void _Dsp3dStyleComboBoxEvents_StyleChangedEventHandler(int newValue);

    /// <summary>
    /// StyleChanged is the style combo box's only event. Its provider is the full class at the end
    /// of this file, which advises one sink per added handler.
    /// </summary>
    [ComEventInterface(typeof(_Dsp3dStyleComboBoxEvents), typeof(_Dsp3dStyleComboBoxEvents_EventProvider)), ComVisible(false), TypeLibType(TypeLibTypeFlags.FHidden)]
    public interface _Dsp3dStyleComboBoxEvents_Event
    {
        event _Dsp3dStyleComboBoxEvents_StyleChangedEventHandler StyleChanged;
    }

    /// <summary>
    /// The unit button's events follow the same Click, CClick and value-change shape as the other
    /// buttons.
    /// </summary>
    [ComVisible(false)]
    public delegate void _Dsp3dUnitButtonEvents_ClickEventHandler();
    [ComVisible(false)]
    public delegate void _Dsp3dUnitButtonEvents_CClickEventHandler(ref bool bCancel);
    /// <summary>
    /// newValue is a double, the same type as sp3dUnitButtonClass.CurrentValue.
    /// </summary>
    [ComVisible(false)]
    public delegate void _Dsp3dUnitButtonEvents_ValueChangedEventHandler(double newValue);

    /// <summary>
    /// Groups the unit button's three events, connected through
    /// _Dsp3dUnitButtonEvents_EventProvider.
    /// </summary>
    [ComEventInterface(typeof(_Dsp3dUnitButtonEvents), typeof(_Dsp3dUnitButtonEvents_EventProvider)), ComVisible(false), TypeLibType(TypeLibTypeFlags.FHidden)]
    public interface _Dsp3dUnitButtonEvents_Event
    {
        event _Dsp3dUnitButtonEvents_ClickEventHandler Click;
        event _Dsp3dUnitButtonEvents_CClickEventHandler CClick;
        event _Dsp3dUnitButtonEvents_ValueChangedEventHandler ValueChanged;
    }


    /// <summary>
    /// Through this interface the unit combo box raises ValueChanged, ValueCleared and Command,
    /// connected by _Dsp3dUnitComboBoxEvents_EventProvider.
    /// </summary>
    [ComEventInterface(typeof(_Dsp3dUnitComboBoxEvents), typeof(_Dsp3dUnitComboBoxEvents_EventProvider)), ComVisible(false), TypeLibType(TypeLibTypeFlags.FHidden)]
    public interface _Dsp3dUnitComboBoxEvents_Event
    {
        event _Dsp3dUnitComboBoxEvents_ValueChangedEventHandler ValueChanged;
        event _Dsp3dUnitComboBoxEvents_ValueClearedEventHandler ValueCleared;
        event _Dsp3dUnitComboBoxEvents_CommandEventHandler Command;
    }


    /// <summary>
    /// The unit edit raises the same two value events as the unit combo box, but it has no Command
    /// event.
    /// </summary>
    [ComEventInterface(typeof(_Dsp3dUnitEditEvents), typeof(_Dsp3dUnitEditEvents_EventProvider)), ComVisible(false), TypeLibType(TypeLibTypeFlags.FHidden)]
    public interface _Dsp3dUnitEditEvents_Event
    {
        event _Dsp3dUnitEditEvents_ValueChangedEventHandler ValueChanged;
        event _Dsp3dUnitEditEvents_ValueClearedEventHandler ValueCleared;
    }

    /// <summary>
    /// CoClass(typeof(sp3dButtonClass)) lets C# code write new sp3dButton(). The compiler then
    /// creates an sp3dButtonClass and returns it typed as this interface. Because the interface
    /// inherits both the dispatch interface and the _Event interface, one reference serves both for
    /// calling members and for adding handlers. The Guid attribute gives this interface's own IID.
    /// </summary>
    [ComImport, Guid("32C0A2E5-C5C9-4CD3-9AE4-6869D4D1475B"), CoClass(typeof(sp3dButtonClass))]
    public interface sp3dButton : _Dsp3dButton, _Dsp3dButtonEvents_Event
    {
    }

    /// <summary>
    /// Same pattern as sp3dButton: writing new sp3dButtonGalleryBtn() creates an
    /// sp3dButtonGalleryBtnClass.
    /// </summary>
    [ComImport, Guid("8C0FDCEE-2C81-4E66-B69B-A4815A5AA5BF"), CoClass(typeof(sp3dButtonGalleryBtnClass))]
    public interface sp3dButtonGalleryBtn : _Dsp3dButtonGalleryBtn, _Dsp3dButtonGalleryBtnEvents_Event
    {
    }

    /// <summary>
    /// Writing new sp3dButtonGallery() creates an sp3dButtonGalleryClass, whose events come through
    /// _Dsp3dButtonGalleryEvents_Event.
    /// </summary>
    [ComImport, Guid("1A095924-F0E4-46B5-AC9A-6B2593F0CB7C"), CoClass(typeof(sp3dButtonGalleryClass))]
    public interface sp3dButtonGallery : _Dsp3dButtonGallery, _Dsp3dButtonGalleryEvents_Event
    {
    }

    /// <summary>
    /// Pairs _Dsp3dColorComboBox with the events of _Dsp3dColorPickerComboBoxEvents. The dispatch
    /// interface and the events interface therefore have different base names, unlike the other
    /// pairs here.
    /// </summary>
    [ComImport, Guid("1BAF6B37-16AD-48EC-8324-9CBC798B1F0C"), CoClass(typeof(sp3dColorComboBoxClass))]
    public interface sp3dColorComboBox : _Dsp3dColorComboBox, _Dsp3dColorPickerComboBoxEvents_Event
    {
    }

    /// <summary>
    /// Writing new sp3dColorPickerBtn() creates an sp3dColorPickerBtnClass.
    /// </summary>
    [ComImport, Guid("15E31D32-F18E-4460-96CE-E22216FC3996"), CoClass(typeof(sp3dColorPickerBtnClass))]
    public interface sp3dColorPickerBtn : _Dsp3dColorPickerBtn, _Dsp3dColorPickerBtnEvents_Event
    {
    }

    /// <summary>
    /// Writing new sp3dStyleBtn() creates an sp3dStyleBtnClass.
    /// </summary>
    [ComImport, Guid("DA3E693C-57D5-4D32-B7A7-72C037695690"), CoClass(typeof(sp3dStyleBtnClass))]
    public interface sp3dStyleBtn : _Dsp3dStyleBtn, _Dsp3dStyleBtnEvents_Event
    {
    }

    /// <summary>
    /// Writing new sp3dStyleComboBox() creates an sp3dStyleComboBoxClass.
    /// </summary>
    [ComImport, Guid("613318F0-0471-4D57-8838-9A8A20D30AC6"), CoClass(typeof(sp3dStyleComboBoxClass))]
    public interface sp3dStyleComboBox : _Dsp3dStyleComboBox, _Dsp3dStyleComboBoxEvents_Event
    {
    }

    /// <summary>
    /// Writing new sp3dUnitButton() creates an sp3dUnitButtonClass.
    /// </summary>
    [ComImport, Guid("9763A2FB-3940-4A91-9592-C560BFE87500"), CoClass(typeof(sp3dUnitButtonClass))]
    public interface sp3dUnitButton : _Dsp3dUnitButton, _Dsp3dUnitButtonEvents_Event
    {
    }

    /// <summary>
    /// Writing new sp3dUnitComboBox() creates an sp3dUnitComboBoxClass.
    /// </summary>
    [ComImport, Guid("5E6E00E0-62BD-448E-8F28-8F710E1807B3"), CoClass(typeof(sp3dUnitComboBoxClass))]
    public interface sp3dUnitComboBox : _Dsp3dUnitComboBox, _Dsp3dUnitComboBoxEvents_Event
    {
    }

    /// <summary>
    /// Writing new sp3dUnitEdit() creates an sp3dUnitEditClass.
    /// </summary>
    [ComImport, Guid("4316255F-182A-4799-B923-E6D19004FD3E"), CoClass(typeof(sp3dUnitEditClass))]
    public interface sp3dUnitEdit : _Dsp3dUnitEdit, _Dsp3dUnitEditEvents_Event
    {
    }

    public partial class sp3dButtonClass
    {
        /// <summary>
        /// Each get and set carries the same DispId, so reading and writing reach one dispatch
        /// member through different invoke kinds. A property's two accessors must keep matching
        /// numbers. These extern members have no managed body.
        /// </summary>
        public virtual extern bool IsToggle { [System.Runtime.InteropServices.DispId(1)] get; [System.Runtime.InteropServices.DispId(1)] set; }
        public virtual extern bool IsDropdown { [System.Runtime.InteropServices.DispId(2)] get; [System.Runtime.InteropServices.DispId(2)] set; }
        /// <summary>
        /// The numbers skip 5, going from IsEnabled at 4 straight to ShowDropDownButton at 6. A
        /// DispId names the control's member and is not a position, so a gap doesn't matter, but
        /// changing a number sends the call to a different member.
        /// </summary>
        public virtual extern bool IsDown { [System.Runtime.InteropServices.DispId(3)] get; [System.Runtime.InteropServices.DispId(3)] set; }
        public virtual extern bool IsEnabled { [System.Runtime.InteropServices.DispId(4)] get; [System.Runtime.InteropServices.DispId(4)] set; }
        public virtual extern bool ShowDropDownButton { [System.Runtime.InteropServices.DispId(6)] get; [System.Runtime.InteropServices.DispId(6)] set; }
        /// <summary>
        /// BackColor and TranColor are uints, the same type the color events use, and they pass
        /// through without conversion.
        /// </summary>
        public virtual extern uint BackColor { [System.Runtime.InteropServices.DispId(7)] get; [System.Runtime.InteropServices.DispId(7)] set; }
        public virtual extern uint TranColor { [System.Runtime.InteropServices.DispId(8)] get; [System.Runtime.InteropServices.DispId(8)] set; }
        public virtual extern bool IsMouseActive { [System.Runtime.InteropServices.DispId(9)] get; [System.Runtime.InteropServices.DispId(9)] set; }
        /// <summary>
        /// DispIds below zero are the reserved range for standard properties. Bitmap uses -523, and
        /// Appearance uses -520 on every class in this file except sp3dColorComboBoxClass, which
        /// has no Appearance. The picture crosses as a COM interface pointer in both directions.
        /// </summary>
        public virtual extern stdole.StdPicture Bitmap { [System.Runtime.InteropServices.DispId(-523)] [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] get; [System.Runtime.InteropServices.DispId(-523)] [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] set; }
        /// <summary>
        /// AppearanceConstants is an enum, so it crosses the call as its underlying integer value.
        /// </summary>
        public virtual extern AppearanceConstants Appearance { [System.Runtime.InteropServices.DispId(-520)] get; [System.Runtime.InteropServices.DispId(-520)] set; }
        /// <summary>
        /// These events repeat the two of _Dsp3dButtonEvents_Event, so handlers can be added on the
        /// class type as well as through the sp3dButton interface.
        /// </summary>
        public virtual extern event _Dsp3dButtonEvents_DropdownPressedEventHandler DropdownPressed;
        public virtual extern event _Dsp3dButtonEvents_ClickEventHandler Click;
    }

    public partial class sp3dButtonGalleryBtnClass
    {
        /// <summary>
        /// The gallery button's DispIds run from 1 to 6, then jump to 20 and 21, -520 for
        /// Appearance, and then 23 to 26. No member here uses 22.
        /// </summary>
        public virtual extern bool ShowToolTip { [System.Runtime.InteropServices.DispId(1)] get; [System.Runtime.InteropServices.DispId(1)] set; }
        /// <summary>
        /// NumberOfButtons and NumberOfColumns are plain ints and are handed to the control exactly
        /// as given. This file neither range-checks nor clamps them.
        /// </summary>
        public virtual extern int NumberOfButtons { [System.Runtime.InteropServices.DispId(2)] get; [System.Runtime.InteropServices.DispId(2)] set; }
        public virtual extern int NumberOfColumns { [System.Runtime.InteropServices.DispId(3)] get; [System.Runtime.InteropServices.DispId(3)] set; }
        /// <summary>
        /// CurSel is an int, the same type as the indexes the gallery button's events pass.
        /// </summary>
        public virtual extern int CurSel { [System.Runtime.InteropServices.DispId(4)] get; [System.Runtime.InteropServices.DispId(4)] set; }
        public virtual extern int BitmapWidth { [System.Runtime.InteropServices.DispId(5)] get; [System.Runtime.InteropServices.DispId(5)] set; }
        public virtual extern int BitmapHeight { [System.Runtime.InteropServices.DispId(6)] get; [System.Runtime.InteropServices.DispId(6)] set; }
        public virtual extern bool IsMouseActive { [System.Runtime.InteropServices.DispId(20)] get; [System.Runtime.InteropServices.DispId(20)] set; }
        public virtual extern bool ShowDropDownButton { [System.Runtime.InteropServices.DispId(21)] get; [System.Runtime.InteropServices.DispId(21)] set; }
        public virtual extern AppearanceConstants Appearance { [System.Runtime.InteropServices.DispId(-520)] get; [System.Runtime.InteropServices.DispId(-520)] set; }
        public virtual extern uint BackColor { [System.Runtime.InteropServices.DispId(23)] get; [System.Runtime.InteropServices.DispId(23)] set; }
        public virtual extern uint TranColor { [System.Runtime.InteropServices.DispId(24)] get; [System.Runtime.InteropServices.DispId(24)] set; }
        public virtual extern bool Enabled { [System.Runtime.InteropServices.DispId(25)] get; [System.Runtime.InteropServices.DispId(25)] set; }
        /// <summary>
        /// NoSelectionBitmap crosses as a COM interface pointer, in the same way as the button's
        /// Bitmap.
        /// </summary>
        public virtual extern stdole.StdPicture NoSelectionBitmap { [System.Runtime.InteropServices.DispId(26)] [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] get; [System.Runtime.InteropServices.DispId(26)] [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] set; }
        public virtual extern event _Dsp3dButtonGalleryBtnEvents_ButtonChangedEventHandler ButtonChanged;
        public virtual extern event _Dsp3dButtonGalleryBtnEvents_FocusChangedEventHandler FocusChanged;
        public virtual extern event _Dsp3dButtonGalleryBtnEvents_MouseEnterEventHandler MouseEnter;
        public virtual extern event _Dsp3dButtonGalleryBtnEvents_MouseLeaveEventHandler MouseLeave;
        public virtual extern event _Dsp3dButtonGalleryBtnEvents_ClickEventHandler Click;
    }

    public partial class sp3dButtonGalleryClass
    {
        /// <summary>
        /// For properties with the same name, the gallery's DispIds differ from the gallery
        /// button's: ShowToolTip is 4 here and 1 there, and BitmapWidth is 7 here and 5 there. IDs
        /// therefore can't be copied from one class to the other.
        /// </summary>
        public virtual extern bool AllowMultipleSelections { [System.Runtime.InteropServices.DispId(1)] get; [System.Runtime.InteropServices.DispId(1)] set; }
        public virtual extern bool AllowNoneSelected { [System.Runtime.InteropServices.DispId(2)] get; [System.Runtime.InteropServices.DispId(2)] set; }
        /// <summary>
        /// On set, the string is marshaled as a BSTR allocated for the call. On get, the returned
        /// BSTR is converted to a .NET string and then freed by the marshaler. A null string
        /// crosses as a null BSTR.
        /// </summary>
        public virtual extern string ToolTipText { [System.Runtime.InteropServices.DispId(3)] [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] get; [System.Runtime.InteropServices.DispId(3)] [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] set; }
        public virtual extern bool ShowToolTip { [System.Runtime.InteropServices.DispId(4)] get; [System.Runtime.InteropServices.DispId(4)] set; }
        /// <summary>
        /// These properties are named NumButtons and NumColumns here, but NumberOfButtons and
        /// NumberOfColumns on the gallery button. Code that drives both controls must use each
        /// class's own name.
        /// </summary>
        public virtual extern int NumButtons { [System.Runtime.InteropServices.DispId(5)] get; [System.Runtime.InteropServices.DispId(5)] set; }
        public virtual extern int NumColumns { [System.Runtime.InteropServices.DispId(6)] get; [System.Runtime.InteropServices.DispId(6)] set; }
        public virtual extern int BitmapWidth { [System.Runtime.InteropServices.DispId(7)] get; [System.Runtime.InteropServices.DispId(7)] set; }
        public virtual extern int BitmapHeight { [System.Runtime.InteropServices.DispId(8)] get; [System.Runtime.InteropServices.DispId(8)] set; }
        /// <summary>
        /// CurSel is DispId 9 here and 4 on the gallery button.
        /// </summary>
        public virtual extern int CurSel { [System.Runtime.InteropServices.DispId(9)] get; [System.Runtime.InteropServices.DispId(9)] set; }
        public virtual extern bool IsMouseActive { [System.Runtime.InteropServices.DispId(23)] get; [System.Runtime.InteropServices.DispId(23)] set; }
        public virtual extern AppearanceConstants Appearance { [System.Runtime.InteropServices.DispId(-520)] get; [System.Runtime.InteropServices.DispId(-520)] set; }
        public virtual extern uint BackColor { [System.Runtime.InteropServices.DispId(24)] get; [System.Runtime.InteropServices.DispId(24)] set; }
        public virtual extern uint TranColor { [System.Runtime.InteropServices.DispId(25)] get; [System.Runtime.InteropServices.DispId(25)] set; }
        public virtual extern event _Dsp3dButtonGalleryEvents_ButtonClickedEventHandler ButtonClicked;
        public virtual extern event _Dsp3dButtonGalleryEvents_FocusChangedEventHandler FocusChanged;
        public virtual extern event _Dsp3dButtonGalleryEvents_MouseEnterEventHandler MouseEnter;
        public virtual extern event _Dsp3dButtonGalleryEvents_MouseLeaveEventHandler MouseLeave;
    }

    public partial class sp3dColorComboBoxClass
    {
        /// <summary>
        /// The color combo box is the only class here with no Appearance property. Its only
        /// negative DispId is -512, which it uses for Font.
        /// </summary>
        public virtual extern bool IsEnabled { [System.Runtime.InteropServices.DispId(1)] get; [System.Runtime.InteropServices.DispId(1)] set; }
        public virtual extern bool NoneAllowed { [System.Runtime.InteropServices.DispId(2)] get; [System.Runtime.InteropServices.DispId(2)] set; }
        /// <summary>
        /// The StdFont crosses as a COM interface pointer in both directions.
        /// </summary>
        public virtual extern stdole.StdFont Font { [System.Runtime.InteropServices.DispId(-512)] [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] get; [System.Runtime.InteropServices.DispId(-512)] [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] set; }
        /// <summary>
        /// CurrentColor is a uint, the same type that ColorChanged and ColorNotFound pass.
        /// </summary>
        public virtual extern uint CurrentColor { [System.Runtime.InteropServices.DispId(3)] get; [System.Runtime.InteropServices.DispId(3)] set; }
        public virtual extern bool AutomaticAdd { [System.Runtime.InteropServices.DispId(12)] get; [System.Runtime.InteropServices.DispId(12)] set; }
        /// <summary>
        /// AppProgID is marshaled as a BSTR, just like the gallery's ToolTipText.
        /// </summary>
        public virtual extern string AppProgID { [System.Runtime.InteropServices.DispId(13)] [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] get; [System.Runtime.InteropServices.DispId(13)] [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] set; }
        /// <summary>
        /// Type is a short here and on the color picker button, but it has DispId 14 here and 6
        /// there.
        /// </summary>
        public virtual extern short Type { [System.Runtime.InteropServices.DispId(14)] get; [System.Runtime.InteropServices.DispId(14)] set; }
        public virtual extern event _Dsp3dColorPickerComboBoxEvents_ColorChangedEventHandler ColorChanged;
        public virtual extern event _Dsp3dColorPickerComboBoxEvents_ColorNotFoundEventHandler ColorNotFound;
    }

    public partial class sp3dColorPickerBtnClass
    {
        /// <summary>
        /// From this class on, the short attribute names DispId and MarshalAs resolve through the
        /// using directives to the same attributes that are written out in full above.
        /// </summary>
        public virtual extern bool MoreAllowed { [DispId(1)] get; [DispId(1)] set; }
        public virtual extern bool NoneAllowed { [DispId(2)] get; [DispId(2)] set; }
        public virtual extern uint CurrentColor { [DispId(3)] get; [DispId(3)] set; }
        /// <summary>
        /// Bitmap is DispId 4 here, not the -523 it has on sp3dButtonClass, so IDs for same-named
        /// properties differ between classes.
        /// </summary>
        public virtual extern StdPicture Bitmap { [DispId(4)] [return: MarshalAs(UnmanagedType.Interface)] get; [DispId(4)] [param: MarshalAs(UnmanagedType.Interface)] set; }
        public virtual extern StdPicture Mask { [DispId(5)] [return: MarshalAs(UnmanagedType.Interface)] get; [DispId(5)] [param: MarshalAs(UnmanagedType.Interface)] set; }
        public virtual extern short Type { [DispId(6)] get; [DispId(6)] set; }
        public virtual extern short Size { [DispId(7)] get; [DispId(7)] set; }
        public virtual extern string CurrentColorString { [DispId(8)] [return: MarshalAs(UnmanagedType.BStr)] get; [DispId(8)] [param: MarshalAs(UnmanagedType.BStr)] set; }
        public virtual extern bool IsEnabled { [DispId(9)] get; [DispId(9)] set; }
        public virtual extern int hPal { [DispId(12)] get; [DispId(12)] set; }
        public virtual extern bool BlankAllowed { [DispId(13)] get; [DispId(13)] set; }
        public virtual extern bool AutomaticAdd { [DispId(17)] get; [DispId(17)] set; }
        public virtual extern string AppProgID { [DispId(18)] [return: MarshalAs(UnmanagedType.BStr)] get; [DispId(18)] [param: MarshalAs(UnmanagedType.BStr)] set; }
        public virtual extern bool IsMouseActive { [DispId(19)] get; [DispId(19)] set; }
        /// <summary>
        /// ColorWells and Columns are ints that are passed to the control as given, with no checks
        /// in this file.
        /// </summary>
        public virtual extern int ColorWells { [DispId(20)] get; [DispId(20)] set; }
        public virtual extern int Columns { [DispId(21)] get; [DispId(21)] set; }
        public virtual extern bool AutoAdjustRows { [DispId(22)] get; [DispId(22)] set; }
        public virtual extern int AdjustOnNthRow { [DispId(23)] get; [DispId(23)] set; }
        public virtual extern int AdjustColumnBy { [DispId(24)] get; [DispId(24)] set; }
        public virtual extern bool AutoGrowPalette { [DispId(25)] get; [DispId(25)] set; }
        /// <summary>
        /// Appearance uses the same -520 ID as on the other classes that have it.
        /// </summary>
        public virtual extern AppearanceConstants Appearance { [DispId(-520)] get; [DispId(-520)] set; }
        public virtual extern event _Dsp3dColorPickerBtnEvents_ClickEventHandler Click;
        /// <summary>
        /// CClick's handler receives bCancel by reference, as declared in
        /// _Dsp3dColorPickerBtnEvents_CClickEventHandler.
        /// </summary>
        public virtual extern event _Dsp3dColorPickerBtnEvents_CClickEventHandler CClick;
        public virtual extern event _Dsp3dColorPickerBtnEvents_ColorChangedEventHandler ColorChanged;
        public virtual extern event _Dsp3dColorPickerBtnEvents_ColorNotFoundEventHandler ColorNotFound;
    }

    public partial class sp3dStyleBtnClass
    {
        /// <summary>
        /// CurrentStyle is a short here, while the style combo box's CurrentStyle and the
        /// StyleChanged argument are ints.
        /// </summary>
        public virtual extern short CurrentStyle { [DispId(1)] get; [DispId(1)] set; }
        public virtual extern StdPicture Bitmap { [DispId(2)] [return: MarshalAs(UnmanagedType.Interface)] get; [DispId(2)] [param: MarshalAs(UnmanagedType.Interface)] set; }
        public virtual extern bool IsEnabled { [DispId(3)] get; [DispId(3)] set; }
        /// <summary>
        /// Size is a short here, as it is on the color picker button, where it has DispId 7.
        /// </summary>
        public virtual extern short Size { [DispId(4)] get; [DispId(4)] set; }
        public virtual extern bool IsMouseActive { [DispId(14)] get; [DispId(14)] set; }
        public virtual extern AppearanceConstants Appearance { [DispId(-520)] get; [DispId(-520)] set; }
        public virtual extern event _Dsp3dStyleBtnEvents_ClickEventHandler Click;
        public virtual extern event _Dsp3dStyleBtnEvents_CClickEventHandler CClick;
        public virtual extern event _Dsp3dStyleBtnEvents_StyleChangedEventHandler StyleChanged;
    }

    public partial class sp3dStyleComboBoxClass
    {
        /// <summary>
        /// CurrentStyle is an int here, which matches the StyleChanged newValue argument.
        /// </summary>
        public virtual extern int CurrentStyle { [DispId(1)] get; [DispId(1)] set; }
        public virtual extern bool IsEnabled { [DispId(2)] get; [DispId(2)] set; }
        public virtual extern AppearanceConstants Appearance { [DispId(-520)] get; [DispId(-520)] set; }
        public virtual extern event _Dsp3dStyleComboBoxEvents_StyleChangedEventHandler StyleChanged;
    }

    public partial class sp3dUnitButtonClass
    {
        /// <summary>
        /// Declaration order here doesn't follow the DispIds (9, 1, 10, 2, 11, ...). The numbers,
        /// not the line order, name the control's members on dispatch calls.
        /// </summary>
        public virtual extern StdPicture Bitmap { [DispId(9)] [return: MarshalAs(UnmanagedType.Interface)] get; [DispId(9)] [param: MarshalAs(UnmanagedType.Interface)] set; }
        public virtual extern bool IsEnabled { [DispId(1)] get; [DispId(1)] set; }
        public virtual extern string DisplayString { [DispId(10)] [return: MarshalAs(UnmanagedType.BStr)] get; [DispId(10)] [param: MarshalAs(UnmanagedType.BStr)] set; }
        public virtual extern bool CustomAllowed { [DispId(2)] get; [DispId(2)] set; }
        public virtual extern int UnitType { [DispId(11)] get; [DispId(11)] set; }
        /// <summary>
        /// CurrentValue is a double, the same type that ValueChanged passes.
        /// </summary>
        public virtual extern double CurrentValue { [DispId(12)] get; [DispId(12)] set; }
        public virtual extern short ButtonType { [DispId(3)] get; [DispId(3)] set; }
        public virtual extern short Denominator { [DispId(13)] get; [DispId(13)] set; }
        public virtual extern bool DisplayUnits { [DispId(4)] get; [DispId(4)] set; }
        public virtual extern bool LeadingZero { [DispId(5)] get; [DispId(5)] set; }
        /// <summary>
        /// Mode uses ReadoutUnitModeConstants, while the three unit properties below use
        /// ReadoutUnitConstants. Both are enums that cross the call as their integer values.
        /// </summary>
        public virtual extern ReadoutUnitModeConstants Mode { [DispId(14)] get; [DispId(14)] set; }
        /// <summary>
        /// Precision and Denominator are shorts on all three unit controls.
        /// </summary>
        public virtual extern short Precision { [DispId(15)] get; [DispId(15)] set; }
        public virtual extern bool Reduce { [DispId(6)] get; [DispId(6)] set; }
        public virtual extern ReadoutUnitConstants PrimaryUnit { [DispId(16)] get; [DispId(16)] set; }
        public virtual extern ReadoutUnitConstants SecondaryUnit { [DispId(17)] get; [DispId(17)] set; }
        public virtual extern ReadoutUnitConstants TertiaryUnit { [DispId(18)] get; [DispId(18)] set; }
        public virtual extern bool TrailingZeros { [DispId(7)] get; [DispId(7)] set; }
        public virtual extern short NumberOfRows { [DispId(19)] get; [DispId(19)] set; }
        public virtual extern bool Automatic { [DispId(8)] get; [DispId(8)] set; }
        public virtual extern short Size { [DispId(20)] get; [DispId(20)] set; }
        public virtual extern short Type { [DispId(21)] get; [DispId(21)] set; }
        public virtual extern bool IsMouseActive { [DispId(28)] get; [DispId(28)] set; }
        public virtual extern AppearanceConstants Appearance { [DispId(-520)] get; [DispId(-520)] set; }
        public virtual extern event _Dsp3dUnitButtonEvents_ClickEventHandler Click;
        public virtual extern event _Dsp3dUnitButtonEvents_CClickEventHandler CClick;
        public virtual extern event _Dsp3dUnitButtonEvents_ValueChangedEventHandler ValueChanged;
    }

    public partial class sp3dUnitComboBoxClass
    {
        /// <summary>
        /// Here DispId sits on the property rather than on its accessors, and it then applies to
        /// both get and set. The result is the same as the per-accessor form used above.
        /// </summary>
        [DispId(7)] public virtual extern int Style { get; set; }
        [DispId(8)] public virtual extern int UnitType { get; set; }
        [DispId(9)] public virtual extern ReadoutUnitConstants PrimaryUnit { get; set; }
        [DispId(10)] public virtual extern ReadoutUnitConstants SecondaryUnit { get; set; }
        [DispId(11)] public virtual extern ReadoutUnitConstants TertiaryUnit { get; set; }
        [DispId(1)] public virtual extern bool CaseSensitive { get; set; }
        [DispId(12)] public virtual extern ReadoutUnitModeConstants Mode { get; set; }
        [DispId(13)] public virtual extern short Precision { get; set; }
        [DispId(14)] public virtual extern short Denominator { get; set; }
        /// <summary>
        /// DispId sits on the property, while MarshalAs sits on the accessors, because the
        /// marshaling applies separately to the returned value and to the assigned value.
        /// </summary>
        [DispId(-512)] public virtual extern stdole.StdFont Font { [return: MarshalAs(UnmanagedType.Interface)] get; [param: MarshalAs(UnmanagedType.Interface)] set; }
        [DispId(-520)] public virtual extern AppearanceConstants Appearance { get; set; }
        [DispId(2)] public virtual extern bool Reduce { get; set; }
        [DispId(3)] public virtual extern bool LeadingZero { get; set; }
        [DispId(4)] public virtual extern bool TrailingZeros { get; set; }
        /// <summary>
        /// Value is a double and uses DispId 15 here, but 13 on sp3dUnitEditClass.
        /// </summary>
        [DispId(15)] public virtual extern double Value { get; set; }
        [DispId(5)] public virtual extern bool Automatic { get; set; }
        [DispId(6)] public virtual extern bool DisplayUnits { get; set; }
        [DispId(21)] public virtual extern bool Enabled { get; set; }
        [DispId(22)] public virtual extern bool ShowUnitsOnRightMouseButton { get; set; }
        /// <summary>
        /// Text crosses as a BSTR both ways.
        /// </summary>
        [DispId(25)] public virtual extern string Text { [return: MarshalAs(UnmanagedType.BStr)] get; [param: MarshalAs(UnmanagedType.BStr)] set; }
        [DispId(27)] public virtual extern string AppProgID { [return: MarshalAs(UnmanagedType.BStr)] get; [param: MarshalAs(UnmanagedType.BStr)] set; }
        /// <summary>
        /// SelLength and SelStart are ints passed through unchanged. This file neither checks nor
        /// clamps them against the text length.
        /// </summary>
        [DispId(31)] public virtual extern int SelLength { get; set; }
        [DispId(32)] public virtual extern int SelStart { get; set; }
        [DispId(34)] public virtual extern string ApplicationName { [return: MarshalAs(UnmanagedType.BStr)] get; [param: MarshalAs(UnmanagedType.BStr)] set; }
        public virtual extern event _Dsp3dUnitComboBoxEvents_ValueChangedEventHandler ValueChanged;
        public virtual extern event _Dsp3dUnitComboBoxEvents_ValueClearedEventHandler ValueCleared;
        public virtual extern event _Dsp3dUnitComboBoxEvents_CommandEventHandler Command;
    }

    public partial class sp3dUnitEditClass
    {
        /// <summary>
        /// Several unit edit IDs differ from the unit combo box's for the same name: DisplayUnits
        /// is 5 here and 6 there, Precision is 11 and 13, and Font keeps -512. Each class needs its
        /// own numbers.
        /// </summary>
        [DispId(1)] public virtual extern bool CaseSensitive { get; set; }
        [DispId(2)] public virtual extern bool Reduce { get; set; }
        [DispId(3)] public virtual extern bool LeadingZero { get; set; }
        [DispId(4)] public virtual extern bool TrailingZeros { get; set; }
        [DispId(5)] public virtual extern bool DisplayUnits { get; set; }
        [DispId(6)] public virtual extern int UnitType { get; set; }
        [DispId(7)] public virtual extern ReadoutUnitConstants PrimaryUnit { get; set; }
        [DispId(8)] public virtual extern ReadoutUnitConstants SecondaryUnit { get; set; }
        [DispId(9)] public virtual extern ReadoutUnitConstants TertiaryUnit { get; set; }
        [DispId(10)] public virtual extern ReadoutUnitModeConstants Mode { get; set; }
        [DispId(11)] public virtual extern short Precision { get; set; }
        [DispId(12)] public virtual extern short Denominator { get; set; }
        /// <summary>
        /// Value is a double here, as it is on the unit combo box.
        /// </summary>
        [DispId(13)] public virtual extern double Value { get; set; }
        [DispId(14)] public virtual extern string Text { [return: MarshalAs(UnmanagedType.BStr)] get; [param: MarshalAs(UnmanagedType.BStr)] set; }
        [DispId(15)] public virtual extern bool ShowUnitsOnRightMouseButton { get; set; }
        [DispId(16)] public virtual extern bool Enabled { get; set; }
        [DispId(17)] public virtual extern int SelLength { get; set; }
        [DispId(18)] public virtual extern int SelStart { get; set; }
        /// <summary>
        /// Font is marshaled in the same way as on the unit combo box, as an interface pointer on
        /// both get and set.
        /// </summary>
        [DispId(-512)] public virtual extern stdole.StdFont Font { [return: MarshalAs(UnmanagedType.Interface)] get; [param: MarshalAs(UnmanagedType.Interface)] set; }
        [DispId(-520)] public virtual extern AppearanceConstants Appearance { get; set; }
        [DispId(19)] public virtual extern string ApplicationName { [return: MarshalAs(UnmanagedType.BStr)] get; [param: MarshalAs(UnmanagedType.BStr)] set; }
        /// <summary>
        /// These are the class-type counterparts of the two events in _Dsp3dUnitEditEvents_Event.
        /// </summary>
        public virtual extern event _Dsp3dUnitEditEvents_ValueChangedEventHandler ValueChanged;
        public virtual extern event _Dsp3dUnitEditEvents_ValueClearedEventHandler ValueCleared;
    }

    internal sealed partial class _Dsp3dButtonEvents_EventProvider
    {
        /// <summary>
        /// Because this is an explicit implementation, it can be reached only through a
        /// _Dsp3dButtonEvents_Event reference. Add and remove pass the same delegate to
        /// add_DropdownPressed and remove_DropdownPressed, so a removal can find the handler that
        /// was added.
        /// </summary>
        event _Dsp3dButtonEvents_DropdownPressedEventHandler _Dsp3dButtonEvents_Event.DropdownPressed { add { add_DropdownPressed(value); } remove { remove_DropdownPressed(value); } }
        /// <summary>
        /// Click forwards in the same way, to add_Click and remove_Click.
        /// </summary>
        event _Dsp3dButtonEvents_ClickEventHandler _Dsp3dButtonEvents_Event.Click { add { add_Click(value); } remove { remove_Click(value); } }
    }

    internal sealed partial class _Dsp3dButtonGalleryBtnEvents_EventProvider
    {
        /// <summary>
        /// Each of the gallery button's five events forwards its add and remove to this provider's
        /// method of the same event name.
        /// </summary>
        event _Dsp3dButtonGalleryBtnEvents_ButtonChangedEventHandler _Dsp3dButtonGalleryBtnEvents_Event.ButtonChanged { add { add_ButtonChanged(value); } remove { remove_ButtonChanged(value); } }
        event _Dsp3dButtonGalleryBtnEvents_FocusChangedEventHandler _Dsp3dButtonGalleryBtnEvents_Event.FocusChanged { add { add_FocusChanged(value); } remove { remove_FocusChanged(value); } }
        event _Dsp3dButtonGalleryBtnEvents_MouseEnterEventHandler _Dsp3dButtonGalleryBtnEvents_Event.MouseEnter { add { add_MouseEnter(value); } remove { remove_MouseEnter(value); } }
        event _Dsp3dButtonGalleryBtnEvents_MouseLeaveEventHandler _Dsp3dButtonGalleryBtnEvents_Event.MouseLeave { add { add_MouseLeave(value); } remove { remove_MouseLeave(value); } }
        event _Dsp3dButtonGalleryBtnEvents_ClickEventHandler _Dsp3dButtonGalleryBtnEvents_Event.Click { add { add_Click(value); } remove { remove_Click(value); } }
    }

    internal sealed partial class _Dsp3dColorPickerBtnEvents_EventProvider
    {
        /// <summary>
        /// The color picker button's four events forward in the same way. CClick's delegate keeps
        /// its by-reference argument.
        /// </summary>
        event _Dsp3dColorPickerBtnEvents_ClickEventHandler _Dsp3dColorPickerBtnEvents_Event.Click { add { add_Click(value); } remove { remove_Click(value); } }
        event _Dsp3dColorPickerBtnEvents_CClickEventHandler _Dsp3dColorPickerBtnEvents_Event.CClick { add { add_CClick(value); } remove { remove_CClick(value); } }
        event _Dsp3dColorPickerBtnEvents_ColorChangedEventHandler _Dsp3dColorPickerBtnEvents_Event.ColorChanged { add { add_ColorChanged(value); } remove { remove_ColorChanged(value); } }
        event _Dsp3dColorPickerBtnEvents_ColorNotFoundEventHandler _Dsp3dColorPickerBtnEvents_Event.ColorNotFound { add { add_ColorNotFound(value); } remove { remove_ColorNotFound(value); } }
    }

    internal sealed partial class _Dsp3dColorPickerComboBoxEvents_EventProvider
    {
        /// <summary>
        /// The combo box's two color events forward to add_ColorChanged, remove_ColorChanged,
        /// add_ColorNotFound and remove_ColorNotFound.
        /// </summary>
        event _Dsp3dColorPickerComboBoxEvents_ColorChangedEventHandler _Dsp3dColorPickerComboBoxEvents_Event.ColorChanged { add { add_ColorChanged(value); } remove { remove_ColorChanged(value); } }
        event _Dsp3dColorPickerComboBoxEvents_ColorNotFoundEventHandler _Dsp3dColorPickerComboBoxEvents_Event.ColorNotFound { add { add_ColorNotFound(value); } remove { remove_ColorNotFound(value); } }
    }

    internal sealed partial class _Dsp3dStyleBtnEvents_EventProvider
    {
        /// <summary>
        /// The style button's three events forward to this provider's add_ and remove_ methods.
        /// </summary>
        event _Dsp3dStyleBtnEvents_ClickEventHandler _Dsp3dStyleBtnEvents_Event.Click { add { add_Click(value); } remove { remove_Click(value); } }
        event _Dsp3dStyleBtnEvents_CClickEventHandler _Dsp3dStyleBtnEvents_Event.CClick { add { add_CClick(value); } remove { remove_CClick(value); } }
        event _Dsp3dStyleBtnEvents_StyleChangedEventHandler _Dsp3dStyleBtnEvents_Event.StyleChanged { add { add_StyleChanged(value); } remove { remove_StyleChanged(value); } }
    }

    internal sealed partial class _Dsp3dUnitButtonEvents_EventProvider
    {
        /// <summary>
        /// The unit button's three events forward in the same way.
        /// </summary>
        event _Dsp3dUnitButtonEvents_ClickEventHandler _Dsp3dUnitButtonEvents_Event.Click { add { add_Click(value); } remove { remove_Click(value); } }
        event _Dsp3dUnitButtonEvents_CClickEventHandler _Dsp3dUnitButtonEvents_Event.CClick { add { add_CClick(value); } remove { remove_CClick(value); } }
        event _Dsp3dUnitButtonEvents_ValueChangedEventHandler _Dsp3dUnitButtonEvents_Event.ValueChanged { add { add_ValueChanged(value); } remove { remove_ValueChanged(value); } }
    }

    /// <summary>
    /// Connects StyleChanged handlers to the style combo box's connection point, one advised
    /// _Dsp3dStyleComboBoxEvents_SinkHelper a handler, as the part's other event providers do.
    /// </summary>
    internal sealed class _Dsp3dStyleComboBoxEvents_EventProvider : _Dsp3dStyleComboBoxEvents_Event, IDisposable
    {
        /// <summary>
        /// Holds a weak reference to the control object passed in, so this provider doesn't keep
        /// the control alive. With trackResurrection set to false, Target becomes null once the
        /// object is collected.
        /// </summary>
        private WeakReference m_wkConnectionPointContainer;
        /// <summary>
        /// Holds one sink helper per added handler, in the order they were added. It is null before
        /// the first add, and again after the last remove or a Dispose. Remove checks for null to
        /// detect that nothing is connected.
        /// </summary>
        private System.Collections.ArrayList m_aEventSinkHelpers;
        /// <summary>
        /// Holds the connection point that Init found. Null means no sink is advised, and add
        /// checks it to decide whether to call Init first.
        /// </summary>
        private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;

        /// <summary>
        /// The cast happens here, so an object that doesn't implement IConnectionPointContainer
        /// fails with InvalidCastException when the provider is built, rather than on the first
        /// add.
        /// </summary>
        public _Dsp3dStyleComboBoxEvents_EventProvider(object container)
        {
            m_wkConnectionPointContainer = new WeakReference((System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)container, false);
        }

        /// <summary>
        /// Called lazily from add while the lock is held. It looks up the connection point and then
        /// starts a fresh, empty sink list.
        /// </summary>
        private void Init()
        {
            System.Runtime.InteropServices.ComTypes.IConnectionPoint point = null;
            // This is the IID passed to FindConnectionPoint, built from its 16 bytes. If the
            // control has no connection point for it, FindConnectionPoint throws a COMException.
            Guid eventsGuid = new Guid(new byte[] { 17, 16, 88, 52, 90, 87, 51, 66, 150, 17, 177, 236, 141, 170, 19, 12 });
            ((System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)m_wkConnectionPointContainer.Target).FindConnectionPoint(ref eventsGuid, out point);
            // The result is stored only after the lookup returns. A lookup that throws therefore
            // leaves m_ConnectionPoint null, and the next add tries Init again.
            m_ConnectionPoint = point;
            m_aEventSinkHelpers = new System.Collections.ArrayList();
        }

        public event _Dsp3dStyleComboBoxEvents_StyleChangedEventHandler StyleChanged
        {
            add
            {
                // lock(this) serializes add, remove and Dispose on this provider, so two threads
                // never change the list and the connection point at the same time.
                lock (this)
                {
                    // Either this is the first handler, or every earlier handler has been removed;
                    // in both cases the connection point must be found again.
                    if (m_ConnectionPoint == null)
                        Init();
                    // A new sink is created on every add, even for a delegate that was already
                    // added. Adding the same handler twice advises two sinks, so each StyleChanged
                    // then runs that handler twice.
                    _Dsp3dStyleComboBoxEvents_SinkHelper sink = new _Dsp3dStyleComboBoxEvents_SinkHelper();
                    int cookie = 0;
                    // Advise registers the sink with the control and returns the cookie that
                    // Unadvise needs later. If Advise throws, the sink never reaches the list.
                    m_ConnectionPoint.Advise(sink, out cookie);
                    // The cookie and the delegate are kept on the sink, so remove can find the
                    // sink by its delegate and disconnect it by its cookie.
                    sink.m_dwCookie = cookie;
                    sink.m_StyleChangedDelegate = value;
                    m_aEventSinkHelpers.Add(sink);
                }
            }
            remove
            {
                lock (this)
                {
                    // Nothing was added, or everything has been removed or disposed, so the
                    // removal does nothing and raises no error.
                    if (m_aEventSinkHelpers == null)
                        return;
                    // count is taken before the loop. It is compared with 1 below to tell whether
                    // the matched sink was the last one.
                    int count = m_aEventSinkHelpers.Count;
                    for (int index = 0; index < count; index++)
                    {
                        _Dsp3dStyleComboBoxEvents_SinkHelper sink = (_Dsp3dStyleComboBoxEvents_SinkHelper)m_aEventSinkHelpers[index];
                        // Delegate Equals compares target and method, so the delegate to remove
                        // must be equal to the one added, for example the same method on the same
                        // object. Only the first match is removed, so with a handler added twice,
                        // one remove leaves one copy connected.
                        if (sink.m_StyleChangedDelegate != null && sink.m_StyleChangedDelegate.Equals(value))
                        {
                            // The sink leaves the list before Unadvise runs. If Unadvise throws,
                            // the sink is already gone from the list.
                            m_aEventSinkHelpers.RemoveAt(index);
                            m_ConnectionPoint.Unadvise(sink.m_dwCookie);
                            // count is the size before RemoveAt. With two sinks, removing one sees
                            // a count of 2 and keeps the connection; removing the other sees 1 and
                            // releases it, so the next add calls Init again.
                            if (count <= 1)
                            {
                                // Releases this provider's runtime wrapper reference to the
                                // connection point before the field is cleared.
                                Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            // The list has shrunk, so count is now stale. Continuing the loop
                            // could skip an entry or index past the end.
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Unadvises every remaining sink and drops the connection point, which returns the
        /// provider to its state before the first add. When nothing is connected, only the GC call
        /// at the end runs, so calling Dispose again is harmless.
        /// </summary>
        public void Dispose()
        {
            lock (this)
            {
                if (m_ConnectionPoint != null)
                {
                    // Each cookie was stored when its handler was added. The sinks are unadvised
                    // in the order they were added.
                    for (int i = 0; i < m_aEventSinkHelpers.Count; i++)
                    {
                        m_ConnectionPoint.Unadvise(((_Dsp3dStyleComboBoxEvents_SinkHelper)m_aEventSinkHelpers[i]).m_dwCookie);
                    }
                    Marshal.ReleaseComObject(m_ConnectionPoint);
                    m_ConnectionPoint = null;
                    m_aEventSinkHelpers = null;
                }
            }
            GC.SuppressFinalize(this);
        }
    }
}
