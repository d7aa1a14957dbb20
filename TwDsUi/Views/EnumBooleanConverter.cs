using System;
using System.Globalization;
using System.Windows.Data;

namespace TwDsUi.Views
{
    /// <summary>
    /// Binds a radio button to one value of an enum property: the button is checked while the
    /// property holds the value named by ConverterParameter, and checking it sets that value.
    /// </summary>
    public class EnumBooleanConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return value != null && value.ToString() == (string)parameter;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if ((bool)value)
                return Enum.Parse(targetType, (string)parameter);
            return Binding.DoNothing;
        }
    }
}
