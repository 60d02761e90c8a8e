/*
 * Ties a FIFO task queue to the WPF application's shutdown. The constructor subscribes to the main
 * window's Closed event and the application's Exit event, and both handlers empty the queue
 * through ExitAndClear. Neither handler is ever removed, so when both events fire, ClearTask runs
 * once for each.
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
    /// 支持wpf主窗口关闭自动退出FIFO队列
    /// </summary>
    public class FIFOTaskQueueAutoQuit : FIFOTaskQueue
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public FIFOTaskQueueAutoQuit(Action<TaskQueueState> aDefaultTaskFun = null) : base(aDefaultTaskFun)
        {
            // Outside a WPF application there is no Application.Current, so no event is hooked and
            // the queue is cleared only by calling ExitAndClear directly.
            if (null != Application.Current)
            {
                InvokeHelper.InvokeOnCheck(Application.Current, () =>
                {
                    // If the queue is created before a main window exists, only the Exit event is
                    // hooked.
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
            // Exceptions are logged instead of rethrown, so a failure here does not escape the
            // shutdown event.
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
                ClearTask();
            }
            catch (Exception ex)
            {
                Logging.LogHolder.Control.Error("关闭ClearTask", ex);
            }
        }
    }
}
