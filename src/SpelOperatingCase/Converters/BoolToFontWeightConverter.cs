/*
 * One-way WPF value converter that maps a bound bool to a font weight, so rows bound to true are
 * drawn bold and all others normal. Only the forward direction is implemented.
 */
namespace SpelOperatingCase.Converters
{
    using System;
    using System.Windows;
    using System.Windows.Data;

    /// <summary>
    /// Converted Boolean value to Font weight in grid.
    /// </summary>
    internal class BoolToFontWeightConverter : IValueConverter
    {
        /// <summary>
        /// Returns font weight based on the boolean value.
        /// </summary>
        /// <param name="value">Boolean is a display control method.</param>
        /// <param name="targetType">Target type denotes destination type.</param>
        /// <param name="parameter">Additional parameter is an optional argument.</param>
        /// <param name="culture">Culture is an optional argument. Provides information about a piece of content's language and its writing system.</param>
        /// <returns>Returns the output value that is generated from the source value.</returns>
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // Unboxing requires a real bool: a null value throws NullReferenceException and any
            // other type throws InvalidCastException, so the binding source must always supply a
            // bool.
            bool rowIsChecked = (bool)value;

            // Example: true gives FontWeights.Bold and false falls through to FontWeights.Normal.
            if (rowIsChecked)
            {
                return FontWeights.Bold;
            }

            return FontWeights.Normal;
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
            // Because ConvertBack always throws, this converter works only in bindings that never
            // write back to the source, such as OneWay or OneTime; a TwoWay binding would throw as
            // soon as the target changed.
            throw new NotImplementedException();
        }
    }
}
