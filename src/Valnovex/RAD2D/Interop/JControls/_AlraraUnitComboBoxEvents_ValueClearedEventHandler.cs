/*
 * Parameterless handler for ValueCleared on the unit combo box.
 */
using Valnovex.RAD2D.Interop.JControls;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

namespace Valnovex.RAD2D.Interop.JControls
{
    [ComVisible(false)]
    public delegate void _AlraraUnitComboBoxEvents_ValueClearedEventHandler();
}
