/*
 * Same shape as the other color handler: one OLE_COLOR uint, hidden from COM.
 */
using System.Runtime.InteropServices;
using stdole;

namespace Valnovex.RAD2D.Interop.JControls
{
    [ComVisible(false)]
    public delegate void _AlraraColorPickerBtnEvents_ColorNotFoundEventHandler([ComAliasName("stdole.OLE_COLOR")] uint newColor);
}
