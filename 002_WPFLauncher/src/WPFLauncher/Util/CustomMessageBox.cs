/*
 * Static front end for CustomMessageWindow dialogs, gated by AllowShow: when it is false, every
 * method returns None or null without showing anything. Each method builds and initializes the
 * window on the UI thread through the dispatcher or ThreadManager and applies button texts and
 * callbacks. Most then show it modally and return its Result after it closes. The BgAphla variants
 * instead show it modelessly over a new AphlaBgWindow overlay and return the window at once. The
 * countdown overload keeps its window, timer, remaining seconds and base text in static fields,
 * which StartCountDown updates each second until it closes the dialog with OK.
 */
using System;
using System.Timers;
using System.Windows;
using WPFLauncher.Common;
using WPFLauncher.Manager;
using WPFLauncher.View.Common;
using WPFLauncher.View.UI;
using MessageBoxButton = WPFLauncher.View.UI.MessageBoxButton;

namespace WPFLauncher.Util
{
    public static class CustomMessageBox
    {

        /// <summary>
        /// Window of the most recent countdown-capable Show call; StartCountDown updates and closes
        /// it.
        /// </summary>
        public static CustomMessageWindow m_msg;

        public static Boolean AllowShow = true;//控制是否允许显示弹出窗口


        private static System.Timers.Timer m_countDownTimer;        
        private static int m_duration;
        private static string m_baseText;
        /// <summary>
        /// Dispatcher.Invoke is synchronous and ShowDialog blocks until the dialog closes, so msg
        /// is assigned and its Result is final when returned. The message is logged only after the
        /// dialog closes.
        /// </summary>
        public static MessageBoxResult Show(Window owner, string messageBoxText, string caption = "", Action action = null)
        {
            // Checked before touching the dispatcher, so a suppressed call returns None with no
            // window and no log entry.
            if (AllowShow == false)
                return MessageBoxResult.None;
            CustomMessageWindow msg = null;
            Application.Current.Dispatcher.Invoke(new Action(() =>
            {
                msg = new CustomMessageWindow();
                msg.Initialize(owner, messageBoxText, caption, MessageBoxButton.OK, "", MessageBoxResult.OK);
                // 修改OK按钮回调
                msg.SetOkBtnAction(action);
                msg.ShowDialog();
            }));

            Logger.Default.Debug(messageBoxText);
            return msg.Result;
        }


        public static MessageBoxResult Show(Window owner, string messageBoxText, string caption,
            MessageBoxButton button, string icon = "")
        {
            if (AllowShow == false)
                return MessageBoxResult.None;
            CustomMessageWindow msg = null;
            Application.Current.Dispatcher.Invoke(new Action(() =>
            {
                msg = new CustomMessageWindow();
                msg.Initialize(owner, messageBoxText, caption, button, icon, MessageBoxResult.OK);
                msg.ShowDialog();
            }));
            return msg.Result;
        }

        public static MessageBoxResult ShowOK(Window owner, string messageBoxText, string caption, string okButtonText,
            string icon = "")
        {
            if (AllowShow == false)
                return MessageBoxResult.None;
            CustomMessageWindow msg = null;
            Application.Current.Dispatcher.Invoke(new Action(() =>
            {
                msg = new CustomMessageWindow();
                msg.Initialize(owner, messageBoxText, caption, MessageBoxButton.OK, icon, MessageBoxResult.OK);
                // 修改OK按钮文字
                msg.SetDefaultButtonText(okButtonText);
                msg.ShowDialog();
            }));

            return msg.Result;
        }

        public static MessageBoxResult ShowOKCancel(
            Window owner, string messageBoxText, string caption, string okButtonText = "", 
            string cancelButtonText = "", string icon = "")
        {
            if (AllowShow == false)
                return MessageBoxResult.None;
            CustomMessageWindow msg = null;
            Application.Current.Dispatcher.Invoke(new Action(() =>
            {
                msg = new CustomMessageWindow();
                msg.Initialize(owner, messageBoxText, caption, MessageBoxButton.OKCancel, icon, MessageBoxResult.OK);
                // 修改OK按钮文字
                if (string.IsNullOrEmpty(okButtonText))
                {
                    // A null or empty button text falls back to the localized strings under these
                    // resource keys.
                    okButtonText = Singleton<ResourceManager>.Instance.GetString("NORMAL/CONFIRM");
                }
                msg.SetDefaultButtonText(okButtonText);
                if (string.IsNullOrEmpty(cancelButtonText))
                {
                    cancelButtonText = Singleton<ResourceManager>.Instance.GetString("NORMAL/CANCLE");
                }
                msg.SetCancelButtonText(cancelButtonText);
                msg.ShowDialog();
            }));

            return msg.Result;
        }

        public static CustomMessageWindow ShowOKCancelBgAphla(
            Window owner, string messageBoxText, string caption,  Action okBtnAction = null,  Action cancelBtnAction = null, string okButtonText = "",
            string cancelButtonText = "", string icon = "")
        {
            if (AllowShow == false)
                return null;
            CustomMessageWindow msg = null;
            Application.Current.Dispatcher.Invoke(new Action(() =>
            {
                // The overlay replaces owner, so the dialog is owned by the overlay, and the
                // Closed handler below closes the overlay rather than the caller's window.
                owner = new AphlaBgWindow(owner);
                owner.Show();
                msg = new CustomMessageWindow();
                msg.Initialize(owner, messageBoxText, caption, MessageBoxButton.OKCancel, icon, MessageBoxResult.OK);
                // 修改OK按钮文字
                if (string.IsNullOrEmpty(okButtonText))
                {
                    okButtonText = Singleton<ResourceManager>.Instance.GetString("NORMAL/CONFIRM");
                }
                msg.SetDefaultButtonText(okButtonText);
                if (string.IsNullOrEmpty(cancelButtonText))
                {
                    cancelButtonText = Singleton<ResourceManager>.Instance.GetString("NORMAL/CANCLE");
                }
                msg.SetCancelButtonText(cancelButtonText);
                msg.SetOkBtnAction(okBtnAction);
                msg.SetCancleBtnAction(cancelBtnAction);
                // 关闭弹窗与透明窗同时关闭
                msg.Closed += (s, e) =>
                {
                    owner.Close();//弹窗关闭，透明窗也关闭
                };
                // Shown modelessly, so the method returns the open window right away; button
                // choices reach the caller only through okBtnAction and cancelBtnAction.
                msg.Show();
            }));

            return msg;
        }

        public static CustomMessageWindow ShowOKBgAphla(
            Window owner, string messageBoxText, string caption, Action yesBtnAction = null, Action noBtnAction = null, string okButtonText = "",
            string icon = "")
        {
            if (AllowShow == false)
                return null;
            CustomMessageWindow msg = null;
            Application.Current.Dispatcher.Invoke(new Action(() =>
            {
                owner = new AphlaBgWindow(owner);
                owner.Show();
                msg = new CustomMessageWindow();
                msg.Initialize(owner, messageBoxText, caption, MessageBoxButton.OK, icon, MessageBoxResult.OK);
                // 修改OK按钮文字
                if (string.IsNullOrEmpty(okButtonText))
                {
                    okButtonText = Singleton<ResourceManager>.Instance.GetString("NORMAL/CONFIRM");
                }
                msg.SetDefaultButtonText(okButtonText);
                msg.SetOkBtnAction(yesBtnAction);
                msg.SetCancleBtnAction(noBtnAction);
                // 关闭弹窗与透明窗同时关闭
                msg.Closed += (s, e) =>
                {
                    owner.Close();//弹窗关闭，透明窗也关闭
                };
                msg.Show();
            }));

            return msg;
        }

        /// <summary>
        /// Maps an OK/Cancel result onto Yes/No: OK becomes Yes, and anything else, including None
        /// or Cancel, becomes No.
        /// </summary>
        private static MessageBoxResult ConvertMessageBoxResult(MessageBoxResult src)
        {
            if (MessageBoxResult.OK == src)
            {
                return MessageBoxResult.Yes;
            }
            return MessageBoxResult.No;
        }



        public static MessageBoxResult ShowYesNo(Window owner, string messageBoxText, string caption, string okButtonText, string cancelButtonText, string icon = "")
        {
            if (AllowShow == false)
                return MessageBoxResult.None;
            // The early return above keeps a blocked call at None, since converting ShowOKCancel's
            // None would give No.
            return ConvertMessageBoxResult(ShowOKCancel(owner, messageBoxText, caption, okButtonText, cancelButtonText, icon));
        }

        /// <summary>
        /// duration is in seconds; the default of -1 shows a plain modal dialog with no countdown.
        /// </summary>
        public static MessageBoxResult Show(Window owner, string messageBoxText, string caption,
            MessageBoxButton button, int duration = -1, string icon = "")
        {
            if (AllowShow == false)
                return MessageBoxResult.None;
            Singleton<ThreadManager>.Instance.CallInMainThreadSync(() =>
            {
                m_msg = new CustomMessageWindow();
                m_msg.Initialize(owner, messageBoxText, caption, button, icon, MessageBoxResult.OK);
              
                m_duration = duration;
                m_baseText = messageBoxText;
                if (m_duration != -1)
                {
                    // Shows the starting count after the text, e.g. a duration of 3 gives
                    // "text(3s)".
                    m_msg.Message.Text = m_baseText + string.Format("({0}s)", m_duration);
                    m_countDownTimer = new System.Timers.Timer();
                    
                    // System.Timers.Timer raises Elapsed on a thread-pool thread, which is why
                    // StartCountDown marshals its work to the main thread.
                    m_countDownTimer.Elapsed += new ElapsedEventHandler(StartCountDown);
                    
                    // One tick per second, matching the seconds shown in the text.
                    m_countDownTimer.Interval = 1000;
                    
                    m_countDownTimer.Start();
                }

                m_msg.ShowDialog();
                // 倒计时结束前关掉弹窗时, 停掉它的计时器, 免得它去动下一个弹窗
                if (m_duration != -1)
                {
                    m_countDownTimer.Dispose();
                }
            });
            // A countdown that runs out sets Result to OK, so a timed-out dialog returns OK.
            return m_msg.Result;
        }

        /// <summary>
        /// Timer tick handler. For a duration of 3, the text reads (2s) after one second and (1s)
        /// after two. On the third tick m_duration reaches 0, so the dialog closes with Result OK
        /// and the timer stops.
        /// </summary>
        public static void StartCountDown(object sender, ElapsedEventArgs e)
        {
            Singleton<ThreadManager>.Instance.CallInMainThreadSync(() =>
            {
                m_duration--;
                if (m_duration > 0)
                {
                    m_msg.Message.Text = m_baseText + string.Format("({0}s)", m_duration);
                }
                else
                {
                    m_msg.Result = MessageBoxResult.OK;
                    m_msg.Close();
                    m_countDownTimer.Stop();
                }
            });

        }


        /// <summary>
        /// Owner-less shortcuts that forward null as the owner window to the overloads above.
        /// </summary>
        public static MessageBoxResult Show(string messageBoxText, string caption = "")
        {
            return Show(null, messageBoxText, caption);
        }
        
        public static MessageBoxResult Show(string messageBoxText, string caption, MessageBoxButton button, string icon = "")
        {
            return Show(null, messageBoxText, caption, button, icon);
        }
        public static MessageBoxResult ShowOK(string messageBoxText, string caption, string okButtonText, string icon = "")
        {
            return ShowOK(null, messageBoxText, caption, okButtonText, icon);
        }
        public static MessageBoxResult ShowOKCancel(string messageBoxText, string caption, string okButtonText, string cancelButtonText, string icon = "")
        {
            return ShowOKCancel(null, messageBoxText, caption, okButtonText, cancelButtonText, icon);
        }
        public static MessageBoxResult ShowYesNo(string messageBoxText, string caption, string okButtonText, string cancelButtonText, string icon = "")
        {
            return ShowYesNo(null, messageBoxText, caption, okButtonText, cancelButtonText, icon);
        }
    }
}
