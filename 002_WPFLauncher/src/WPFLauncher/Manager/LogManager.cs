/*
 * Writes update progress records to the log, each carrying the application name, version and OS
 * version. Init reads these from the executing assembly and the environment into m_pubData.
 * LogUpdate then combines them with six update fields and logs the result under an [update_log]
 * prefix.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using WPFLauncher.Code;
using WPFLauncher.Common;
using WPFLauncher.Util;

namespace WPFLauncher.Manager
{
    /// <summary>
    /// 每条日志都带的公共数据
    /// </summary>
    public class LogPublicData
    {
        public string app_name { get; set; }
        public string app_ver { get; set; }
        public string os_ver { get; set; }
    }

    /// <summary>
    /// 更新过程的记录, 写入日志
    /// </summary>
    public class LogManager : Singleton<LogManager>
    {
        private LogPublicData m_pubData;

        /// <summary>
        /// Has to run before LogUpdate, which passes m_pubData along as it is.
        /// </summary>
        public void Init()
        {
            AssemblyName name = Assembly.GetExecutingAssembly().GetName();
            m_pubData = new LogPublicData
            {
                app_name = name.Name,
                app_ver = name.Version.ToString(),
                os_ver = Environment.OSVersion.VersionString,
            };
        }

        /// <summary>
        /// status: 0开始, 1成功, -1失败
        /// </summary>
        public void LogUpdate(string version, string startTime, string status, string endTime, string duration)
        {
            // Status arrives as text, for example "1" for success, and every field is passed
            // through unchanged.
            var dict = new Dictionary<string, string>()
            {
                { "type", "update" },
                { "version", version },
                { "start_time", startTime },
                { "status", status },
                { "end_time", endTime },
                { "duration", duration },
            };
            Logger.Default.Info("[update_log] " + new LogRequestWithPubData(m_pubData, dict).Data);
        }
    }
}
