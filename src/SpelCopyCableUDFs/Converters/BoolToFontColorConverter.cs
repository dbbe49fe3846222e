/*
 * Turns a bool binding value into a text brush: true gives black and false gives dark gray, so
 * disabled entries look greyed out. Only one-way bindings are supported.
 */
using System;
using System.Globalization;
using System.Windows.Data;
using System.Windows.Media;

namespace SpelCopyCableUDFs.Converters
{
    class BoolToFontColorConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Unboxing requires a bool, so a null or any other type throws here.
            bool isEnabled = (bool)value;
            
            if (isEnabled == true)
                return new SolidColorBrush(Colors.Black);
            else
                return new SolidColorBrush(Colors.DarkGray);
        }

        public object ConvertBack(object value, Type targetType, object parameter,
                                                                                      CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
