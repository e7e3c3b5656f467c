/*
 * Builds the launcher's local data folders under the machine-wide application data folder, plus an
 * updater copy folder under the user's temp folder. Callers append file names directly because
 * every path ends with a separator.
 */
using System;
using System.IO;

namespace WPFLauncher.Util
{
    /// <summary>
    /// 本地数据路径, 都以分隔符结尾. 不依赖exe所在位置, 所以安装目录下的更新器和temp下的副本看到同一处
    /// </summary>
    public static class LocalDataHelper
    {
        /// <summary>
        /// On a typical Windows install this gives C:\ProgramData\MCLauncher\ with a trailing
        /// separator.
        /// </summary>
        private static readonly string m_dataRoot = Path.Combine(
            Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "MCLauncher") + Path.DirectorySeparatorChar;

        public static string ApplicationConfigPath
        {
            get { return m_dataRoot + "Config" + Path.DirectorySeparatorChar; }
        }

        // 补丁包下载到这里
        public static string UpdatePath
        {
            get { return m_dataRoot + "Data" + Path.DirectorySeparatorChar + "UPDATE" + Path.DirectorySeparatorChar; }
        }

        // 更新器复制到这里后以管理员身份运行
        public static string UpdaterTempPath
        {
            // GetTempPath already ends with a separator, so plain concatenation is enough here.
            get { return Path.GetTempPath() + "MCUpdater" + Path.DirectorySeparatorChar; }
        }
    }
}
