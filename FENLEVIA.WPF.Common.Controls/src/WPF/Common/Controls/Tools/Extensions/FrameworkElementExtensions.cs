/*
 * Runs callbacks on an element's dispatcher thread, calling them directly when already on that
 * thread and otherwise queuing them.
 */
using System;
using System.Windows;
using System.Windows.Threading;

namespace FENLEVIA.WPF.Common.Controls.Tools.Extensions
{
    public static class FrameworkElementExtensions
    {
        public static void OnUiThread(this FrameworkElement fe, Action callback)
        {
            if (fe.Dispatcher.CheckAccess())
                callback();
            else
                fe.Dispatcher.BeginInvoke((Delegate)callback);
        }

        public static T OnUiThread<T>(this FrameworkElement fe, Func<T> callback)
        {
            if (fe.Dispatcher.CheckAccess())
                return callback();
            else
            {
                var awaitable = fe.Dispatcher.BeginInvoke((Delegate)callback);
                // Wait blocks the calling thread until the queued call ends. If the operation does
                // not complete, default(T) is returned.
                if (awaitable.Wait() == DispatcherOperationStatus.Completed)
                    return (T)awaitable.Result;
                else
                    return default;
            }
        }

        public static DispatcherOperation OnUiThreadAwaitable(this FrameworkElement fe, Action callback)
        {
            // Always queues the callback, even on the UI thread, and returns the operation so the
            // caller can await it.
            return fe.Dispatcher.BeginInvoke((Delegate)callback);
        }
    }
}
