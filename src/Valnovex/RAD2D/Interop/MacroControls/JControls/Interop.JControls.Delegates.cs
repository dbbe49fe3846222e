/*
 * The delegates that mirror the JControls event signatures, moved here from Interop.JControls.cs,
 * whose interfaces repeat the fuller ones of part 053 and stay out of the build.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Valnovex.RAD2D.Interop.MacroControls.JControls
{
    /// <summary>
    /// Each delegate copies the signature of its matching events-interface member, including ref on
    /// bCancel. ComVisible(false) keeps these .NET-only types out of anything exported to COM.
    /// </summary>
    [ComVisible(false)]
    public delegate void _AlraraColorPickerBtnEvents_CClickEventHandler(ref bool bCancel);

    [ComVisible(false)]
    public delegate void _AlraraColorPickerBtnEvents_ClickEventHandler();

    [ComVisible(false)]
    public delegate void _AlraraColorPickerBtnEvents_ColorChangedEventHandler([ComAliasName("stdole.OLE_COLOR")] uint newColor);

    [ComVisible(false)]
    public delegate void _AlraraColorPickerBtnEvents_ColorNotFoundEventHandler([ComAliasName("stdole.OLE_COLOR")] uint newColor);

    [ComVisible(false)]
    public delegate void _AlraraColorPickerComboBoxEvents_ColorChangedEventHandler([ComAliasName("stdole.OLE_COLOR")] uint newColor);

    [ComVisible(false)]
    public delegate void _AlraraColorPickerComboBoxEvents_ColorNotFoundEventHandler([ComAliasName("stdole.OLE_COLOR")] uint newColor);

    [ComVisible(false)]
    public delegate void _AlraraStyleBtnEvents_CClickEventHandler(ref bool bCancel);

    [ComVisible(false)]
    public delegate void _AlraraStyleBtnEvents_ClickEventHandler();

    [ComVisible(false)]
    public delegate void _AlraraStyleBtnEvents_StyleChangedEventHandler(int styleID);

    [ComVisible(false)]
    public delegate void _AlraraStyleComboBoxEvents_StyleChangedEventHandler(int newValue);

    [ComVisible(false)]
    public delegate void _AlraraUnitButtonEvents_CClickEventHandler(ref bool bCancel);

    [ComVisible(false)]
    public delegate void _AlraraUnitButtonEvents_ClickEventHandler();

    [ComVisible(false)]
    public delegate void _AlraraUnitButtonEvents_ValueChangedEventHandler(double newValue);
}
