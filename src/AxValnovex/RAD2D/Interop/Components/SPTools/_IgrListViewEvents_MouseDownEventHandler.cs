/*
 * Handler type taking the sender and an _IgrListViewEvents_MouseDownEvent argument object.
 */
using Valnovex.RAD2D.Components.SPTools;
using Valnovex.RAD2D.Interop.Components.SPTools;

namespace AxValnovex.RAD2D.Interop.Components.SPTools
{
	public delegate void _IgrListViewEvents_MouseDownEventHandler(object sender, _IgrListViewEvents_MouseDownEvent e);
}
