/*
 * Runs a job on a background thread behind a modal loading window and reports how it ended.
 * Initialize(job) defers the start to the Loaded event. OnComplete then sets DialogResult on the
 * UI thread to true if the job finished or false if it threw. Show, Wait and Create differ only in
 * whether a job is attached and whether the window has any size. Show and Wait map the result and
 * the cancel flag to a CustomLoadingMessage. The static Waiting helpers poll a flag or value every
 * few milliseconds until it changes or a timeout in milliseconds runs out.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media.Animation;
using WPFLauncher.Common;
using WPFLauncher.Manager;
using WPFLauncher.Network;
using WPFLauncher.Util;

namespace WPFLauncher.View.UI
{
    /// <summary>
    /// CustomLoadingWindow.xaml 的交互逻辑
    /// </summary>
    public partial class CustomLoadingWindow : BaseWindow
    {
        public string Text {
            get { return txtMessage.Text; }
            set {
                txtMessage.Text = value;
            }
        }
        public CustomLoadingWindow()
        {
            InitializeComponent();
        }

        /// <summary>
        /// isCancel is set only by the cancel button or Esc and is read by Show and Wait. canCancel
        /// controls whether OnClosing blocks a close before any result exists.
        /// </summary>
        Action m_job;
        Action cancelEvent;
        bool isCancel;
        bool canCancel;

        public void Initialize(bool cancel, Action CancelEventHandler = null, bool receiveCloseMessage = true)
        {
            canCancel = cancel;
            // A null handler keeps any callback installed earlier, so calling Initialize again
            // with a callback adds it without losing the other settings.
            if (CancelEventHandler != null)
                cancelEvent = CancelEventHandler;
        }
        public CustomLoadingWindow(bool cancel, Action CancelEventHandler = null, bool receiveCloseMessage = true)
        {
            InitializeComponent();
            Initialize(cancel, CancelEventHandler, receiveCloseMessage);
        }
        public void Initialize(Action job)
        {
            m_job = job;
            // The job starts when the window loads, so ShowDialog is already running its message
            // loop before the work begins.
            this.Loaded += new RoutedEventHandler(CustomLoadingWindow_Loaded);
        }

        private void CustomLoadingWindow_Loaded(object sender, RoutedEventArgs e)
        {
            m_job.BeginInvoke(OnComplete, null);
        }

        /// <summary>
        /// EndInvoke rethrows any exception the job raised on the worker thread. That exception is
        /// logged here and turned into false, so a failed job closes the dialog with DialogResult
        /// false instead of crashing.
        /// </summary>
        private bool GetAsyncResult(IAsyncResult ar)
        {
            System.Runtime.Remoting.Messaging.AsyncResult r = ar as System.Runtime.Remoting.Messaging.AsyncResult;

            Action d = r == null ? null : r.AsyncDelegate as Action;
            try
            {
                if (d != null)
                    d.EndInvoke(ar);

                return true;
            }
            catch (Exception ex)
            {
                Logger.Default.Error(ex, "CustomLoadingWindow Exception");
            }
            return false;
        }

        private void OnComplete(System.IAsyncResult ar)
        {
            var result = GetAsyncResult(ar);

            this.Dispatcher.Invoke(new Action(() =>
            {
                // The IsLoaded check skips setting a result once the window is no longer loaded,
                // for example after the user has already cancelled it.
                if (this.IsLoaded)
                    DialogResult = result;
            }));
        }

        protected override void OnClosing(System.ComponentModel.CancelEventArgs e)
        {
            // While cancelling is enabled and no DialogResult has been set, ordinary close
            // requests are refused. The cancel button, Esc, LoadingSuccess and OnComplete all set
            // DialogResult first, so their closes go through.
            if (DialogResult == null && canCancel)
            {
                e.Cancel = true;
                return;
            }
        }

        public static CustomLoadingMessage Show(int ms, Action job, string mes = "", bool cancel = false, Action cancelCallback = null)
        {
            if (string.IsNullOrEmpty(mes))
            {
                mes = Singleton<ResourceManager>.Instance.Get<string>("CUSTOM_LOADING_WINDOW/EMPTY_LOADING");
            }
            CustomLoadingWindow wConfirm = new CustomLoadingWindow(cancel, null, false);
            wConfirm.SafeSetOwner(ControlHelper.GetTopWindow(true));
            // The constructor already called Initialize with a null callback. This second call
            // installs cancelCallback.
            wConfirm.Initialize(cancel, cancelCallback);
            wConfirm.Initialize(job);

            wConfirm.Text = mes;

            // A true dialog result means the job finished without throwing. USER_CANCEL means the
            // user pressed the cancel button or Esc. Anything else, such as a job that threw,
            // gives LOADING_FAILED.
            if (wConfirm.ShowDialog() == true && !wConfirm.isCancel)
            {
                return CustomLoadingMessage.LOADING_SUCCESS;
            }
            else if (wConfirm.isCancel)
            {
                return CustomLoadingMessage.USER_CANCEL;
            }
            return CustomLoadingMessage.LOADING_FAILED;
        }

        public static CustomLoadingMessage Show(Action job, string mes = "", bool cancel = false, Action cancelCallback = null)
        {
            return Show(0, job, mes, cancel,cancelCallback);
        }

        public static CustomLoadingMessage Wait(Action job, string mes = "", bool cancel = false, Action cancelCallback = null)
        {
            if (string.IsNullOrEmpty(mes))
            {
                mes = Singleton<ResourceManager>.Instance.Get<string>("CUSTOM_LOADING_WINDOW/EMPTY_LOADING");
            }
            CustomLoadingWindow wConfirm = new CustomLoadingWindow(cancel, null, false);
            wConfirm.SafeSetOwner(ControlHelper.GetTopWindow(true));
            wConfirm.Initialize(cancel, cancelCallback);
            wConfirm.Initialize(job);
            wConfirm.Text = mes;
            // A zero-size window still blocks as a modal dialog while showing nothing, so Wait
            // waits for the job without a visible loading panel.
            wConfirm.Width = 0;
            wConfirm.Height = 0;

            if (wConfirm.ShowDialog()==true && !wConfirm.isCancel)
            {
                return CustomLoadingMessage.LOADING_SUCCESS;
            }
            else if (wConfirm.isCancel)
            {
                return CustomLoadingMessage.USER_CANCEL;
            }
            return CustomLoadingMessage.LOADING_FAILED;
        }

        /// <summary>
        /// No job is attached, so nothing closes this window by itself. The caller must end it with
        /// LoadingSuccess, or the user must cancel it.
        /// </summary>
        public static CustomLoadingWindow Create(string message, bool cancel = false, Action cancelCallback = null)
        {
            if (string.IsNullOrEmpty(message))
            {
                message = Singleton<ResourceManager>.Instance.Get<string>("CUSTOM_LOADING_WINDOW/EMPTY_LOADING");
            }
            CustomLoadingWindow wConfirm = new CustomLoadingWindow(cancel, null, false);
            wConfirm.SafeSetOwner(ControlHelper.GetTopWindow(true));
            wConfirm.Initialize(cancel, cancelCallback);
            wConfirm.Text = message;
            return wConfirm;
        }

        private void CancelLoading(object sender, RoutedEventArgs e)
        {
            isCancel = true;

            if (cancelEvent != null)
                cancelEvent();
            DialogResult = false;
        }

        private void HandleEsc(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Escape)
            {
                isCancel = true;

                if (cancelEvent != null)
                    cancelEvent();
                DialogResult = false;
            }
        }

        public void LoadingSuccess()
        {
            isCancel = false;
            DialogResult = true;
        }

        public static void WaitingForResponse(ref bool waiting, long timeout)
        {
            var startAt = DateTime.Now.ToFileTimeUtc();
            // ToFileTimeUtc counts 100 ns ticks, so timeout × 10000 converts milliseconds to
            // ticks. For example, 3000 ms becomes 30,000,000 ticks, which is 3 s. The flag is read
            // through ref, so a change made by another thread is seen on the next poll.
            while(waiting && DateTime.Now.ToFileTimeUtc() < startAt + timeout * 10000)
            {
                System.Threading.Thread.Sleep(500);
                Logger.Default.Debug("WaitingForResponse");
            }
        }

        public static void WaitingForValue<T>(ref T waiting, T target, long timeout)
        {
            var startAt = DateTime.Now.ToFileTimeUtc();
            while (!EqualityComparer<T>.Default.Equals(waiting, target) && DateTime.Now.ToFileTimeUtc() < startAt + timeout * 10000)
            {
                System.Threading.Thread.Sleep(500);
                Logger.Default.Debug("WaitingForValue");
            }
        }

        public static CustomLoadingMessage  WaitingForValueWithLoading<T>(Func<T> waiting, T target, long timeout,string message)
        {
            var startAt = DateTime.Now.ToFileTimeUtc();
            // The deadline is taken before the window opens, and the polling loop runs as the
            // loading job. A timeout still completes the job normally, so this returns
            // LOADING_SUCCESS whether or not the target value was reached.
            return CustomLoadingWindow.Show(() => {
                while (!EqualityComparer<T>.Default.Equals(waiting(), target) && DateTime.Now.ToFileTimeUtc() < startAt + timeout * 10000)
                {
                    System.Threading.Thread.Sleep(500);
                    Logger.Default.Debug("WaitingForValueWithLoading");
                }
            }, message);
        }

        /// <summary>
        /// Same as WaitingForResponse but polls every 10 ms instead of 500 ms, which gives finer
        /// timing.
        /// </summary>
        public static void MinimumWaitingForResponse(ref bool waiting, long timeout)
        {
            var startAt = DateTime.Now.ToFileTimeUtc();
            while (waiting && DateTime.Now.ToFileTimeUtc() < startAt + timeout * 10000)
            {
                System.Threading.Thread.Sleep(10);
                Logger.Default.Debug("MinimumWaitingForResponse");
            }
        }
    }
}
