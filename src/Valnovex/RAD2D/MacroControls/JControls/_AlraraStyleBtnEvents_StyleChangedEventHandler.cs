/*
 * Handler signature for _AlraraStyleBtnEvents StyleChanged, taking the sender and event data.
 */
using System.Windows.Forms;

namespace Valnovex.RAD2D.MacroControls.JControls
{
	public delegate void _AlraraStyleBtnEvents_StyleChangedEventHandler (
		object sender,
		_AlraraStyleBtnEvents_StyleChangedEvent e);
}
