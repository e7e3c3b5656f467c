/*
 * Provides a one-shot timer on the creating thread's dispatcher. Timeout starts it, and the first
 * tick stops it, unhooks the handler, runs the callback and drops the reference, so the callback
 * runs at most once.
 */
using System;
using System.Windows.Threading;

namespace WPFControls.Helpers
{
    public class DispatcherTimeout : DispatcherTimer
    {
        protected DispatcherTimeout() { }

        public Action Callback { get; set; }

        public static DispatcherTimeout Timeout(
            TimeSpan duration, Action callback)
        {
            var timeout = new DispatcherTimeout
            { Interval = duration, Callback = callback };
            timeout.Tick += timeout.HandleTick;
            timeout.Start();
            return timeout;
        }

        private void HandleTick(object sender, EventArgs e)
        {
            Stop();
            Tick -= HandleTick;
            Callback?.Invoke();
            Callback = null;
        }
    }
}
