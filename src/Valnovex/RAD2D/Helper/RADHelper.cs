/*
 * Compares doubles within an absolute tolerance; the two-argument overload uses 0.0001.
 */
using System;
using Valnovex.RAD2D.Stubs;

namespace Valnovex.RAD2D.Helper
{
    public static class RADHelper
    {
        private const double Tolerance = 0.0001;
        public static bool AreEqual(double firstValue, double secondValue)
        {
            return AreEqual(firstValue, secondValue, Tolerance);
        }
        public static bool AreEqual(double firstValue, double secondValue, double tolerance)
        {
            if (tolerance < 0)
            {
                throw new ArgumentOutOfRangeException("tolerance", "Tolerance cannot be less than zero.");
            }
            // The band is inclusive: with 0.0001, (1.00005, 1.0) is true and (1.0002, 1.0) is
            // false; NaN gives false.
            return firstValue >= (secondValue - tolerance) && firstValue <= (secondValue + tolerance);
        }
    }
}
