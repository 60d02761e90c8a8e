/*
 * Sends click and show tracking events to the SDK, each tagged with a numeric code built from the
 * product, module and event ids. Before sending, doEvent checks once for a debug.flag file beside
 * the executable. If the file is there, it shows a message box on the UI thread with the event's
 * name, code, tag and data. It can skip the popup for events whose code starts with the data-fetch
 * product number. Click sends on the calling thread, while Show, ClickAsync and ShowAsync run on
 * the thread pool. Exceptions are logged and not rethrown.
 */
using log4net;
using System;
using System.Threading;
using System.Windows;
using System.Windows.Threading;

namespace Prilarix.Editor.BaiduSEM
{
    public class TrackingManager
    {
        /// <summary>
        /// debug and debug_model stay null until the first event, then hold the flag file's result
        /// for the rest of the process.
        /// </summary>
        static bool? debug = null;

        static bool? debug_model = null;

        private static void doEvent(QuaveNor.Ellanix.V4.Track.Event.Model e)
        {
            try
            {
                if (debug == null)
                {
                    string debugfile = System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "debug.flag");

                    if (System.IO.File.Exists(debugfile))
                    {
                        debug = true;

                        // Only the first line matters, since the loop breaks after it either way.
                        // debug_model becomes true only when that line converts to 1, and an empty
                        // file leaves it null.
                        string[] lines = System.IO.File.ReadAllLines(debugfile);

                        for (int i = 0; i < lines.Length; i++)
                        {
                            int sec = Prilarix.Common.MyConvert.ToInt(lines[i], 0);

                            if (sec != 1)
                                break;

                            debug_model = true;
                            break;
                        }
                    }
                    else
                    {
                        debug = false;
                    }
                }

                if (e != null && debug == true)
                {
                    // With debug_model on, SemDataFetch-coded events return before the popup; the
                    // caller still sends them.
                    if (debug_model == true && !string.IsNullOrEmpty(e.pnum) && e.pnum.StartsWith($"{(int)Prilarix.Common.EProduct.SemDataFetch}"))
                        return;

                    if (Application.Current != null)
                    {
                        // Invoke blocks the calling pool thread until the modal message box is
                        // closed, so in debug mode each event waits for the user before EventSyn
                        // runs.
                        Application.Current.Dispatcher.Invoke(() =>
                        {
                            string content = "";

                            content = $"埋点:{e.en.ToString()}|{e.pnum}";

                            if (!string.IsNullOrEmpty(e.et))
                            {
                                content = content + $"|{e.et}";
                            }
                            if (!string.IsNullOrEmpty(e.ed))
                            {
                                content = content + $"|{e.ed}";
                            }
                            MessageBox.Show(content);
                        });
                    }
                }

            }
            catch (Exception e1)
            {
                AppLog.Log.Error($"tracking 跟踪发生异常", e1);
            }

        }

        /// <summary>
        /// 点击统计
        /// </summary>
        /// <param name="aModuleID"></param>
        /// <param name="aEventID"></param>
        /// <param name="aEventTag"></param>
        /// <param name="aData"></param>
        internal static void Click(ETrackCode aModuleID, long aEventID, string aEventTag = "", string aData = "")
        {
            try
            {
                // ProductType equals the enum value Show uses directly, so both kinds of event
                // share the same product prefix.
                string productNum = ((int)AppConfig.ProductType).ToString();

                var evt = new QuaveNor.Ellanix.V4.Track.Event.Model
                {
                    en = SDK.Ellanix.V4.Track.EventName.ClickTracking,
                    et = aEventTag,
                    ed = aData,
                    pid = productNum
                };
                // The product number comes first, then the module id padded to two digits, then
                // the event id padded to four. With product 5, module 3 and event 42 this gives
                // 5030042. Wider values are not cut, so event 12345 adds five digits.
                evt.pnum = $"{productNum}{((int)aModuleID).ToString("00")}{aEventID.ToString("0000")}";
                doEvent(evt);
                SDK.Ellanix.V4.Track.EventSyn(evt);
            }
            catch (Exception e)
            {
                AppLog.Log.Error(nameof(Click), e);
            }
        }


        /// <summary>
        /// 异步点击
        /// </summary>
        /// <param name="aModuleID"></param>
        /// <param name="aEventID"></param>
        /// <param name="aEventTag"></param>
        /// <param name="aData"></param>
        public static void ClickAsync(ETrackCode aModuleID, long aEventID, string aEventTag = "", string aData = "")
        {
            // Click runs on a pool thread and catches its own exceptions, so nothing escapes the
            // work item.
            ThreadPool.QueueUserWorkItem((o) =>
            {
                Click(aModuleID, aEventID, aEventTag, aData);
            });
        }

        /// <summary>
        /// 展示统计
        /// </summary>
        /// <param name="aModuleID"></param>
        /// <param name="aEventID"></param>
        /// <param name="aEventTag"></param>
        /// <param name="aData"></param>
        internal static void Show(ETrackCode aModuleID, long aEventID, string aEventTag = "", string aData = "")
        {
            // Show queues its work and returns before the event is built or sent.
            ThreadPool.QueueUserWorkItem((o) =>
            {
                try
                {
                    string productNum = ((int)Prilarix.Common.EProduct.百度SEM编辑器V3).ToString();

                    var evt = new QuaveNor.Ellanix.V4.Track.Event.Model
                    {
                        en = SDK.Ellanix.V4.Track.EventName.ShowTracking,
                        et = aEventTag,
                        ed = aData,
                        pid = productNum
                    };
                    evt.pnum = $"{productNum}{((int)aModuleID).ToString("00")}{aEventID.ToString("0000")}";
                    doEvent(evt);
                    SDK.Ellanix.V4.Track.EventSyn(evt);
                }
                catch (Exception einfo)
                {
                    AppLog.Log.Error($"打点统计发生异常：{nameof(Show)}", einfo);
                }
            });
        }


        /// <summary>
        /// 异步展示
        /// </summary>
        /// <param name="aModuleID"></param>
        /// <param name="aEventID"></param>
        /// <param name="aEventTag"></param>
        /// <param name="aData"></param>
        public static void ShowAsync(ETrackCode aModuleID, long aEventID, string aEventTag = "", string aData = "")
        {
            // The work item here calls Show, which queues again, so the event is built two pool
            // hops after this call.
            ThreadPool.QueueUserWorkItem((o) =>
            {
                Show(aModuleID, aEventID, aEventTag, aData);
            });
        }
    }
}
