/*
 * Ties a LIFO task queue built on ExLIFOTaskQueue to the WPF application's shutdown. The main
 * window's Closed event and the application's Exit event both call ExitAndClear. ExitAndClear
 * first unsubscribes both handlers, using the same InvokeOnCheck call that subscribed them, and
 * then clears the tasks. As a result, whichever event comes first clears the queue, and the other
 * event no longer reaches this instance.
 */
using System;
using System.Collections.Concurrent;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Threading;
using Prilarix.Common;

namespace Prilarix.Control
{
    /// <summary>
    /// 支持wpf主窗口关闭自动退出LIFO队列
    /// </summary>
    public class LIFOTaskQueueAutoQuit : Prilarix.ExControl.Models.ExLIFOTaskQueue
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public LIFOTaskQueueAutoQuit(Action<TaskQueueState> aDefaultTaskFun = null) : base(aDefaultTaskFun)
        {
            // Without Application.Current nothing is hooked, and clearing depends on an explicit
            // ExitAndClear call.
            if (null != Application.Current)
            {
                InvokeHelper.InvokeOnCheck(Application.Current, () =>
                {
                    if (null != Application.Current.MainWindow)
                    {
                        Application.Current.MainWindow.Closed += MainWindow_Closed;
                    }
                    Application.Current.Exit += Current_Exit;
                }, "", 0);
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        void Current_Exit(object sender, ExitEventArgs e)
        {
            try
            {
                ExitAndClear();
            }
            catch (Exception ex)
            {
                Logging.LogHolder.Control.Error("关闭ExitAndClear异常", ex);
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        void MainWindow_Closed(object sender, EventArgs e)
        {
            try
            {
                ExitAndClear();
            }
            catch (Exception ex)
            {
                Logging.LogHolder.Control.Error("关闭ExitAndClear异常", ex);
            }
        }
        /// <summary>
        /// 退出并清空
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ExitAndClear()
        {
            try
            {
                // Handlers are removed only while Application.Current exists, but ClearTask still
                // runs when it does not.
                if (null != Application.Current)
                {
                    InvokeHelper.InvokeOnCheck(Application.Current, () =>
                    {
                        // The handler is removed from whichever window is the main window now,
                        // which may not be the one hooked at construction. Removing a handler that
                        // was never added does nothing.
                        if (null != Application.Current.MainWindow)
                        {
                            Application.Current.MainWindow.Closed -= MainWindow_Closed;
                        }
                        Application.Current.Exit -= Current_Exit;
                    }, "", 0);
                }
                // Clearing comes after unsubscribing inside the same try, so an exception from the
                // unsubscribe step skips ClearTask and is only logged.
                ClearTask();
            }
            catch (Exception ex)
            {
                Logging.LogHolder.Control.Error("关闭ClearTask", ex);
            }
        }
    }
}
