/*
 * Handler signature for _AlraraButtonGalleryEvents MouseLeave, taking the sender and event data.
 */
using System.Windows.Forms;

namespace Valnovex.RAD2D.MacroControls.JControls
{
	public delegate void _AlraraButtonGalleryEvents_MouseLeaveEventHandler(
		object sender,
		_AlraraButtonGalleryEvents_MouseLeaveEvent e);
}
