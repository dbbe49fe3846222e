/*
 * Concrete wrapper for one enumerated value; all behaviour is inherited.
 */
using Valnovex.BELTEVIK;

namespace Valnovex.API.SPEL
{
	public sealed class LMAEnumeratedAttribute : LMAEnumeratedAttributeBase
	{
		public LMAEnumeratedAttribute(ISPEnumeratedAttribute attr)
			: base(attr)
		{
		}
	}
}
