/*
 * Builds processes that remember their ProcessType and leaves the caller to start them; 7-Zip
 * processes are set up to run without a window.
 */
using System.Diagnostics;
using WPFLauncher.Common;

namespace WPFLauncher.Manager
{
    /// <summary>
    /// 记住自己用途的进程
    /// </summary>
    public class CustomProcess : Process
    {
        public ProcessType Type { get; set; }
    }

    public class ProcessManager : Singleton<ProcessManager>
    {
        /// <summary>
        /// 建好进程但不启动; 7z在后台运行, 不显示窗口
        /// </summary>
        public CustomProcess CreateProcess(string cmd, string args, ProcessType type)
        {
            CustomProcess p = new CustomProcess();
            p.Type = type;
            p.StartInfo.FileName = cmd;
            p.StartInfo.Arguments = args;
            // Shell execution is off because CreateNoWindow only takes effect when UseShellExecute
            // is false.
            p.StartInfo.UseShellExecute = false;
            if (type == ProcessType.SevenZip)
            {
                p.StartInfo.CreateNoWindow = true;
                p.StartInfo.WindowStyle = ProcessWindowStyle.Hidden;
            }
            return p;
        }
    }
}
