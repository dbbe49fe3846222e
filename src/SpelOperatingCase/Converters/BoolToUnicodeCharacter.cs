/*
 * One-way WPF value converter that shows a bound bool as text. True becomes a check mark character
 * and false becomes an empty string, so a grid cell shows a tick only for set flags.
 */
namespace SpelOperatingCase.Converters
{
    using System;
    using System.Linq;
    using System.Windows.Data;
    
    /// <summary>
    /// Converted Boolean value to Unicode character.
    /// </summary>
    internal class BoolToUnicodeCharacter : IValueConverter
    {
        /// <summary>
        /// Returns Unicode character based on the boolean value.
        /// </summary>
        /// <param name="value">Boolean is a display control method.</param>
        /// <param name="targetType">Target type denotes destination type.</param>
        /// <param name="parameter">Additional parameter is an optional argument.</param>
        /// <param name="culture">Culture is an optional argument. Provides information about a piece of content's language and its writing system.</param>
        /// <returns>Returns the output value that is generated from the source value.</returns>
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // The value is unboxed directly: null throws NullReferenceException and a non-bool
            // throws InvalidCastException.
            bool rowIsChecked = (bool)value;

            if (rowIsChecked)
            { 
                // U+2714 is the Unicode heavy check mark, returned as a one-character string.
                return "\u2714";
            }
            else
            {
                // An empty string rather than null is returned, so a text target always receives a
                // string and shows nothing.
                return string.Empty;
            }
        }

        /// <summary>
        /// Method is used to convert opposite value as initial value.
        /// </summary>
        /// <param name="value">Boolean is a display control method.</param>
        /// <param name="targetType">Target type denotes destination type.</param>
        /// <param name="parameter">Additional parameter is an optional argument.</param>
        /// <param name="culture">Culture is an optional argument. Provides information about a piece of content's language and its writing system.</param>
        /// <returns>Returns the output value that is generated from the source value.</returns>
        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // Always throws, so the converter is usable only where the binding never writes back
            // to the source.
            throw new NotImplementedException();
        }
    }
}
