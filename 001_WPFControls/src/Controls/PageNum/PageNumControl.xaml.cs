/*
 * Holds the selected page and the page count for a page bar and changes the selection from button
 * clicks. A numbered button's content is parsed as the new page. The two ellipsis buttons jump
 * five pages back or forward. Each change goes through the SelectedIndex setter, which keeps the
 * value between 1 and TotalPage. PageButtonContentConverter uses MIN_VALUE and BORD_OFFSET from
 * here to place the visible page numbers.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using WPFControls.Controls.CustomButton;

namespace WPFControls.Controls.PageNum
{
    /// <summary>
    /// PageNumControl.xaml 的交互逻辑
    /// </summary>
    public partial class PageNumControl : UserControl
    {
        public static readonly DependencyProperty SelectedIndexProperty =
                    DependencyProperty.Register("SelectedIndex", typeof(int), typeof(PageNumControl), new PropertyMetadata(0));

        public int SelectedIndex
        {
            get { return (int)GetValue(SelectedIndexProperty); }
            set
            {
                // The clamp runs only in this CLR setter; bindings and direct SetValue calls store
                // the value unchecked. With TotalPage 0, 0 becomes 1, while any value of 1 or more
                // becomes 0.
                if (value < MIN_VALUE)
                {
                    SetValue(SelectedIndexProperty, MIN_VALUE);
                    return;
                }

                if (value > TotalPage)
                {
                    SetValue(SelectedIndexProperty, TotalPage);
                    return;
                }

                SetValue(SelectedIndexProperty, value);
            }
        }

        public static readonly DependencyProperty TotalPageProperty =
            DependencyProperty.Register("TotalPage", typeof(int), typeof(PageNumControl), new PropertyMetadata(0));

        public int TotalPage
        {
            get { return (int)GetValue(TotalPageProperty); }
            set { SetValue(TotalPageProperty, value); }
        }

        public static readonly DependencyProperty ButtonStyleProperty =
           DependencyProperty.Register("ButtonStyle", typeof(Style), typeof(PageNumControl), new PropertyMetadata(null));

        public Style ButtonStyle
        {
            get { return (Style)GetValue(ButtonStyleProperty); }
            set { SetValue(ButtonStyleProperty, value); }
        }

        public const int MIN_VALUE = 1;
        public const int BORD_OFFSET = 2;
        public const int INNER_BUTTON_NUM = 5;

        public PageNumControl()
        {
            this.InitializeComponent();
        }

        private void PageNumOnClick(object sender, RoutedEventArgs e)
        {
            int currentClickValue = 0;
            // Missing or non-numeric content, such as an empty label, leaves the selection
            // unchanged.
            if (int.TryParse((sender as CustomButton.CustomButton)?.Content?.ToString(), out currentClickValue))
            {
                SelectedIndex = currentClickValue;
            }
        }

        private void LeftEllipsisOnClick(object sender, RoutedEventArgs e)
        {
            // From page 3 this asks for -2, which the setter raises to 1.
            SelectedIndex -= INNER_BUTTON_NUM;
        }

        private void RightEllipsisOnClick(object sender, RoutedEventArgs e)
        {
            SelectedIndex += INNER_BUTTON_NUM;
        }
    }
}
