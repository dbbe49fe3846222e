/*
 * Handler signature for _AlraraColorPickerBtnEvents ColorChanged, taking the sender and event data.
 */
using System.Windows.Forms;

namespace Valnovex.RAD2D.MacroControls.JControls
{
	public delegate void _AlraraColorPickerBtnEvents_ColorChangedEventHandler(
		object sender,
		_AlraraColorPickerBtnEvents_ColorChangedEvent e);
}
