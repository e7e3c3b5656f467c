/*
 * Startup handler for the updater process, driven by its command-line arguments. It sets the
 * working folder, crash handling and the arguments, then claims a named mutex so that only one
 * copy runs per first argument, and a duplicate exits with -1. After setting process-wide HTTP
 * options and initializing logging and config, it branches. With no arguments it exits if an
 * update is running, waits for the launcher to close, then checks for updates. Otherwise the first
 * argument picks patch install, main update or running update, and any other value shuts down.
 */
using System.Reflection;
using System.Threading;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Interop;
using WPFLauncher.Common;
using WPFLauncher.Manager;
using WPFLauncher.View.UI;
using System.IO;
using System.Net;

namespace Updater
{
    public partial class App : Application
    {
        // 单实例互斥量, 进程存续期间一直引用, 不会被回收而释放
        private static Mutex m_singleMutex;

        private void OnLaunchApp(object sender, StartupEventArgs startUpArgs)
        {
            // With OnExplicitShutdown the process stays alive until Shutdown is called, even when
            // no window is open or the last one closes.
            Current.ShutdownMode = ShutdownMode.OnExplicitShutdown;
            // Done first so relative paths opened afterwards resolve against the executable's
            // folder, not the folder the process was started from.
            InitWorkingPath();

            Singleton<DumpManager>.Instance.SetUnhandledException();

            Singleton<UpdateManager>.Instance.CmdArg = startUpArgs.Args;
            // Example: two runs with "install_patch" share the mutex name "<assembly>
            // install_patch", so the second exits, while a run with no arguments uses the bare
            // assembly name and can coexist with it.
            if (!CheckIsNewCreate(Singleton<UpdateManager>.Instance.CmdArg))
            {
                Current.Shutdown(-1);
                return;
            }

            // Process-wide networking: up to 512 concurrent connections per host, no default
            // proxy, and no Expect: 100-continue handshake before request bodies.
            ServicePointManager.DefaultConnectionLimit = 512;
            WebRequest.DefaultWebProxy = null;
            ServicePointManager.Expect100Continue = false;

            InitApp();

            //大厅启动
            if (startUpArgs.Args.Length == 0)
            {
                if (Singleton<UpdateManager>.Instance.IsUpdating())
                {
                    Current.Shutdown(-1);
                    return;
                }
                else
                {
                    if (Singleton<UpdateManager>.Instance.IsRunLauncher())
                    {
                        bool launcherExited = false;
                        // Polls up to 100 times at 100 ms intervals, so it waits about 10 seconds
                        // for the launcher to exit.
                        for (int i = 0; i < 100; i++)
                        {
                            if (!Singleton<UpdateManager>.Instance.IsRunLauncher())
                            {
                                launcherExited = true;
                                break;
                            }

                            Thread.Sleep(100);
                        }

                        // If the launcher is still running after the wait, OnInstallComplate is
                        // called and no update check is made.
                        if (!launcherExited)
                        {
                            Singleton<UpdateManager>.Instance.OnInstallComplate();
                            return;
                        }
                    }

                    Singleton<UpdateManager>.Instance.CheckUpdate();
                }
            }
            else
            {
                // Only the first argument selects the mode; any further arguments remain reachable
                // through CmdArg.
                string strArg = Singleton<UpdateManager>.Instance.CmdArg[0];
                switch (strArg)
                {
                    case "install_patch":
                        {//安装补丁
                            // The patch work runs as the loading window's action, and
                            // InstallAllPatch is attempted only when InitPatch returns true.
                            CustomLoadingWindow.Show(() =>
                            {
                                if (Singleton<UpdateManager>.Instance.InitPatch())
                                {
                                    Singleton<UpdateManager>.Instance.InstallAllPatch();
                                }
                            },
                            Singleton<ResourceManager>.Instance.GetString("UPDATE/INSTALL"), false);
                        }
                        break;
                    case "main_update":
                        {
                            Singleton<UpdateManager>.Instance.CheckUpdate();
                        }
                        break;
                    case "running_update":
                        {
                            Singleton<UpdateManager>.Instance.LittleUpdate();
                        }
                        break;
                    default:
                        Current.Shutdown(-1);
                        return;
                }
            }
        }

        //是第一次创建
        private bool CheckIsNewCreate(string[] startArgs)
        {
            // The mutex name is built from the assembly name, so renaming the assembly changes
            // which instances detect each other.
            string strProcessName = Assembly.GetExecutingAssembly().GetName().Name;

            bool bFirstRun = false;
            if (startArgs.Length > 0)
            {
                // bFirstRun comes back true only when this call created the mutex; if another
                // process already holds the name it is false.
                m_singleMutex = new Mutex(true, strProcessName + " " + startArgs[0], out bFirstRun);
            }
            else
            {
                m_singleMutex = new Mutex(true, strProcessName, out bFirstRun);
            }

            return bFirstRun;
        }

        //更新励器是否正在运行
        private bool CheckIsUpdating()
        {
            bool bFirstRun = false;
            Mutex mt = new Mutex(true, "MC_Updater", out bFirstRun);

            return bFirstRun;

        }

        //初始化工作目录
        private void InitWorkingPath()
        {
            // StartupPath is the folder containing the running executable.
            Directory.SetCurrentDirectory(System.Windows.Forms.Application.StartupPath);
        }

        private void InitApp()
        {
            // Runs only after the single-instance check passes, so a duplicate process exits
            // without initializing logging or config.
            WPFLauncher.Util.Logger.Default.Init();
            Singleton<ConfigManager>.Instance.Init();
            Singleton<LogManager>.Instance.Init();
        }
    }
}
