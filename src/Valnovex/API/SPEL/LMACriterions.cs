/*
 * Concrete, sealed criteria collection whose behaviour is inherited entirely from
 * LMACriterionsBase.
 */
using Valnovex.BELTEVIK;

namespace Valnovex.API.SPEL
{
	public sealed class LMACriterions : LMACriterionsBase
	{
        /// <summary>
		/// SPAPIC::LMACResolution.LMACriterions.1
		/// API
		/// Initializes a new instance of the <see cref="T:Valnovex.API.SPEL.LMACriterions"/> class.
		/// </summary>
		public LMACriterions()
        {
        }
    }
}
