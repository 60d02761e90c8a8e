/*
 * Builds click and show tracking events, optionally shows each one in a message box and sends it
 * through Track.EventSyn, with every entry point able to run off the calling thread. Whether the
 * box appears is read once from TrackingManager.txt in the application folder and then kept in two
 * static flags for the rest of the process. Errors are logged through AppLogger and never thrown
 * back to callers.
 */
using Diagnostics;
using Prilarix.Common;
using Prilarix.Data.V3;
using Prilarix.HuiChuan.Helper;
using QuaveNor.BelnoDex;
using QuaveNor.Ellanix;
using log4net;
using System;
using System.IO;
using System.Windows;
using static QuaveNor.Track;
using Track = QuaveNor.Track;
using File = System.IO.File;

namespace Prilarix.HuiChuan.Common
{
    public partial class TrackingManager
    {
        /// <summary>
        /// Null means the file has not been checked yet, true means it existed on the first check,
        /// false means it did not; the file is not read again after that check.
        /// </summary>
        private static bool? isReadFirst = null;
        /// <summary>
        /// Set to true only when the file's first line converts to 1; otherwise it stays null.
        /// </summary>
        private static bool? isdebug = null;
        private static void Response(SoftEvent aEvent)
        {
            try
            {
                if (isReadFirst == null)
                {
                    var filename = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "TrackingManager.txt");
                    if (File.Exists(filename))
                    {
                        isReadFirst = true;
                        var ss = File.ReadAllLines(filename);
                        // Only the first line is examined because of the break; an empty file
                        // leaves isdebug null but still sets isReadFirst to true, so boxes are
                        // shown.
                        foreach(var item in ss)
                        {
                            if(MyConvert.ToInt(item,0) == 1)
                            {
                                isdebug = true;
                            }
                            break;
                        }
                    }
                    else
                    {
                        isReadFirst = false;
                    }
                }
                if(aEvent != null)
                {
                    if (isReadFirst == true)
                    {
                        if (isdebug == true && !string.IsNullOrEmpty(aEvent.pnum) && aEvent.pnum.StartsWith("123"))
                        {
                            return;
                        }
                        if (Application.Current != null)
                        {
                            // Invoke is synchronous, so the tracking thread waits here until the
                            // user closes the box, and the later Track.EventSyn call waits with
                            // it.
                            Application.Current.Dispatcher.Invoke(() =>
                            {
                                string s = "";
                                s = $"EName: {aEvent.en}\r\n接口号：{aEvent.pnum}";
                                if (!string.IsNullOrEmpty(aEvent.et))
                                {
                                    s += $"\r\nTag：{aEvent.et}";
                                }
                                if (!string.IsNullOrEmpty(aEvent.ed))
                                {
                                    s += $"\r\nData: {aEvent.ed}";
                                }
                                MessageBox.Show(s);
                            });
                        }
                    }
                }
            }
            catch (Exception e)
            {
                // Because this catch sits inside Response, a failure in the popup does not stop
                // the caller from sending the event.
                AppLogger.Logger.Error("TrackingManager.Response:发生异常", e);
            }
        }
        internal static void TrackClickEvent(ETrackCode aModuleID, long aEventID, string aEventTag = "", string aData = "")
        {
            try
            {
                var pid = "307";
                // For example, module 5 and event 12 give pnum "307_05_0012"; longer numbers are
                // not cut, so event 12345 gives "307_05_12345".
                var aEvent = new SoftEvent
                {
                    en = EventName.Click,
                    et = aEventTag,
                    ed = aData,
                    pid = pid,
                    pnum= $"{pid}_{ ((int)aModuleID).ToString("00") }_{aEventID.ToString("0000")}"
                };
                // The popup runs before the send, so with the file present each event reaches
                // Track.EventSyn only after its box is dismissed.
                Response(aEvent);
                Track.EventSyn(aEvent);
            }
            catch (Exception e)
            {
                // The error is only logged; when this runs from ClickAsync's pool thread, nothing
                // reaches the original caller.
                AppLogger.Logger.Error("TrackingManager.ClickSync:发生异常", e);
            }
        }
        /// <summary>
        /// 异步
        /// </summary>
        public static void ClickAsync(ETrackCode aModuleID, long aEventID, string aEventTag = "", string aData = "")
        {
            System.Threading.ThreadPool.QueueUserWorkItem(o => 
            {
                TrackClickEvent(aModuleID, aEventID, aEventTag, aData);
            });
        }
        /// <summary>
        /// The client's data log (DownloadMulti: an account queued for download): a line in the log,
        /// written off the calling thread as ClickAsync does.
        /// </summary>
        public static void LogDataAsync(Prilarix.HuiChuan.Client.Common.ELogData aLogData, long aAccountId, string aAccountName)
        {
            // The line reads as the ELogData value, then the account name with its id in brackets,
            // e.g. "X: alice(42)".
            System.Threading.ThreadPool.QueueUserWorkItem(o => AppLogger.Logger.Info($"{aLogData}: {aAccountName}({aAccountId})"));
        }
        internal static void TrackShowEvent(ETrackCode aModuleID, long aEventID, string aEventTag = "", string aData = "")
        {
            // Unlike TrackClickEvent, this method queues its own work and returns at once.
            System.Threading.ThreadPool.QueueUserWorkItem(o =>
            {
                try
                {
                    var pid = "307";
                    var aEvent = new SoftEvent
                    {
                        en = EventName.Show,
                        et = aEventTag,
                        ed = aData,
                        pid = pid,
                        pnum = $"{pid}_{ ((int)aModuleID).ToString("00") }_{aEventID.ToString("0000")}"
                    };
                    Response(aEvent);
                    Track.EventSyn(aEvent);
                }
                catch (Exception e)
                {
                    AppLogger.Logger.Error("TrackingManager.ShowSync:发生异常", e);
                }
            });
        }
        /// <summary>
        /// 异步
        /// </summary>
        public static void ShowAsync(ETrackCode aModuleID, long aEventID, string aEventTag = "", string aData = "")
        {
            // The queued job only calls TrackShowEvent, which queues a second job, so the event is
            // sent from another pool thread.
            System.Threading.ThreadPool.QueueUserWorkItem(o => 
            {
                TrackShowEvent(aModuleID, aEventID, aEventTag, aData);
            });
        }
    }
}
