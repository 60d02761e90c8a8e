/*
 * Shows a popup of pending downloads from one of two shared pools: the report pool or the account
 * pool, chosen by the constructor flag. Each running or stopped progress becomes a DownloadDetail
 * row when the popup loads. Rows raise CloseDownload and RefreshTree events. This control handles
 * them by checking pool state, removing finished rows, closing itself once nothing is left, and
 * forwarding tree refreshes to a static callback. List changes and closing are queued to the UI
 * thread through InvokeHelper.BeginInvoke.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using Prilarix.Common;
using Prilarix.Control;
using Prilarix.HuiChuan.Common;
using QuaveNor;
// EPlatform is in Prilarix.Common and in QuaveNor: the screens name the Prilarix.Common one.
using EPlatform = Prilarix.Common.EPlatform;



namespace Prilarix.HuiChuan.Client.Controls.Download
{
    /// <summary>
    /// DownloadWorker.xaml 的交互逻辑
    /// </summary>
    public partial class DownloadWorker : UserControlPopup
    {
        #region ...变量

        private ObservableCollection<DownloadDetail> _downloadDetails;

        public static Action<bool> ShowBackDownloadButton = null;
        /// <summary>
        /// Set from outside; RefreshTreeView passes each row's (platform, accountId) here, and the
        /// request is dropped when this is null.
        /// </summary>
        public static Action<int, long> RefreshTree = null;

        /// <summary>
        /// Static, so every instance's handlers read the flag passed by the most recently
        /// constructed popup.
        /// </summary>
        private static bool _isReport = false;

        /// <summary>
        /// Makes CloseDownload calls from different rows check the pools one at a time.
        /// </summary>
        private object _locker4Close;

        #endregion

        #region ...函数


        /// <summary>
        /// The Submit button is hidden, so Cancel, handled by Btn_Close_Click, is the only button
        /// action.
        /// </summary>
        public DownloadWorker(bool isShowReport = false)
        {
            _downloadDetails = new ObservableCollection<DownloadDetail>();
            Result = new Result<string>();
            _locker4Close = new object();
            InitializeComponent();

            _isReport = isShowReport;
            Loaded += DownloadWorker_Loaded;

            SetButton(ButtonType.Submit, Visibility.Collapsed);
            SetButton(ButtonType.Cancel, EColor.DialogCancel.GetStringValue());
            ClickCancel += Btn_Close_Click;
        }

        #endregion

        #region ...属性

        public Result<string> Result { get; private set; }

        #endregion

        #region ...外部函数

        /// <summary>
        /// Returns a new success result on each call, independent of the Result property.
        /// </summary>
        public override IResult ResultFilter()
        {
            return new Result<string>() { State = ResultState.Success };
        }

        #endregion

        #region ...内部函数

        /// <summary>
        /// Records the close click for tracking, then reports success; any exception is logged and
        /// turned into a failed result carrying its message.
        /// </summary>
        private IResult Btn_Close_Click(ButtonType buttonType, object dataContext)
        {
            try
            {
                TrackingManager.ClickAsync(ETrackCode.Ranking, 1006000, "Btn_DownClose", "点击关闭");
                return Result.Success();
            }
            catch (Exception exp)
            {
                HCLog.Sys.Error("用户-关闭下载框异常", exp);
                return Result.Fail(exp.Message);
            }
        }

        /// <summary>
        /// 下载框的加载函数
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DownloadWorker_Loaded(object sender, RoutedEventArgs e)
        {
            try
            {
                // Rows come from a slice of the pool requested with ToArray(0, 20), not the whole
                // pool.
                var sum = _isReport
                    ? AppConfig.DownReportPool.ToArray(0, 20)
                    : AppConfig.DownAccountPool.ToArray(0, 20);
                foreach (IProgress progress in sum)
                {
                    // Progresses in any other state, such as already succeeded, get no row.
                    if (progress.State == ProgressState.Running || progress.State == ProgressState.Stopped)
                    {
                        IEnumerable<IProgress> allItems = progress.ToArray();
                        foreach (IProgress allItem in allItems)
                        {
                            if (allItem.State != ProgressState.Success)
                            {
                                var name = allItem.Name;
                            }
                        }

                        var item = new DownloadDetail(progress);
                        item.CloseDownload += CloseDownload;
                        item.RefreshTree += RefreshTreeView;
                        _downloadDetails.Add(item);
                    }
                }

                // With exactly one row, it is opened up front so its progress is visible without a
                // click.
                if (_downloadDetails.Count == 1)
                {
                    _downloadDetails[0].ExpandProgress();
                }

                // Bound after filling; because the collection is observable, later removals in
                // CloseDownload update the list.
                ListBox_Details.ItemsSource = _downloadDetails;
            }
            catch (Exception exp)
            {
                HCLog.Sys.Error("用户-加载下载框数据异常", exp);
            }
        }

        /// <summary>
        /// 刷新导航列表
        /// </summary>
        /// <param name="platform">平台</param>
        /// <param name="accountId">账户ID </param>
        private void RefreshTreeView(int platform, long accountId)
        {
            RefreshTree?.Invoke(platform, accountId);
        }

        /// <summary>
        /// 关闭下载详情
        /// </summary>
        /// <param name="accountId"></param>
        private void CloseDownload(long accountId)
        {
            try
            {
                lock (_locker4Close)
                {
                    // In report mode the popup never removes single rows; it only closes once the
                    // report pool is empty.
                    if (_isReport)
                    {
                        if (AppConfig.DownReportPool.Count <= 0)
                        {
                            InvokeHelper.BeginInvoke(() => { Close(true); });
                        }

                        return;
                    }
                    if (AppConfig.DownAccountPool.Count <= 0)
                    {
                        InvokeHelper.BeginInvoke(() => { Close(true); });
                        return;
                    }
                    // The key always uses EPlatform.BaiduFeed and the MaterialDownload flag with
                    // the given account id, whatever platform the row shows.
                    var key = SDKTools.GetProgressKey(EPlatform.BaiduFeed, EProgressKeyFlag.MaterialDownload,
                        accountId);
                    var progress = AppConfig.DownAccountPool.GetPogressByKey(key);
                    // A row stays while its progress is missing from the pool or has not
                    // succeeded.
                    if (progress == null || progress.State != ProgressState.Success)
                    {
                        return;
                    }
                    // Runs later on the UI thread, after the lock is released. For example, with
                    // rows for accounts 5 and 7, a success for 5 removes its row and leaves one; a
                    // later success for 7 empties the list and closes the popup.
                    InvokeHelper.BeginInvoke(() =>
                    {
                        DownloadDetail remove = null;
                        foreach (DownloadDetail downloadDetail in _downloadDetails)
                        {
                            if (downloadDetail.AccountId == accountId)
                            {
                                remove = downloadDetail;
                                break;
                            }
                        }

                        if (remove != null)
                        {
                            _downloadDetails.Remove(remove);
                        }

                        if (_downloadDetails.Count == 0)
                        {
                            Close(true);
                        }
                    });
                }
            }
            catch (Exception exp)
            {
                HCLog.Sys.Error("用户-关闭下载详情异常", exp);
            }
        }

        #endregion
    }
}
