/*
 * Builds click and show tracking events for modules and sends them with QuaveNor.Track.EventSyn on
 * thread-pool threads. Before each send, ShowTestPrompt checks once for a marker file in the
 * application's base directory. When the file exists, every event is shown in a message box,
 * except those skipped by the test-id rule. The result of that check is kept in static fields for
 * the rest of the process, so adding or removing the file takes effect only after a restart.
 * Errors are logged and never reach callers.
 */
using log4net;
using System;
using System.IO;
using System.Windows;
using static QuaveNor.Track;

namespace Prilarix.Baidu.Feed
{
    /// <summary>
    /// 软件埋点数据管理
    /// </summary>
    public class TrackingManager
    {
        /// <summary>
        /// Event tag of the "show file" click (013 CustomProgress, its error-file button).
        /// </summary>
        internal const string ActionVal_Click_ShowFile = "查看文件";

        /// <summary>
        /// 是否需要测试环境
        /// </summary>
        static bool? filedataTest = null;
        /// <summary>
        /// Set true when the marker file's first line converts to 1, and stays null otherwise.
        /// </summary>
        static bool? istestid = null;


        static void ShowTestPrompt(SoftEvent aEvent)
        {
            try
            {
                // The file is read only on the first event. Later calls reuse the two cached
                // flags.
                if (!filedataTest.HasValue)
                {
                    string filepath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, Properties.Resources.testenv);
                    if (File.Exists(filepath))
                    {
                        filedataTest = true;
                        var lines = File.ReadAllLines(filepath);
                        foreach (var str in lines)
                        {
                            // Only the first line is examined, because the loop breaks after one
                            // pass. An empty file leaves istestid null, so nothing is exempt from
                            // the prompt.
                            if (Prilarix.Common.MyConvert.ToInt(str, 0) == 1)
                            {
                                istestid = true;
                            }
                            break;
                        }
                    }
                    else
                    {
                        filedataTest = false;
                    }
                }
                if (aEvent != null && filedataTest == true)
                {
                    // When the first-line flag is set, events whose pnum begins with the test
                    // prefix resource are sent without a prompt.
                    if (istestid == true && !string.IsNullOrEmpty(aEvent.pnum) && aEvent.pnum.StartsWith(Properties.Resources.testpnumPrefix))
                    {
                        return;
                    }
                    if (Application.Current != null)
                    {
                        // Invoke is synchronous. The pool thread waits here until the user closes
                        // the modal box, and only then does the caller send the event.
                        Application.Current.Dispatcher.Invoke(() =>
                        {
                            //执行UI操作的方法
                            string msg = "";
                            msg = string.Format(Properties.Resources.DataRecorded, aEvent.en.ToString(), aEvent.pnum);
                            if (!string.IsNullOrEmpty(aEvent.et))
                            {
                                msg += string.Format(Properties.Resources.Eventtag, aEvent.et);
                            }
                            if (!string.IsNullOrEmpty(aEvent.ed))
                            {
                                // The event data is appended with the same Eventtag format used
                                // for the tag.
                                msg += string.Format(Properties.Resources.Eventtag, aEvent.ed);
                            }
                            //提示
                            MessageBox.Show(msg);
                        });
                    }
                }
            }
            catch (Exception ex)
            {
                Prilarix.Baidu.Feed.LogHelper.Log.Error(Properties.Resources.Failedtoeventprompt, ex);
            }
        }

        /// <summary>
        /// 软件埋点事件
        /// </summary>
        /// <param name="aModuleID"></param>
        /// <param name="aEventID"></param>
        /// <param name="aEventTag"></param>
        internal static void TrackClick(ETrackCode aModuleID, long aEventID, string aEventTag = "", string aData = "")
        {
            try
            {
                // The product is identified by its enum's integer value written as a string.
                string aProductType = ((int)AppConfig.ProductType).ToString();
                SoftEvent aEvent = new SoftEvent()
                {
                    en = EventName.app_module_event,
                    et = aEventTag,
                    ed = aData,
                    pid = aProductType
                };
                // The module and event ids use the D2 resource as their numeric format string, and
                // the pnum_Product_Module_event format joins them with the product id.
                aEvent.pnum = string.Format(Properties.Resources.pnum_Product_Module_event, aProductType, ((int)aModuleID).ToString(Properties.Resources.D2), aEventID.ToString(Properties.Resources.D2));
                ShowTestPrompt(aEvent);
                // Sending happens after the prompt, so in test mode an event leaves only after its
                // message box is closed.
                QuaveNor.Track.EventSyn(aEvent);
            }
            catch (Exception ex)
            {
                Prilarix.Baidu.Feed.LogHelper.Log.Error(Properties.Resources.TrackingEvent, ex);
            }
        }

        /// <summary>
        /// 点击事件，点击模块，上线下统计数据。
        /// </summary>
        /// <param name="aModuleID">模块类型</param>
        /// <param name="aEventID">模块中的事件id</param>
        public static void ClickAsync(ETrackCode aModuleID, long aEventID, string aEventTag = "", string aData = "")
        {
            // The caller returns at once, and the event is built and sent on a pool thread.
            System.Threading.ThreadPool.QueueUserWorkItem((o) => { TrackClick(aModuleID, aEventID, aEventTag, aData); });
        }

        internal static void TrackShow(ETrackCode aModuleID, long aEventID, string aEventTag = "", string aData = "")
        {
            // TrackShow queues its own work item, so ShowAsync's call reaches the work through a
            // second pool hop.
            System.Threading.ThreadPool.QueueUserWorkItem((o) =>
            {
                try
                {
                    string aProductType = ((int)AppConfig.ProductType).ToString();
                    SoftEvent aEvent = new SoftEvent()
                    {
                        en = EventName.app_module_show,
                        et = aEventTag,
                        ed = aData,
                        pid = aProductType
                    };
                    aEvent.pnum = string.Format(Properties.Resources.pnum_Product_Module_event, aProductType, ((int)aModuleID).ToString(Properties.Resources.D2), aEventID.ToString(Properties.Resources.D2));
                    ShowTestPrompt(aEvent);
                    QuaveNor.Track.EventSyn(aEvent);
                }
                catch (Exception ex)
                {
                    Prilarix.Baidu.Feed.LogHelper.Log.Error(Properties.Resources.TrackingEventFont, ex);
                }
            });
        }

        /// <summary>
        /// 页面、模块、异常窗口打开，上线线下统计数据
        /// </summary>
        /// <param name="aModuleID">模块、页面、窗口编码</param>
        /// <param name="aEventID">事件类型</param>
        public static void ShowAsync(ETrackCode aModuleID, long aEventID, string aEventTag = "", string aData = "")
        {
            // Like ClickAsync, this never blocks the caller. Any exception raised inside the
            // queued work is logged in TrackShow.
            System.Threading.ThreadPool.QueueUserWorkItem((o) => { TrackShow(aModuleID, aEventID, aEventTag, aData); });
        }

    }
}
