/*
 * Window helpers that can be called from any thread: finding the top window, setting an owner
 * without failing on an unshown window, and showing a window while blocking the caller until it
 * closes.
 */
using System;
using System.Windows;
using System.Windows.Interop;
using System.Windows.Threading;

namespace WPFLauncher.Util
{
    public static class ControlHelper
    {
        /// <summary>
        /// 最上层的窗口: 激活的窗口, 否则最后打开的; visibleOnly时只看显示中的. 可在任意线程调用
        /// </summary>
        public static Window GetTopWindow(bool visibleOnly)
        {
            Window top = null;
            // The window list is read on the UI thread through Invoke; if no window matches, the
            // result stays null.
            Application.Current.Dispatcher.Invoke(new Action(() =>
            {
                foreach (Window window in Application.Current.Windows)
                {
                    if (visibleOnly && !window.IsVisible)
                    {
                        continue;
                    }
                    top = window;
                    if (window.IsActive)
                    {
                        break;
                    }
                }
            }));
            return top;
        }

        /// <summary>
        /// owner为null、为自己或还没显示过时不设置
        /// </summary>
        public static void SafeSetOwner(this Window window, Window owner)
        {
            // A window with no handle has never been shown, and WPF rejects such a window as
            // Owner.
            if (owner == null || owner == window || new WindowInteropHelper(owner).Handle == IntPtr.Zero)
            {
                return;
            }
            window.Owner = owner;
        }

        /// <summary>
        /// 显示窗口, 直到关闭才返回
        /// </summary>
        public static void ShowModal(this Window window)
        {
            var frame = new DispatcherFrame();
            window.Closed += (s, e) => frame.Continue = false;
            window.Show();
            // Runs a nested message loop, so the UI keeps responding while this call blocks;
            // Closed clears Continue, which ends the loop.
            Dispatcher.PushFrame(frame);
        }
    }
}
