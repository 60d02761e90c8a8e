// Names DownloadSelector and DownloadPlanSelector call that no part holds (both were written for the SEM
// platforms). DownloadWorker.GetInstance queues the chosen downloads as DownloadMulti queues its accounts
// and gives the window that lists them; MessageHost is the message box; PubString's platform names are the
// platforms' descriptions; the Tip texts, which no file shows, answer "#" and their name, as the client's
// other screen texts do.
using System.Collections.Generic;
using Prilarix.Baidu.Feed.Model;
using Prilarix.Baidu.Feed.Client.Controls.Windows;
using Prilarix.Common;
using Prilarix.Common.Extensions;
using Prilarix.Control;
using QuaveNor;
using HistoryTask = QuaveNor.Ellanix.V4.HistoryTask;
using EPlatform = Prilarix.Common.EPlatform;
using Auth = QuaveNor.Auth;

namespace Prilarix.Baidu.Feed.Client.Controls.Download
{
    public partial class DownloadWorker
    {
        /// <summary>
        /// Queues one account download per request (its plan ids and clear flag from DownloadItem when it
        /// has one) in the account pool and history, and gives the account download list in a window. The
        /// selectors pass their requests' FilterPlan as the second argument; each request carries it already.
        /// </summary>
        public static SetWindow GetInstance(List<DownloadPara> aParas, bool aFilterPlan)
        {
            foreach (DownloadPara para in aParas)
            {
                var progress = new ProgressGroup(EPlatform.BaiduFeed.ToDesc() + " 账户：" + para.AccName);
                progress.Tag = para.AccID;
                progress.Key = SDKTools.GetProgressKey(EPlatform.BaiduFeed, EProgressKeyFlag.Account, para.AccID);
                Auth auth = Auth.GetAuth(EPlatform.BaiduFeed, para.AccID, DataOperation.Search);
                var action = new AccountDown
                {
                    Ids = para.DownloadItem != null ? para.DownloadItem.planIds : para.ItemIds,
                    DelLocalData = para.DownloadItem != null ? para.DownloadItem.delLocalData : para.DelLocalData
                };
                DownloadManager.DownloadAccount(auth, action, progress);
                AppConfig.DownAccountPool.Add(progress);
                HistoryTask.AddTask(progress);
            }
            return new SetWindow(new DownloadWorker(false));
        }
    }

    // MessageHost.MessageNotifier.ShowMessageBox(title, text) (DownloadSelector): the message box.
    internal static class MessageHost
    {
        internal static class MessageNotifier
        {
            internal static void ShowMessageBox(string aTitle, string aText) => JwMessageBox.Show(aText, aTitle);
        }
    }

    // The platform names DownloadSelector shows beside an account.
    internal static class PubString
    {
        internal static string PlatformBaidu => EPlatform.PlatBaidu.ToDesc();
        internal static string Platform360 => EPlatform.PlatSearch360.ToDesc();
        internal static string PlatformSogou => EPlatform.PlatSougou.ToDesc();
        internal static string PlatformVelsalix => EPlatform.PlatVelsalix.ToDesc();
        internal static string PlatformSm => EPlatform.Sm.ToDesc();
    }
}

namespace Prilarix.Baidu.Feed.Client.Controls
{
    // DownloadPlanSelector's texts under Tip.
    public partial class Tip
    {
        internal static string ActionExce => "#" + nameof(ActionExce);
        internal static string DataInitExce => "#" + nameof(DataInitExce);
        internal static string DownloadInitExce => "#" + nameof(DownloadInitExce);
        internal static string DownloadNoPlan => "#" + nameof(DownloadNoPlan);
        internal static string DownloadPlanNotice => "#" + nameof(DownloadPlanNotice);
        internal static string MessageBoxCaption => "#" + nameof(MessageBoxCaption);
        internal static string SearchTextExce => "#" + nameof(SearchTextExce);
        internal static string StatusClick => "#" + nameof(StatusClick);
    }
}
