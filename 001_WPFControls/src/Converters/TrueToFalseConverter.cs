using System;
using System.Globalization;
using System.Windows.Data;

namespace WPFControls.Converters
{
    /// <summary>
    /// Negates a bool in both directions, so true gives false and false gives true.
    /// </summary>
    public class TrueToFalseConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return !(value is bool && (bool)value);
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return !(value is bool && (bool)value);
        }
    }
}
