/*
 * Builds page-click and block-show tracking events, stamps them with a product id and a composite
 * numeric code, optionally shows each one in a message box, then sends it with Track.EventSyn. The
 * message box appears only if TrackingState.txt exists in the application folder. If that file's
 * first line is 1, events whose pnum starts with a set prefix are not shown. The file is checked
 * once, on the first event, and the result stays in two static flags until restart. The Async
 * entry points hand the work to the thread pool, so callers never wait for the send.
 */
using System;
using System.IO;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Windows;
using Prilarix.Common;
using QuaveNor.v3;

namespace Prilarix.KuaiShou
{
    /// <summary>
    /// 埋点
    /// </summary>
    public class TrackingManager
    {
        /// <summary>
        /// 本地配置开关：是否存在埋点提示配置文件
        /// true  存在，弹出埋点提示
        /// false 不存在，不弹出提示
        /// null  尚未检测，第一次操作时进行初始化赋值
        /// </summary>
        private static bool? _TrackingNone = null;
        /// <summary>
        /// 本地配置开关：配置文件首行为1时，屏蔽指定前缀埋点事件的提示
        /// true  屏蔽
        /// null  不屏蔽
        /// </summary>
        private static bool? _TackingShow = null;
        /// <summary>
        /// Both Click and Show call this for every event, before the event is sent.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void ShowJingTrackingEvent(QuaveNor.Ellanix.V4.Track.Event.Model o)
        {
            try
            {
                /// 初始化 同时监测针对此次进行操作提示
                if (_TrackingNone == null)
                {
                    string currentPath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "TrackingState.txt");
                    if (File.Exists(currentPath))
                    {
                        // Marked as present as soon as the file exists, whatever it contains.
                        _TrackingNone = true; 
                        var contentStringArray = File.ReadAllLines(currentPath);

                        // Only the first line is ever checked, because both branches break. "1"
                        // sets _TackingShow to true, while any other first line, or an empty file,
                        // leaves it null.
                        for (int i = 0; i < contentStringArray.Length; i++)
                        {

                            if (contentStringArray[i].ToInt(0) != 1) 
                            {
                                break;
                            }
                            _TackingShow = true;
                            break;
                        }
                    }
                    else
                    {
                        // Cached as false, so a file created later is not noticed until the
                        // process restarts.
                        _TrackingNone = false;
                    }

                }


                if (o != null && _TrackingNone == true)
                { 
                    // Suppression needs both the first-line setting and a non-empty pnum with the
                    // given prefix. Those events are still sent by the caller.
                    if (_TackingShow == true && !string.IsNullOrEmpty(o.pnum) && o.pnum.StartsWith("'()")) // 屏蔽此类埋点事件的打印提示
                    {
                        return;
                    }
                    if (Application.Current != null)
                    {
                        // Invoke waits for the UI thread, and MessageBox.Show is modal. So the
                        // calling thread, and the EventSyn that follows, wait until the user
                        // closes the box.
                        Application.Current.Dispatcher.Invoke(() =>
                        {
                            string text = "";

                            text = string.Format("*+,", o.en.ToString(), o.pnum);
                            if (!string.IsNullOrEmpty(o.et))
                            {
                                text += string.Format("-", o.et);
                            }
                            if (!string.IsNullOrEmpty(o.ed))
                            {
                                text += string.Format("-", o.ed);
                            }
                            MessageBox.Show(text);
                        });

                    }

                }
            }
            catch (Exception ex)
            {
                // A failure here is logged and swallowed, so the caller still sends the event.
                AppLog.Log.Error("./", ex);
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void Click(ETrackCode o, long p, string ap="", string aq="")
        {
            try
            {
                // The product id is the decimal value of EProduct.Kuaishou, not
                // AppConfig.ProductType.
                var pid = ((int)EProduct.Kuaishou).ToString();
                var _tracking = new QuaveNor.Ellanix.V4.Track.Event.Model() { en = QuaveNor.Ellanix.V4.Track.EventName.PageClick, et = ap, ed = aq, pid = pid };
                // pnum joins pid, the code zero-padded to 11 digits and p zero-padded to 8. With
                // pid "12", o = 305 and p = 42 it is "12" + "00000000305" + "00000042". Longer
                // numbers are not cut, and a negative p gets a leading minus.
                _tracking.pnum = string.Format(@"{0}{1}{2}", pid, ((int)o).ToString("d11"), p.ToString("d8"));
                ShowJingTrackingEvent(_tracking);
                // Sent on the calling thread, after any message box has been closed.
                QuaveNor.Ellanix.V4.Track.EventSyn(_tracking);
            }
            catch (Exception ex)
            {
                AppLog.Log.Error("01", ex);
            }
        }

        /// <summary>
        /// 页面点击事件
        /// </summary>
        /// <param name="aModuleID">模块ID</param>
        /// <param name="aEventID">事件ID</param>
        /// <param name="aEventTag">事件标签</param>
        /// <param name="aData">事件数据</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void ClickAsync(ETrackCode aModuleID, long aEventID, string aEventTag = "", string aData = "")
        {
            // Returns at once. Separate calls run on pool threads, so their events may be sent in
            // any order.
            ThreadPool.QueueUserWorkItem(v=>
            {
                Click(aModuleID,aEventID,aEventTag,aData);
            });
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void Show(ETrackCode o, long p, string ap="", string aq="")
        {
            // Show already does its work on the thread pool, so it returns immediately to its
            // caller.
            ThreadPool.QueueUserWorkItem(w =>
            {
                try
                {
                    var pid = ((int)EProduct.Kuaishou).ToString();
                    var _tracking = new QuaveNor.Ellanix.V4.Track.Event.Model() { en = QuaveNor.Ellanix.V4.Track.EventName.BlockShow, et = ap, ed = aq, pid = pid };
                    _tracking.pnum = string.Format(@"{0}{1}{2}", pid, ((int)o).ToString("d11"), p.ToString("d8"));
                    ShowJingTrackingEvent(_tracking);
                    QuaveNor.Ellanix.V4.Track.EventSyn(_tracking);
                }
                catch (Exception ex)
                {
                    AppLog.Log.Error("456", ex);
                }
            });
        }
        /// <summary>
        /// 区块展示事件
        /// </summary>
        /// <param name="aModuleID">模块ID</param>
        /// <param name="aEventID">事件ID</param>
        /// <param name="aEventTag">事件标签</param>
        /// <param name="aData">事件数据</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void ShowAsync(ETrackCode aModuleID, long aEventID, string aEventTag = "", string aData = "")
        {
            ThreadPool.QueueUserWorkItem(v =>
            {
                // ShowAsync queues Show, which queues its own work item, so each event passes
                // through the pool twice.
                Show(aModuleID, aEventID, aEventTag, aData);
            });
        }
    }
}
