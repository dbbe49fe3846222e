/*
 * Handler signature for _AlraraColorPickerBtnEvents CClick, taking the sender and event data.
 */
using System.Windows.Forms;

namespace Valnovex.RAD2D.MacroControls.JControls
{
	public delegate void _AlraraColorPickerBtnEvents_CClickEventHandler (
		object sender,
		_AlraraColorPickerBtnEvents_CClickEvent e);
}
