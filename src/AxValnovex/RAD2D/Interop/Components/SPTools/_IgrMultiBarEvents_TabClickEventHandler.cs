/*
 * Handler type taking the sender and an _IgrMultiBarEvents_TabClickEvent argument object.
 */
using Valnovex.RAD2D.Components.SPTools;
using Valnovex.RAD2D.Interop.Components.SPTools;

namespace AxValnovex.RAD2D.Interop.Components.SPTools
{
	public delegate void _IgrMultiBarEvents_TabClickEventHandler(object sender, _IgrMultiBarEvents_TabClickEvent e);
}
