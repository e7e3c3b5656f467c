/*
 * Shows the local and newest version numbers and the update notice from UpdateManager as a modal
 * dialog. The OK button returns true to the ShowDialog caller, and the header's close command
 * returns false. The notice link opens the URL taken from ConfigManager. Topmost follows keyboard
 * focus, so the window stays above others only while it is focused.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using WPFLauncher.Common;
using WPFLauncher.Manager;
using WPFLauncher.Util;

namespace WPFLauncher.View
{
    /// <summary>
    /// Interaction logic for MainUpdateView.xaml
    /// </summary>
    public partial class MainUpdateView : BaseWindow
    {
        public MainUpdateView()
        {
            InitializeComponent();

            currentVersion.Text = "当前版本：" + UpdateManager.Instance.LocalVersion;
            newestVersion.Text = "最新版本：" + UpdateManager.Instance.NewestVersion;
            updateContent.Text = UpdateManager.Instance.UpdateNotice;
            // Setting DialogResult on a dialog closes it, so the header close button ends
            // ShowDialog with false.
            Head.CloseCommand = new RelayCommand(x => { this.DialogResult = false; });
        }

        private void OpenUpdateNotice(object sender, RoutedEventArgs e)
        {
            URL.Open(ConfigManager.Instance.UpdateQA.UpdateNoticeUrl);
        }

        private void okButton_Click(object sender, RoutedEventArgs e)
        {
            this.DialogResult = true;
        }

        private void WindowDrag(object sender, MouseButtonEventArgs args)
        {
            DragMove();
        }

        private void MessageBoxLostKeyboardFocus(object sender, KeyboardFocusChangedEventArgs e)
        {
            this.Topmost = false;
        }

        private void MessageBoxGotKeyboardFocus(object sender, KeyboardFocusChangedEventArgs e)
        {
            this.Topmost = true;
        }
    }
}
