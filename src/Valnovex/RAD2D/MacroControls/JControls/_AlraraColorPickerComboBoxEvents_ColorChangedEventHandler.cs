/*
 * Handler signature for _AlraraColorPickerComboBoxEvents ColorChanged, taking the sender and its
 * event data.
 */
using System.Windows.Forms;

namespace Valnovex.RAD2D.MacroControls.JControls
{
	public delegate void _AlraraColorPickerComboBoxEvents_ColorChangedEventHandler(
		object sender,
		_AlraraColorPickerComboBoxEvents_ColorChangedEvent e);
}
