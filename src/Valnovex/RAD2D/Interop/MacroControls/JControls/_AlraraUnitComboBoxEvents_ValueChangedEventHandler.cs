/*
 * Handler type for the unit combo box's ValueChanged event, receiving the new value as a double.
 */
namespace Valnovex.RAD2D.Interop.MacroControls.JControls {
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.ComTypes;

    [ComVisible(false)]
    public delegate void _AlraraUnitComboBoxEvents_ValueChangedEventHandler(double newValue);
}
