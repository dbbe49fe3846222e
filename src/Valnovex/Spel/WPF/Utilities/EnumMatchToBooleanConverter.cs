/*
 * Binds a set of boolean controls to one enum value. Convert returns true when the value's text
 * equals the converter parameter, ignoring case. ConvertBack parses the parameter into the target
 * enum type when the control is checked.
 */
using System;
using System.Globalization;
using System.Windows.Data;

namespace Valnovex.Spel.WPF.Utilities
{
	public class EnumMatchToBooleanConverter : IValueConverter
	{
		#region IValueConverter Members
		public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
		{
			if (value == null || parameter == null)
			{
				return false;
			}

			string checkValue = value.ToString();
			string targetValue = parameter.ToString();
			return checkValue.Equals(targetValue, StringComparison.InvariantCultureIgnoreCase);
		}

		public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
		{
			if (value == null || parameter == null)
			{
				return null;
			}

			bool useValue = (bool)value;
			string targetValue = parameter.ToString();
			// With parameter "Both", a checked control yields the enum member Both and an
			// unchecked one yields null.
			if (useValue)
			{
				return Enum.Parse(targetType, targetValue);
			}
			else
			{
				return null;
			}
		}
		#endregion  // IValueConverter Members
	}
}
