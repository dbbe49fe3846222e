/*
 * Handler signature for _AlraraColorPickerComboBoxEvents ColorNotFound, taking the sender and its
 * event data.
 */
using System.Windows.Forms;

namespace Valnovex.RAD2D.MacroControls.JControls
{
	public delegate void _AlraraColorPickerComboBoxEvents_ColorNotFoundEventHandler(
		object sender,
		_AlraraColorPickerComboBoxEvents_ColorNotFoundEvent e);
}
