/*
 * Opens a URL through the shell's default handler, falling back to IEXPLORE.EXE and then to a
 * localized error message box.
 */
using System;
using System.Diagnostics;
using WPFLauncher.Common;
using WPFLauncher.Manager;

namespace WPFLauncher.Util
{
    public class URL
    {
        public static void Open(string url)
        {
            if (string.IsNullOrEmpty(url))
            {
                Logger.Default.Debug("can not open null url");
                return;
            }

            try
            {
                // Process.Start with a URL hands it to the shell, which picks the registered
                // browser.
                Process.Start(url);
            }
            catch (Exception ex)
            {
                Logger.Default.Error("can not open url with default browser : " + url + " ex: " + ex);
                OpenIE(url);
            }
        }

        private static void OpenIE(string url)
        {
            try
            {
                Process.Start("IEXPLORE.EXE", url);
            }
            catch (Exception ex)
            {
                Logger.Default.Fatal("can not open url with IE browser  : " + url + " ex: " + ex);
                // Both launches failed, so the user sees a localized message.
                CustomMessageBox.Show(Singleton<ResourceManager>.Instance.GetString("URL/LAUNCHER_BROWSER_FAILED"));
            }
        }
    }
}
