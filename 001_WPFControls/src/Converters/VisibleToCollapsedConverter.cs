/*
 * Inverts visibility one way for bindings, showing an element whenever its source is not Visible.
 */
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;

namespace WPFControls.Converters
{
    /// <summary>
    /// Visible gives Collapsed; any other value, Hidden and Collapsed included, gives Visible.
    /// </summary>
    public class VisibleToCollapsedConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // The type test comes first, so null or a non-Visibility value also gives Visible.
            return value is Visibility && (Visibility)value == Visibility.Visible
                ? Visibility.Collapsed
                : Visibility.Visible;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Converting back throws, so only one-way bindings can use it.
            throw new NotSupportedException();
        }
    }
}
