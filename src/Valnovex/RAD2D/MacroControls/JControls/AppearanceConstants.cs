/*
 * Selects flat (0) or 3D (1 << 0, which is 1) control appearance.
 */
using System.Windows.Forms;

namespace Valnovex.RAD2D.MacroControls.JControls
{
	public enum AppearanceConstants
	{
		igFlat = 0,
		ig3D   = (1 << 0),
	}

}
