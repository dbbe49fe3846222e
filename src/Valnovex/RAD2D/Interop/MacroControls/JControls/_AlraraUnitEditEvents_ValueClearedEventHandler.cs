/*
 * Handler type for the unit edit control's ValueCleared event, which takes no arguments.
 */
namespace Valnovex.RAD2D.Interop.MacroControls.JControls {
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.ComTypes;

    [ComVisible(false)]
    public delegate void _AlraraUnitEditEvents_ValueClearedEventHandler();
}
