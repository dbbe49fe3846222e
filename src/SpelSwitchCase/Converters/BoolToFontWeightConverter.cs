/*
 * Turns a bool into a font weight for XAML bindings, true giving bold and false normal; the view
 * uses it to make the case that was active at load bold. It converts one way only.
 */
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;

namespace SpelSwitchCase.Converters
{
    internal class BoolToFontWeightConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            bool isActive = (bool)value;
            return isActive ? FontWeights.Bold : FontWeights.Normal;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
