/*
 * One-way WPF value converter that returns the logical negation of a bound bool, so a control can
 * bind to the inverse of a flag without a separate property. The reverse direction is not
 * implemented.
 */
namespace SpelOperatingCase.Converters
{
    using System;
    using System.Linq;
    using System.Windows.Data;

    /// <summary>
    /// Logical conversion for Boolean value.
    /// </summary>
    internal class BoolToLogicalNot : IValueConverter
    {
        /// <summary>
        /// Converted boolean value to the opposite.
        /// </summary>
        /// <param name="value">Boolean is a display control method.</param>
        /// <param name="targetType">Target type denotes destination type.</param>
        /// <param name="parameter">Additional parameter is an optional argument.</param>
        /// <param name="culture">Culture is an optional argument. Provides information about a piece of content's language and its writing system.</param>
        /// <returns>Returns the output value that is generated from the source value.</returns>
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // The value is unboxed directly: null throws NullReferenceException and a non-bool
            // throws InvalidCastException, so the source must always be a bool.
            bool inputvalue = (bool)value;

            // Example: true returns false and false returns true; each result is boxed back to
            // object for the binding.
            if (inputvalue)
            {
                return false;
            }

            return true;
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
            // Always throws, so the converter must not be used in a TwoWay binding, where a change
            // on the target would call this method.
            throw new NotImplementedException();
        }
    }
}
