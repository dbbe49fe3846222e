/*
 * Handler signature for _AlraraUnitEditEvents ValueChanged, taking the sender and event data.
 */
using System.Windows.Forms;

namespace Valnovex.RAD2D.MacroControls.JControls
{
	public delegate void _AlraraUnitEditEvents_ValueChangedEventHandler (
		object sender,
		_AlraraUnitEditEvents_ValueChangedEvent e);
}
