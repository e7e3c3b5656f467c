/*
 * Downloads one HTTP file to disk in chunks on a background thread. It supports pause, resume from
 * the written offset through a Range request, cancel, an optional MD5 check and an optional unzip.
 * A caller runs Init (which also sets ContentLength), wires Completed and progress, then calls
 * Start, which deletes any old file and calls Resume. Each Resume bumps a run counter and starts a
 * worker that joins the previous one before LaunchDownload. The worker stops when paused,
 * cancelled or superseded, and outcomes reach Completed through CompletedAndClearAll on the main
 * thread.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Threading;
using WPFLauncher.Common;
using WPFLauncher.Manager;
using WPFLauncher.Util;

namespace WPFLauncher.Network
{
    // 断点下载的核心代码,支持高达2G的文件下载.
    // ChunkSize的大小一般设到32K就够了,不需要设置太多,
    // 太大了响应暂停命令就会迟钝.
    public class FileDownload
    {
        /// <summary>
        /// Each loop iteration reads at most this many bytes and then rechecks the pause, cancel
        /// and run flags, so this bounds how much is still read after Pause or Cancel.
        /// </summary>
        private const int DEFAULT_CHUNKSIZE = 32768;

        private volatile bool m_cancelled;                  // 是否取消操作
        private volatile bool m_paused;                     // 是否暂停操作
        private Exception m_exception;                      // 异常
        private int m_errorCode;                            // 状态码
        private string m_source;                            // 下载文件时的远程地址
        private string m_destination;                       // 下载文件时的本地目标地址
        private int m_chunkSize;                            // 每次写的字节数
        private int m_contentLength;                        // HTTP文件体长度
        private volatile int m_run;                         // Resume的次数, 被后一次Resume取代的线程退出
        private Thread m_worker;                            // 最近一次Resume开的线程
        private IProgress<int> m_progress;                  // 进度委托
        public Action<FileDownload> ProgressUpdated;        // 进度信息委托
        /// <summary>
        /// When checkMd5 is set, md5 must hold the expected hex digest; an empty md5 makes the
        /// check fail and the result OTHER_ERROR.
        /// </summary>
        public bool checkMd5;
        public string md5;
        public bool unzipEnable;
        /// <summary>
        /// Target directory handed to Shell.Unzip when unzipEnable is set.
        /// </summary>
        public string unzipPath = "";

        public bool AllowedToRun
        {
            get { return !m_paused && !m_cancelled; }
        }   // 是否运行

        public IProgress<int> Progress
        {
            set { m_progress = value; }
        }
        public Action<int, Exception> Completed { private get; set; } // 交给分配者的委托，用来记录该任务：“完成（整体）”

        public Action OnBeginUnzip { private get; set; }

        /// <summary>
        /// Also drops back to zero when a ranged request is answered with the whole file, since
        /// writing then restarts at the beginning of the file.
        /// </summary>
        public int ByteWritten { get; private set; }  // 每次下载都应该清0，记录写入文件的字节数

        public int ContentLength
        {
            get { return m_contentLength; }
            set { m_contentLength = value; }
        }

        // 是否完成
        public bool Done
        {
            // Uses equality, so if more bytes arrive than ContentLength, Done stays false and the
            // result is DOWNLOAD_UNDONE rather than OK.
            get { return ContentLength == ByteWritten; }
        }

        /// <summary>
        /// Resets state for a new download, and size becomes ContentLength, which Start requires to
        /// be positive. It does not stop a worker still running from an earlier Resume.
        /// </summary>
        public void Init(string source, string destination, int size, int chunkSize = DEFAULT_CHUNKSIZE)
        {
            m_cancelled         = false;
            m_paused            = false;
            m_source            = source;
            m_destination       = destination;
            m_chunkSize         = chunkSize;
            m_contentLength     = size;
            m_errorCode         = UpDownCode.OK;
            m_exception         = null;     // 上次的错误状态
            Completed           = null;     // 把上面的Completed置null，以此重新申请别人用的Completed
            ByteWritten         = 0;        // 已下载量清0
        }

        /// <summary>
        /// Sends a HEAD request and returns the server's Content-Length. It returns -1 when the
        /// request fails, with HTTP_ERROR and the exception recorded, or when the server gives no
        /// length. Convert.ToInt32 throws OverflowException for lengths above int.MaxValue, which
        /// is where the 2 GB limit of this class comes from.
        /// </summary>
        public int GetContentLength()
        {
            long cl = -1;
            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(m_source);
            request.Method = "HEAD";
            request.AllowAutoRedirect = true;
            request.Timeout = UpDownSettingCode.TIME_OUT_MILLI;
            request.Proxy = null;

            try
            {
                using (WebResponse response = request.GetResponse())
                {
                    cl = response.ContentLength;
                }
            }
            catch (WebException e)
            {
                m_errorCode = UpDownCode.HTTP_ERROR;
                m_exception = e;
                var status = e.Status;
                Logger.Default.Error(e, "[ Download Error ] Status Code : " + status);
                return -1;
            }
            finally
            {
                // Runs whether the HEAD request succeeded or threw, releasing the request either
                // way.
                request.Abort();
                request = null;
            }
            return Convert.ToInt32(cl);
        }

        /// <summary>
        /// Runs on a worker thread created by Resume, run being that Resume's number. It returns at
        /// once if paused or cancelled before any request is built.
        /// </summary>
        private void LaunchDownload(int run)
        {
            // Snapshot used as the Range start; ByteWritten itself may be reset to zero below if
            // the server ignores the range.
            int byteWritten = ByteWritten;
            if (!AllowedToRun)
                return;
            HttpWebRequest request          = (HttpWebRequest)WebRequest.Create(m_source);
            request.Method                  = "GET";
            request.AllowAutoRedirect       = true;
            request.Timeout                 = UpDownSettingCode.TIME_OUT_MILLI;
            request.AutomaticDecompression  = DecompressionMethods.GZip | DecompressionMethods.Deflate;
            request.Proxy                   = null;
            // With ByteWritten = 0 the whole file is requested. After a pause it asks for the
            // bytes from the current offset onward, matching FileMode.Append below; a server that
            // ignores the range answers 200 with the whole file, which is then written from the start.
            request.AddRange(byteWritten);

            // 增加判断下载是否已经完成，如果完成，不再通过流下载
            if (Done)
                return;

            // Reached only when not Done. A download already Done returns above with m_errorCode
            // untouched, so the worker then completes with whatever code was last set.
            try
            {
                using (WebResponse response = request.GetResponse())
                {
                    // Every status other than 206 is handled as a full body from byte zero, so the
                    // file is recreated rather than appended.
                    bool whole = ((HttpWebResponse)response).StatusCode != HttpStatusCode.PartialContent;
                    if (whole)
                        ByteWritten = 0;
                    using (Stream rs = response.GetResponseStream())
                    {
                        using (FileStream fs = new FileStream(m_destination, whole ? FileMode.Create : FileMode.Append, FileAccess.Write, FileShare.ReadWrite))
                        {
                            while (true)
                            {
                                // run != m_run means a later Resume has started a new worker,
                                // which is Joining this thread, so this one must stop for that
                                // worker to begin.
                                if (!AllowedToRun || run != m_run)
                                {
                                    Logger.Default.Debug("[DOWNLOAD UNDONE] Allowed");
                                    Logger.Default.Debug("[DOWNLOAD UNDONE] m_paused:" + m_paused);
                                    Logger.Default.Debug("[DOWNLOAD UNDONE] m_cancelled:" + m_cancelled);
                                    break;
                                }
                                // A fresh buffer is allocated for each chunk, and only the
                                // byteRead bytes actually received are written.
                                byte[] buffer = new byte[m_chunkSize];
                                // The timeout applies to each read, so a stalled stream throws
                                // after 60000 ms and lands in one of the catch blocks below.
                                rs.ReadTimeout = UpDownSettingCode.TIME_OUT_MILLI;
                                int byteRead = rs.Read(buffer, 0, buffer.Length);
                                // Zero means end of stream; the Done check after the loop decides
                                // whether the whole file arrived.
                                if (byteRead == 0)
                                {
                                    Logger.Default.Debug("[DOWNLOAD UNDONE] byteRead = 0");
                                    break;
                                }
                                fs.Write(buffer, 0, byteRead);
                                ByteWritten += byteRead;
                                Logger.Default.Debug("[DOWNLOAD UNDONE] ByteWritten:" + ByteWritten);
                                if (m_progress != null)
                                {
                                    if (AllowedToRun)
                                    {
                                        // Progress is posted to the main thread; the lambda
                                        // captures this, so it reads ByteWritten when it runs, not
                                        // when it was posted.
                                        ThreadManager.Instance.CallInMainThread(new Action(() =>
                                        {
                                            // Rechecked because CompletedAndClearAll may have
                                            // cleared m_progress before the posted call runs,
                                            // which drops late progress.
                                            if (m_progress != null)
                                            {
                                                m_progress.Report(ByteWritten);
                                                ProgressUpdated?.Invoke(this);
                                            }
                                        }));
                                    }
                                }
                            }
                            fs.Flush();
                        }
                    }
                }
            }
            catch (WebException e)
            {
                // ByteWritten keeps what was already written, so a later Resume continues from
                // that offset.
                m_errorCode = UpDownCode.HTTP_ERROR;
                m_exception = e;
                Logger.Default.Error(e, "[Download WebException]");
                return;
            }
            catch (Exception e)
            {
                m_errorCode = UpDownCode.OTHER_ERROR;
                m_exception = e;
                Logger.Default.Error(e, "[Download Exception]");
                return;
            }

            // A cancel also ends the loop early and arrives here; CompletedAndClearAll then
            // replaces DOWNLOAD_UNDONE with CANCEL and deletes the partial file.
            if (!Done)
            {
                m_errorCode = UpDownCode.DOWNLOAD_UNDONE;
                m_exception = null;
                Logger.Default.Debug("[DOWNLOAD UNDONE]");
                Logger.Default.Debug("[DOWNLOAD UNDONE] ContentLength :" + ContentLength);
                Logger.Default.Debug("[DOWNLOAD UNDONE] ByteWritten :" + ByteWritten);
                Logger.Default.Debug("[DOWNLOAD UNDONE] URL :" + m_source);
                Logger.Default.Debug("[DOWNLOAD UNDONE] DEST :" + m_destination);
            }
            else
            {
                m_errorCode = UpDownCode.OK;
                m_exception = null;
                // Checked only once Done is true; a mismatch returns before any unzip is
                // attempted.
                if (checkMd5 && !Md5Matches())
                {
                    m_errorCode = UpDownCode.OTHER_ERROR;
                    m_exception = new InvalidDataException("MD5 mismatch: " + m_destination);
                    Logger.Default.Error("[Download MD5 Error] expected=" + md5 + " dest=" + m_destination);
                    return;
                }
                // A failed unzip (a non-zero exit code, as InstallMainPatch reads it) makes the result an error.
                if (unzipEnable)
                {
                    if (OnBeginUnzip != null)
                    {
                        // Only the notification goes to the main thread; the unzip itself runs
                        // here on the worker thread.
                        ThreadManager.Instance.CallInMainThread(new Action(() =>
                        {
                            OnBeginUnzip();
                        }));
                    }
                    if (Shell.Unzip(m_destination, unzipPath) != 0)
                    {
                        m_errorCode = UpDownCode.OTHER_ERROR;
                        m_exception = new InvalidDataException("Unzip failed: " + m_destination);
                        Logger.Default.Error("[Unzip Error] dest=" + m_destination + " path=" + unzipPath);
                    }
                }
            }
        }

        /// <summary>
        /// Hashes the file on disk and compares its hex digest with md5, ignoring case and
        /// surrounding whitespace on md5. An empty md5, or any error while reading the file, counts
        /// as a mismatch.
        /// </summary>
        private bool Md5Matches()
        {
            if (string.IsNullOrEmpty(md5))
                return false;
            try
            {
                using (var algorithm = System.Security.Cryptography.MD5.Create())
                using (var stream = new FileStream(m_destination, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                {
                    string actual = BitConverter.ToString(algorithm.ComputeHash(stream)).Replace("-", "");
                    return string.Equals(actual, md5.Trim(), StringComparison.OrdinalIgnoreCase);
                }
            }
            catch (Exception e)
            {
                Logger.Default.Error(e, "[Download MD5 Exception]");
                return false;
            }
        }

        /// <summary>
        /// If paused, no worker is left to report, so completion happens here. If running, the
        /// worker sees the flag at its next chunk and reports itself.
        /// </summary>
        public void Cancel()
        {
            m_cancelled = true;
            if (m_paused)
            {
                CompletedAndClearAll();
            }
        }

        /// <summary>
        /// Only sets the flag. The worker stops at its next chunk and ends without calling
        /// Completed, leaving the partial file and ByteWritten for Resume.
        /// </summary>
        public void Pause()
        {
            m_paused = true;
            return;
        }

        public bool getPaused()
        {
            return m_paused;
        }

        /// <summary>
        /// Refuses to start when ContentLength is zero or negative, as with the -1 from
        /// GetContentLength. Otherwise it removes any existing file, so a fresh start expects
        /// ByteWritten to be zero, as Init sets it.
        /// </summary>
        public bool Start()
        {
            if (ContentLength <= 0)
            {
                Logger.Default.Fatal("[Download File Fatal] ContentLenght <= 0");
                return false;
            }
            FileHandler.Delete(m_destination);
            FileHandler.CreateDir(Path.GetDirectoryName(m_destination));

            Resume();
            return true;
        }

        /// <summary>
        /// Clears both flags and starts a new worker, continuing from ByteWritten once the previous
        /// worker has ended: that one stops at its next chunk, so only one writes the file.
        /// </summary>
        public void Resume()
        {
            m_cancelled = false;
            m_paused = false;
            // The incremented count identifies this worker; an older worker sees the mismatch at
            // its next chunk and stops.
            int run = ++m_run;
            Thread previous = m_worker;
            m_worker = ThreadManager.Instance.Create(new Action(() =>
            {
                if (previous != null)
                    previous.Join();
                LaunchDownload(run);
                // A paused worker, or one a later Resume has replaced, ends silently. Completion
                // comes later from Cancel or from the later Resume.
                if (m_paused || run != m_run)
                    return;
                CompletedAndClearAll();
            }));
        }

        /// <summary>
        /// Reports the final code through Completed on the main thread, then drops the progress
        /// handlers so posted progress calls that run later are skipped. A cancelled download that
        /// is not Done has its file deleted and its code set to CANCEL.
        /// </summary>
        private void CompletedAndClearAll()
        {
            if (m_cancelled && !Done)
            {
                FileHandler.Delete(m_destination);
                m_errorCode = UpDownCode.CANCEL;
            }

            if (Completed != null)
            {
                ThreadManager.Instance.CallInMainThread(new Action(() =>
                {
                    // Completed is read again on the main thread, so if Init cleared it in
                    // between, the call is skipped.
                    Completed?.Invoke(m_errorCode, m_exception);
                }));
            }

            m_progress = null;
            ProgressUpdated = null;
        }
    }

    /// <summary>
    /// Result codes passed to Completed. The RETRY notes are for callers; PAUSE and DISK_ERROR are
    /// never set by FileDownload.
    /// </summary>
    public class UpDownCode
    {
        public const int OK                 = 0;                // 完成
        public const int HTTP_ERROR         = 1;                // Http异常                                  ** RETRY
        public const int OTHER_ERROR        = 2;                // 其他异常                                  ** RETRY

        public const int DOWNLOAD_UNDONE    = 3;                // 下载未完成

        public const int DISK_ERROR         = 4;                // fileStream.Write 磁盘异常导致的文件丢失      ** RETRY = FALSE

        public const int CANCEL             = 100;              // 取消操作
        public const int PAUSE              = 101;              // 暂停操作                                  ** RETRY
    }

    public class UpDownSettingCode
    {
        /// <summary>
        /// Used both as the request timeout and as the read timeout for each chunk.
        /// </summary>
        public const int TIME_OUT_MILLI     = 60000;        // 超时时间
    }
}
