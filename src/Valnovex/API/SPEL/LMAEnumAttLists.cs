/*
 * Collection of enumerated-value lists bound to a data source; each list the base produces is
 * wrapped as an LMAEnumAttList.
 */
using Valnovex.BELTEVIK;

namespace Valnovex.API.SPEL
{
	public sealed class LMAEnumAttLists : LMAEnumAttListsBase
	{
		internal LMAEnumAttLists(LMADataSourceBase ds)
			: base(ds)
		{
		}

		protected override LMAEnumAttListBase createConcreteEnumAttList(LMADataSourceBase DS, ISPEnumAttList enumAttList)
		{
			LMAEnumAttListBase enumAttLst = new LMAEnumAttList(DS, enumAttList);
			return enumAttLst;
		}
	}
}
