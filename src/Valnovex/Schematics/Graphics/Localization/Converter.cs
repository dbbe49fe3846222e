/*
 * Parses decimal text into a float or double using one fixed number format, so "12.5" reads the
 * same under any user culture. Every parse failure leaves as a FormatException, so callers need to
 * catch only one exception type.
 */
using System;
using System.Globalization;

namespace Valnovex.Schematics.Graphics.Localization
{
    /// <summary>
    /// Provides helper methods for conversions.
    /// </summary>
    public static class Converter
    {
        /// <summary>
        /// converts the given string to a float using a culture-independent
        /// number format with "." as decimal separator
        /// </summary>
        /// <param name="numberAsText">String representation of a float</param>
        /// <returns>The parsed value</returns>
        public static float ToFloat(string numberAsText)
        {
            try
            {
                // Commas are read as group separators and dropped wherever they appear, so "12,5"
                // parses as 125 and not as 12.5.
                return float.Parse(numberAsText, Converter.FormatProvider);
            }
            catch (Exception exception)
            {
                // Null input and out-of-range values are also turned into a FormatException here,
                // keeping the original message.
                throw new FormatException(exception.Message, exception);
            }
        }

        /// <summary>
        /// converts the given string to a double using a culture-independent
        /// number format with "." as decimal separator
        /// </summary>
        /// <param name="numberAsText">String representation of a double</param>
        /// <returns>The parsed value</returns>
        public static double ToDouble(string numberAsText)
        {
            try
            {
                return double.Parse(numberAsText, Converter.FormatProvider);
            }
            catch (Exception exception)
            {
                throw new FormatException(exception.Message, exception);
            }
        }
        /// <summary>
        /// A newly constructed NumberFormatInfo has the invariant settings, "." as the decimal
        /// separator and "," as the group separator, no matter what the current culture is. A new
        /// instance is built on every call.
        /// </summary>
        private static IFormatProvider FormatProvider
        {
            get
            {
                NumberFormatInfo numberFormatInfo = new NumberFormatInfo();
                Type typeNumberFormatInfo = CultureInfo.CurrentCulture.GetType();
                numberFormatInfo.GetFormat(typeNumberFormatInfo);
                return numberFormatInfo;
            }
        }
    }

}
