/*
 * TextBox subclass adding one string dependency property; the static constructor points its
 * default style key at its own type, so WPF takes its template from this assembly's theme
 * resources, not TextBox's.
 */
using System.Windows;
using System.Windows.Controls;

namespace WPFControls.Controls.CustomTextBox
{
    /// <summary>
    /// The text box inside GameStoreSearchTextBox. Its theme style shows WatermarkText while the
    /// box is empty.
    /// </summary>
    public class CustomSearchTextBox : TextBox
    {
        /// <summary>
        /// Defaults to an empty string, so the watermark shows no text until one is set.
        /// </summary>
        public static readonly DependencyProperty WatermarkTextProperty =
            DependencyProperty.Register("WatermarkText", typeof(string), typeof(CustomSearchTextBox),
                new PropertyMetadata(string.Empty));

        static CustomSearchTextBox()
        {
            DefaultStyleKeyProperty.OverrideMetadata(typeof(CustomSearchTextBox),
                new FrameworkPropertyMetadata(typeof(CustomSearchTextBox)));
        }

        public string WatermarkText
        {
            get { return (string)GetValue(WatermarkTextProperty); }
            set { SetValue(WatermarkTextProperty, value); }
        }
    }
}
