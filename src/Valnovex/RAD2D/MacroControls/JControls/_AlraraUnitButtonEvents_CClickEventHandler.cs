/*
 * Handler signature for _AlraraUnitButtonEvents CClick, taking the sender and event data.
 */
using System.Windows.Forms;

namespace Valnovex.RAD2D.MacroControls.JControls
{
	public delegate void _AlraraUnitButtonEvents_CClickEventHandler (
		object sender,
		_AlraraUnitButtonEvents_CClickEvent e);
}
