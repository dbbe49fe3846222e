/*
 * Declares the delegate types that handlers use to subscribe to events from the hosted toolbar
 * controls. There is one delegate per source-interface event, named as interface, underscore,
 * event name, then EventHandler. Each one pairs with a method of a source dispinterface in
 * S2DControlsLib, such as _Dsp3dButtonGalleryEvents.ButtonClicked or
 * _Dsp3dButtonGalleryBtnEvents.MouseEnter. Each takes the sender plus an argument object of the
 * matching _Event type. Nothing here raises or stores these delegates.
 */
namespace Valnovex.SP3D.Common2D.Interop.MacroControls.AxS2DControlsLib
{
    /// <summary>
    /// The drop-down gallery's MouseEnter and MouseLeave get their own delegates here, separate
    /// from the plain gallery's pair below. Delegate types with identical signatures are still
    /// distinct types, so an instance of one cannot be assigned to an event of the other. The same
    /// method can still be wrapped by both.
    /// </summary>
    public delegate void _Dsp3dButtonGalleryBtnEvents_ButtonChangedEventHandler(object sender, _Dsp3dButtonGalleryBtnEvents_ButtonChangedEvent e);
    public delegate void _Dsp3dButtonGalleryBtnEvents_FocusChangedEventHandler(object sender, _Dsp3dButtonGalleryBtnEvents_FocusChangedEvent e);
    public delegate void _Dsp3dButtonGalleryBtnEvents_MouseEnterEventHandler(object sender, _Dsp3dButtonGalleryBtnEvents_MouseEnterEvent e);
    public delegate void _Dsp3dButtonGalleryBtnEvents_MouseLeaveEventHandler(object sender, _Dsp3dButtonGalleryBtnEvents_MouseLeaveEvent e);
    public delegate void _Dsp3dButtonGalleryEvents_ButtonClickedEventHandler(object sender, _Dsp3dButtonGalleryEvents_ButtonClickedEvent e);
    /// <summary>
    /// Its source method, _Dsp3dButtonGalleryEvents.FocusChanged, carries prevIndex and newIndex,
    /// while ButtonClicked above carries a single nIndex.
    /// </summary>
    public delegate void _Dsp3dButtonGalleryEvents_FocusChangedEventHandler(object sender, _Dsp3dButtonGalleryEvents_FocusChangedEvent e);
    public delegate void _Dsp3dButtonGalleryEvents_MouseEnterEventHandler(object sender, _Dsp3dButtonGalleryEvents_MouseEnterEvent e);
    public delegate void _Dsp3dButtonGalleryEvents_MouseLeaveEventHandler(object sender, _Dsp3dButtonGalleryEvents_MouseLeaveEvent e);
    public delegate void _Dsp3dColorPickerBtnEvents_CClickEventHandler(object sender, _Dsp3dColorPickerBtnEvents_CClickEvent e);
    public delegate void _Dsp3dColorPickerBtnEvents_ColorChangedEventHandler(object sender, _Dsp3dColorPickerBtnEvents_ColorChangedEvent e);
    public delegate void _Dsp3dColorPickerBtnEvents_ColorNotFoundEventHandler(object sender, _Dsp3dColorPickerBtnEvents_ColorNotFoundEvent e);
    public delegate void _Dsp3dStyleBtnEvents_CClickEventHandler(object sender, _Dsp3dStyleBtnEvents_CClickEvent e);
    public delegate void _Dsp3dStyleBtnEvents_StyleChangedEventHandler(object sender, _Dsp3dStyleBtnEvents_StyleChangedEvent e);
    public delegate void _Dsp3dStyleComboBoxEvents_StyleChangedEventHandler(object sender, _Dsp3dStyleComboBoxEvents_StyleChangedEvent e);
    public delegate void _Dsp3dUnitButtonEvents_CClickEventHandler(object sender, _Dsp3dUnitButtonEvents_CClickEvent e);
    public delegate void _Dsp3dUnitButtonEvents_ValueChangedEventHandler(object sender, _Dsp3dUnitButtonEvents_ValueChangedEvent e);
    public delegate void _Dsp3dUnitComboBoxEvents_CommandEventHandler(object sender, _Dsp3dUnitComboBoxEvents_CommandEvent e);
    public delegate void _Dsp3dUnitComboBoxEvents_ValueChangedEventHandler(object sender, _Dsp3dUnitComboBoxEvents_ValueChangedEvent e);
    public delegate void _Dsp3dUnitEditEvents_ValueChangedEventHandler(object sender, _Dsp3dUnitEditEvents_ValueChangedEvent e);
}
