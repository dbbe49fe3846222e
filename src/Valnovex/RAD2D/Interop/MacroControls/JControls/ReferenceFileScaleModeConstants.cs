/*
 * Lists three reference file scale modes, numbered 1, 2 and 3, so zero matches none of them.
 */
using System.Runtime;
using System.Runtime.CompilerServices;
using stdole;

namespace Valnovex.RAD2D.Interop.MacroControls.JControls
{
	public enum ReferenceFileScaleModeConstants
	{
		igRefFileScaleCoincidentMode = 1,
		igRefFileScaleSelectMode,
		igRefFileScaleCustomMode
	}
}
