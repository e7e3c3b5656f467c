/*
 * Shows a head image through a user control whose only added state is Head, an image source
 * dependency property that defaults to null and can be set or bound from markup.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace WPFControls.Controls.Head
{
    public partial class HeadImage : UserControl
    {
        public static readonly DependencyProperty HeadProperty =
            DependencyProperty.Register("Head", typeof(ImageSource), typeof(HeadImage),
                                new PropertyMetadata());

        public ImageSource Head
        {
            get { return (ImageSource)GetValue(HeadProperty); }
            set { SetValue(HeadProperty, value); }
        }

        public HeadImage()
        {
            this.InitializeComponent();
        }
    }
}
