/*
 * Downloads the patch packages that are missing or corrupt locally, one after another on a
 * background thread, then either installs them or ends the update, depending on the mode. Init
 * opens the progress window, computes the list from UpdateManager's version data and hands
 * DownloadAll to ThreadManager. Download fetches each package and blocks on m_fileDone until the
 * FileDownload callback stores its result in m_fileCode. That thread writes DownloadValue and
 * m_updateComplete for other code to read.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using WPFLauncher.Common;
using WPFLauncher.LauncherUpdateManager;
using WPFLauncher.Network;
using WPFLauncher.Util;

namespace WPFLauncher.Manager
{
    /// <summary>
    /// 下载CheckPatch需要的补丁包到UpdatePath, 显示下载窗口
    /// </summary>
    public class PatchDownloadManager : Singleton<PatchDownloadManager>
    {
        public MainWindow updateView;

        /// <summary>
        /// The download in progress; a new object replaces it on every attempt.
        /// </summary>
        public FileDownload FileDown;

        /// <summary>
        /// 全部下载完成后为true, 下载窗口不再允许关闭
        /// </summary>
        public bool m_updateComplete = false;

        /// <summary>
        /// 总进度 0..1
        /// </summary>
        public double DownloadValue { get; set; }

        /// <summary>
        /// Attempts per package; a failed size query also uses up one attempt.
        /// </summary>
        private int m_maxTryNum = 3;

        private string m_mode;

        /// <summary>
        /// The Completed callback signals this and the download thread waits on it, so at most one
        /// download is in flight.
        /// </summary>
        private readonly AutoResetEvent m_fileDone = new AutoResetEvent(false);

        private int m_fileCode;

        private const int CANCELLED = -1;

        /// <summary>
        /// mode: "update_install" 下载完后安装, "update" 只下载
        /// </summary>
        public void Init(string mode)
        {
            m_mode = mode;
            updateView = new MainWindow(mode);
            updateView.StartAnimation();
            List<VersionInfo> downloadList = GetDownloadList();
            Singleton<ThreadManager>.Instance.Create(() => DownloadAll(downloadList));
        }

        /// <summary>
        /// 与CheckPatch同一范围中, 还没有或MD5不对的包
        /// </summary>
        private List<VersionInfo> GetDownloadList()
        {
            UpdateManager manager = Singleton<UpdateManager>.Instance;
            List<string> versionList = manager.VersionList;
            var list = new List<VersionInfo>();
            if (versionList.Count == 0)
            {
                return list;
            }
            // Checking starts after the later of two versions: the local version, or the one just
            // before the lowest main version. Example: for the list 1.0, 1.1, 1.2, 1.3 with lowest
            // main 1.1 and local 1.2, max(0, 2) = 2, so only 1.3 is checked.
            int lowestIndex = versionList.IndexOf(manager.GetLowestMainVersion()) - 1;
            int localIndex = versionList.IndexOf(manager.LocalVersion);
            lowestIndex = lowestIndex > localIndex ? lowestIndex : localIndex;
            for (int i = lowestIndex + 1; i < versionList.Count; i++)
            {
                VersionInfo info = manager.VersionDict[versionList[i]];
                string file = GetPatchFile(info);
                // A package already on disk with the expected MD5 is not fetched again.
                if (!FileHandler.IsFile(file) || Utility.GetMD5HashFromFile(file) != info.Md5)
                {
                    list.Add(info);
                }
            }
            return list;
        }

        private string GetPatchFile(VersionInfo info)
        {
            string[] urlArr = info.Url.Split('/');
            return LocalDataHelper.UpdatePath + urlArr[urlArr.Length - 1];
        }

        private void DownloadAll(List<VersionInfo> downloadList)
        {
            for (int i = 0; i < downloadList.Count; i++)
            {
                int errorCode = Download(downloadList[i], i, downloadList.Count);
                if (errorCode == CANCELLED)
                {
                    // 取消的一方(退出确认或OnError)会结束进程
                    return;
                }
                // Any other failure stops the loop and is reported through UpdateManager.OnError
                // with the failing URL.
                if (errorCode != 0)
                {
                    Singleton<UpdateManager>.Instance.OnError(errorCode, "下载失败: " + downloadList[i].Url);
                    return;
                }
            }
            // Forces the bar full, since no progress callback runs when every package was already
            // present.
            DownloadValue = 1;
            m_updateComplete = true;
            Logger.Default.Info("补丁下载完成, mode:{0}", m_mode);
            if (m_mode == "update_install")
            {
                Singleton<UpdateManager>.Instance.Install();
            }
            else
            {
                Singleton<UpdateManager>.Instance.UpdateOver(0);
            }
        }

        /// <summary>
        /// 下载一个包, 出错重试; 返回0, CANCELLED或错误码
        /// </summary>
        private int Download(VersionInfo info, int index, int count)
        {
            string file = GetPatchFile(info);
            for (int tryNum = 0; tryNum < m_maxTryNum; tryNum++)
            {
                FileDownload fileDown = new FileDownload();
                fileDown.Init(info.Url, file, 0);
                int size = fileDown.GetContentLength();
                if (size <= 0)
                {
                    Logger.Default.Error("获取文件大小失败 {0} 第{1}次", info.Url, tryNum);
                    continue;
                }
                // Lack of space is returned at once and is not retried.
                if (new DriveInfo(Path.GetPathRoot(file)).AvailableFreeSpace < size)
                {
                    Logger.Default.Error("磁盘空间不足 {0} {1}", file, size);
                    return UpdateManagerDefine.ERROR_DISK;
                }
                fileDown.ContentLength = size;
                fileDown.checkMd5 = true;
                fileDown.md5 = info.Md5;
                fileDown.Progress = new Common.Progress<int>(bytes =>
                {
                    // Overall progress counts the finished packages plus the share of this one;
                    // for example, package 1 of 4 half done gives (1 + 0.5) / 4 = 0.375.
                    DownloadValue = (index + (double)bytes / size) / count;
                });
                fileDown.Completed = (code, e) =>
                {
                    m_fileCode = code;
                    m_fileDone.Set();
                };
                FileDown = fileDown;
                fileDown.Start();
                // Blocks this background thread until Completed fires; m_fileCode is written
                // before Set, so the read below sees this attempt's result.
                m_fileDone.WaitOne();
                switch (m_fileCode)
                {
                    case UpDownCode.OK:
                        return 0;
                    case UpDownCode.DISK_ERROR:
                        return UpdateManagerDefine.ERROR_DISK;
                    case UpDownCode.CANCEL:
                        return CANCELLED;
                }
                Logger.Default.Error("下载失败 {0} code:{1} 第{2}次", info.Url, m_fileCode, tryNum);
            }
            // Reached only after every attempt failed on the size query or the transfer.
            return UpdateManagerDefine.ERROR_NETWOERK;
        }
    }
}
