/*
 * Handler signature for _AlraraButtonGalleryEvents ButtonClicked, taking the sender and event data.
 */
using System.Windows.Forms;

namespace Valnovex.RAD2D.MacroControls.JControls
{
	public delegate void _AlraraButtonGalleryEvents_ButtonClickedEventHandler(
		object sender,
		_AlraraButtonGalleryEvents_ButtonClickedEvent e);
}
