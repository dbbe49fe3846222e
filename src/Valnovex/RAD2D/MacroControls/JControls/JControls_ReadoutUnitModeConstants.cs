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
		// 106's style bar sets its width button to format readouts (and reads parsing as the fallback); numbers of their own.
		jControls_ReadoutModeFormat = 2,
		jControls_ReadoutModeParse = 3,
	}
}
