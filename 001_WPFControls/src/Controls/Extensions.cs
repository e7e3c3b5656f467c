/*
 * Adds an extension that posts a delegate asynchronously to the dispatcher owning a
 * DispatcherObject, at Background priority unless another is given, after rejecting null
 * arguments.
 */
using System;
using System.Windows.Threading;

namespace WPFControls.Controls
{
    public static class Extensions
    {
        public static void BeginInvoke(this DispatcherObject dispatcherObject, Action invokeAction, DispatcherPriority priority = DispatcherPriority.Background)
        {
            if (dispatcherObject == null) throw new ArgumentNullException(nameof(dispatcherObject));
            if (invokeAction == null) throw new ArgumentNullException(nameof(invokeAction));
            dispatcherObject.Dispatcher.BeginInvoke(priority, invokeAction);
        }
    }
}
