/*
 * Builds tracking events of kind Click or Show and stamps each with the product id and a dotted
 * event code. It can display an event in a message box for local checking, then sends it through
 * Track.EventSyn. Whether to display is decided once, from a showTrackingInfo.ini file under the
 * application's Log/Cfg folder, and the result is cached in the two nullable flags. Click runs on
 * the caller's thread. ClickAsync, the ETrackCode Show and ShowAsync move the work onto the thread
 * pool; ShowAsync queues a second time because Show already does.
 */
using log4net;
using System;
using System.Windows;
using System.Windows.Interop;
using Prilarix.Common;
using static QuaveNor.Ellanix.V4.Track;
using System.IO;
using static QuaveNor.Ellanix.V4.Track.Event;
using QuaveNor.Ellanix.V4;

namespace Prilarix.TouTiao
{
    /// <summary>
    /// 打点管理
    /// </summary>
    public class TrackingManager
    {
        /// <summary>
        /// 是否显示点击埋点信息
        /// null未决断 true true false false
        /// </summary>
        private static bool? bShowClickTrack = null;
        /// <summary>
        /// 显示ED点击埋点信息
        /// null未决断 true true false false
        /// </summary>
        private static bool? bShowED_ClickTrack = null;

        /// <summary>
        /// The ini check runs only while bShowClickTrack is null, so changes to the file after the
        /// first event are ignored for the rest of the process.
        /// </summary>
        private static void Show(Track.Event.Model o)
        {
            try
            {
                if (bShowClickTrack == null)
                {
                    string sShowTrackingFile = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Log/Cfg/showTrackingInfo.ini");
                    if (File.Exists(sShowTrackingFile))
                    {
                        bShowClickTrack = true;

                        string[] arrLines = File.ReadAllLines(sShowTrackingFile);
                        // Only the first line is read, because the loop breaks after one pass. A
                        // first line of 1 sets bShowED_ClickTrack, and an empty file leaves it
                        // null, which counts as off.
                        for (int i = 0; i < arrLines.Length; i++)
                        {
                            int nValue = Prilarix.Common.MyConvert.ToInt(arrLines[i], 0);
                            if (nValue == 1)
                            {
                                bShowED_ClickTrack = true;
                            }
                            break;
                        }
                    }
                    else
                    {
                        bShowClickTrack = false;
                    }
                }

                if (o != null)
                {
                    if (bShowClickTrack == true)
                    {
                        // With the second flag on, events whose code starts with this prefix are
                        // still sent but are not displayed.
                        if (bShowED_ClickTrack == true && !string.IsNullOrEmpty(o.pnum) && o.pnum.StartsWith("2.9.10"))
                        {
                            return;
                        }
                        if (Application.Current != null)
                        {
                            // Dispatcher.Invoke waits for the modal box to close. The caller, and
                            // the EventSyn that follows Show, are held until the box is dismissed.
                            Application.Current.Dispatcher.Invoke(() =>
                            {
                                string strShowContext = "";
                                strShowContext = string.Format("事件类型{0}\r\n模块代码：\t{1}\r\n", o.en.ToString(), o.pnum);

                                if (!string.IsNullOrEmpty(o.et))
                                {
                                    strShowContext += string.Format("事件标签:\t{0}\r\n", o.et);
                                }
                                if (!string.IsNullOrEmpty(o.ed))
                                {
                                    strShowContext += string.Format("事件标签:\t{0}\r\n", o.ed);
                                }

                                MessageBox.Show(strShowContext);
                            });
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                PubGlobal.Log.Error(ex);
            }
        }

        // 事件埋点
        // aModuleID 模块名
        // aEventID  事件id
        // aEventTag 标签   作为扩展的信息
        // aData     数据   记录数据之类信息

        internal static void Click(ETrackCode aModuleID, long aEventID, string aEventTag = "", string aData = "")
        {
            try
            {
                string sPID = ((int)AppConfig.ProductType).ToString();

                Track.Event.Model mdl = new Track.Event.Model
                {
                    en = EventName.Click,
                    et = aEventTag,
                    ed = aData,
                    pid = sPID,
                };
                // Joins the product id, the module id padded to three digits and the event id
                // padded to six. For example, product 7, module 5 and event 12 give
                // "7.005.000012".
                mdl.pnum = string.Format("{0}.{1}.{2}", sPID, ((int)aModuleID).ToString("000"), aEventID.ToString("000000"));
                Show(mdl);

                QuaveNor.Ellanix.V4.Track.EventSyn(mdl);
            }
            catch (Exception ex)
            {
                PubGlobal.Log.Error(ex);
            }
        }

        /// <summary>
        /// Queues Click on the thread pool, so the caller never waits on display or sending.
        /// </summary>
        public static void ClickAsync(ETrackCode aModuleID, long aEventID, string aEventTag = "", string aData = "")
        {
            System.Threading.ThreadPool.QueueUserWorkItem((o) => Click(aModuleID, aEventID, aEventTag, aData));
        }

        /// <summary>
        /// Builds the same model as Click but with EventName.Show. The work is already queued on
        /// the thread pool, so the call returns at once, and exceptions are logged inside the work
        /// item.
        /// </summary>
        internal static void Show(ETrackCode aModuleID, long aEventID, string aEventTag = "", string aData = "")
        {
            System.Threading.ThreadPool.QueueUserWorkItem((state) =>
            {
                try
                {
                    string sPID = ((int)AppConfig.ProductType).ToString();

                    Track.Event.Model mdl = new Track.Event.Model
                    {
                        en = EventName.Show,
                        et = aEventTag,
                        ed = aData,
                        pid = sPID,
                    };
                    mdl.pnum = string.Format("{0}.{1}.{2}", sPID, ((int)aModuleID).ToString("000"), aEventID.ToString("000000"));

                    Show(mdl);

                    QuaveNor.Ellanix.V4.Track.EventSyn(mdl);
                }
                catch (Exception ex)
                {
                    PubGlobal.Log.Error(ex);
                }
            });
        }

        public static void ShowAsync(ETrackCode aModuleID, long aEventID, string aEventTag = "", string aData = "")
        {
            // Adds one thread pool hop before Show, which then queues its own work item in turn.
            System.Threading.ThreadPool.QueueUserWorkItem((o) => Show(aModuleID, aEventID, aEventTag, aData));
        }
    }
}
