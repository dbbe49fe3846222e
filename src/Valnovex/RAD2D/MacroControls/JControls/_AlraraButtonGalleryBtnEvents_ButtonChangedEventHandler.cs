/*
 * Handler signature for _AlraraButtonGalleryBtnEvents ButtonChanged, taking the sender and event
 * data.
 */
using System.Windows.Forms;

namespace Valnovex.RAD2D.MacroControls.JControls
{
	public delegate void _AlraraButtonGalleryBtnEvents_ButtonChangedEventHandler(
		object sender,
		_AlraraButtonGalleryBtnEvents_ButtonChangedEvent e);
}
