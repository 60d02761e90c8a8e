/*
 * Builds click and display tracking events, each with a composed page number, and sends them
 * through EventSyn. Before sending, each event goes through Add, which shows its details in a
 * message box on machines marked as test machines. A "testpc" file in the application base
 * directory marks a test machine. That file is read once, on the first Add, and the result is
 * cached in two static flags shared by all calls. Click runs on the caller's thread, while Show
 * always queues its work on the thread pool. Every path logs exceptions and swallows them rather
 * than throwing.
 */
using Prilarix.Common;
using QuaveNor;
using System;
using System.IO;
using System.Threading;
using System.Windows;
using EventName = QuaveNor.Ellanix.V4.Track.EventName;

namespace Prilarix.Editor.SogouSEM
{
    public class TrackingManager
    {
        /// <summary>
        /// Stays null until the first Add call, then holds whether the testpc file existed.
        /// </summary>
        private static bool? isSpecialClient = null;

        /// <summary>
        /// Becomes true only when the first line of testpc parses to 1; otherwise it stays null and
        /// is treated as false.
        /// </summary>
        private static bool? isDebug = null;

        private static void Add(QuaveNor.Ellanix.V4.Track.Event.Model e)
        {
            try
            {
                if (!TrackingManager.isSpecialClient.HasValue)
                {
                    string path = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "testpc");
                    if (File.Exists(path))
                    {
                        TrackingManager.isSpecialClient = new bool?(true);

                        string[] lines = System.IO.File.ReadAllLines(path);
                        // The break ends the loop after the first line, whatever it holds. An
                        // empty file leaves isDebug null.
                        foreach (var line in lines)
                        {
                            if (Prilarix.Common.MyConvert.ToInt(line, 0) == 1)
                            {
                                TrackingManager.isDebug = new bool?(true);
                            }
                            break;
                        }
                    }
                    else
                    {
                        TrackingManager.isSpecialClient = new bool?(false);
                    }
                }
                if (e != null && TrackingManager.isSpecialClient.GetValueOrDefault())
                {
                    // In debug mode, display events are kept out of the popup, because Show always
                    // starts their pnum with "156".
                    if (TrackingManager.isDebug.GetValueOrDefault() && (!string.IsNullOrEmpty(e.pnum) && e.pnum.StartsWith("156")))
                    {
                        return;
                    }
                    if (Application.Current != null)
                    {
                        // Add is reached from thread pool threads, so the message box is
                        // marshalled to the UI thread. Invoke blocks the calling thread until the
                        // box is closed.
                        Application.Current.Dispatcher.Invoke(new Action(() =>
                        {
                            string message = string.Format("Add event {0}--{1}", e.en.ToString(), e.pnum);
                            if (!string.IsNullOrEmpty(e.et))
                            {
                                message += string.Format("--{0}", e.et);
                            }
                            if (!string.IsNullOrEmpty(e.ed))
                            {
                                message += string.Format("--{0}", e.ed);
                            }
                            MessageBox.Show(message);
                        }));
                    }
                }
            }
            catch (Exception ex)
            {
                SogouLog.Log.Error("", ex);
            }
        }

        /// <summary>
        /// 统计埋点
        /// </summary>
        /// <param name="aModuleID"></param>
        /// <param name="aEventID"></param>
        /// <param name="aEventTag">事件Tag，比如统计资源类埋点的资源名，其他类埋点可以不填</param>
        /// <param name="aData">一般情况不使用</param>
        internal static void Click(ETrackCode aModuleID, long aEventID, string aEventTag = "", string aData = "")
        {
            try
            {
                // The product type's integer value is used both as the event's pid and as the
                // start of its pnum.
                string platId = ((int)Prilarix.Editor.SogouSEM.AppConfig.ProductType).ToString();
                QuaveNor.Ellanix.V4.Track.Event.Model aEvent = new QuaveNor.Ellanix.V4.Track.Event.Model()
                {
                    en = EventName.Click,//Page页面 Click点击 Index控件显示 Custom自定义
                    et = aEventTag,//资源关键词或文案趋势标题词
                    ed = aData,
                    pid = platId
                };
                // The page number joins the platform id, the module padded to 3 digits and the
                // event padded to 6. For example, module 12 and event 345 give platId + "012" +
                // "000345". Longer numbers are not cut, so the pnum grows.
                aEvent.pnum = string.Format("{0}{1}{2}", platId, ((int)aModuleID).ToString("D3"), aEventID.ToString("D6"));
                TrackingManager.Add(aEvent);
				QuaveNor.Ellanix.V4.Track.EventSyn(aEvent);
            }
            catch (Exception ex)
            {
                SogouLog.Log.Error("", ex);
            }
        }

        /// <summary>
        /// Queues Click on the thread pool so the caller does not wait for Add and EventSyn.
        /// </summary>
        public static void ClickAsync(ETrackCode aModuleID, long aEventID, string aEventTag = "", string aData = "")
        {
            ThreadPool.QueueUserWorkItem(o => TrackingManager.Click(aModuleID, aEventID, aEventTag, aData));
        }

        /// <summary>
        /// 展示埋点
        /// </summary>
        /// <param name="aModuleID"></param>
        /// <param name="aEventID"></param>
        /// <param name="aEventTag">事件Tag，比如统计资源类埋点的资源名，其他类埋点可以不填</param>
        /// <param name="aData">一般情况不使用</param>
        internal static void Show(ETrackCode aModuleID, long aEventID, string aEventTag = "", string aData = "")
        {
            // The try block sits inside the queued lambda, because an exception there would never
            // reach a handler around the call to QueueUserWorkItem.
            ThreadPool.QueueUserWorkItem(o =>
            {
                try
                {
                    // Display events use the fixed prefix "156" for pid and pnum instead of the
                    // product type. Add's debug filter relies on that prefix.
                    string str1 = "156";
                    string str2 = ((int)aModuleID).ToString("D3");
                    string str3 = aEventID.ToString("D6");
                    QuaveNor.Ellanix.V4.Track.Event.Model aEvent = new QuaveNor.Ellanix.V4.Track.Event.Model()
                    {
                        en = EventName.Index,//Page页面 Click点击 Index控件显示 Custom自定义
                        et = aEventTag,//资源关键词或文案趋势标题词
                        ed = aData,
                        pid = str1
                    };
                    aEvent.pnum = string.Format("{0}{1}{2}", str1, str2, str3);
                    TrackingManager.Add(aEvent);
				    QuaveNor.Ellanix.V4.Track.EventSyn(aEvent);
                }
                catch (Exception ex)
                {
                    SogouLog.Log.Error("", ex);
                }
            });
        }

        public static void ShowAsync(ETrackCode aModuleID, long aEventID, string aEventTag = "", string aData = "")
        {
            // Show queues its own work again, so this call takes two thread pool hops before
            // anything is sent.
            ThreadPool.QueueUserWorkItem(o => TrackingManager.Show(aModuleID, aEventID, aEventTag, aData));
        }
    }
}
