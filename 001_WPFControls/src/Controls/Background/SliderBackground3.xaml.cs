/*
 * Code-behind for a second XAML user control with its own BackgroundHeight dependency property;
 * its constructor only loads the markup.
 */
using System.Windows;
using System.Windows.Controls;

namespace WPFControls.Controls.Background
{
    /// <summary>
    /// SliderBackground3.xaml 的交互逻辑
    /// </summary>
    public partial class SliderBackground3 : UserControl
    {
        /// <summary>
        /// This is a separate registration from SliderBackground's, with the same 14.0 default.
        /// </summary>
        public static readonly DependencyProperty BackgroundHeightProperty =
            DependencyProperty.Register("BackgroundHeight", typeof(double), typeof(SliderBackground3), new PropertyMetadata(14.0));

        public double BackgroundHeight
        {
            get { return (double)GetValue(BackgroundHeightProperty); }
            set { SetValue(BackgroundHeightProperty, value); }
        }

        public SliderBackground3()
        {
            InitializeComponent();
        }
    }
}
