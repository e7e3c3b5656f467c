/*
 * Creates and shows a new toast window on every call, so overlapping messages each get their own
 * window.
 */
using System.Windows;
using WPFControls.Controls;

namespace WPFControls.Helpers
{
    public class ToastTipHelper
    {
        public static void ShowMsg(string tip, Window win = null)
        {
            ToastTipWindow window = new ToastTipWindow(tip, win);
            window.Show();
        }
    }
}
