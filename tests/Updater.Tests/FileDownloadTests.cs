/*
 * Tests FileDownload against an HTTP server run in-process on a loopback port. Each test instance
 * fills 100000 seeded random bytes, starts the listener and a background accept thread, and each
 * request is answered on the thread pool by Answer, which reads m_gets, m_ignoreRange and m_slow
 * as the tests set them. WaitCompleted hooks the download's Completed callback and blocks until it
 * fires, and tests compare the returned code and the written file with m_data. A static
 * constructor first brings up a Dispatcher thread for ThreadManager.
 */
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Security.Cryptography;
using System.Threading;
using System.Windows.Threading;
using WPFLauncher.Manager;
using WPFLauncher.Network;
using Xunit;

namespace Updater.Tests
{
    /// <summary>
    /// 本机HTTP服务: HEAD给长度, GET按Range从偏移发送; 第一次GET只发一半, 模拟断线.
    /// m_ignoreRange时续传的GET回200和整个文件; m_slow时每4K停10ms
    /// </summary>
    public class FileDownloadTests : IDisposable
    {
        // 与程序中一样, ThreadManager的主线程是一个运行Dispatcher的线程
        static FileDownloadTests()
        {
            StartMainThread();
        }

        private readonly byte[] m_data = new byte[100000];
        private readonly HttpListener m_listener = new HttpListener();
        private readonly string m_url;
        private readonly string m_dest = Path.Combine(Path.GetTempPath(), "UpdaterTests_" + Guid.NewGuid().ToString("N"), "patch.7z");
        /// <summary>
        /// Count of GET requests for this instance; only the first one is cut to half the file, so
        /// tests that want a whole download bump it first.
        /// </summary>
        private int m_gets;
        private bool m_ignoreRange, m_slow;

        public FileDownloadTests()
        {
            // Seed 1 makes the payload the same on every run; Md5Hex hashes these bytes.
            new Random(1).NextBytes(m_data);
            // Binding to port 0 lets the OS pick a free port, which is read back and released so
            // HttpListener can take it.
            var tcp = new TcpListener(IPAddress.Loopback, 0);
            tcp.Start();
            int port = ((IPEndPoint)tcp.LocalEndpoint).Port;
            tcp.Stop();
            m_url = "http://127.0.0.1:" + port + "/patch.7z";
            m_listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
            m_listener.Start();
            new Thread(Serve) { IsBackground = true }.Start();
        }

        public void Dispose()
        {
            m_listener.Close();
            Directory.Delete(Path.GetDirectoryName(m_dest), true);
        }

        /// <summary>
        /// Reads ThreadManager.Instance on a background thread, then runs Dispatcher.Run there; the
        /// event holds the caller until that read is done, so no test starts before the thread
        /// exists.
        /// </summary>
        private static void StartMainThread()
        {
            var ready = new ManualResetEvent(false);
            new Thread(() =>
            {
                Assert.NotNull(ThreadManager.Instance);
                ready.Set();
                Dispatcher.Run();
            }) { IsBackground = true }.Start();
            ready.WaitOne();
        }

        private void Serve()
        {
            while (m_listener.IsListening)
            {
                HttpListenerContext ctx;
                // Close in Dispose makes GetContext throw, which ends this thread.
                try { ctx = m_listener.GetContext(); } catch (Exception) { return; }
                // Answering off the accept loop lets a slow or stalled response keep running while
                // the next request, such as a resume, is accepted.
                ThreadPool.QueueUserWorkItem(_ => Answer(ctx));
            }
        }

        private void Answer(HttpListenerContext ctx)
        {
            var resp = ctx.Response;
            if (ctx.Request.HttpMethod == "HEAD")
            {
                resp.ContentLength64 = m_data.Length;
                resp.Close();
                return;
            }
            // A GET without Range is treated as starting at offset 0.
            string range = ctx.Request.Headers["Range"] ?? "bytes=0-";
            // Only the open-ended form is read: "bytes=50000-" drops the six-character prefix and
            // the dash, giving 50000.
            int from = int.Parse(range.Substring(6).TrimEnd('-'));
            // The first GET announces and sends only 50000 of 100000 bytes whatever its offset; a
            // later GET from 50000 sends the remaining 100000 - 50000 = 50000.
            int count = Interlocked.Increment(ref m_gets) == 1 ? m_data.Length / 2 : m_data.Length - from;
            // With m_ignoreRange a resumed GET gets the default 200 and the whole file, so the
            // resume path is tested against a reply that restarts from byte 0.
            if (m_ignoreRange && from > 0)
            {
                from = 0;
                count = m_data.Length;
            }
            else
            {
                resp.StatusCode = 206;
                // Example: from 50000 with count 50000 gives "bytes 50000-99999/100000".
                resp.AddHeader("Content-Range", string.Format("bytes {0}-{1}/{2}", from, from + count - 1, m_data.Length));
            }
            resp.ContentLength64 = count;
            try
            {
                // Writes 4096-byte chunks; 50000 bytes make 12 full chunks and a last one of 50000
                // - 49152 = 848. With m_slow the 25 chunks of the whole file take about 250 ms,
                // leaving time to pause or cancel mid-transfer.
                for (int at = from; at < from + count; at += 4096)
                {
                    resp.OutputStream.Write(m_data, at, Math.Min(4096, from + count - at));
                    if (m_slow) Thread.Sleep(10);
                }
                resp.Close();
            }
            catch (Exception)
            {
                // 暂停的下载先断开
            }
        }

        /// <summary>
        /// Installs the Completed handler before calling start, so a callback raised during start
        /// is not missed, then waits up to 20 seconds and returns the reported code.
        /// </summary>
        private int WaitCompleted(FileDownload down, Action start)
        {
            int code = -1;
            var done = new ManualResetEvent(false);
            down.Completed = (c, e) => { code = c; done.Set(); };
            start();
            Assert.True(done.WaitOne(20000));
            return code;
        }

        /// <summary>
        /// Lowercase hex MD5 of m_data, 32 characters, in the form assigned to down.md5.
        /// </summary>
        private string Md5Hex()
        {
            using (var md5 = MD5.Create())
            {
                return BitConverter.ToString(md5.ComputeHash(m_data)).Replace("-", "").ToLowerInvariant();
            }
        }

        [Theory]
        [InlineData(false)]
        [InlineData(true)]
        public void ResumesAfterBrokenDownload(bool ignoreRange)
        {
            m_ignoreRange = ignoreRange;
            var down = new FileDownload();
            // Length 0 here; the size comes from the HEAD reply through GetContentLength.
            down.Init(m_url, m_dest, 0);
            down.ContentLength = down.GetContentLength();
            Assert.Equal(m_data.Length, down.ContentLength);
            down.checkMd5 = true;
            down.md5 = Md5Hex();

            // The half-size first GET leaves the download unfinished with exactly half the bytes
            // written.
            Assert.Equal(UpDownCode.DOWNLOAD_UNDONE, WaitCompleted(down, () => down.Start()));
            Assert.Equal(m_data.Length / 2, down.ByteWritten);

            Assert.Equal(UpDownCode.OK, WaitCompleted(down, down.Resume));
            Assert.Equal(m_data, File.ReadAllBytes(m_dest));
        }

        [Fact]
        public void QuickPauseAndResumeLeaveOneWriter()
        {
            // Uses up the half-size first GET so this download gets the whole file.
            Interlocked.Increment(ref m_gets);
            m_slow = true;
            var down = new FileDownload();
            down.Init(m_url, m_dest, m_data.Length);
            down.checkMd5 = true;
            down.md5 = Md5Hex();
            Assert.Equal(UpDownCode.OK, WaitCompleted(down, () =>
            {
                down.Start();
                // Waits until some bytes are written so Pause and Resume land during the transfer;
                // the test then expects one complete, correct file.
                SpinWait.SpinUntil(() => down.ByteWritten > 0, 5000);
                down.Pause();
                down.Resume();
            }));
            Assert.Equal(m_data, File.ReadAllBytes(m_dest));
        }

        [Fact]
        public void CancelRightAfterStartReportsCancel()
        {
            Interlocked.Increment(ref m_gets);
            m_slow = true;
            var down = new FileDownload();
            down.Init(m_url, m_dest, m_data.Length);
            Assert.Equal(UpDownCode.CANCEL, WaitCompleted(down, () => { down.Start(); down.Cancel(); }));
            // A cancelled download leaves no file at the destination.
            Assert.False(File.Exists(m_dest));
        }

        [Fact]
        public void Md5MismatchFails()
        {
            Interlocked.Increment(ref m_gets);
            var down = new FileDownload();
            down.Init(m_url, m_dest, m_data.Length);
            down.checkMd5 = true;
            down.md5 = "00000000000000000000000000000000";
            // With checkMd5 set, a hash mismatch is reported as OTHER_ERROR.
            Assert.Equal(UpDownCode.OTHER_ERROR, WaitCompleted(down, () => down.Start()));
        }
    }
}
