using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;

namespace WPFControls.Converters
{
    /// <summary>
    /// Null gives Collapsed; any other value, an empty string included, gives Visible.
    /// </summary>
    public class NullToCollapsedValueConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return value == null ? Visibility.Collapsed : Visibility.Visible;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
