/*
 * Lets the user pick a date range, a device and a compare flag, then builds a report for the
 * accounts the host selects. A date change runs on the UI thread: it checks the licence, the date
 * type and the selection, saves the settings, and queues GetReportWithDownload on the thread pool.
 * The worker groups account ids by platform and asks ReportManager for download progresses. It
 * registers these in AppConfig.DownReportPool and tracks them with a ProgressGroup that drives the
 * loading overlay. When the work finishes, or when there is nothing to download, the static
 * RefreshTree and RefreshAccountReport callbacks are invoked. _SelectAccounts is written on the UI
 * thread and read later by the worker and the completion path.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using Prilarix.Common;
using Prilarix.Control;
using Prilarix.Data.V3.Ellanix;
using Prilarix.Editor.BaiduSEM.Client.Common;
using Prilarix.Editor.BaiduSEM.Model;
using QuaveNor;
using static QuaveNor.Ellanix.V4.Account;
using static QuaveNor.Ellanix.V4.Report;
// The report settings are kept by the Ellanix data layer (DataManager.Methods.SetReportSetEvent).
using DataManager = Prilarix.Data.V3.Ellanix.DataManager;

namespace Prilarix.Editor.BaiduSEM.Client.Controls
{
    /// <summary>
    /// ReportControl.xaml 的交互逻辑
    /// </summary>
    public partial class ReportControl : UserControl
    {
        #region 事件

        /// <summary>
        /// Static, so one assignment is shared by every ReportControl instance. Both are invoked
        /// after a report run ends, or when it produces no progresses.
        /// </summary>
        public static Action RefreshTree;
        /// <summary>
        /// Receives the Aid of each selected account, converted to long with MyConvert.ToLong.
        /// </summary>
        public static Action<List<long>> RefreshAccountReport;

        /// <summary>
        /// The host must assign this before a date change. If it is unset or returns an empty list,
        /// DateSelect_OnChanged shows a prompt and stops.
        /// </summary>
        public Func<List<AccItem>> GetSelectAccount;
        /// <summary>
        /// The selection captured at the latest date change. The worker thread and
        /// UpdateAdzoneAccReport read the field, not a copy.
        /// </summary>
        List<AccItem> _SelectAccounts = null;

        /// <summary>
        /// 设备类型
        /// </summary>
        public int devi = 0;

        #endregion


        #region 构造函数 异步锁

        /// <summary>
        /// 构造函数
        /// </summary>
        public ReportControl()
        {
            _DowloadLockObj = new Object();
            InitializeComponent();
            DefaultEvent();
        }

        /// <summary>
        /// 默认事件
        /// </summary>
        void DefaultEvent()
        {
            // Restores the range and compare flag saved by the previous DateSelect_OnChanged, if
            // any were saved.
            MReportConfig reportSet = AppConfig.Method.GetReportSetEvent();
            // The selectable window runs from 365 days before now to today's midnight.
            DateFrame_SelectRange.StartDate = DateTime.Now.AddDays(-365);
            DateFrame_SelectRange.EndDate = DateTime.Now.Date;
            this.DateFrame_SelectRange.HideNoneType = true;
            if (reportSet != null)
            {
                // Setting a concrete type keeps a restored range from having the None type, which
                // DateSelect_OnChanged rejects.
                DateFrame_SelectRange.SelectedDateType = EReportDateType.Yesterday;
                DateFrame_SelectRange.SelectedStartDate = reportSet.startDate;
                DateFrame_SelectRange.SelectedEndDate = reportSet.endDate;
                this.CheckBox_Compare.IsChecked = reportSet.isMomRatio;
            }
            // The bounds are clamped again each time the picker's popup panel loads (see
            // PopupPanel_Loaded).
            DateFrame_SelectRange.PopupPanelLoaded += PopupPanel_Loaded;
            DateFrame_SelectRange.SelectedDateChanged += DateFrame_SelectRange_SelectedDateChanged;

            this.ComboBox_Device.SelectionChanged += ComboBox_Device_SelectionChanged;
            this.Button_ColumnSet.Click += Button_ColumnSet_ColumnSet;
        }

        /// <summary>
        /// 日期 设备变更 重置device
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void ComboBox_Device_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Stores the raw index of the selected item; WPF gives -1 when nothing is selected.
            // The next report request reads it.
            devi = ComboBox_Device.SelectedIndex;
        }

        /// <summary>
        /// 日期选择变更事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void DateFrame_SelectRange_SelectedDateChanged(object sender, RoutedEventArgs e)
        {
            DateSelect_OnChanged(sender, e);
        }

        /// <summary>
        /// 日期变更 重新获取报告数据
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void DateSelect_OnChanged(object sender, RoutedEventArgs e)
        {
            try
            {
                // A failed licence check returns silently, with no message.
                if (!Common.Licence.ServiceValidate())
                    return;

                // IsChecked.Value throws when IsChecked is null. The catch below would log that
                // exception and abort the request.
                var _Compare = CheckBox_Compare.IsChecked.Value;
                TrackingManager.ClickAsync(ETrackCode.ClickXiaolu, 2007000, "homepage_date", _Compare ? "contrast" : string.Empty);
                //1.校验时间
                if(DateFrame_SelectRange.SelectedDateType == EReportDateType.None)
                {
                    MessageTip.Show("没有选择时间", "信息提示",false);
                    return;
                }

                //2.获取数据
                ColumnConfigHelper.IsReport = true;
                // A null delegate gives null, which is handled the same way as an empty selection.
                _SelectAccounts = GetSelectAccount?.Invoke();
                if (_SelectAccounts == null || _SelectAccounts.Count==0)
                {
                    MessageTip.Show("请先获取账户列表", "信息提示",false);
                    return;
                }
                _Loader_Total = _SelectAccounts.Count;
                //3.更新记忆设置
                int _device = devi;
                DateTime _StartDate = DateFrame_SelectRange.SelectedStartDate;
                DateTime _EndDate = DateFrame_SelectRange.SelectedEndDate;
                MReportConfig setEvent = new MReportConfig
                {
                    device = _device,
                    startDate = _StartDate,
                    endDate = _EndDate,
                    isMomRatio = _Compare
                };
                // The settings are saved before the download starts, so a new ReportControl
                // restores them even if the download fails.
                DataManager.Methods.SetReportSetEvent(setEvent);

                var downloadItem = new DownLoadReportItem
                {
                    device = _device,
                    startDate = _StartDate,
                    endDate = _EndDate,
                    isMomRatio = _Compare
                };
                // downloadItem carries the dates, device and flag captured here, so later UI
                // changes do not affect this run.
                ThreadPoolHelper.Work(GetReportWithDownload, downloadItem);
            }
            catch (Exception ex)
            {
                Ioc.Logger.Error("获取报告数据失败", ex);
            }
        }

        #endregion


        #region Popup搜索框加载和搜索条件绑定

        private void PopupPanel_Loaded(object sender, RoutedEventArgs e)
        {
            try
            {
                // The bounds are refreshed each time the popup opens, so the window moves forward
                // if the app stays open past midnight. The selection is then clamped into it: an
                // end after today becomes today, and a start more than 365 days back becomes the
                // window start.
                DateFrame_SelectRange.StartDate = DateTime.Now.AddDays(-365);
                DateFrame_SelectRange.EndDate = DateTime.Now.Date;
                if (DateFrame_SelectRange.SelectedEndDate.Date > DateFrame_SelectRange.EndDate)
                {
                    DateFrame_SelectRange.SelectedEndDate = DateFrame_SelectRange.EndDate.Value;
                }
                if (DateFrame_SelectRange.SelectedStartDate.Date < DateFrame_SelectRange.StartDate)
                {
                    DateFrame_SelectRange.SelectedStartDate = DateFrame_SelectRange.StartDate.Value;
                }
            }
            catch (Exception ex)
            {
                Ioc.Logger.Error("popupSearch", ex);
            }
        }

        #endregion



        #region 加载进度
        public Func<ELocalMateriayType> GetCurrentType;

        /// <summary>
        /// 更新加载进度
        /// </summary>
        /// <param name="value">加载进度</param>
        void LoadProgress(double value = 0)
        {
            try
            {
                // Queues the text update through InvokeHelper. 42.37 is shown as "42.4%".
                InvokeHelper.BeginInvoke(new Action(() =>
                    {
                        JwTextBlock_ProgressValue.Text = value.ToString("0.0") + "%";
                    }));
            }
            catch (Exception ex)
            {
                Ioc.Logger.Error("加载进度异常", ex);
            }
        }

        /// <summary>
        /// 显示加载遮罩
        /// </summary>
        void ShowLoader()
        {
            // Disabling the picker stops another date change from starting a second run while this
            // one is loading.
            JwTextBlock_ProgressValue.Text = "0.0%";
            StackPanel_Loader.Visibility = Visibility.Visible;
            DateFrame_SelectRange.IsEnabled = false;
        }

        /// <summary>
        /// Hides the overlay and re-enables the picker. Unlike LoadProgress, it uses the blocking
        /// Invoke. It is called from the worker thread and from the completion callback.
        /// </summary>
        void Loaded()
        {
            try
            {
                InvokeHelper.Invoke(new Action(() =>
                {
                    // Hidden, not Collapsed, so the overlay keeps its layout space.
                    StackPanel_Loader.Visibility = Visibility.Hidden;
                    DateFrame_SelectRange.IsEnabled = true;
                }));
            }
            catch (Exception ex)
            {
                Ioc.Logger.Error("隐藏加载进度异常", ex);
            }
        }

        #endregion


        #region 生成报告文件

        private int _Loader_Total;
        private int _Loader_Count;
        private object _DowloadLockObj;



        /// <summary>
        /// Runs on a thread-pool thread. param is the DownLoadReportItem built in
        /// DateSelect_OnChanged.
        /// </summary>
        void GetReportWithDownload(object param)
        {
            try
            {
                var downLoadReportItem = param as DownLoadReportItem;
                InvokeHelper.BeginInvoke(new Action(ShowLoader), StackPanel_Loader);
                
                // Groups account ids by platform. For example, accounts with Aid "10" and "11" on
                // Plat 1 and Aid "20" on Plat 2 give {1:[10,11], 2:[20]}.
                Dictionary<int, List<long>> Accounts = new Dictionary<int, List<long>>();
                List<long> reports = new List<long>();
                foreach (var info in _SelectAccounts)
                {
                    int key = (int)info.Plat;
                    if (!Accounts.ContainsKey(key))
                    {
                        Accounts[key] = new List<long>();
                    }
                    Accounts[key].Add(MyConvert.ToLong(info.Aid, 0L));

                    reports.Add(MyConvert.ToLong(info.Aid, 0L));
                }

                var progresses = ReportManager.StatisReportWithDownload(new MStatisBuild { Accounts = Accounts, isMomRatio = downLoadReportItem.isMomRatio, startTime = downLoadReportItem.startDate, endTime = downLoadReportItem.endDate, isFlashBack = true });

                // With nothing to download, the run finishes at once, taking the same steps as
                // Loader_CompleteCallback.
                if (progresses == null || progresses.Length == 0)
                {
                    Loaded();
                    if (RefreshTree != null)
                        RefreshTree();
                    UpdateAdzoneAccReport();
                    return;
                }
                foreach (var progress in progresses)
                {
                    DownloadPara reportPara = new DownloadPara();
                    // The Tag is checked before the cast. Any other Tag leaves reportPara with
                    // default values, and AccName becomes the numeric account id as text.
                    if (progress.Tag is KeyValuePair<int, long>)
                    {
                        var info = (KeyValuePair<int, long>)progress.Tag;
                        reportPara.Platform = info.Key;
                        reportPara.AccID = info.Value;
                        reportPara.AccName = info.Value.ToString();
                    }
                    // Each progress's Tag is replaced by its DownloadPara before the progress is
                    // added to the shared download pool.
                    progress.Tag = reportPara;
                    AppConfig.DownReportPool.Add(progress);
                }

                // The group forwards combined progress to Loader_ProgressCallback and overall
                // completion to Loader_CompleteCallback.
                ProgressGroup group = new ProgressGroup("报告统计", progresses);
                group.ProgressCallback += new ProgressNoticeEventHandler(Loader_ProgressCallback);
                group.CompleteCallback += Loader_CompleteCallback;
            }
            catch (Exception ex)
            {
                Ioc.Logger.Error("GetReportWithDownload", ex);
                // Hiding the overlay on failure re-enables the picker. Without it, the control
                // would stay locked.
                Loaded();
            }
        }

        /// <summary>
        /// 完全加载事件
        /// </summary>
        /// <param name="info"></param>
        private void Loader_CompleteCallback(ProgressNotice info)
        {
            try
            {
                // Hides the overlay, then invokes RefreshTree and RefreshAccountReport, as the
                // empty-download path does.
                Loaded();

                if (RefreshTree != null)
                    RefreshTree();
                UpdateAdzoneAccReport();
            }
            catch (Exception ex)
            {
                Ioc.Logger.Error("Loader_CompleteCallback", ex);
            }
        }
        /// <summary>
        /// Reads _SelectAccounts when it is called, so it uses the selection from the most recent
        /// date change.
        /// </summary>
        void UpdateAdzoneAccReport()
        {
            if (_SelectAccounts != null)
            {
                var accIds = new List<long>();
                _SelectAccounts.ForEach(n => accIds.Add(MyConvert.ToLong(n.Aid, 0L)));
                RefreshAccountReport?.Invoke(accIds);
            }
            
        }

        /// <summary>
        /// 加载进度事件
        /// </summary>
        /// <param name="info"></param>
        private void Loader_ProgressCallback(ProgressNotice info)
        {
            try
            {
                // 修改进度可视化内容
                LoadProgress(info.ProgressValue);
            }
            catch (Exception ex)
            {
                Ioc.Logger.Error("Loader_ProgressCallback", ex);
            }
        }
        #endregion


        #region 列设置

        void Button_ColumnSet_ColumnSet(object sender, RoutedEventArgs e)
        {
            try
            {
                TrackingManager.ClickAsync(ETrackCode.ClickXiaolu, 2006000, "homepage_column");
                // When GetCurrentType is unset, currentType is null and that null is passed to
                // SetReportType.
                ELocalMateriayType? currentType = GetCurrentType?.Invoke();
                 var _column = new ColumnConfig
                 {
                     Height=448
                };
                _column.SetReportType(currentType);
                // Returns true only when the dialog result is true. Only then is the confirm click
                // tracked.
                var isOk = ShellWindow.PopupShowDialog("列设置", _column, Window.GetWindow(this));
                if(isOk)
                {
                    TrackingManager.ClickAsync(ETrackCode.ClickXiaolu, 2006001, "column_ok");
                }
            }
            catch (Exception ex)
            {
                Ioc.Logger.Error("打开列设置窗体异常", ex);
            }
        }
        #endregion
    }
}
