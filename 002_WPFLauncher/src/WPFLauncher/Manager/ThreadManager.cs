/*
 * Lets other code run work on the main dispatcher, synchronously or not, and start background
 * threads. The constructor uses Application's dispatcher when there is one and the creating
 * thread's otherwise, and every later call uses that choice.
 */
using System;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Windows;
using System.Windows.Threading;
using WPFLauncher.Common;

namespace WPFLauncher.Manager
{
    public class ThreadManager : Singleton<ThreadManager>
    {
        private readonly Dispatcher m_mainDispatcher;

        /// <summary>
        /// 主线程是Application所在的线程. 没有Application时(在程序外使用, 如测试)是创建本单例的线程
        /// </summary>
        public ThreadManager()
        {
            m_mainDispatcher = GetApplicationDispatcher() ?? Dispatcher.CurrentDispatcher;
        }

        private static Dispatcher GetApplicationDispatcher()
        {
            try
            {
                return ApplicationDispatcher();
            }
            catch (Exception)
            {
                // 没有WPF的运行环境(如Mono)加载不了PresentationFramework
                return null;
            }
        }

        /// <summary>
        /// Kept out of line so that a failure to load PresentationFramework surfaces when this
        /// method is compiled, inside the try of GetApplicationDispatcher, and not when that caller
        /// is compiled.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static Dispatcher ApplicationDispatcher()
        {
            return Application.Current == null ? null : Application.Current.Dispatcher;
        }

        /// <summary>
        /// 放入主线程队列, 不等待执行
        /// </summary>
        public void CallInMainThread(Action action)
        {
            m_mainDispatcher.BeginInvoke(DispatcherPriority.Normal, action);
        }

        /// <summary>
        /// 在主线程执行, 等它执行完才返回
        /// </summary>
        public void CallInMainThreadSync(Action action)
        {
            // When called from the main thread itself, the action runs at once instead of waiting
            // in the queue.
            m_mainDispatcher.Invoke(DispatcherPriority.Normal, action);
        }

        /// <summary>
        /// 开一个后台线程执行, 不阻止进程退出
        /// </summary>
        public Thread Create(Action action)
        {
            Thread thread = new Thread(() => action());
            thread.IsBackground = true;
            thread.Start();
            return thread;
        }
    }
}
