/*
 * A WPF user control that exposes a mouse-over flag and two border brushes as dependency
 * properties, so its markup and its users can bind to them. The constructor only loads the markup.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace WPFControls.Controls.Background
{
    /// <summary>
    /// TextBoxBackgroundUserControl.xaml 的交互逻辑
    /// </summary>
    public partial class TextBoxBackgroundUserControl : UserControl
    {
        /// <summary>
        /// Defaults to false until it is set or bound.
        /// </summary>
        public static readonly DependencyProperty MouseOverProperty =
           DependencyProperty.Register("MouseOver", typeof(bool), typeof(TextBoxBackgroundUserControl),
               new PropertyMetadata(false));

        /// <summary>
        /// The default brush is parsed from a hex colour once, when the property is registered, and
        /// every instance shares it until it sets its own brush.
        /// </summary>
        public static readonly DependencyProperty LeftBorderProperty =
            DependencyProperty.Register("LeftBorder", typeof(Brush), typeof(TextBoxBackgroundUserControl),
                new PropertyMetadata(new BrushConverter().ConvertFrom("#bd945b")));

        public static readonly DependencyProperty RightBorderProperty =
            DependencyProperty.Register("RightBorder", typeof(Brush), typeof(TextBoxBackgroundUserControl),
                new PropertyMetadata(new BrushConverter().ConvertFrom("#faeac8")));

        public bool MouseOver
        {
            // These wrappers read and write through the dependency property system, so values set
            // by bindings or styles show up here.
            get { return (bool)GetValue(MouseOverProperty); }
            set { SetValue(MouseOverProperty, value); }
        }

        public Brush LeftBorder
        {
            get { return (Brush)GetValue(LeftBorderProperty); }
            set { SetValue(LeftBorderProperty, value); }
        }

        public Brush RightBorder
        {
            get { return (Brush)GetValue(RightBorderProperty); }
            set { SetValue(RightBorderProperty, value); }
        }

        public TextBoxBackgroundUserControl()
        {
            InitializeComponent();
        }
    }
}
