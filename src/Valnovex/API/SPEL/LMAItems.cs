/*
 * Plain collection of item wrappers. Its factory hook makes a new LMAItem for each underlying
 * item, and the protected Collect lets subclasses such as LMMotors fetch through a data source.
 */
using Valnovex.BELTEVIK;
using Valnovex.Spel;

namespace Valnovex.API.SPEL
{
	public class LMAItems : LMAItemsBase
	{
		internal LMAItems(LMADataSourceBase p_DS, ISPItems p_Items, string p_TypeName)
			: base(p_DS, p_Items, p_TypeName)
		{
		}

		public LMAItems()
			: base()
		{
		}

		protected static LMAItems Collect(LMADataSource ds, SPELCommon.SpelItemTypes itemType)
		{
			LMAItems out_LMAItems = (LMAItems)ds.Collect(itemType, null);
			return out_LMAItems;
		}

		protected override LMAItemBase CreateConcreteItem(ISPItem item)
		{
			return new LMAItem(item);
		}
	}
}
