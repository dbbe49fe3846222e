/*
 * Concrete enumerated-value list for one attribute; createConcreteEnumAtts wraps the list's values
 * as LMAEnumeratedAttributes for the base.
 */
using Valnovex.BELTEVIK;

namespace Valnovex.API.SPEL
{
	public sealed class LMAEnumAttList : LMAEnumAttListBase
	{
		internal LMAEnumAttList(LMADataSourceBase ds, ISPEnumAttList enumAttList)
			: base(ds, enumAttList)
		{
		}

		protected override LMAEnumeratedAttributesBase createConcreteEnumAtts(ISPEnumeratedAttributes enumAtts)
		{
			LMAEnumeratedAttributesBase out_LMAEnumAtts = new LMAEnumeratedAttributes(enumAtts);
			return out_LMAEnumAtts;
		}
	}
}
