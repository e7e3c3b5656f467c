/*
 * Code-behind for a title bar control with two bindable dependency properties, the title text and
 * the command run by its close button.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace WPFLauncher.View.UI
{
    /// <summary>
    /// 窗口标题栏: 标题和关闭按钮, 关闭按钮执行CloseCommand
    /// </summary>
    public partial class WindowHead : UserControl
    {
        /// <summary>
        /// The default is an empty string, so an unset Title reads as "" rather than null.
        /// </summary>
        public static readonly DependencyProperty TitleProperty =
            DependencyProperty.Register("Title", typeof(string), typeof(WindowHead), new PropertyMetadata(""));

        /// <summary>
        /// Empty metadata gives a null default, so CloseCommand is null until something is bound or
        /// set.
        /// </summary>
        public static readonly DependencyProperty CloseCommandProperty =
            DependencyProperty.Register("CloseCommand", typeof(ICommand), typeof(WindowHead), new PropertyMetadata());

        public WindowHead()
        {
            InitializeComponent();
        }

        public string Title
        {
            get { return (string)GetValue(TitleProperty); }
            set { SetValue(TitleProperty, value); }
        }

        public ICommand CloseCommand
        {
            get { return (ICommand)GetValue(CloseCommandProperty); }
            set { SetValue(CloseCommandProperty, value); }
        }
    }
}
