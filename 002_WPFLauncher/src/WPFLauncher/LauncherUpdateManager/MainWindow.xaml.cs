/*
 * Shows the launcher update progress window and closes it only under the rules of the update flow.
 * InitUI shows the window and starts a thread that redraws the status text every 300 ms. That
 * thread stays idle until StartAnimation has created the background handler and that handler is
 * not paused. StartAnimation builds two frame sequences that both draw into the same bg image. A
 * second thread then alternates between them without end. OnClosing checks UpdateManager and
 * PatchDownloadManager state and pauses these animations and the download before it asks the user
 * to confirm an exit.
 */
using WPFLauncher.Common;
using System.ComponentModel;
using System;
using System.IO;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media.Imaging;
using WPFLauncher.Util;
using System.Threading;
using WPFLauncher.Manager;

namespace WPFLauncher.LauncherUpdateManager
{
    /// <summary>
    /// Interaction logic for MainWindow.xaml
    /// </summary>

    public partial class MainWindow : BaseWindow
    {
        /// <summary>
        /// Duration of one animation frame in milliseconds; each handler's total duration is its
        /// frame count times this value.
        /// </summary>
        private const int ONEFRAMEMS = 50;
        AnimationHandler BgAnimation;      //背景动画
        AnimationHandler LoopAnimation;    //循环动画
        /// <summary>
        /// Frame numbers used by GetImgList, where the end value is exclusive, so the background
        /// plays frames 1 to 115 and the loop plays frames 1 to 34.
        /// </summary>
        private const int START = 1;
        private const int BG_END = 116;
        private const int LOOP_END = 35;

        /// <summary>
        /// Four status formats, cycled by the InitUI thread. They differ only in zero to three
        /// trailing dots, padded with spaces, so the text keeps a constant width.
        /// </summary>
        public string[] m_states = new string[] { "更 新 下 载 中 {0}%   ", "更 新 下 载 中 {0}%.  ", "更 新 下 载 中 {0}%.. ", "更 新 下 载 中 {0}%..." };

        public MainWindow(string arg)
        {
            InitializeComponent();

            InitUI();
        }

        /// <summary>
        /// Sets the pause flag on whichever handlers exist. The InitUI status thread also reads
        /// BgAnimation.IsPause, so pausing freezes the percentage text as well.
        /// </summary>
        public void PauseAnimation()
        {
            if (BgAnimation != null)
            {
                BgAnimation.IsPause = true;
            }

            if (LoopAnimation != null)
            {
                LoopAnimation.IsPause = true;
            }
        }

        private void ResumeAnimation()
        {
            if (BgAnimation != null)
            {
                BgAnimation.IsPause = false;
            }

            if (LoopAnimation != null)
            {
                LoopAnimation.IsPause = false;
            }
        }

        private void InitUI()
        {
            // Shows the first background frame and the current percentage before any animation
            // exists. For example, a DownloadValue of 0.457 becomes 45 after the multiply and int
            // cast.
            string _path = "pack://application:,,,/Resource";
            bg.Source = new BitmapImage(new Uri(_path + "/Bg/1.png"));
            state.Text = string.Format(m_states[0], (int)(PatchDownloadManager.Instance.DownloadValue * 100.0));
            Visibility = Visibility.Visible;
            // Turning Topmost on around Show and then off brings the window to the front without
            // keeping it above other windows.
            Topmost = true;
            Show();
            Topmost = false;

            ThreadManager.Instance.Create(() =>
            {
                int index = 0;
                while (true)
                {
                    // Polls every 300 ms until StartAnimation has assigned BgAnimation, so the
                    // text only starts cycling once the animations exist.
                    if(BgAnimation == null )
                    {
                        System.Threading.Thread.Sleep(300);
                        continue;
                    }

                    if (BgAnimation.IsPause)
                    {
                        System.Threading.Thread.Sleep(300);
                        continue;
                    }

                    // The text box can only be touched on the UI thread, so the update is
                    // marshalled there. The index advances inside the same callback and wraps with
                    // the modulo, giving 0,1,2,3,0 and so on.
                    ThreadManager.Instance.CallInMainThread(() =>
                    {
                        state.Text = string.Format(m_states[index], (int)(PatchDownloadManager.Instance.DownloadValue * 100.0));
                        index++;
                        index %= m_states.Length;
                    });
                    
                    System.Threading.Thread.Sleep(300);
                }
            });
        }

        public void StartAnimation()
        {
            string _path = "pack://application:,,,/Resource";

            // With START 1 and BG_END 116 this gives 115 frames, for a duration of 115 × 50 = 5750
            // ms. The loop sequence gives 34 frames, for 1700 ms.
            string[] _images = GetImgList(_path + "/Bg/", START, BG_END);
            BgAnimation = new AnimationHandler(bg, _images, _images.Length * ONEFRAMEMS);

            _images = GetImgList(_path + "/LoopAnimation/", START, LOOP_END);
            LoopAnimation = new AnimationHandler(bg, _images, _images.Length * ONEFRAMEMS);


            // Runs SyncStartOnceRendering on the background handler bgStart times, then once on
            // the loop handler, and repeats forever. Random.Next(2, 6) has an exclusive upper
            // bound, so bgStart is 2 to 5.
            ThreadManager.Instance.Create(() =>
            {
                Random r = new Random();
                while (true)
                {
                    int bgStart = r.Next(2, 6);
                    for (int i = bgStart; i > 0; i--)
                    {
                        BgAnimation.SyncStartOnceRendering();
                    }
                    LoopAnimation.SyncStartOnceRendering();
                }
            });
        }

        /// <summary>
        /// 获取一组序列图文件
        /// </summary>
        /// <param name="path">序列图文件夹</param>
        /// <param name="start">从start_th开始</param>
        /// <param name="end">到end_th结束</param>
        /// <returns>获取的图文件字符串数组</returns>
        private string[] GetImgList(string path, int start, int end)
        {
            // Builds paths numbered start to end − 1. For example, start 1 and end 4 gives
            // path+"1.png", path+"2.png" and path+"3.png".
            string[] imglist = new string[end - start];

            for (int i = start; i < end; ++i)
                imglist[i - start] = path + i + ".png";

            return imglist;
        }


        private void minimizeBtn_Click(object sender, RoutedEventArgs e)
        {
            if (WindowState != System.Windows.WindowState.Minimized)
                WindowState = System.Windows.WindowState.Minimized;
            else
                WindowState = System.Windows.WindowState.Normal;
        }

        private void cancelBtn_Click(object sender, RoutedEventArgs e)
        {
            this.Close();
        }

        private void WindowDrag(object sender, MouseButtonEventArgs args)
        {
            DragMove();
        }

        /// <summary>
        /// The order of the checks matters. An UpdateManager shutdown always closes, and a finished
        /// update refuses to close. Only then are the animations paused and the user asked. If no
        /// download is running, the close proceeds with the animations left paused.
        /// </summary>
        protected override void OnClosing(CancelEventArgs e)
        {
            if (UpdateManager.Instance.isClose)
            {
                base.OnClosing(e);
                return;
            }

            if (PatchDownloadManager.Instance.m_updateComplete)//升级完成时不允许操作
            {
                e.Cancel = true;
                return;
            }
            PauseAnimation();

            if(PatchDownloadManager.Instance.FileDown != null && PatchDownloadManager.Instance.FileDown.AllowedToRun)
            {
                PatchDownloadManager.Instance.FileDown.Pause();

                if (CustomMessageBox.ShowOKCancel(this, ResourceManager.Instance.GetString("UPDATE/CONFORM_EXIT"), "", ResourceManager.Instance.GetString("UPDATE/OK"), ResourceManager.Instance.GetString("UPDATE/CANCEL"), "") == MessageBoxResult.OK)
                {
                    // isClose is checked again after the modal prompt returns, so a shutdown
                    // flagged while the prompt was open closes normally.
                    if (UpdateManager.Instance.isClose)
                    {
                        base.OnClosing(e);
                        return;
                    }

                    PatchDownloadManager.Instance.FileDown.Cancel();
                    UpdateManager.Instance.DoShutdown(0);
                }
                else
                {
                    if (UpdateManager.Instance.isClose)
                    {
                        base.OnClosing(e);
                        return;
                    }

                    e.Cancel = true;
                    // The update may have completed while the prompt was open, so the download is
                    // resumed only if it has not.
                    if(!PatchDownloadManager.Instance.m_updateComplete)
                    {
                        PatchDownloadManager.Instance.FileDown.Resume();
                    }
                    ResumeAnimation();
                }
            }
        }

    }
}
