/*
 * Handler signature for _AlraraButtonGalleryBtnEvents MouseLeave, taking the sender and event data.
 */
using System.Windows.Forms;

namespace Valnovex.RAD2D.MacroControls.JControls
{
	public delegate void _AlraraButtonGalleryBtnEvents_MouseLeaveEventHandler(
		object sender,
		_AlraraButtonGalleryBtnEvents_MouseLeaveEvent e);
}
