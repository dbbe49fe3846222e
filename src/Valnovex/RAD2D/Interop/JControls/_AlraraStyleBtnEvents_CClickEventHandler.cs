/*
 * Handler for CClick; a value written to bCancel returns to the control.
 */
using System.Runtime.InteropServices;
using Valnovex.RAD2D.Interop.JControls;

namespace Valnovex.RAD2D.Interop.JControls
{
    [ComVisible(false)]
    public delegate void _AlraraStyleBtnEvents_CClickEventHandler(ref bool bCancel);
}
