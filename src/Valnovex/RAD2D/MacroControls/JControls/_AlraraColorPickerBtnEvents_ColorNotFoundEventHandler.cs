/*
 * Handler signature for _AlraraColorPickerBtnEvents ColorNotFound, taking the sender and event data.
 */
using System.Windows.Forms;

namespace Valnovex.RAD2D.MacroControls.JControls
{
	public delegate void _AlraraColorPickerBtnEvents_ColorNotFoundEventHandler(
		object sender,
		_AlraraColorPickerBtnEvents_ColorNotFoundEvent e);
}
