/*
 * Shows a text tip in a popup anchored to a given window, or to the active application window,
 * starts the myStoryboard animation on it, and closes itself in Storyboard_Completed.
 */
using System.Linq;
using System.Windows;

namespace WPFControls.Controls
{
    /// <summary>
    /// ToastTipWindow.xaml 的交互逻辑
    /// </summary>
    public partial class ToastTipWindow : Window
    {
        public ToastTipWindow(string tip, Window win = null)
        {
            InitializeComponent();
            if (win == null)
            {
                // If no window is active, FirstOrDefault yields null and the popup gets no
                // placement target.
                win = Application.Current.Windows.Cast<Window>().FirstOrDefault(w => w.IsActive);
            }
            popup.PlacementTarget = win;
            popup.VerticalOffset = -30;
            ToastText.Text = tip;
            popup.IsOpen = true;
            (this.FindResource("myStoryboard") as System.Windows.Media.Animation.Storyboard).Begin(popup);
        }

        private void Storyboard_Completed(object sender, System.EventArgs e)
        {
            this.Close();
        }
    }
}
