/*
 * Collection of enumerated values in which the base's factory hook wraps each underlying value as
 * a new LMAEnumeratedAttribute.
 */
using Valnovex.BELTEVIK;

namespace Valnovex.API.SPEL
{
	public sealed class LMAEnumeratedAttributes : LMAEnumeratedAttributesBase
	{
		public LMAEnumeratedAttributes(ISPEnumeratedAttributes ispEnumAtts)
			: base(ispEnumAtts)
		{
		}

		protected override LMAEnumeratedAttributeBase createConcreteEnumAtt(ISPEnumeratedAttribute ispAttribute)
		{
			LMAEnumeratedAttributeBase out_EnumAtt = new LMAEnumeratedAttribute(ispAttribute);
			return out_EnumAtt;
		}
	}
}
