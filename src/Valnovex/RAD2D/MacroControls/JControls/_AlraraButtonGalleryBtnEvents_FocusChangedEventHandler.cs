/*
 * Handler signature for _AlraraButtonGalleryBtnEvents FocusChanged, taking the sender and event
 * data.
 */
using System.Windows.Forms;

namespace Valnovex.RAD2D.MacroControls.JControls
{
	public delegate void _AlraraButtonGalleryBtnEvents_FocusChangedEventHandler(
		object sender,
		_AlraraButtonGalleryBtnEvents_FocusChangedEvent e);
}
