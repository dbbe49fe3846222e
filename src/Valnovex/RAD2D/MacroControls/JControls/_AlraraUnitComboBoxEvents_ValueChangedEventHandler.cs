/*
 * Handler signature for _AlraraUnitComboBoxEvents ValueChanged, taking the sender and event data.
 */
using System.Windows.Forms;

namespace Valnovex.RAD2D.MacroControls.JControls
{
	public delegate void _AlraraUnitComboBoxEvents_ValueChangedEventHandler (
		object sender,
		_AlraraUnitComboBoxEvents_ValueChangedEvent e);
}
