/*
 * Chooses decimal (0) or fractional (1) readout of values.
 */
using System.Windows.Forms;

namespace Valnovex.RAD2D.MacroControls.JControls
{
	public enum JControls_ReadoutUnitModeConstants
	{
		igunitDecimalMode = 0,
		igunitFractionalMode = 1,
	}
}
