/*
 * Holds the running automation application in one static property that all callers share.
 */
using Valnovex.RAD2D;

namespace Valnovex.Spel.RadComponents
{
    public class RadApplicationHolder
    {
        /// <summary>
        /// RAD Automation object
        /// </summary>
        public static global::Valnovex.RAD2D.Application RadNetApplication { get; set; }
    }
}
