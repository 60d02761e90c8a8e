/*
 * Shows the background downloads that are still running, either reports or account data depending
 * on the constructor flag, as a list of DownloadDetail rows inside a popup. The constructor
 * records the mode and sets up the buttons. The Loaded handler reads the matching pool and makes a
 * row for each waiting or executing progress. Rows report back through CloseDownload, which
 * removes a row once its account-pool progress is complete and closes the popup when no rows
 * remain, and through RefreshTree, which is passed on to the static hook.
 */
using Prilarix.Login.V3;
using Prilarix.Common;
using Prilarix.Data.V3;
using Prilarix.Data.V3.Ellanix;
using QuaveNor;
using System;
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;
// The account download row is the Baidu SEM client's (same constructor, callbacks and account id).
using DownloadDetail = Prilarix.Editor.BaiduSEM.Client.Controls.Download.DownloadDetail;
using EPlatform = Prilarix.Common.EPlatform;
using ETrackCode = Prilarix.Baidu.Feed.ETrackCode;

namespace Prilarix.Baidu.Feed.Client.Controls.Download
{
    /// <summary>
    /// NDownloadWorker.xaml 的交互逻辑
    /// </summary>
    public partial class DownloadWorker : UserControlPopup
    {
        /// <summary>
        /// Bound to ListBox_Details in the Loaded handler. Changes to it are made inside dispatcher
        /// delegates so the bound list is updated from that context.
        /// </summary>
        private ObservableCollection<DownloadDetail> _downloadDetails = new ObservableCollection<DownloadDetail>();

        public static Action<bool> ShowBackDownloadButton;
        /// <summary>
        /// Set by outside code. Each row's RefreshTree is forwarded here, and nothing is raised
        /// while it is unset.
        /// </summary>
        public static Action<int, long> RefreshTree;

        /// <summary>
        /// These flags are static, so constructing another DownloadWorker or loading another one
        /// overwrites the values this instance reads.
        /// </summary>
        private static bool _reportRequest;
        private static bool _addOrUpdateAccount = false;

        /// <summary>
        /// Boxes a Guid into a per-instance object that serves only as the lock in
        /// Detail_CloseDownload.
        /// </summary>
        private object _guidLock = default(Guid);

        public DownloadWorker(bool isShowReport = false)
        {
            InitializeComponent();

            _reportRequest = isShowReport;

            this.Loaded += DownloadWorker_Loaded;
            // The popup offers only the cancel button; there is no submit action.
            SetButton(ButtonType.Submit, Visibility.Collapsed);
            SetButton(ButtonType.Cancel, Lang.Get("k2852"));

            ClickCancel += DownloadWorker_ClickCancel;
        }

        /// <summary>
        /// Receives the Success or Fail outcome produced by the cancel handler.
        /// </summary>
        public Result<string> Result { get; private set; } = new Result<string>();

        public override IResult ResultFilter()
        {
            // Returns a new success result whatever the state of the downloads.
            return new Result<string>(){ State = ResultState.Success };
        }

        private IResult DownloadWorker_ClickCancel(UserControlPopup.ButtonType a, object b)
        {
            try
            {
                // Both branches send the same tracking event and differ only in the last label,
                // which is chosen by the report or account mode.
                if (_reportRequest)
                {
                    TrackingManager.ClickAsync(ETrackCode.PopUpClick, 1006000, Lang.Get("k3240"), Lang.Get("k43084"));
                }
                else
                {
                    TrackingManager.ClickAsync(ETrackCode.PopUpClick, 1006000, Lang.Get("k3240"), Lang.Get("k43199"));
                }

                return Result.Success();
            }
            catch (Exception e)
            {
                RStore.L.Error(Lang.Get("k43207"), e);
                return Result.Fail(e.Message);
            }
        }

        private void DownloadWorker_Loaded(object a, RoutedEventArgs b)
        {
            try
            {
                // Reads from the report pool or the account pool according to the constructor
                // flag. Only the entries returned by ToArray(0, 20) are considered.
                var iProgress = _reportRequest ? AppConfig.DownReportPool.ToArray(0, 20) : AppConfig.DownAccountPool.ToArray(0, 20);

                foreach (IProgress item in iProgress)
                {
                    if (item.State == ProgressState.Waiting || item.State == ProgressState.Executing)
                    {
                        foreach (var child in item.ToArray())
                        {
                            if (child.State != ProgressState.Complete)
                            {
                                var __ = child.Name;
                            }
                        }

                        // Rows are made only for progresses that are waiting or executing;
                        // completed or other states get no row.
                        DownloadDetail detail = new DownloadDetail(item);
                        detail.CloseDownload += new Action<long>(Detail_CloseDownload);
                        detail.RefreshTree += Detail_RefreshTree;
                        _downloadDetails.Add(detail);
                    }
                }

                // With exactly one active download, the flag that picks the tracking label is set,
                // and that row's state handler is run right away.
                if (_downloadDetails.Count == 1)
                {
                    _addOrUpdateAccount = true;
                    _downloadDetails[0].Detail_StateChanged();
                }

                ListBox_Details.ItemsSource = _downloadDetails;
            }
            catch (Exception e)
            {
                RStore.L.Error(Lang.Get("k43225"), e);
            }
        }

        private void Detail_RefreshTree(int a, long b)
        {
            RefreshTree?.Invoke(a, b);
        }

        /// <summary>
        /// 删除已完成的账户更新信息
        /// </summary>
        /// <param name="_accountId"></param>
        private void Detail_CloseDownload(long _accountId)
        {
            try
            {
                lock (_guidLock)
                {
                    // An empty account pool means nothing is left to wait for, so the popup is
                    // tracked and closed at once.
                    if (AppConfig.DownAccountPool.Count > 0)
                    {
                        string strkey = SDKTools.GetProgressKey(EPlatform.Baidu, EProgressKeyFlag.UpdateData, _accountId);
                        IProgress pro = AppConfig.DownAccountPool.GetPogressByKey(strkey);
                        // A row is removed only when its progress is complete. For a progress that
                        // is missing or unfinished, the call does nothing.
                        if (pro != null && pro.State == ProgressState.Complete)
                        {
                            // The lock covers only the lookup and the posting of this delegate.
                            // The removal itself runs later through the dispatcher.
                            InvokeHelper.BeginInvoke(delegate
                            {
                                DownloadDetail curDownload = null;
                                foreach (DownloadDetail item in _downloadDetails)
                                {
                                    if (item.AccountId == _accountId)
                                    {
                                        curDownload = item;
                                        break;
                                    }
                                }

                                if (curDownload != null)
                                {
                                    _ = _downloadDetails.Remove(curDownload);
                                }

                                // The count can also reach zero without a removal when no row
                                // matches the account id.
                                if (_downloadDetails.Count == 0)
                                {
                                    var actionType = _addOrUpdateAccount ? "新增" : "更新";
                                    TrackingManager.ClickAsync(ETrackCode.PopUpClick, 1001001, Lang.Get("k18380"), actionType);
                                    Close(true);
                                }
                            }, null, true, DispatcherPriority.Normal);
                        }

                    }
                    else
                    {
                        // Unlike the branch above, this one uses Invoke instead of BeginInvoke.
                        InvokeHelper.Invoke(delegate
                        {
                            var actionType = _addOrUpdateAccount ? "新增" : "更新";
                            TrackingManager.ClickAsync(ETrackCode.PopUpClick, 1001001, Lang.Get("k18380"), actionType);
                            Close(true);
                        }, null, true, DispatcherPriority.Normal);
                    }
                }
            }
            catch (Exception e)
            {
                RStore.L.Error(Lang.Get("k43273"), e);
            }
        }
    }
}
