/*
 * Handler type taking the sender and an _IgrListViewEvents_AfterLabelEditEvent argument object.
 */
using Valnovex.RAD2D.Components.SPTools;
using Valnovex.RAD2D.Interop.Components.SPTools;

namespace AxValnovex.RAD2D.Interop.Components.SPTools
{
	public delegate void _IgrListViewEvents_AfterLabelEditEventHandler(object sender, _IgrListViewEvents_AfterLabelEditEvent e);
}
