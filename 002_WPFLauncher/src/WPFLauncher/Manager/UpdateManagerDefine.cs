/*
 * Error codes for the update flow, used both when reporting errors and as the process exit code.
 */
namespace WPFLauncher.Manager
{
    /// <summary>
    /// 更新错误码, 也是进程的退出码
    /// </summary>
    public static class UpdateManagerDefine
    {
        public const int ERROR_UPDAGEFAILURE = 1;
        public const int ERROR_NETWOERK = 2;
        public const int ERROR_INSTALL = 3;
        public const int ERROR_DISK = 4;
        public const int ERROR_CHECK_UPDATE = 5;
        public const int ERROR_LAUNCHER_RUNNING = 6;
    }
}
