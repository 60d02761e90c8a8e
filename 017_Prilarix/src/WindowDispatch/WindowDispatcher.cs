/*
 * Turns show and hide requests into a single ordered stream of window actions. The enqueue methods
 * wrap each request's time and kind in a QueuedRequest and add it to a shared static blocking
 * queue. A background thread, started by the static constructor, takes items one at a time and
 * skips any that are older than the last one handled. For each remaining item it runs ShowApp or
 * HideApp, and each of those marshals its window calls onto the UI dispatcher at Send priority.
 * Producers and the UI thread therefore never touch the window directly from this class.
 */
using System;
using System.Collections.Concurrent;
using Prilarix.Control;
using Prilarix.IPC;
using QueueModels;

namespace WindowDispatch
{
    class WindowDispatcher
    {
        /// <summary>
        /// Created before the worker starts, so the worker's first Take always finds a queue to
        /// block on.
        /// </summary>
        private static BlockingCollection<QueuedRequest> requestQueue;
        /// <summary>
        /// Starts at DateTime.MinValue, so the first request is never skipped. Only the worker
        /// thread reads or writes it, which means no lock is taken.
        /// </summary>
        private static DateTime lastTimestamp;
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static DateTime GetLastTimestamp()
        {
            return lastTimestamp;
        }
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static void SetLastTimestamp(DateTime a)
        {
            lastTimestamp = a;
        }
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        static WindowDispatcher()
        {
            requestQueue = new BlockingCollection<QueuedRequest>();
            try
            {
                // If starting the thread fails, the queue still accepts items, but nothing ever
                // consumes them.
                System.Threading.Thread worker = new System.Threading.Thread(ProcessQueue);
                // A background thread does not keep the process alive at shutdown, even though its
                // loop never returns.
                worker.IsBackground = true;
                worker.Start();
            }
            catch (Exception ex)
            {
                Logging.LogRegistry.TertiaryLog.Error(Strings.StringTable.oAjdP294dhP(258150), ex);
            }
        }
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static void ShowApp()
        {
            try
            {
                DoEventHelper.DoEvent();
                Dispatching.DispatcherInvoker.Invoke(null, () =>
                {
                    Prilarix.ClientShell.V3.PopupWindowManager.RaiseActivated();
                    // The native call is skipped when no main window handle is known. The WPF
                    // invalidate below still runs.
                    if (Prilarix.ClientShell.V3.Config.GetMainWindowHandle() != System.IntPtr.Zero)
                    {
                        Prilarix.ClientShell.V3.WindowNative.ShowWindow(Prilarix.ClientShell.V3.Config.GetMainWindowHandle(), 5); // SW_SHOW
                    }
                    System.Windows.Application.Current.MainWindow.InvalidateVisual();
                }, System.Windows.Threading.DispatcherPriority.Send, Strings.StringTable.oAjdP294dhP(258182), 3000);
            }
            catch (Exception ex)
            {
                Logging.LogRegistry.TertiaryLog.Error(Strings.StringTable.oAjdP294dhP(258228), ex);
            }
        }
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static void HideApp()
        {
            try
            {
                DoEventHelper.DoEvent();
                Dispatching.DispatcherInvoker.Invoke(null, () =>
                {
                    Prilarix.ClientShell.V3.PopupWindowManager.RaiseHideEvent();
                    // The popup is closed after the hide event is raised and before the native
                    // window is hidden.
                    Prilarix.ClientShell.V3.PopupWindowManager.PopupClose();
                    if (Prilarix.ClientShell.V3.Config.GetMainWindowHandle() != System.IntPtr.Zero)
                    {
                        Prilarix.ClientShell.V3.WindowNative.ShowWindow(Prilarix.ClientShell.V3.Config.GetMainWindowHandle(), 0); // SW_HIDE
                    }
                    System.Windows.Application.Current.MainWindow.InvalidateVisual();
                    Prilarix.Control.MemoryHelper.ReduceMemory();
                }, System.Windows.Threading.DispatcherPriority.Send, Strings.StringTable.oAjdP294dhP(258244), 3000);
            }
            catch (Exception ex)
            {
                Logging.LogRegistry.TertiaryLog.Error(Strings.StringTable.oAjdP294dhP(258290), ex);
            }
        }
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static void ProcessQueue()
        {
            while (true)
            {
                try
                {
                    // Blocks until a request is available, so the loop does not spin while the
                    // queue is idle.
                    var data = requestQueue.Take();
                    DateTime lastUpdateTimeValue = GetLastTimestamp();
                    // Drops requests that arrive out of order. For example, a show at 10:00:05 is
                    // handled first and sets lastTimestamp to 10:00:05. A hide stamped 10:00:03
                    // taken afterwards compares below zero and is skipped. Equal timestamps are
                    // not skipped.
                    if (DateTime.Compare(data.GetTimestamp(), lastUpdateTimeValue) < 0)
                    {
                        continue;
                    }
                    // Recorded before the action runs, so a request counts as handled even if the
                    // action fails.
                    SetLastTimestamp(data.GetTimestamp());
                    if (data.GetShowRequested())
                    {
                        ShowApp();
                    }
                    else
                    {
                        HideApp();
                    }
                    continue;
                }
                catch (Exception ex)
                {
                    // Catching here keeps one failing request from ending the loop and halting all
                    // later requests.
                    Logging.LogRegistry.TertiaryLog.Error(Strings.StringTable.oAjdP294dhP(258306), ex);
                    continue;
                }
            }
        }
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void EnqueueShowRequest(ReqShowApp a)
        {
            try
            {
                // The request is only queued here. The show itself happens later on the worker
                // thread.
                BlockingCollection<QueuedRequest> queue = requestQueue;
                QueuedRequest request = new QueuedRequest();
                request.SetShowRequested(true);
                // The sender's time, not the time of arrival, decides whether this request is
                // stale.
                request.SetTimestamp(a.T);
                queue.Add(request);
            }
            catch (Exception ex)
            {
                Logging.LogRegistry.TertiaryLog.Error(Strings.StringTable.oAjdP294dhP(258228), ex);
            }
        }
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void EnqueueHideRequest(ReqHideApp a)
        {
            try
            {
                BlockingCollection<QueuedRequest> queue = requestQueue;
                QueuedRequest request = new QueuedRequest();
                request.SetShowRequested(false);
                request.SetTimestamp(a.T);
                // If creating or adding the request throws, the error is logged and the hide
                // request is lost.
                queue.Add(request);
            }
            catch (Exception ex)
            {
                Logging.LogRegistry.TertiaryLog.Error(Strings.StringTable.oAjdP294dhP(258290), ex);
            }
        }
    }
}
