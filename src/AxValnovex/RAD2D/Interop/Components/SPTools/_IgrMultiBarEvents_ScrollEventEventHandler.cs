/*
 * Handler type taking the sender and an _IgrMultiBarEvents_ScrollEventEvent argument object.
 */
using Valnovex.RAD2D.Components.SPTools;
using Valnovex.RAD2D.Interop.Components.SPTools;

namespace AxValnovex.RAD2D.Interop.Components.SPTools
{
	public delegate void _IgrMultiBarEvents_ScrollEventEventHandler(object sender, _IgrMultiBarEvents_ScrollEventEvent e);
}
