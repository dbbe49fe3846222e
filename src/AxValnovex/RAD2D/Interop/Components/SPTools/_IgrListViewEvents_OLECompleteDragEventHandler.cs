/*
 * Handler type taking the sender and an _IgrListViewEvents_OLECompleteDragEvent argument object.
 */
using Valnovex.RAD2D.Components.SPTools;
using Valnovex.RAD2D.Interop.Components.SPTools;

namespace AxValnovex.RAD2D.Interop.Components.SPTools
{
	public delegate void _IgrListViewEvents_OLECompleteDragEventHandler(object sender, _IgrListViewEvents_OLECompleteDragEvent e);
}
