/*
 * Handler for CClick on the unit button; writes to bCancel reach the control.
 */
using System.Runtime.InteropServices;
using Valnovex.RAD2D.Interop.JControls;

namespace Valnovex.RAD2D.Interop.JControls
{
    [ComVisible(false)]
    public delegate void _AlraraUnitButtonEvents_CClickEventHandler(ref bool bCancel);
}
