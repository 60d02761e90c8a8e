/*
 * Serializes popup show and hide requests through one queue drained by a single background thread.
 * RequestShowApp and RequestHideApp stamp a tracker with the request's time and enqueue it.
 * ProcessRequests drops any tracker older than the last one handled, then runs ShowPopup or
 * HidePopup. Each of these pumps a dispatcher frame and then marshals the window work onto the UI
 * dispatcher.
 */
using DispatcherHelpers;
using Dispatching;
using Prilarix.ClientShell.V3;
using Prilarix.IPC;
using Requests;
using System;
using System.Collections.Concurrent;
using System.Threading;

namespace ShellCommands
{
    internal class WindowRequestProcessor
    {
        /// <summary>
        /// Starts at DateTime.MinValue, so the first request is always handled.
        /// </summary>
        private static DateTime LastRequestTime { get; set; }

        private static BlockingCollection<WindowStateTracker> requestQueue;

        static WindowRequestProcessor()
        {
            requestQueue = new BlockingCollection<WindowStateTracker>();
            try
            {
                // Background, so this consumer thread never keeps the process alive at shutdown.
                new Thread(ProcessRequests) { IsBackground = true }.Start();
            }
            catch (Exception ex)
            {
                Log.Error("启动消息执行线程失败: ", ex);
            }
        }

        private static void ShowPopup()
        {
            try
            {
                DispatcherFrameHelper.Initialize();
                DispatcherInvoker.Invoke(null, delegate ()
                {
                    PopupWindowManager.RaiseActivated();
                    // Skips ShowWindow while the main window has no handle yet; the other steps
                    // still run.
                    if (Config.GetMainWindowHandle() != IntPtr.Zero)
                    {
                        WindowNative.ShowWindow(Config.GetMainWindowHandle(), 5);
                    }
                    System.Windows.Application.Current.MainWindow.InvalidateVisual();
                }, System.Windows.Threading.DispatcherPriority.Send, "", 3000);
            }
            catch (Exception ex)
            {
                Log.Error("显示Popup失败: ", ex);
            }
        }

        private static void HidePopup()
        {
            try
            {
                DispatcherFrameHelper.Initialize();
                DispatcherInvoker.Invoke(null, delegate ()
                {
                    // Raising hide first sets the closing flag, so PopupClose subscribers already
                    // see the popup as closing.
                    PopupWindowManager.RaiseHideEvent();
                    PopupWindowManager.PopupClose();
                    if (Config.GetMainWindowHandle() != IntPtr.Zero)
                    {
                        WindowNative.ShowWindow(Config.GetMainWindowHandle(), 0);
                    }
                    System.Windows.Application.Current.MainWindow.InvalidateVisual();
                    Helpers.ToolKit.ReleaseProcessMemory();
                }, System.Windows.Threading.DispatcherPriority.Send, "", 3000);
            }
            catch (Exception ex)
            {
                Log.Error("隐藏Popup失败: ", ex);
            }
        }

        private static void ProcessRequests()
        {
            while (true)
            {
                try
                {
                    // Take blocks until a tracker arrives, so the loop idles without spinning.
                    WindowStateTracker request = requestQueue.Take();
                    // Out-of-order requests are dropped. After a show stamped T=5 is handled, a
                    // hide stamped T=3 that arrives later is skipped. A hide with an equal stamp
                    // is still handled.
                    if (DateTime.Compare(request.LastUpdate, LastRequestTime) < 0)
                    {
                        continue;
                    }
                    LastRequestTime = request.LastUpdate;
                    if (request.IsActive)
                    {
                        ShowPopup();
                    }
                    else
                    {
                        HidePopup();
                    }
                }
                catch (Exception ex)
                {
                    // Any exception is logged and the loop continues, so one failed request does
                    // not stop the thread.
                    Log.Error("POPUP消息执行线程异常: ", ex);
                }
            }
        }


        internal static void RequestShowApp(ReqShowApp request)
        {
            try
            {
                var queue = requestQueue;
                WindowStateTracker tracker = new WindowStateTracker();
                tracker.IsActive = true;
                tracker.LastUpdate = request.T;
                // Add does not block, because the collection has no capacity bound.
                queue.Add(tracker);
            }
            catch (Exception ex)
            {
                Log.Error("显示POPUP失败: ", ex);
            }
        }

        internal static void RequestHideApp(ReqHideApp request)
        {
            try
            {
                var queue = requestQueue;
                WindowStateTracker tracker = new WindowStateTracker();
                tracker.IsActive = false;
                tracker.LastUpdate = request.T;
                queue.Add(tracker);
            }
            catch (Exception ex)
            {
                Log.Error("隐藏POPUP失败: ", ex);
            }
        }

    }
}
