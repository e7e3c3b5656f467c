/*
 * Starts external processes through ProcessManager. Run returns at once with an exit callback
 * attached; RunAndWait blocks until the process exits and returns its exit code.
 */
using System;
using System.Diagnostics;
using System.IO;
using WPFLauncher.Common;
using WPFLauncher.Manager;
using WPFLauncher.Util;

namespace WPFLauncher.Util
{
    public class Executer
    {
        public static CustomProcess Run(string cmd, string args, EventHandler evt, ProcessType type)
        {
            try
            {
                CustomProcess p = Singleton<ProcessManager>.Instance.CreateProcess(cmd, args, type);
                // Without EnableRaisingEvents the Exited event never fires, so evt would not run.
                p.EnableRaisingEvents = true;
                p.Exited += evt;
                p.Start();
                return p;
            }
            catch (Exception ex)
            {
                Logger.Default.Debug(ex.Message);
                // Failures to create or start the process are logged and reported to the caller as
                // null.
                return null;
            }
        }

        private void Output(Process process)
        {
            StreamReader reader1 = process.StandardError;
            StreamReader reader2 = process.StandardOutput;
            string msg1 = "";
            string msg2 = "";
            msg1 += reader1.ReadLine();
            msg2 += reader2.ReadLine();
        }


        public static int RunAndWait(string cmd, string args, ProcessType type)
        {
            int returnVal = 0;
            Process p = null;
            try
            {
                p = Singleton<ProcessManager>.Instance.CreateProcess(cmd, args, type);
                p.Start();
                // Blocks the calling thread until the process ends.
                p.WaitForExit();
                returnVal = p.ExitCode;
                // Exit code 2 is logged as a 7z fatal error but is still returned unchanged.
                if (returnVal == 2)
                {
                    Logger.Default.Error("7z Fatal Error.");
                }
            }
            catch (Exception ex)
            {
                Logger.Default.Debug(ex.Message);
                CustomMessageBox.Show(ControlHelper.GetTopWindow(true), ex.Message);
                // On failure, shows the exception message over the top window and returns -1.
                returnVal =  -1;
            }
            finally
            {
                if (p != null)
                {
                    // Close releases the process handle on every path.
                    p.Close();
                }
            }

            return returnVal;
        }
    }
}
