/*
 * Concrete, sealed criterion type; all of its behaviour comes from LMACriterionBase.
 */
namespace Valnovex.API.SPEL
{
    public sealed class LMACriterion : LMACriterionBase
    {
        /// <summary>
        /// SPAPIC::LMACResolution.LMACriterion.1
        /// API
        /// Initializes a new instance of the <see cref="T:Valnovex.API.SPEL.LMACriterion"/> class.
        /// </summary>
        public LMACriterion()
        {
        }

    }
}
