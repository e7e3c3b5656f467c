/*
 * Plays a fixed list of images on one WPF Image control as a frame animation, either once or in an
 * endless loop. The constructor loads every path into a BitmapImage frame. The start methods then
 * loop: Rendering shows the frame at Index on the main thread, and the loop sleeps playtime
 * divided by the frame count between frames. The shared isRending flag makes a second start return
 * while one run is active, and it is also the flag the loops poll to stop. IsPause holds a loop in
 * place without advancing it.
 */
using System;
using System.Collections.ObjectModel;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Controls;
using System.Windows.Media.Imaging;
using WPFLauncher.Common;
using WPFLauncher.Manager;

namespace WPFLauncher.Util
{
    /// <summary>
    /// 图片序列播放类，可选择循环播放或只播放一次
    /// </summary>
    public class AnimationHandler
    {
        private ObservableCollection<BitmapImage> m_bmList;
        /// <summary>
        /// Number of paths given to the constructor; also the divisor for the per-frame delay, e.g.
        /// 1000 ms over 12 frames gives 83 ms per frame.
        /// </summary>
        private int m_count;
        /// <summary>
        /// Next frame to show. The start methods never reset it, so each run picks up where the
        /// last one stopped and wraps past the end.
        /// </summary>
        public int Index { get; set; }
        private Image m_img;
        private bool isRending;
        private int m_playtime;
        public bool IsPause { get; set; }
        private Task m_task;

        public AnimationHandler(Image img, string[] imglist, int playtime)
        {
            m_img = img;
            m_bmList = new ObservableCollection<BitmapImage>();
            // Must be set before InitList runs, because InitList loops up to this count.
            m_count = imglist.Length;
            m_playtime = playtime;
            Index = 0;
            InitList(imglist);
            isRending = false;
            IsPause = false;
        }


        /// <summary>
        /// 初始化图片队列
        /// </summary>
        /// <param name="imglist"></param>
        public void InitList(string[] imglist)
        {
            // Each entry must parse as an absolute Uri, such as a pack URI or a full file path, or
            // the Uri constructor throws.
            for (var i = 0; i < m_count; i++)
            {
                var bm = new BitmapImage(new Uri(imglist[i]));
                m_bmList.Add(bm);
            }
        }

        /// <summary>
        /// 队列渲染
        /// </summary>
        /// <param name="plist"></param>
        private void Rendering(object[] plist = null)
        {
            Singleton<ThreadManager>.Instance.CallInMainThread(() =>
            {
                // Wraps a past-the-end Index to the first frame, e.g. with 4 frames an Index of 4
                // shows frame 0 and then becomes 1.
                if (Index >= m_bmList.Count)
                {
                    Index = 0;
                }

                m_img.Source = m_bmList[Index];
                Index++;
            });

        }

        /// <summary>
        /// 同步方式播放一次
        /// </summary>
        public void SyncStartOnceRendering()
        {
            if (isRending)
            {
                return;
            }
            isRending = true;
            var i = 0;
            while (isRending && i < m_bmList.Count)
            {
                // A paused loop sleeps one frame interval without counting a frame, so a once-run
                // still shows exactly Count frames after resuming.
                if (IsPause)
                {
                    Thread.Sleep(m_playtime / m_count);
                }
                else
                {
                    Rendering();
                    Thread.Sleep(m_playtime / m_count);
                    i++;
                }
            }
            isRending = false;
        }

        /// <summary>
        /// 异步方式开始播放一次
        /// </summary>
        /// <param name="callback"></param>
        public void StartOnceRendering(Action callback = null)
        {
            if (isRending)
            {
                return;
            }
            isRending = true;
            m_task = Task.Factory.StartNew(() =>
            {
                var i = 0;
                while (isRending && i < m_bmList.Count)
                {
                    if (IsPause)
                    {
                        Thread.Sleep(m_playtime / m_count);
                    }
                    else
                    {
                        Rendering();
                        Thread.Sleep(m_playtime / m_count);
                        i++;
                    }
                }
                // Runs even when CancelRendering ends the loop early. isRending stays true until
                // the main thread reaches this point, so a Start call made before then returns at
                // once.
                Singleton<ThreadManager>.Instance.CallInMainThread(() =>
                {
                    if (callback != null)
                    {
                        callback();
                    }
                    isRending = false;
                });
            });
        }

        /// <summary>
        /// 异步方式开始循环渲染
        /// </summary>
        public void StartRepeatRendering(object[] plist = null)
        {
            if (isRending)
            {
                return;
            }
            isRending = true;
            m_task = Task.Factory.StartNew(() =>
            {
                while (isRending)
                {
                    if (IsPause)
                    {
                        Thread.Sleep(m_playtime / m_count);
                    }
                    else
                    {
                        Rendering();
                        Thread.Sleep(m_playtime / m_count);
                    }
                }
            });
        }

        /// <summary>
        /// 取消渲染
        /// </summary>
        public void CancelRendering()
        {
            isRending = false;
            // 等旧的渲染循环退出, 随后的Start不会让它继续跑
            m_task?.Wait();
        }
    }
}
