using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;

namespace WPFControls.Converters
{
    /// <summary>
    /// Null or an empty string gives Collapsed; any other value gives Visible.
    /// </summary>
    public class NullOrEmptyToCollapsedValueConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return value == null || (value as string) == string.Empty
                ? Visibility.Collapsed
                : Visibility.Visible;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
