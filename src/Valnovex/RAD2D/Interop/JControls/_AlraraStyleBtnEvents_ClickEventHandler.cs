/*
 * Parameterless handler matching Click on _AlraraStyleBtnEvents.
 */
using System.Runtime.InteropServices;
using Valnovex.RAD2D.Interop.JControls;

namespace Valnovex.RAD2D.Interop.JControls
{
    [ComVisible(false)]
    public delegate void _AlraraStyleBtnEvents_ClickEventHandler();
}
