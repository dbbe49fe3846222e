/*
 * Handler for the combo box's StyleChanged callback; newValue is the int the control sends.
 */
using Valnovex.RAD2D.Interop.JControls;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Valnovex.RAD2D.Interop.JControls
{
    [ComVisible(false)]
    public delegate void _AlraraStyleComboBoxEvents_StyleChangedEventHandler(int newValue);
}
