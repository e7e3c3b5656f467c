/*
 * Turns a bound value into a Visibility for XAML bindings, so an element shows only while the
 * value is null.
 */
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;

namespace WPFControls.Converters
{
    /// <summary>
    /// The reverse of NullToCollapsedValueConverter: null gives Visible, anything else Collapsed.
    /// </summary>
    public class NullToVisibleValueConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return value == null ? Visibility.Visible : Visibility.Collapsed;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Only one-way bindings can use this converter; a two-way binding that writes back
            // gets this exception.
            throw new NotSupportedException();
        }
    }
}
