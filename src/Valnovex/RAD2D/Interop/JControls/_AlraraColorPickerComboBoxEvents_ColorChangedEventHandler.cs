/*
 * Combo-box handler whose uint parameter mirrors ColorChanged on _AlraraColorPickerComboBoxEvents.
 */
using Valnovex.RAD2D.Interop.JControls;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using stdole;

namespace Valnovex.RAD2D.Interop.JControls
{
    [ComVisible(false)]
    public delegate void _AlraraColorPickerComboBoxEvents_ColorChangedEventHandler([ComAliasName("stdole.OLE_COLOR")] uint newColor);
}
