/*
 * Handler signature for _AlraraStyleComboBoxEvents StyleChanged, taking the sender and event data.
 */
using System.Windows.Forms;

namespace Valnovex.RAD2D.MacroControls.JControls
{
	public delegate void _AlraraStyleComboBoxEvents_StyleChangedEventHandler (
		object sender,
		_AlraraStyleComboBoxEvents_StyleChangedEvent e);
}
