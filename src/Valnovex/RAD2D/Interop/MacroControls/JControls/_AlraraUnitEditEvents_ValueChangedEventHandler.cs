/*
 * Handler type for the unit edit control's ValueChanged event, receiving the new value as a
 * double.
 */
namespace Valnovex.RAD2D.Interop.MacroControls.JControls {
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.ComTypes;

    [ComVisible(false)]
    public delegate void _AlraraUnitEditEvents_ValueChangedEventHandler(double newValue);
}
