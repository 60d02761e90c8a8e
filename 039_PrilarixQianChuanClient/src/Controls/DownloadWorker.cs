/*
 * Shows the progress of downloads that are still running or waiting, taken from
 * AppConfig.DownReportPool or AppConfig.DownAccountPool depending on the constructor flag. On load
 * it wraps each such progress in a DownloadDetail and subscribes to its close and refresh events;
 * refresh requests pass straight to the static RefreshTree action. When a detail reports a closed
 * download, the handler looks the progress up by its key. It removes the detail only if that
 * progress is cancelled, and it closes the popup once the pool or the list is empty.
 */
using Prilarix.Common;
using Prilarix.Control;
using Prilarix.QianChuan.Client.Controls.Interface;
using Prilarix.QianChuan.Client.Controls.Models;
using QuaveNor;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;

namespace Prilarix.QianChuan.Client.Controls
{
    /// <summary>
    /// 下载详情
    /// </summary>
    public partial class DownloadWorker : UserControlPopup
    {
        #region 声明
        ObservableCollection<DownloadDetail> detailes = new ObservableCollection<DownloadDetail>();
        public static Action<bool> ShowBackDownloadButton;
        /// <summary>
        /// Assigned outside this class; DownloadDetail_RefreshTree forwards each detail's refresh
        /// request here and does nothing while it is null.
        /// </summary>
        public static Action<int, long> RefreshTree;
        /// <summary>
        /// Static, so every instance shares it; each constructor call overwrites the mode that the
        /// load, cancel and close handlers read.
        /// </summary>
        private static bool _isShowReport = false;
        /// <summary>
        /// A boxed Guid used only as the lock object in DownloadDetail_CloseDownload.
        /// </summary>
        object objLocker = new Guid();

        public Result<string> Result { get; private set; } = new Result<string>();
        #endregion 声明
        public DownloadWorker(bool isShowReport = false)
        {
            InitializeComponent();
            _isShowReport = isShowReport;
            this.Loaded += DownloadDetailDialog_Loaded;
            // The submit button is hidden, which leaves the relabelled cancel button to dismiss
            // the popup.
            SetButton(ButtonType.Submit, System.Windows.Visibility.Collapsed, "");
            SetButton(UserControlPopup.ButtonType.Cancel, "关闭窗口");
            ClickCancel += DownloadWorker_ClickCancel;
        }
        #region 事件
        public override IResult ResultFilter()
        {
            return new Result<string>() { State = ResultState.Success };
        }

        IResult DownloadWorker_ClickCancel(UserControlPopup.ButtonType a, object b)
        {
            try
            {
                // The hide-progress click is tracked only in account mode.
                if (!_isShowReport)
                {
                    TrackingManager.ClickAsync(ETrackCode.系统, (long)ENavigationId.账户报表_隐藏进度窗口, "");
                }
                return Result.Success();
            }
            catch (Exception ex)
            {
                LogHelper.LoggerAccount.Error("", ex);
                return Result.Fail(ex.Message);
            }
        }
        #region 加载
        /***
         * 方法名：DownloadDetailDialog_Loaded
         * 功能：窗体加载
         */
        void DownloadDetailDialog_Loaded(object sender, RoutedEventArgs e)
        {
            try
            {
                var progress = _isShowReport ? AppConfig.DownReportPool.ToArray(0) : AppConfig.DownAccountPool.ToArray(0);
                foreach (var item in progress)
                {
                    // Progresses in any other state are not listed.
                    if (item.State == ProgressState.运行中 || item.State == ProgressState.等待处理)
                    {
                        var d = new DownloadDetail(item);
                        d.CloseDownload += DownloadDetail_CloseDownload;
                        d.RefreshTree += DownloadDetail_RefreshTree;
                        detailes.Add(d);
                    }
                }
                // A lone download is expanded at once.
                if (detailes.Count == 1)
                {
                    detailes[0].ExpandDetail();
                }
                ListBox_Detaile.ItemsSource = detailes;
            }
            catch (System.Exception ex)
            {
                LogHelper.LoggerAccount.Error("", ex);
            }
        }

        /// <summary>
        /// 刷新目标树
        /// </summary>
        private void DownloadDetail_RefreshTree(int type, long id)
        {
            RefreshTree?.Invoke(type, id);
        }
        /**
        * 方法名：DownloadDetail_CloseDownload
        * 功能：账户下载取消后移除对应的下载详情
        */
        private void DownloadDetail_CloseDownload(long accountId)
        {
            try
            {
                lock (this.objLocker)
                {
                    // An empty pool closes the popup without looking up the key.
                    if ((_isShowReport ? AppConfig.DownReportPool.Count : AppConfig.DownAccountPool.Count) <= 0)
                    {
                        InvokeHelper.BeginInvoke(() => this.Close(true));
                        return;
                    }
                    // Built the same way as the key DownloadSelector gives each account group, so
                    // a download started there is found here by its account id.
                    var key = SDKTools.GetProgressKey(Prilarix.Common.EPlatform.巨量千川, EProgressKeyFlag.账户下载, accountId);
                    var p = _isShowReport ? AppConfig.DownReportPool.GetPogressByKey(key) : AppConfig.DownAccountPool.GetPogressByKey(key);
                    // Nothing is removed unless the progress exists and is in the 取消 state.
                    if (p is null || p.State != ProgressState.取消)
                        return;
                    // The search and removal run through InvokeHelper because detailes is bound to
                    // the list box; the popup closes when the last detail is gone.
                    InvokeHelper.BeginInvoke(() =>
                    {
                        var d = default(DownloadDetail);
                        foreach (var dd in detailes)
                        {
                            if (dd.AccountId == accountId)
                            {
                                d = dd;
                                break;
                            }
                        }
                        if (d != null) detailes.Remove(d);
                        if (detailes.Count == 0)
                            this.Close(true);
                    });
                }
            }
            catch (System.Exception ex)
            {
                LogHelper.LoggerAccount.Error("", ex);
            }
        }
        #endregion
        #endregion 事件
    }
}
