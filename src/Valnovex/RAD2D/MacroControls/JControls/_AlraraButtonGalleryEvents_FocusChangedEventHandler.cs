/*
 * Handler signature for _AlraraButtonGalleryEvents FocusChanged, taking the sender and event data.
 */
using System.Windows.Forms;

namespace Valnovex.RAD2D.MacroControls.JControls
{
	public delegate void _AlraraButtonGalleryEvents_FocusChangedEventHandler(
		object sender,
		_AlraraButtonGalleryEvents_FocusChangedEvent e);
}
