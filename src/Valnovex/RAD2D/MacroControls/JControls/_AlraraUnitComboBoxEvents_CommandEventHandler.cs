/*
 * Handler signature for _AlraraUnitComboBoxEvents Command, taking the sender and event data.
 */
using System.Windows.Forms;

namespace Valnovex.RAD2D.MacroControls.JControls
{
	public delegate void _AlraraUnitComboBoxEvents_CommandEventHandler(
		object sender,
		_AlraraUnitComboBoxEvents_CommandEvent e);
}
