/*
 * Gives the current UNIX time in whole seconds, counted from a fixed UTC epoch.
 */
using System;

namespace WPFLauncher.Util
{
    public static class TimeHelper
    {
        private static readonly DateTime m_unixStart = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);

        /// <summary>
        /// 当前UNIX时间戳(秒)
        /// </summary>
        public static long GetUNIXTimeStamp()
        {
            // The cast drops the fraction, so 1.9 seconds past a second boundary still counts as
            // 1.
            return (long)(DateTime.UtcNow - m_unixStart).TotalSeconds;
        }
    }
}
