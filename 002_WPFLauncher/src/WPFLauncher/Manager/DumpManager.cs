/*
 * Turns an unhandled exception anywhere in the AppDomain into a fatal log entry and a minidump
 * file. SetUnhandledException has to be called once to hook the handler. After that, the handler
 * builds a time-stamped path under a dump folder beside the executable. WriteDump then asks
 * dbghelp to write the dump and reports failure only through the log.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Runtime.InteropServices;
using WPFLauncher.Common;
using WPFLauncher.Util;

namespace WPFLauncher.Manager
{
    /// <summary>
    /// 未处理异常时记日志并在exe旁的dump文件夹写minidump
    /// </summary>
    public class DumpManager : Singleton<DumpManager>
    {
        [DllImport("dbghelp.dll", SetLastError = true)]
        private static extern bool MiniDumpWriteDump(IntPtr hProcess, uint processId, SafeHandle hFile, MiniDumpType dumpType,
            ref MiniDumpExceptionInformation exceptionParam, IntPtr userStreamParam, IntPtr callbackParam);

        [DllImport("kernel32.dll")]
        private static extern uint GetCurrentThreadId();

        public void SetUnhandledException()
        {
            AppDomain.CurrentDomain.UnhandledException += OnUnhandledException;
        }

        private void OnUnhandledException(object sender, UnhandledExceptionEventArgs e)
        {
            Logger.Default.Fatal(e.ExceptionObject as Exception, "UnhandledException");
            // Two crashes within the same second share a name, and FileMode.Create makes the later
            // dump replace the earlier one.
            string dumpFile = AppDomain.CurrentDomain.BaseDirectory + "dump\\Updater_" + DateTime.Now.ToString("yyyyMMddHHmmss") + ".dmp";
            if (!WriteDump(dumpFile, MiniDumpType.WithDataSegs | MiniDumpType.WithHandleData))
            {
                Logger.Default.Error("写dump失败: {0}", dumpFile);
            }
        }

        private bool WriteDump(string dumpFile, MiniDumpType dumpType)
        {
            try
            {
                FileHandler.CreateDir(FileHandler.GetFileDir(dumpFile));
                using (FileStream fs = new FileStream(dumpFile, FileMode.Create, FileAccess.ReadWrite, FileShare.Write))
                {
                    Process process = Process.GetCurrentProcess();
                    MiniDumpExceptionInformation info = new MiniDumpExceptionInformation();
                    info.ThreadId = GetCurrentThreadId();
                    // These are pointers to the exception currently being handled on this thread,
                    // so the dump records where it was thrown; ClientPointers false says they live
                    // in this process.
                    info.ExceptionPointers = Marshal.GetExceptionPointers();
                    info.ClientPointers = false;
                    return MiniDumpWriteDump(process.Handle, (uint)process.Id, fs.SafeFileHandle, dumpType, ref info, IntPtr.Zero, IntPtr.Zero);
                }
            }
            catch (Exception ex)
            {
                // Any exception here, such as a folder or file that cannot be created, becomes
                // false, so the crash handler itself does not throw.
                Logger.Default.Error(ex, "WriteDump");
                return false;
            }
        }
    }
}
