/*
 * Enumerates two component text choices, numbered 0 and 1 by declaration order.
 */
namespace IxviRen
{
	public enum eComponentText
	{
		eCTComponentType,
		eCTFlyText
	};
}
