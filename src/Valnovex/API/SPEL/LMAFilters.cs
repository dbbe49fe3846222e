/*
 * Concrete filter collection; its behaviour comes from LMAFiltersBase.
 */
namespace Valnovex.API.SPEL
{
	public sealed class LMAFilters : LMAFiltersBase
	{
		/// <summary>
		/// SPAPIM::LMAFilters.LMAFilters.0
		/// API
		/// Initializes a new instance of the LMAFilters class.
		/// </summary>
		public LMAFilters()
        {
        }
    }
}
