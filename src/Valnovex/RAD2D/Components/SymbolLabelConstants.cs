/*
 * Holds the version string constant for the symbol label component.
 */
namespace Valnovex.RAD2D.Components
{
	internal class SymbolLabelConstants
	{
		public const string STR_Version = "412";
	}
}
