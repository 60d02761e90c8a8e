using AppLogging;
using Privonex.MainSDK.V2.Api;
using Privonex.MainSDK.V2.MyModels.Track;
using System;
using System.Windows;

namespace Prilarix.Ad.Common
{
    public class AdTrackingManager
    {
        #region 属性
        /// <summary>
        /// One TrackService instance is shared by both queuing methods and is called from
        /// thread-pool threads, possibly several at once.
        /// </summary>
        static TrackService TrackService = new TrackService();
        /// <summary>
        /// When true, each event sent by the queuing methods is also shown to the user in a message
        /// box.
        /// </summary>
        public static bool ShowTrack { get; set; }

        #endregion
        /// <summary>
        /// 显示事件内容
        /// </summary>
        static void ShowEventInfo(SoftEvent aEvent)
        {
            try
            {
                // The event is shown only when it is non-null, the flag is on and an Application
                // exists; otherwise the method does nothing.
                if (aEvent != null && ShowTrack && Application.Current != null)
                {
                    // BeginInvoke moves the message box onto the UI thread, because callers run on
                    // pool threads; it does not wait, so the catch below sees only errors from
                    // queuing, not from building or showing the text.
                    Application.Current.Dispatcher.BeginInvoke(new Action(() =>
                    {
                        string str = "";
                        str = string.Format("事件名:{0},事件ID:{1}", aEvent.en.ToString(), aEvent.pnum);
                        // Tag and data lines are appended only when they are non-empty, so a bare
                        // event shows just its name and ID.
                        if (!string.IsNullOrEmpty(aEvent.et))
                        {
                            str += string.Format("\n事件标签:{0}", aEvent.et);
                        }
                        if (!string.IsNullOrEmpty(aEvent.ed))
                        {
                            str += string.Format("\n事件标签:{0}", aEvent.ed);
                        }
                        MessageBox.Show(str);
                    }));
                }

            }
            catch (Exception ex)
            {
                AppLog.GetLogger().GetLog().Error("", ex);
            }
        }
        internal static void TrackEventSyn(Privonex.MainSDK.V2.MyEnums.EModuleCodeV2 aModuleID, long aEventID
            , string aEventTag = "", string aData = "", bool Tongji = true)
        {
            // The caller returns at once; building and sending happen later on a pool thread, and
            // any exception there is logged rather than rethrown.
            System.Threading.ThreadPool.QueueUserWorkItem(new System.Threading.WaitCallback(callBack =>
            {
                try
                {
                    string ProgID = Privonex.MainSDK.V2.Common.ApiConfigSet.SdkProid.ToString();
                    SoftEvent aEvent = new SoftEvent();
                    aEvent.en = Privonex.MainSDK.V2.EventName.带参数的事件;
                    aEvent.et = aEventTag;
                    aEvent.ed = aData;
                    aEvent.pid = ProgID;
                    // The ID joins the program ID, the module code padded to three digits and the
                    // event ID padded to four: program "12", module 5, event 37 give "120050037";
                    // wider values are not cut, so the length can vary.
                    aEvent.pnum = string.Format("{0}{1}{2}", ProgID, ((int)aModuleID).ToString("000"), aEventID.ToString("0000"));
                    TrackService.EventSyn(aEvent);
                    // The display runs only if EventSyn returned without throwing.
                    ShowEventInfo(aEvent);
                }
                catch (Exception ex)
                {
                    AppLog.GetLogger().GetLog().Error("事件标记异常", ex);
                }
            }));
        }
        internal static void QueueAltEvent(Privonex.MainSDK.V2.MyEnums.EModuleCodeV2 aModuleID, long aEventID
    , string aEventTag = "", string aData = "")
        {
            System.Threading.ThreadPool.QueueUserWorkItem(new System.Threading.WaitCallback(callBack =>
            {
                try
                {
                    string ProgID = Privonex.MainSDK.V2.Common.ApiConfigSet.SdkProid.ToString();
                    SoftEvent aEvent = new SoftEvent();
                    // Apart from this event name value, the steps match TrackEventSyn, including
                    // the same ID layout and the same EventSyn call.
                    aEvent.en = Privonex.MainSDK.V2.EventName.带参数的异步事件;
                    aEvent.et = aEventTag;
                    aEvent.ed = aData;
                    aEvent.pid = ProgID;
                    aEvent.pnum = string.Format("{0}{1}{2}", ProgID, ((int)aModuleID).ToString("000"), aEventID.ToString("0000"));
                    TrackService.EventSyn(aEvent);
                    ShowEventInfo(aEvent);
                }
                catch (Exception ex)
                {
                    AppLog.GetLogger().GetLog().Error("事件标记异常", ex);
                }
            }));
        }
    }
}
