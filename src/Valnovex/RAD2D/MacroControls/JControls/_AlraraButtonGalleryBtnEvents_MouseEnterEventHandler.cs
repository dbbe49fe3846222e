/*
 * Handler signature for _AlraraButtonGalleryBtnEvents MouseEnter, taking the sender and event data.
 */
using System.Windows.Forms;

namespace Valnovex.RAD2D.MacroControls.JControls
{
	public delegate void _AlraraButtonGalleryBtnEvents_MouseEnterEventHandler(
		object sender,
		_AlraraButtonGalleryBtnEvents_MouseEnterEvent e);
}
