/*
 * Handler type for the unit combo box's ValueCleared event, which passes no arguments.
 */
namespace Valnovex.RAD2D.Interop.MacroControls.JControls {
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.ComTypes;

    [ComVisible(false)]
    public delegate void _AlraraUnitComboBoxEvents_ValueClearedEventHandler();
}
