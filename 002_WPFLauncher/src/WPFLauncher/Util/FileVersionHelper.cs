/*
 * Reads the file version of an executable and turns every failure into an empty string, so callers
 * need only check for empty text and never catch anything.
 */
using System;
using System.Diagnostics;

namespace WPFLauncher.Util
{
    public static class FileVersionHelper
    {
        /// <summary>
        /// exe的文件版本; 文件不存在或没有版本时返回空串
        /// </summary>
        public static string GetVersion(string exe)
        {
            try
            {
                // FileVersion is null when the file has no version resource, and that case also
                // becomes an empty string.
                return FileVersionInfo.GetVersionInfo(exe).FileVersion ?? string.Empty;
            }
            catch (Exception e)
            {
                // A missing or unreadable file throws inside GetVersionInfo and is only logged at
                // Debug level.
                Logger.Default.Debug("GetVersion {0}: {1}", exe, e.Message);
                return string.Empty;
            }
        }
    }
}
