/*
 * Handler signature for _AlraraButtonGalleryEvents MouseEnter, taking the sender and event data.
 */
using System.Windows.Forms;

namespace Valnovex.RAD2D.MacroControls.JControls
{
	public delegate void _AlraraButtonGalleryEvents_MouseEnterEventHandler(
		object sender,
		_AlraraButtonGalleryEvents_MouseEnterEvent e);
}
