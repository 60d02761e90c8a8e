/*
 * Sends usage-tracking events of kind Query or Show through QuaveNor.Ellanix.V4.Track.EventSyn.
 * ClickAsync and ShowAsync queue work on the thread pool. ReportClick builds and sends on the
 * calling thread, while ReportShow queues again itself, so ShowAsync reaches the sender after two
 * hops. Before sending, each event passes through ShowDebugEvent, which shows it in a message box
 * on the UI thread when a flag file exists in the application folder.
 */
using System;
using System.IO;
using System.Text;
using System.Threading;
using System.Windows;
using System.Windows.Interop;
using System.Windows.Threading;

using Prilarix.Common;
using Logging;


namespace Prilarix.QianChuan
{
    public class TrackingManager
    {
        /// <summary>
        /// Null until the first ShowDebugEvent call, then true or false by whether the flag file
        /// exists; the file is not checked again afterwards.
        /// </summary>
        private static bool? _bSendTrack;

        /// <summary>
        /// Set true only when the flag file's first line converts to 1; it then hides events whose
        /// pnum starts with a given prefix.
        /// </summary>
        private static bool? _bDetailTrack;

        private static void ShowDebugEvent(QuaveNor.Ellanix.V4.Track.Event.Model aEvent)
        {
            try
            {
                // Not locked: events from several pool threads at once may each read the file, but
                // they set the same values.
                if (_bSendTrack == null)
                {
                    var lFile = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, StringTable.StringTable.GetString(28));
                    if (File.Exists(lFile))
                    {
                        _bSendTrack = true;
                        var lLines = File.ReadAllLines(lFile);
                        // Only the first line is read, because the break runs after it whatever
                        // its value. An empty file enables the message box but leaves detail mode
                        // off.
                        foreach (var lLine in lLines)
                        {
                            if (lLine.ToInt() == 1)
                            {
                                _bDetailTrack = true;
                            }
                            break;
                        }
                    }
                    else
                    {
                        _bSendTrack = false;
                    }
                }
                if (aEvent != null && _bSendTrack == true)
                {
                    if (_bDetailTrack == true)
                    {
                        // In detail mode, events whose pnum starts with the string-table prefix
                        // are not shown, but the caller still sends them.
                        if (!string.IsNullOrEmpty(aEvent.pnum) && aEvent.pnum.StartsWith(StringTable.StringTable.GetString(66)))
                            return;
                    }
                    // Dispatcher.Invoke blocks the tracking thread until the message box is
                    // closed, which delays the send. With no Application, nothing is shown.
                    Application.Current?.Dispatcher.Invoke(() =>
                    {
                        string Test = "";
                        // The text starts with the event name and pnum. The tag and data are
                        // added, each with the same format, only when they are not empty.
                        Test = string.Format(StringTable.StringTable.GetString(3950), aEvent.en.ToString(), aEvent.pnum);
                        if (!string.IsNullOrEmpty(aEvent.et))
                        {
                            Test += string.Format(StringTable.StringTable.GetString(3968), aEvent.et);
                        }
                        if (!string.IsNullOrEmpty(aEvent.ed))
                        {
                            Test += string.Format(StringTable.StringTable.GetString(3968), aEvent.ed);
                        }
                        MessageBox.Show(Test);
                    });
                }
            }
            catch (Exception ex)
            {
                // Errors here are logged and swallowed, so the caller still sends the event.
                LogHolder.Log.Error(StringTable.StringTable.GetString(82), ex);
            }
        }

        /// <summary>
        /// 向跟踪平台发送Query请求
        /// </summary>
        /// <param name="aModuleID">跟踪时的模块ID,见ETrackCode定义</param>
        /// <param name="aEventID">事件ID,见ETrackCode定义</param>
        /// <param name="aEventTag">事件名称</param>
        /// <param name="aData">联系内容</param>
        internal static void ReportClick(ETrackCode aModuleID, Int64 aEventID, string aEventTag = "", string aData = "")
        {
            try
            {
                // The product id is the integer value of AppConfig.ProductType written as decimal
                // text.
                string productId = ((int)AppConfig.ProductType).ToString();
                QuaveNor.Ellanix.V4.Track.Event.Model lEvent = new QuaveNor.Ellanix.V4.Track.Event.Model
                {
                    en = QuaveNor.Ellanix.V4.Track.EventName.Query,
                    et = aEventTag,
                    ed = aData,
                    pid = productId.ToString()
                };
                // pnum joins the product id, module id and event id; module and event ids are each
                // formatted with their own format string from the string table.
                lEvent.pnum = string.Format(StringTable.StringTable.GetString(136), productId, ((int)aModuleID).ToString(StringTable.StringTable.GetString(158)), aEventID.ToString(StringTable.StringTable.GetString(174)));

                ShowDebugEvent(lEvent);
                // Sent synchronously. When ReportClick is called directly rather than through
                // ClickAsync, the caller waits for the send and for any debug message box.
                QuaveNor.Ellanix.V4.Track.EventSyn(lEvent);
            }
            catch (Exception ex)
            {
                LogHolder.Log.Error(StringTable.StringTable.GetString(196), ex);
            }
        }

        /// <summary>
        /// 异步点击
        /// </summary>
        /// <param name="aModuleID"></param>
        /// <param name="aEventID"></param>
        /// <param name="aEventTag"></param>
        /// <param name="aData"></param>
        public static void ClickAsync(ETrackCode aModuleID, Int64 aEventID, string aEventTag = "", string aData = "")
        {
            // Returns at once. The pool thread runs ReportClick, which catches and logs its own
            // errors, so nothing escapes on the pool thread.
            ThreadPool.QueueUserWorkItem(p =>
            {
                TrackingManager.ReportClick(aModuleID, aEventID, aEventTag, aData);
            });
        }

        /// <summary>
        /// 异步展示
        /// </summary>
        /// <param name="aModuleID"></param>
        /// <param name="aEventID"></param>
        /// <param name="aEventTag"></param>
        /// <param name="aData"></param>
        public static void ShowAsync(ETrackCode aModuleID, Int64 aEventID, string aEventTag = "", string aData = "")
        {
            // ReportShow queues to the pool itself, so this outer work item only schedules the
            // inner one and ends.
            ThreadPool.QueueUserWorkItem(p =>
            {
                TrackingManager.ReportShow(aModuleID, aEventID, aEventTag, aData);
            });
        }

        /// <summary>
        /// 向跟踪平台发送Show请求
        /// </summary>
        /// <param name="aModuleID">跟踪时的模块ID,见ETrackCode定义</param>
        /// <param name="aEventID">事件ID,见ETrackCode定义</param>
        /// <param name="aEventTag">事件名称</param>
        /// <param name="aData">联系内容</param>
        internal static void ReportShow(ETrackCode aModuleID, Int64 aEventID, string aEventTag = "", string aData = "")
        {
            // The work is queued even when ReportShow is called directly, so every caller returns
            // before the event is built or sent.
            ThreadPool.QueueUserWorkItem(p =>
            {
                try
                {
                    string productId = ((int)AppConfig.ProductType).ToString();
                    QuaveNor.Ellanix.V4.Track.Event.Model lEvent = new QuaveNor.Ellanix.V4.Track.Event.Model
                    {
                        en = QuaveNor.Ellanix.V4.Track.EventName.Show,
                        et = aEventTag,
                        ed = aData,
                        pid = productId.ToString()
                    };
                    lEvent.pnum = string.Format(StringTable.StringTable.GetString(136), productId, ((int)aModuleID).ToString(StringTable.StringTable.GetString(158)), aEventID.ToString(StringTable.StringTable.GetString(174)));
                    ShowDebugEvent(lEvent);
                    QuaveNor.Ellanix.V4.Track.EventSyn(lEvent);
                }
                catch (Exception ex)
                {
                    // Errors are logged from the pool thread, since the caller has already
                    // returned.
                    LogHolder.Log.Error(StringTable.StringTable.GetString(3980), ex);
                }
            });
        }
    }
}
