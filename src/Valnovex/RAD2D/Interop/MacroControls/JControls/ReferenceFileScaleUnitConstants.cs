/*
 * Lists three unit systems, numbered 3, 4 and 5 by implicit increment from 3.
 */
using System.Runtime;
using System.Runtime.CompilerServices;
using stdole;

namespace Valnovex.RAD2D.Interop.MacroControls.JControls
{
	public enum ReferenceFileScaleUnitConstants
	{
		igRefFileScaleEnglishUnits = 3,
		igRefFileScaleMetricUnits,
		igRefFileScaleArchitecturalUnits
	}
}
