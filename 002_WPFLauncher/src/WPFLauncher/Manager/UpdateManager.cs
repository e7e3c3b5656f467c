/*
 * Checks a remote version list against the local launcher's file version and then takes one of
 * three paths: start the unchanged launcher, download patches through PatchDownloadManager, or
 * hand off to an elevated copy of Updater.exe that installs packages already downloaded.
 * GetVersion parses the list into m_versionDict and the sorted m_versionList, which CheckVersion,
 * CheckPatch, GetLowestMainVersion and the install methods all read, so it must run before them.
 * Installing spans two processes: Install copies the updater to a temp folder, writes the version
 * dictionary to a file and starts it with install_patch arguments; that process calls InitPatch
 * and then InstallAllPatch, which read CmdArg. Errors are reported through OnError, and process
 * exits in this class go through DoShutdown.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Security;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows;
using Newtonsoft.Json;
using WPFLauncher.Common;
using WPFLauncher.Util;
using WPFLauncher.View;
using WPFLauncher.View.UI;

namespace WPFLauncher.Manager
{
    /// <summary>
    /// 启动器版本更新管理器
    /// </summary>
    class UpdateManager : Singleton<UpdateManager>
    {

        #region 成员变量

        /// <summary>
        /// 更新日志
        /// </summary>
        public string UpdateNotice { get; set; }

        /// <summary>
        /// Number of launch attempts in OnInstallComplate; each is followed by CheckLaunch, which
        /// can wait about twenty seconds.
        /// </summary>
        private int m_maxTryNum = 3;

        /// <summary>
        /// 本地版本
        /// </summary>
        private string m_localVersion = "0.0.0.0";
        public string LocalVersion
        {
            get { return m_localVersion; }
            set { this.m_localVersion = value; }
        }

        /// <summary>
        /// 最新版本
        /// </summary>
        private string m_newestVersion = "0.0.0.0";
        /// <summary>
        /// Cleared at the start of GetVersion and set only after the list downloads, parses and
        /// validates; callers treat an empty value as a failed check.
        /// </summary>
        public string NewestVersion
        {
            get { return m_newestVersion; }
            set { this.m_newestVersion = value; }
        }

        /// <summary>
        /// 版本列表;
        /// </summary>
        private List<string> m_versionList;
        /// <summary>
        /// Keys of VersionDict sorted ascending with ComVersion; the last entry is the newest
        /// version, and the index arithmetic in CheckPatch and InstallAllPatch relies on this
        /// order.
        /// </summary>
        public List<string> VersionList
        {
            get { return m_versionList; }
            set { this.m_versionList = value; }
        }

        /// <summary>
        /// 版本字典; 
        /// </summary>
        private Dictionary<string, VersionInfo> m_versionDict = new Dictionary<string, VersionInfo>();
        /// <summary>
        /// Maps a version string to its package info: the last path segment of Url is the package
        /// file name looked up in the data folder, and Md5 is compared with that file's hash.
        /// </summary>
        public Dictionary<string, VersionInfo> VersionDict
        {
            get { return m_versionDict; }
            set { this.m_versionDict = value; }
        }

        /// <summary>
        /// 更新修复工具所在路径
        /// </summary>
        private string m_updaterPath = "";
        /// <summary>
        /// Lazily falls back to FileHandler's working directory, the folder CopyUpdaterToTemp
        /// copies the updater files from.
        /// </summary>
        public string UpdaterPath
        {
            get
            {
                if (string.IsNullOrEmpty(m_updaterPath))
                {
                    m_updaterPath = FileHandler.GetWorkDir();
                }
                return m_updaterPath;
            }
        }

        private readonly string m_updaterExecFileName = "Updater.exe";

        /// <summary>
        /// Appended to the updater temp path to name the file that carries VersionDict as JSON to
        /// the updater process.
        /// </summary>
        private readonly string m_versionFileName = ".version";

        private string m_updaterFileName = "";
        public string UpdaterFileName
        {
            get
            {
                if (string.IsNullOrEmpty(m_updaterFileName))
                {
                    m_updaterFileName = UpdaterPath + "\\\\" + m_updaterExecFileName;
                }
                return m_updaterFileName;
            }
        }

        /// <summary>
        /// 记录启动时的参数，以便后续使用
        /// </summary>
        public string[] CmdArg { get; set; }

        private string m_StartLauncherName = "WPFLauncher";

        private string m_LauncherName = "WPFLauncher";

        /// <summary>
        /// Folder holding downloaded packages, set by Init; paths are built by appending names
        /// directly, so the value is expected to end with a separator.
        /// </summary>
        private string m_dataPosition = "";

        /// <summary>
        /// Launcher install folder with a trailing backslash, set by InitPatch from CmdArg[2] or by
        /// OnInstallComplate; while empty, GetVersion looks up the launcher executable by a
        /// relative name.
        /// </summary>
        private string m_laucherPosition = "";

        /// <summary>
        /// Staging folder under the data folder, filled by PreInstallPatch and copied out by
        /// InstallPatchToLauncher.
        /// </summary>
        private string m_launcherTemp = "";

        /// <summary>
        /// When true, CheckPatch also verifies the MD5 of each needed package.
        /// </summary>
        private bool m_isUseMD5 = true;

        /// <summary>
        /// Error code to localized message, filled by Init and indexed directly by OnError.
        /// </summary>
        public Dictionary<int, string> errorMsg = new Dictionary<int, string>();

        /// <summary>
        /// 开始更新的时间
        /// </summary>
        private int m_startUpdateTime = -1;

        /// <summary>
        /// 是否已经退出
        /// </summary>
        public bool isClose = false;
        #endregion

        #region 定义常量
        /// <summary>
        /// Argument passed to the launcher each time OnInstallComplate starts it.
        /// </summary>
        private const string UPDATE_COMPLETE = "UpdateComplete";

        #endregion

        /// <summary>
        /// 从参数初始化：版本地址、   数据文件下载地址, 和补丁文件存放文件地址;
        /// </summary>
        public void Init()
        {
            // Dictionary.Add throws ArgumentException on a repeated key, so Init may run only once
            // per process; CheckUpdate, LittleUpdate and InitPatch each call it first.
            errorMsg.Add(UpdateManagerDefine.ERROR_UPDAGEFAILURE, Singleton<ResourceManager>.Instance.GetString("UPDATE/FAILED"));
            errorMsg.Add(UpdateManagerDefine.ERROR_NETWOERK, Singleton<ResourceManager>.Instance.GetString("UPDATE/NETWORK_FAILED"));
            errorMsg.Add(UpdateManagerDefine.ERROR_INSTALL, Singleton<ResourceManager>.Instance.GetString("UPDATE/INSTALL_FAILED"));
            errorMsg.Add(UpdateManagerDefine.ERROR_DISK, Singleton<ResourceManager>.Instance.GetString("UPDATE/DISK_ERROR"));
            errorMsg.Add(UpdateManagerDefine.ERROR_CHECK_UPDATE, Singleton<ResourceManager>.Instance.GetString("CHECK_UPDATE/FAILED"));
            errorMsg.Add(UpdateManagerDefine.ERROR_LAUNCHER_RUNNING, Singleton<ResourceManager>.Instance.GetString("CHECK_UPDATE/LAUNCHER_RUNNING"));

            //只接受校验通过的证书
            ServicePointManager.ServerCertificateValidationCallback =
                delegate(Object senderer, X509Certificate certificate, X509Chain chain, SslPolicyErrors sslPolicyErrors)
                {
                    // ServicePointManager's callback applies to the whole process, not only to
                    // requests made from this class.
                    return sslPolicyErrors == SslPolicyErrors.None;
                };

            // CheckPatch and the install steps read this folder, so they need Init to have run
            // first.
            m_dataPosition = LocalDataHelper.UpdatePath;
        }


        #region 更新过程
         
        /// <summary>
        /// 检测更新, 开启线程
        /// </summary>
        public bool CheckUpdate()
        {
            // Stays NONECHANGE when no version check result is produced.
            VersionStatus updateStaus = VersionStatus.NONECHANGE;
            PrintStopWatchTime(() =>
            {
              
                CustomLoadingWindow.Show(delegate() {
                    try
                    {
                        PrintStopWatchTime(() =>
                        {

                            Init();
                        }, "Init Time:");

                        PrintStopWatchTime(() =>
                        {
                            GetVersion();
                        }, "GetVersion");

                        PrintStopWatchTime(() =>
                        {
                            // The patch notes are downloaded only when the two versions differ.
                            if (LocalVersion != NewestVersion)
                            {
                                UpdateNotice = Protocol.GetTextByUrl(GetUpdateContentUrl());
                            }
                        }, "UpdateNotice");
                    }
                    catch (Exception e)
                    {
                        // Clearing the newest version sends any exception here into the
                        // ERROR_CHECK_UPDATE branch below.
                        m_newestVersion = "";
                        Logger.Default.Error(String.Format("更新中发生异常!:{0}", e.ToString()));
                    }
                },Singleton<ResourceManager>.Instance.GetString("UPDATE/CHECK_VERSION"),false,null);
            }, "loading_windows");

            // Catches both an exception above and a GetVersion that could not fetch, parse or
            // validate the list.
            if (string.IsNullOrEmpty(NewestVersion))
            {
                OnError(UpdateManagerDefine.ERROR_CHECK_UPDATE, "获取版本信息为空！");
                return true;
            }
            PrintStopWatchTime(() =>
            {
                updateStaus = Singleton<UpdateManager>.Instance.CheckVersion();
            },"CheckVersion");

            // NONECHANGE starts the current launcher and returns false; NEEDPATCH means every
            // needed package is downloaded and verified, so installation follows; CHANGE means
            // packages still have to be downloaded. All three branches except NONECHANGE return
            // true.
            switch (updateStaus)
            {
                case VersionStatus.NONECHANGE:
                    OnInstallComplate();
                    return false;
                case VersionStatus.NEEDPATCH:
                    // CmdArg must be set before this point; with "main_update" as first argument
                    // the confirmation dialog is skipped.
                    if (CmdArg.Length > 0 && CmdArg[0] == "main_update")
                    {
                        Singleton<UpdateManager>.Instance.Install();
                        return true;
                    }
                    var updateView = new MainUpdateView();
                    var result = updateView.ShowAppDialog();
                    if (result == true)
                    {
                        Singleton<UpdateManager>.Instance.Install();
                    }
                    else
                    {
                        // Declining the dialog exits with code 0.
                        DoShutdown(0);
                    }
                    return true;
                case VersionStatus.CHANGE:
                    Singleton<UpdateManager>.Instance.LittleUpdateInstall();
                    return true;

            }
            return false;
        }

        /// <summary>
        /// On confirmation records the start time, so SALog later reports a duration, and starts
        /// the download in "update_install" mode; declining exits with code 0.
        /// </summary>
        public void LittleUpdateInstall()
        {
            var updateView = new MainUpdateView();
            var result = updateView.ShowAppDialog();
            if (result == true)
            {
                m_startUpdateTime = (int)TimeHelper.GetUNIXTimeStamp();
                Singleton<PatchDownloadManager>.Instance.Init("update_install");
                SALog(0);
            }
            else
            {
                DoShutdown(0);
            }
        }

        /// <summary>
        /// Same download start with no dialog, in "update" mode; a failed version fetch is reported
        /// as a network error.
        /// </summary>
        public void LittleUpdate()
        {

            Init();

            GetVersion();
            if (string.IsNullOrEmpty(NewestVersion))
            {
                OnError(UpdateManagerDefine.ERROR_NETWOERK, "获取版本信息为空！");
                return;
            }
            m_startUpdateTime = (int)TimeHelper.GetUNIXTimeStamp();
            // Records status 0 with zero duration; DoShutdown records the end status.
            SALog(0);
            Singleton<PatchDownloadManager>.Instance.Init("update");

        }
        /// <summary>
        /// Queued on the main thread: stages the updater, passes the version data by file and
        /// starts the updater elevated, then exits this process.
        /// </summary>
        public void Install(int startUpdateTime = -1)
        {
            Singleton<ThreadManager>.Instance.CallInMainThread(
                () =>
                {
                    if (CopyUpdaterToTemp())
                    {
                        //写入需要更新的版本信息
                        string tempVersionFile = LocalDataHelper.UpdaterTempPath + m_versionFileName;
                        // The updater reads this JSON back through GetVersion in InstallAllPatch,
                        // which deletes the file after reading.
                        FileHandler.Write(tempVersionFile, JsonConvert.SerializeObject(m_versionDict));

                        string tempUpdateFile = LocalDataHelper.UpdaterTempPath + m_updaterExecFileName;
                        var startInfo = new ProcessStartInfo(tempUpdateFile);
                        startInfo.UseShellExecute = true;
                        // The "runas" verb requests elevation and only takes effect with
                        // UseShellExecute true.
                        startInfo.Verb = "runas";
                        // Argument order matches InitPatch: CmdArg[0] is the mode, CmdArg[1] the
                        // version file and CmdArg[2] the launcher folder.
                        string args = string.Format("{0} \"{1}\" \"{2}\"", "install_patch", tempVersionFile, FileHandler.GetWorkDir());

                        startInfo.Arguments = args;

                        Logger.Default.Debug(tempUpdateFile);
                        Logger.Default.Debug(args);
                        try
                        {
                            Process.Start(startInfo);
                        }
                        catch (System.ComponentModel.Win32Exception)
                        {
                            try
                            {
                                // Process.Start throws Win32Exception when shell execution fails,
                                // for example when the elevation prompt is declined; the retry
                                // starts the updater without shell execution, where the verb has
                                // no effect.
                                startInfo.UseShellExecute = false;
                                Process.Start(startInfo);
                            }
                            catch (Exception ex1)
                            {
                                Logger.Default.Error(ex1.ToString());
                            }
                        }
                        catch (Exception ex2)
                        {
                            Logger.Default.Error(ex2.ToString());
                        }

                        // This process exits whether or not the updater started.
                        DoShutdown();
                    }
                    else
                    {
                        // OnError also ends the process.
                        OnError(UpdateManagerDefine.ERROR_INSTALL, "文件复制出错");
                    }
                });
        }

        /// <summary>
        /// Recreates the updater temp folder and copies the updater and its dependencies into it,
        /// returning false at the first failed copy; an entry found neither as directory nor file
        /// is passed over without failing.
        /// </summary>
        public bool CopyUpdaterToTemp()
        {
            //复制修复工具到temp路径，因为需要对安装目录下的更新修复工具进行更新
            string tempPath = LocalDataHelper.UpdaterTempPath;
            if (FileHandler.IsDir(tempPath))
            {
                FileHandler.Delete(tempPath);
            }
            FileHandler.CreateDir(tempPath);

            var copyList = new List<string>() 
            {
                "ext/7z",
                "Updater.exe", 
                "Newtonsoft.Json.dll" , 
                "NCompute.dll" ,
                "NLog.config" ,
                "NLog.dll" ,
                "System.Runtime.dll",
                "dbghelp.dll",
                "myappdump.dll",
                "WPFControls.dll",
                "System.Windows.Interactivity.dll"
            };

            foreach (var filePath in copyList)
            {
                // The source joins with a backslash while the destination appends directly, so the
                // temp path must end with a separator.
                string source = UpdaterPath + "\\" + filePath;
                string destination = tempPath + filePath;

                Logger.Default.Debug("Start copying " + source);

                // Directories such as "ext/7z" are copied recursively with CopyDir, plain files
                // with CopyFile.
                if (FileHandler.IsDir(source))
                {
                    if (!FileHandler.CopyDir(source, destination))
                    {
                        Logger.Default.Error("复制文件错误：{0} {1}", source, destination);

                        return false;
                    }
                }
                else if (FileHandler.IsFile(source))
                {
                    if (!FileHandler.CopyFile(source, destination))
                    {
                        Logger.Default.Error("复制文件错误：{0} {1}", source, destination);
                        return false;
                    }
                }
                Logger.Default.Debug("Copy " + source + " to destination " + destination + " success");
            }
            return true;
        }

    

        /// <summary>
        /// 检测更新
        /// </summary>
        public VersionStatus CheckVersion()
        {
            // Any exception reports ERROR_UPDAGEFAILURE, which exits; the NONECHANGE return after
            // it is a fallback.
            try
            {
                Logger.Default.Debug("开始检测更新");
                ComVersion comparer = new ComVersion();
                if (!CheckVersionFormat(LocalVersion))
                {
                    LocalVersion = "0.0.0.0";
                }
                // A malformed newest version is treated as no update rather than an error.
                if (!CheckVersionFormat(NewestVersion))
                {
                    return VersionStatus.NONECHANGE;
                }
                // Zero or positive means the local version is not older, so nothing is installed.
                if (comparer.Compare(LocalVersion, NewestVersion) >= 0)
                {
                    return VersionStatus.NONECHANGE;
                }
                else
                {
                    // true means the packages are already present and verified; false means they
                    // must be downloaded.
                    if (CheckPatch())
                    {
                        return VersionStatus.NEEDPATCH;
                    }
                    else
                    {
                        return VersionStatus.CHANGE;
                    }
                }
            }
            catch (Exception e)
            {

                OnError(UpdateManagerDefine.ERROR_UPDAGEFAILURE, e.ToString());
                return VersionStatus.NONECHANGE;
            }
        }
        /// <summary>
        /// Polls up to 100 times at 100 ms, about ten seconds, until neither the launcher nor
        /// another Updater process runs; if one remains, OnError reports ERROR_LAUNCHER_RUNNING and
        /// exits.
        /// </summary>
        public void WaitingForInstall()
        {
            if (IsRunLauncher() || IsUpdating())
            {
                bool othersExited = false;
                for (int i = 0; i < 100; i++)
                {
                    if (!IsRunLauncher() && !IsUpdating())
                    {
                        othersExited = true;
                        break;
                    }
                    Thread.Sleep(100);
                }
                if (!othersExited)
                {
                    OnError(UpdateManagerDefine.ERROR_LAUNCHER_RUNNING, "Can not kill launcher or Updater!");
                }
            }
        }
        /// <summary>
        /// Entry point of the updater process: expects CmdArg as written by Install, switches the
        /// working directory to the launcher folder and checks that the data folder exists. Must
        /// run before InstallAllPatch.
        /// </summary>
        public bool InitPatch()
        {
            Init();
            WaitingForInstall();
            // 如果dataInfo的数量小于3，说明无法安装，应该退出程序
            if (CmdArg.Length < 3)
            {
                // DoShutdown normally ends the process here, so CmdArg[2] is read only when
                // present.
                DoShutdown();
            }
            m_laucherPosition = CmdArg[2] + @"\";
            FileHandler.SetWorkDir(m_laucherPosition);

            if (!FileHandler.IsDir(m_dataPosition))
            {
                OnError(UpdateManagerDefine.ERROR_INSTALL, string.Format("update_path:{0} not exists!", m_dataPosition));
                return false;
            }
            return true;
        }

        /// <summary>
        /// 是否符合规范
        /// </summary>
        /// <returns></returns>
        public static bool CheckVersionFormat(string version)
        {
            Regex r = new Regex("^[0-9]+$");
            string[] numArr = version.Split('.');
            if (numArr.Length < 2)
            {
                return false;
            }
            foreach (var num in numArr)
            {
                if (!r.IsMatch(num))
                {
                    return false;
                }
            }
            return true;
        }
        /// <summary>
        /// 是否为热更新;
        /// </summary>
        /// <returns></returns>
        public bool CheckPatch()
        {
            // Returns true only when every package from the install start point to the newest
            // version is in the data folder and, with m_isUseMD5, matches its MD5.
            if (m_versionList.Count == 0)
            {
                return false;
            }
            //寻找最近的大版本向前一个小版本进行下载;
            string lowestMainVersion = GetLowestMainVersion();
            // Index just before the first version of the newest major.minor series; -1 when that
            // series starts the list.
            int lowestIndex = m_versionList.IndexOf(lowestMainVersion) - 1;
            // -1 when the local version is not in the list.
            int localIndex = m_versionList.IndexOf(LocalVersion);
            int newestIndex = m_versionList.Count - 1;
            if (localIndex == newestIndex)
            {
                return false;
            }
            //取得最近的大版本向前一个小版本
            lowestIndex = lowestIndex > localIndex ? lowestIndex : localIndex;
            //判断已经下载的包是否和需要的包一致; 且是否包名字一致;
            for (int i = lowestIndex + 1; i <= newestIndex; i++)
            {
                string[] urlArr = m_versionDict[m_versionList[i]].Url.Split('/');
                string fileName = urlArr[urlArr.Length - 1];
                if (!FileHandler.IsFile(m_dataPosition + fileName))
                {
                    Logger.Default.Debug("文件不完整,已下载的包 与 需要下载的包 不一致!");
                    return false;
                }
            }
            if (m_isUseMD5)
            {
                for (int i = lowestIndex + 1; i <= newestIndex; i++)
                {
                    string[] urlArr = m_versionDict[m_versionList[i]].Url.Split('/');
                    string fileName = urlArr[urlArr.Length - 1];
                    string filePath = m_dataPosition + fileName;
                    string md5 = m_versionDict[m_versionList[i]].Md5;
                    // Plain string comparison against the stored Md5 text.
                    if (Utility.GetMD5HashFromFile(filePath) != md5)
                    {
                        Logger.Default.Error(string.Format("文件:{0}MD5值不正确", filePath));
                        return false;
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// 从最低版本进行升级;
        ///     首先将包置在 MCLauncher\Data\UPDATE中;
        /// </summary>
        public void InstallAllPatch()
        {
            // CmdArg[1] is the version file written by Install; GetVersion reads and deletes it.
            string versionFile = CmdArg[1];
            GetVersion(versionFile);
            if (string.IsNullOrEmpty(NewestVersion))
            {
                OnError(UpdateManagerDefine.ERROR_INSTALL, "获取版本信息为空！");
                return;
            }
            // false means a package is missing or its hash differs.
            if (CheckPatch())
            {
                PrintStopWatchTime(() =>
                {
                    string lowestMainVersion = GetLowestMainVersion();
                    int lowestIndex = m_versionList.IndexOf(lowestMainVersion) - 1;
                    int localIndex = m_versionList.IndexOf(LocalVersion);
                    int newestIndex = m_versionList.Count - 1;
                    if (lowestIndex < localIndex)
                    {
                        //热更新;
                        lowestIndex = localIndex;
                        try
                        {
                            // Emptying the staging folder first keeps files from an earlier
                            // attempt out of the launcher.
                            m_launcherTemp = m_dataPosition + "LauncherTemp\\";
                            FileHandler.Delete(m_launcherTemp);
                            FileHandler.CreateDir(m_launcherTemp);
                            // Packages are staged newest first; PreInstallPatch copies without an
                            // overwrite argument, while InstallPatchToLauncher passes true.
                            for (int i = newestIndex; i > lowestIndex; i--)
                            {
                                if (!PreInstallPatch(i))
                                {
                                    // return leaves only the timed lambda; PreInstallPatch has
                                    // already called OnError, which exits on the main thread.
                                    return;
                                }
                                Thread.Sleep(2000);
                            }
                            if (!InstallPatchToLauncher())
                            {
                                // InstallPatchToLauncher has already reported the error.
                                return;
                            }
                            Singleton<ConfigManager>.Instance.Update.NeedDisplayUpdate = true;
                            OnInstallComplate();
                        }
                        catch (Exception e)
                        {
                            Logger.Default.Error("[更新异常:]" + e);
                            OnError(UpdateManagerDefine.ERROR_INSTALL, e.ToString());
                        }
                    }
                    else
                    {
                        InstallMainPatch();
                    }
                }, "time_checkversion");            }
            else
            {
                OnError(UpdateManagerDefine.ERROR_INSTALL, "文件不完整,已下载的包与需要下载的包 不一致!");
            }
        }

        public string GetLowestMainVersion()
        {
            string nowMainVersion = m_newestVersion.Split('.')[0];
            string nowMinorVersion = m_newestVersion.Split('.')[1];
            for (int i = m_versionList.Count - 2; i >= 0; i--)
            {
                string mainversion = m_versionList[i].Split('.')[0];
                if (m_versionList[i].Split('.')[1] != nowMinorVersion || mainversion != nowMainVersion)
                {
                    return m_versionList[(i + 1)];
                }
            }
            return m_versionList[0];

        }



        /// <summary>
        /// Unpacks the full package of the newest series into the data folder, starts the extracted
        /// installer with silent switches and exits.
        /// </summary>
        private void InstallMainPatch()
        {
            string lowestMainVersion = GetLowestMainVersion();
            string[] urlArr = m_versionDict[lowestMainVersion].Url.Split('/');

            string fileName = urlArr[urlArr.Length - 1];
            int ret = Shell.Unzip(m_dataPosition + fileName, m_dataPosition);

            if (ret != 0)
            {
                OnError(UpdateManagerDefine.ERROR_INSTALL, String.Format("解压文件{0}失败，错误码,{1}", m_dataPosition + fileName, ret));
                return;
            }

            // Drops the last three characters of the package name, so "setup.exe.7z" becomes
            // "setup.exe"; the unpacked installer is looked for under that name.
            string patchPath = m_dataPosition + fileName.Substring(0, fileName.Length - 3);

            Singleton<ConfigManager>.Instance.Update.NeedDisplayUpdate = true;
            ProcessStartInfo processStart = new ProcessStartInfo(patchPath);
            processStart.Arguments = "/silent /VERYSILENT /norestart /nocancel main_update";
            processStart.CreateNoWindow = true;

            try
            {
                Process.Start(processStart);
                DoShutdown();
            }
            catch (Exception ex)
            {
                OnError(UpdateManagerDefine.ERROR_INSTALL, String.Format("启动文件{0}失败，异常为：{1}", m_dataPosition + fileName, ex.ToString()));
                return;
            }
        }

        /// <summary>
        /// Unpacks package i into a fresh patch_&lt;i&gt; folder, for example "patch_3" for i = 3,
        /// and copies its top-level entries into the staging folder; on failure reports through
        /// OnError and returns false.
        /// </summary>
        private bool PreInstallPatch(int i)
        {
            // 解压包
            string doc_dircetory = "";

            int ret = 0;
            string patch_dir = "patch_";
            string fileName = string.Empty;

            string[] urlArr = m_versionDict[m_versionList[i]].Url.Split('/');
            fileName = urlArr[urlArr.Length - 1];
            doc_dircetory = m_dataPosition + patch_dir + i;

            if (FileHandler.IsDir(doc_dircetory))
            {
                FileHandler.Delete(doc_dircetory);
            }
            FileHandler.CreateDir(doc_dircetory);

            Logger.Default.Debug("解压Patch文件：{0} {1}", m_dataPosition + fileName, doc_dircetory);
            ret = Shell.Unzip(m_dataPosition + fileName, doc_dircetory);

            if (ret != 0)
            {
                OnError(UpdateManagerDefine.ERROR_INSTALL, String.Format("解压Patch失败，错误码：{0}", ret));
                return false;
            }
            // 解压结果
            Logger.Default.Debug("解压结果 :" + ret);
            foreach (string fileDir in Directory.GetFileSystemEntries(doc_dircetory))
            {
                Logger.Default.Debug("准备复制文件:" + fileDir);
                // Each entry first waits until no launcher or other Updater runs, exiting with an
                // error after about ten seconds.
                WaitingForInstall();
                Logger.Default.Debug("开始复制文件:" + fileDir);
                if (FileHandler.IsDir(fileDir))
                {
                    if (!FileHandler.CopyDir(fileDir, m_launcherTemp + FileHandler.GetFileName(fileDir)))
                    {
                        OnError(UpdateManagerDefine.ERROR_INSTALL, String.Format("文件复制出错！{0} {1}", fileDir, m_launcherTemp + FileHandler.GetFileName(fileDir)));
                        return false;
                    }
                }
                else if (FileHandler.IsFile(fileDir))
                {
                    if (!FileHandler.CopyFile(fileDir, m_launcherTemp + FileHandler.GetFileName(fileDir)))
                    {
                        OnError(UpdateManagerDefine.ERROR_INSTALL, String.Format("文件复制出错！{0} {1}", fileDir, m_launcherTemp + FileHandler.GetFileName(fileDir)));
                        return false;
                    }
                }
            }
            Logger.Default.Debug("安装Patch文件到Temp文件夹完成：{0} {1}", m_dataPosition + fileName, doc_dircetory);
            return true;
        }

        /// <summary>
        /// Copies each staged top-level entry into the launcher folder with overwrite true; stops
        /// at the first failure after reporting it.
        /// </summary>
        private bool InstallPatchToLauncher()
        {
            foreach (string fileDir in Directory.GetFileSystemEntries(m_launcherTemp))
            {
                Logger.Default.Debug("准备复制文件:" + fileDir);
                WaitingForInstall();
                Logger.Default.Debug("开始复制文件:" + fileDir);
                if (FileHandler.IsDir(fileDir))
                {
                    if (!FileHandler.CopyDir(fileDir, m_laucherPosition + FileHandler.GetFileName(fileDir), true))
                    {
                        OnError(UpdateManagerDefine.ERROR_INSTALL, String.Format("文件复制出错！{0} {1}", fileDir, m_laucherPosition + FileHandler.GetFileName(fileDir)));
                        return false;
                    }
                }
                else if (FileHandler.IsFile(fileDir))
                {
                    if (!FileHandler.CopyFile(fileDir, m_laucherPosition + FileHandler.GetFileName(fileDir), true))
                    {
                        OnError(UpdateManagerDefine.ERROR_INSTALL, String.Format("文件复制出错！{0} {1}", fileDir, m_laucherPosition + FileHandler.GetFileName(fileDir)));
                        return false;
                    }
                }
            }
            Logger.Default.Debug("安装Patch文件到Launcher目录完成");
            return true;
        }
        #endregion

        #region 公共方法；

        /// <summary>
        /// Runs func synchronously and logs its elapsed milliseconds under the label; an exception
        /// from func propagates and skips the log.
        /// </summary>
        void PrintStopWatchTime(Action func , string str = "time_checkversion")
        {
            var watch = new Stopwatch();
            watch.Start();
            func();
            watch.Stop();
            Logger.Default.Debug("{0}:{1}",str , watch.ElapsedMilliseconds);
        }
        
        /// <summary>
        /// 全局错误处理
        /// </summary>
        /// <param name="errorMsg"></param>
        public void OnError(int errorCode, string msg = "")
        {
            // Logged at once on the calling thread; the UI work and exit are queued to the main
            // thread.
            Logger.Default.Error("错误码： {0} {1}", errorCode, msg);
            // 在主线程显示
            Singleton<ThreadManager>.Instance.CallInMainThread(
                () =>
                {
                    if (Singleton<PatchDownloadManager>.Instance.updateView != null)
                    {
                        Singleton<PatchDownloadManager>.Instance.updateView.PauseAnimation();
                    }
                    if (Singleton<PatchDownloadManager>.Instance.FileDown != null)
                    {
                        //停止文件下载
                        Singleton<PatchDownloadManager>.Instance.FileDown.Cancel();
                    }
                    //打印出现的错误信息
                    // 打干净版不弹窗

                    if (!(CmdArg.Length > 0 && CmdArg[0] == "running_update"))
                    {
                        // errorCode must be one of the keys Init added, or the indexer throws
                        // KeyNotFoundException; with "running_update" as first argument no box is
                        // shown.
                        CustomMessageBox.ShowOK(Singleton<PatchDownloadManager>.Instance.updateView,
                            Singleton<UpdateManager>.Instance.errorMsg[errorCode], "",
                            Singleton<ResourceManager>.Instance.GetString("UPDATE/OK"), "");
                    }
                    // The error code becomes the process exit code.
                    DoShutdown(errorCode);

                });
        }

        /// <summary>
        /// DoShutDown
        /// </summary>
        /// <param name="exitCode"></param>
        public void DoShutdown(int exitCode = 0)
        {
            // Logged before the guard, so repeated calls all show in the log.
            Logger.Default.Debug("ShutDown!!! exitCode={0}", exitCode);
            // Only the first call records SALog and exits.
            if (isClose) return;
            isClose = true;
            // Exit code 0 maps to status 1, any other code to -1.
            int status = (exitCode == 0) ? 1 : -1;
            SALog(status);
            Environment.Exit(exitCode);
        }

        /// <summary>
        /// 更新配置
        /// </summary>
        private void GetVersion(string versionFileName = null)
        {
            //获取本地版本号;
            m_newestVersion = "";

            // m_laucherPosition may still be empty here, before InitPatch or OnInstallComplate set
            // it.
            m_localVersion = FileVersionHelper.GetVersion(m_laucherPosition + m_LauncherName + ".exe");

            if (String.IsNullOrEmpty(m_localVersion) || !CheckVersionFormat(m_localVersion))
            {
                m_localVersion = "0.0.0.0";
            }
            string versionListUrl = Singleton<ConfigManager>.Instance.UpdateQA.UpdateVersionUrl;
            //灰度模式
            if (Singleton<ConfigManager>.Instance.SwitchConfigUrl.Graylist
                .Any(x => x.Type == (int)GrayType.PATCH && x.EffectiveTime < TimeHelper.GetUNIXTimeStamp() && x.Deadline > TimeHelper.GetUNIXTimeStamp()))
            {
                // Any PATCH graylist entry whose time window contains the current time switches
                // to the gray version list.
                versionListUrl = Singleton<ConfigManager>.Instance.UpdateQA.GrayVersionUrl;
            }
            string versionListJson = string.Empty;
            // A local version file, as written by Install, takes priority over the network and is
            // deleted after reading.
            if (versionFileName != null && FileHandler.IsFile(versionFileName) && FileHandler.Read(versionFileName) != null)
            {
                versionListJson = FileHandler.Read(versionFileName);
                Logger.Default.Debug("版本信息文件名：" + versionFileName);
                Logger.Default.Debug("版本信息文件内容：" + versionListJson);
                FileHandler.Delete(versionFileName);
            }
            else
            {
                PrintStopWatchTime(() => 
                    versionListJson = Protocol.GetTextByUrl(versionListUrl) , "time_check_http"
                );
                if (String.IsNullOrEmpty(versionListJson))
                {
                    Logger.Default.Error("没有拿到版本信息");
                    return;
                }
                // The server body is wrapped in braces to form a JSON object; the file branch
                // needs no wrapping because Install wrote a full object.
                versionListJson  = "{" + versionListJson + "}";
            }

            try
            {
                // A parse failure leaves NewestVersion empty, which callers treat as a failed
                // check.
                m_versionDict = JsonConvert.DeserializeObject<Dictionary<string, VersionInfo>>(versionListJson);
            }
            catch (Exception ex) 
            {
                Logger.Default.Error(ex.ToString());
                return;
            }
            Logger.Default.Debug("m_versionDictL:{0}", Utility.DictToStr(m_versionDict));
            m_versionList = new List<string>(m_versionDict.Keys);
            foreach (string version in m_versionList)
            {
                // One malformed key aborts with NewestVersion still empty, although m_versionDict
                // already holds the new data.
                if (!CheckVersionFormat(version))
                {
                    Logger.Default.Error(String.Format("线上的版本格式错误:{0}", version));
                    return;
                }
            }
            ComVersion comparer = new ComVersion();
            m_versionList.Sort(comparer);
            // After sorting, the last key is the newest version.
            m_newestVersion = m_versionList[m_versionList.Count - 1];

        }

        public string GetUpdateContentUrl()
        {
            if (!UpdateManager.CheckVersionFormat(NewestVersion))
            {
                return string.Empty;
            }
            string nowMainVersion = NewestVersion.Split('.')[0];
            string nowMinorVersion = NewestVersion.Split('.')[1];
            string qaMinorVersion = NewestVersion.Split('.')[2];
            string qaUrl = string.Format("https://patchnotes.example/MCUpdate_{0}.{1}.{2}.txt", nowMainVersion, nowMinorVersion, qaMinorVersion);
            return qaUrl;
        }

        /// <summary>
        /// 安装完成;
        /// </summary>
        public void OnInstallComplate()
        {
            // 如果下载路径不存在，设置为可执行文件目录
            if (string.IsNullOrEmpty(m_laucherPosition))
            {
                // Fallback for runs that never called InitPatch.
                m_laucherPosition = AppDomain.CurrentDomain.BaseDirectory;
            }

            String launcherFile = m_laucherPosition + m_StartLauncherName + ".exe";
            Logger.Default.Debug("launcherFile:{0}", launcherFile);
            FileHandler.SetWorkDir(m_laucherPosition);

            //设置错误报告
            long oldKey = 0;
            // DontShowUI is set to 1 while the launcher starts. The previous value is kept in
            // oldKey and written back after the launch attempts, whether one is confirmed or not.
            long newKey = 1;
            // When DontShowUI cannot be read or written, the launcher is started once with no
            // launch check and the process exits.
            if (!TryModErrorReportReg(ref oldKey, newKey))
            {
                //写入参数跳转失败，无法设置错误报告，直接启动并退出即可;
                try
                {
                    Process.Start(launcherFile, UPDATE_COMPLETE);
                }
                catch (Exception e)
                {
                    Logger.Default.Fatal("Laucher Launch Error! " + e);
                }
                DoShutdown();
                return;
            }
            // Stops at the first launch CheckLaunch confirms; after three failures the registry is
            // still restored.
            for (int tryNum = 0; tryNum < m_maxTryNum; tryNum++)
            {
                // 启动Launcher;
                try
                {
                    Process.Start(launcherFile, UPDATE_COMPLETE);
                }
                catch (Exception e)
                {
                    Logger.Default.Fatal("Laucher Launch Error! " + e);
                }
                //检查启动状态;
                if (CheckLaunch())
                {
                    break;
                }
                else
                {
                    Logger.Default.Error("Launcher Laucher failed " + tryNum);
                }
            }
            //恢复原有错误报告
            newKey = oldKey;
            // TryModErrorReportReg overwrites oldKey with the current value (1), so the saved
            // original is carried in newKey.
            TryModErrorReportReg(ref oldKey, newKey);
            DoShutdown();
        }

        /// <summary>
        /// Reads DontShowUI under the Windows Error Reporting key into oldKey, then writes newKey.
        /// Returns false without writing when the key cannot be opened or the value is absent or
        /// not an integer, and false when the write fails.
        /// </summary>
        private bool TryModErrorReportReg(ref long oldKey, long newKey)
        {
            if (!Singleton<RegistryManager>.Instance.Init("Software\\Microsoft\\Windows\\Windows Error Reporting"))
            {
                return false;
            }

            const string cRegKey = "DontShowUI";
            object value = Singleton<RegistryManager>.Instance.GetValue(cRegKey);
            if (value == null)
            {
                return false;
            }
            try
            {
                oldKey = Convert.ToInt32(value);
            }
            catch (Exception e)
            {
                Logger.Default.Debug("[reg read error!]" + e);
                return false;
            }
            if (!Singleton<RegistryManager>.Instance.SetValue(cRegKey, newKey))
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// First loop waits up to 100 × 100 ms for a launcher process; second loop polls the same
        /// way, returning false if it disappears and true as soon as the notify mutex already
        /// exists, or after the full ten seconds.
        /// </summary>
        private bool CheckLaunch()
        {
            // 等待10秒类检测启动状态; 
            int startTryNum = 0;
            int startMaxTryNum = 100;
            for (startTryNum = 0; startTryNum < startMaxTryNum; startTryNum++)
            {
                if (IsRunLauncher())
                {
                    break;
                }
                Thread.Sleep(100);
            }

            // Equal only when the first loop ran out without seeing the launcher.
            if (startTryNum == startMaxTryNum)
            {
                //没有启动Launcher;
                return false;
            }

            startTryNum = 0;
            for (; startTryNum < startMaxTryNum; startTryNum++)
            {
                if (!IsRunLauncher())
                {
                    return false;
                }
                // false from CreateNotifyMutex means the named mutex already existed, which counts
                // as a successful start.
                if (!CreateNotifyMutex())
                {
                    return true;
                }
                Thread.Sleep(100);
            }
            //启动成功后, 还要持续10秒都能有Launcher进程;
            return true;
        }

        /// <summary>
        /// Creates the named mutex requesting ownership; createdNew tells whether this call made
        /// it. A new one is closed at once, so the call only probes whether another holder exists.
        /// </summary>
        private bool CreateNotifyMutex()
        {
            // m_createNotifyCount only numbers these log lines.
            Logger.Default.Debug("Create " + m_createNotifyCount++);

            bool bNotifyCreateOk = false;
            string sNotifyKey = "gz_zenvalor_minecraft_launcher_cn_notify_mutex";
            Mutex mNotifyKeyCreateOk = new Mutex(true, sNotifyKey, out bNotifyCreateOk);

            if (bNotifyCreateOk)
            {
                mNotifyKeyCreateOk.Close();
            }
            return bNotifyCreateOk;
        }

        int m_createNotifyCount;
        /// <summary>
        /// 更新结束
        /// </summary>
        /// <param name="code">状态码</param>
        public void UpdateOver(int code)
        {
            DoShutdown(code);
        }
        /// <summary>
        /// Exact match on "WPFLauncher", the process name without ".exe".
        /// </summary>
        public bool IsRunLauncher()
        {
            Process[] arrayProcess = Process.GetProcesses();
            foreach (Process pro in arrayProcess)
            {
                // 检查是否有程序无法关闭
                if (pro.ProcessName == m_LauncherName)
                {
                    return true;
                }
            }
            return false;
        }
        /// <summary>
        /// The current process id is skipped so the running Updater does not count itself.
        /// </summary>
        public bool IsUpdating()
        {
            Process[] arrayProcess = Process.GetProcesses();
            foreach (Process pro in arrayProcess)
            {
                // 检查是否有程序无法关闭
                if (pro.ProcessName == "Updater" && pro.Id != Process.GetCurrentProcess().Id)
                {
                    return true;
                }
            }
            return false;
        }
        #endregion

        /// <summary>
        /// Does nothing until a start time is recorded. Status 0 logs duration 0; any other status
        /// logs end minus start, so start 1000 and end 1090 give 90. Exceptions are only logged.
        /// </summary>
        private void SALog(int status)
        {
            try
            {
                if (m_startUpdateTime == -1)
                {
                    return;
                }
                int end = (int)TimeHelper.GetUNIXTimeStamp();
                int duration = status != 0 ? end - m_startUpdateTime : 0;
                Singleton<LogManager>.Instance.LogUpdate(m_localVersion, m_startUpdateTime.ToString(), status.ToString(), end.ToString(), duration.ToString());
            }
            catch (Exception ex)
            {
                Logger.Default.Debug(ex.ToString());
            }
        }
    }
}
