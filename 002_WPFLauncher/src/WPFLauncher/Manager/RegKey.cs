/*
 * Registry value names; the field localVersion holds "DisplayVersion".
 */
namespace WPFLauncher.Manager
{
    public static class RegKey
    {
        public const string localVersion = "DisplayVersion";
        public const string InstallLocation = "InstallLocation";
        public const string DownloadPath = "DownloadPath";
    }
}
