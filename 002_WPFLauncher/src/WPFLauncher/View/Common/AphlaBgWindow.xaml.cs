/*
 * Overlay window sized to its parent, centred over it and hidden from the taskbar, used as the
 * owner behind popups.
 */
using System.Windows;
using System.Windows.Controls;
using WPFLauncher.Util;

namespace WPFLauncher.View.Common
{
    /// <summary>
    /// AphlaBgWindow.xaml 的交互逻辑
    /// </summary>
    public partial class AphlaBgWindow : Window
    {
        /// <summary>
        /// 透明遮罩层窗口
        /// </summary>
        public AphlaBgWindow(Window parent)
        {
            InitializeComponent();

            this.ShowInTaskbar = false;
            ControlHelper.SafeSetOwner(this, parent);
            this.WindowStartupLocation = System.Windows.WindowStartupLocation.CenterOwner;
            this.Height = parent.Height;
            this.Width = parent.Width;
            this.Closed += (s, e) =>
            {
                // Returns focus to the parent once the overlay closes.
                parent.Activate();
            };

        }

    }
}
