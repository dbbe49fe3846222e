/*
 * Handler signature for _AlraraUnitButtonEvents ValueChanged, taking the sender and event data.
 */
using System.Windows.Forms;

namespace Valnovex.RAD2D.MacroControls.JControls
{
	public delegate void _AlraraUnitButtonEvents_ValueChangedEventHandler (
		object sender,
		_AlraraUnitButtonEvents_ValueChangedEvent e);
}
