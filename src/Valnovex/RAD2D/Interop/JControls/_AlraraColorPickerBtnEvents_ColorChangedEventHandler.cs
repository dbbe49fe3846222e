/*
 * Handler type taking one OLE_COLOR value as a uint; COM does not see it.
 */
using System.Runtime.InteropServices;
using stdole;

namespace Valnovex.RAD2D.Interop.JControls
{
    [ComVisible(false)]
    public delegate void _AlraraColorPickerBtnEvents_ColorChangedEventHandler([ComAliasName("stdole.OLE_COLOR")] uint newColor);
}
