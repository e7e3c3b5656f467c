using System;
using System.Globalization;
using System.Windows.Data;

namespace WPFControls.Converters
{
    /// <summary>
    /// For a group of RadioButtons or tabs bound to one value: true when the value equals the
    /// ConverterParameter, compared as text so an enum or int matches the parameter string written in
    /// XAML. Back, true gives the parameter and false gives Binding.DoNothing.
    /// </summary>
    public class TabSelectedConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value == null || parameter == null)
            {
                return value == parameter;
            }
            return string.Equals(value.ToString(), parameter.ToString());
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return value is bool && (bool)value ? parameter : Binding.DoNothing;
        }
    }
}
