/*
 * Shows a popup that lists download tasks, with one DownloadDetail row for each task group taken
 * from AppConfig's account pool, or from the report pool when the constructor flag is set. On
 * load, only groups in state NoState or Waitting become rows, and the rows are bound to
 * ListBox_Details. Each row raises two events back to this popup: RefreshTree is passed on to the
 * static RefreshTree action, and CloseDownload removes the row of a canceled account download and
 * closes the popup once no rows remain. The Submit button is hidden, and the Cancel button only
 * records a tracking click.
 */
using Prilarix.Common;
using Prilarix.Control;
using QuaveNor;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
// EPlatform is in Prilarix.Common and in QuaveNor: the screens name the Prilarix.Common one.
using EPlatform = Prilarix.Common.EPlatform;

namespace Prilarix.Editor.BaiduSEM.Client.Controls.Download
{
    /// <summary>
    /// DownloadWorker.xaml 的交互逻辑
    /// </summary>
    public partial class DownloadWorker : UserControlPopup
    {
        #region  字段

        /// <summary>
        /// Static, so every DownloadWorker reads the mode set by the most recently built instance;
        /// the Loaded handler and the cancel handler use it to choose between the report pool and
        /// the account pool, or the tracking label.
        /// </summary>
        private static bool ShowReport;

        /// <summary>
        /// Used as a lock so that CloseDownload events on one instance run their pool check one at
        /// a time.
        /// </summary>
        private object _lockObject = default(Guid);

        #endregion
        #region  属性

        /// <summary>
        /// An ObservableCollection, so the bound ListBox shows rows as they are added or removed,
        /// with no manual refresh.
        /// </summary>
        private ObservableCollection<DownloadDetail> DownloadItems = new ObservableCollection<DownloadDetail>();

        /// <summary>
        /// 关闭当前下载窗口按钮是否显示
        /// </summary>
        public static Action<bool> ShowBackDownloadButton;

        #endregion

        #region  委托事件

        /// <summary>
        /// 刷新帐户树
        /// </summary>
        public static Action<int, long> RefreshTree;

        #endregion 

        #region  方法

        #region  初始化

        /// <summary>
        /// The flag is stored before Loaded can fire, because the Loaded handler reads it to pick
        /// which pool to list.
        /// </summary>
        public DownloadWorker(bool isShowReport = false)
        {


            InitializeComponent();
            ShowReport = isShowReport;

            Loaded += DownloadWorker_Loaded;

            // Submit is collapsed, which leaves the Cancel button, relabeled, as the only button.
            SetButton(ButtonType.Submit, Visibility.Collapsed, "");
            SetButton(ButtonType.Cancel, "后台运行");
            ClickCancel += DownloadWorker_ClickCancel;

        }

        #endregion 

        #region  公共方法

        public Result<string> Result { get; private set; } = new Result<string>();

        /// <summary>
        /// Always reports Success, whatever state the download rows are in.
        /// </summary>
        public override IResult ResultFilter()
        {
            return new Result<string>() { State = ResultState.Success };
        }

        #endregion 

        #region  私有方法

        /// <summary>
        /// 关闭窗口按钮事件
        /// </summary>
        private IResult DownloadWorker_ClickCancel(ButtonType a, object b)
        {
            try
            {
                // Both branches send the same code and id; only the label differs, "Report" or
                // "Account", following the static mode flag.
                if (ShowReport)
                    TrackingManager.ClickAsync(ETrackCode.下载中心显示后台运行, 1006000L, "Report", "");
                else
                    TrackingManager.ClickAsync(ETrackCode.下载中心显示后台运行, 1006000L, "Account", "");

                return Result.Success();
            }
            catch (Exception er)
            {
              LogHelper.Log.Error("DownloadWorker_ClickCancel", er);
                // A tracking exception is logged and turned into a failed result that carries its
                // message.
                return Result.Fail(er.Message);
            }

        }

        /// <summary>
        /// 向ui中填充所有任务数据
        /// </summary>
        private void DownloadWorker_Loaded(object sender, RoutedEventArgs e)
        {
            try
            {
                //向ui数据中填充正在执行任务
                var list = ShowReport == false ? AppConfig.DownAccountPool.ToArray(0, 20) : AppConfig.DownReportPool.ToArray(0, 20);
                foreach (var progress in list)
                {
                    // Groups in any state other than NoState or Waitting get no row.
                    if (progress.State == ProgressState.NoState || progress.State == ProgressState.Waitting)
                    {
                        //填充每一个任务的数据
                        
                        foreach (var p in progress.ToArray())
                        {
                            if (p.State != ProgressState.Canceled)
                            {
                                
                                var t = p.Name;
                            }
                        }

                       
                        DownloadDetail detail = new DownloadDetail(progress);
                       
                        // Each row's events are wired before it is added, so a row can close
                        // itself or refresh the tree as soon as it is displayed.
                        detail.CloseDownload += Worker_CloseDownload;
                        detail.RefreshTree += Detail_RefreshTree;
                        DownloadItems.Add(detail);
                    }

                }
                

                // With exactly one row, it is shown expanded in split mode straight away.
                if (DownloadItems.Count == 1)
                {
                    DownloadItems[0].SetSplitMode();
                }
                // ItemsSource is set after the loop, so the list binds once with every row already
                // present.
                ListBox_Details.ItemsSource = DownloadItems;
                
                
            }
            catch (Exception er)
            {
              LogHelper.Log.Error("DownloadWorker_Loaded", er);
            }
        }

        private void Detail_RefreshTree(int platformID, long accountID)
        {
            // The null-conditional call does nothing if no RefreshTree handler has been assigned.
            RefreshTree?.Invoke(platformID, accountID);
        }

        /// <summary>
        /// 删除下载项中的数据
        /// </summary>
        /// <param name="accountId"></param>
        private void Worker_CloseDownload(long accountId)
        {
            try
            {
                lock (_lockObject)
                {
                    // An empty account pool closes the popup synchronously through Invoke, before
                    // any key lookup.
                    if (AppConfig.DownAccountPool.Count <= 0)
                    {
                        InvokeHelper.Invoke(() => Close(true));
                        return;
                    }

                    // The key is built for the Baidu platform and the account-download flag, so
                    // only account-download groups in DownAccountPool are matched.
                    var key = SDKTools.GetProgressKey(EPlatform.百度, EProgressKeyFlag.账户下载, accountId);
                    var progress = AppConfig.DownAccountPool.GetPogressByKey(key);
                    // Only a group that exists and is Canceled has its row removed; for any other
                    // group the event is ignored.
                    if (progress == null || progress.State != ProgressState.Canceled)
                    {
                        return;
                    }

                    InvokeHelper.BeginInvoke(() =>
                    {
                        DownloadDetail detail = null;
                        // Only the first row with a matching AccountId is removed.
                        foreach (var item in DownloadItems)
                        {
                            if (item.AccountId == accountId)
                            {
                                detail = item;
                                break;
                            }
                        }

                        if (detail != null)
                        {
                            DownloadItems.Remove(detail);
                        }

                        // Removing the last row closes the popup.
                        if (DownloadItems.Count == 0)
                        {
                            this.Close(true);
                        }
                    });
                }
            }
            catch (Exception er)
            {
              LogHelper.Log.Error("DownloadWorker_CloseDownload", er);
            }


        }


        #endregion 

        #endregion 
    }
}
