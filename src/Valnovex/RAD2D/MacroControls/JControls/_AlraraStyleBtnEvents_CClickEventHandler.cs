/*
 * Handler signature for _AlraraStyleBtnEvents CClick, taking the sender and event data.
 */
using System.Windows.Forms;

namespace Valnovex.RAD2D.MacroControls.JControls
{
	public delegate void _AlraraStyleBtnEvents_CClickEventHandler (
		object sender,
		_AlraraStyleBtnEvents_CClickEvent e);
}
