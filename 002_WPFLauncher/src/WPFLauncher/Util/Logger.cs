/*
 * Wraps one NLog logger behind a shared Default instance. Init loads the NLog.config next to the
 * exe, then logs the command line. Messages that have arguments pass through string.Format;
 * messages without them are written as given.
 */
using System;
using System.IO;
using NLog.Config;

namespace WPFLauncher.Util
{
    /// <summary>
    /// 日志, 经NLog写出; 规则在exe旁的NLog.config中
    /// </summary>
    public class Logger
    {
        public static Logger Default { get; } = new Logger();

        /// <summary>
        /// Every message goes through the logger named "Updater", so the rules in the config file
        /// must match that name.
        /// </summary>
        private readonly NLog.Logger m_logger = NLog.LogManager.GetLogger("Updater");

        /// <summary>
        /// 读取exe旁的NLog.config. 在此之前写的日志按NLog自行找到的配置输出
        /// </summary>
        public void Init()
        {
            // If the file is missing, Configuration stays whatever NLog set up on its own.
            string configFile = AppDomain.CurrentDomain.BaseDirectory + "NLog.config";
            if (File.Exists(configFile))
            {
                NLog.LogManager.Configuration = new XmlLoggingConfiguration(configFile);
            }
            // GetCommandLineArgs puts the exe path first, so the logged line starts with it.
            Info("Updater start, args: {0}", string.Join(" ", Environment.GetCommandLineArgs()));
        }

        public void Debug(string fmt, params object[] args)
        {
            m_logger.Debug(Format(fmt, args));
        }

        public void Info(string fmt, params object[] args)
        {
            m_logger.Info(Format(fmt, args));
        }

        public void Error(string fmt, params object[] args)
        {
            m_logger.Error(Format(fmt, args));
        }

        public void Error(Exception e, string msg)
        {
            m_logger.Error(e, msg);
        }

        public void Fatal(string fmt, params object[] args)
        {
            m_logger.Fatal(Format(fmt, args));
        }

        public void Fatal(Exception e, string msg)
        {
            m_logger.Fatal(e, msg);
        }

        // 没有参数时原样输出, 消息里的花括号(如JSON)不会被当成格式
        private static string Format(string fmt, object[] args)
        {
            // With args, a brace in fmt that is not a valid placeholder makes string.Format throw
            // a FormatException.
            return (args == null || args.Length == 0) ? fmt : string.Format(fmt, args);
        }
    }
}
