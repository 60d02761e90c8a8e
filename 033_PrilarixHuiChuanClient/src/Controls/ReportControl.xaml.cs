/*
 * Report view that lets the user choose a date range and a period-over-period compare flag, then
 * starts downloading reports for the selected accounts. Each change of the selected dates goes to
 * RequestListData. That method checks the date type and the accounts, saves the settings through
 * SetReportSetEvent, and queues ReportSearch on a pool thread with a DownLoadReportItem.
 * ReportSearch clears stored indexes if asked, then builds the download jobs and adds them to the
 * shared report pool. On the first Loaded event the saved settings are read back into the picker.
 * The static hooks are shared by every instance, and the progress helpers move their UI updates
 * through InvokeHelper.
 */
using Prilarix.Common;
using Prilarix.Control;
using Prilarix.Data.V3.Huichuan;
using Prilarix.Data.V3.Ellanix;
using Prilarix.HuiChuan.Client.Common;
using Prilarix.HuiChuan.Common;
using Prilarix.HuiChuan.Model;
using QuaveNor.Feed.Lanmenia;
using QuaveNor.Feed.Lanmenia.Model;
using QuaveNor.Ellanix;
using static QuaveNor.Ellanix.Account;
using QuaveNor.Ellanix.Model;
using log4net;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using DownProgressType = QuaveNor.Report.DownProgressType;
using DownState = QuaveNor.Report.DownState;
using DownLoadReportItem = QuaveNor.Report.DownLoadReportItem;
using MessageBoxWindow = Prilarix.Control.JwMessageBox;
using DataManager = Prilarix.Data.V3.Ellanix.DataManager;
using ThreadPoolHelper = Prilarix.LanmeNia.ThreadPoolHelper;
using MReportConfig = QuaveNor.Ellanix.V4.Report.MReportConfig;

namespace Prilarix.HuiChuan.Client.Controls
{
    /// <summary>
    /// 报表
    /// </summary>
    public partial class ReportControl : UserControl
    {
        /// <summary>
        /// These hooks are static, so one assignment serves every ReportControl. Each call site
        /// uses ?.Invoke, so a hook that is not assigned is skipped.
        /// </summary>
        public static Func<ELocalMateriayType> GetCurrentType;
        public static Action RefreshTree;
        public static Action ExportReport;

        /// <summary>
        /// Called for each request. A null or empty list stops the request and shows a message.
        /// </summary>
        public Func<List<AccItem>> GetSelectAccount;

        /// <summary>
        /// Set on the UI thread in RequestListData and read later by ReportSearch on a worker
        /// thread, so the worker sees whatever value is stored when it runs.
        /// </summary>
        private List<AccItem> SelectedAccounts;

        public Func<int> GetMainTabSelectIndex;

        /// <summary>
        /// 首次是加载请求
        /// </summary>
        bool FirstRequest = false;

        /// <summary>
        /// 初始化
        /// </summary>
        public ReportControl()
        {
            InitializeComponent();
            Button_ExportReport.Click += Button_ExportReport_Click;
            Button_ColumnSet.Click += Button_ColumnSet_Click;
            DateFrame_SelectRange.PopupPanelLoaded += DateFrame_SelectRange_PopupPanelLoaded;
            // The allowed range is now minus 364 days through today's date, which is 365 calendar
            // days counting both ends. StartDate keeps the current time of day, while EndDate is
            // midnight.
            DateFrame_SelectRange.StartDate = DateTime.Now.AddDays(-364);
            DateFrame_SelectRange.EndDate = DateTime.Now.Date;
            DateFrame_SelectRange.SelectedDateChanged += DateFrame_SelectRange_SelectedDateChanged;
            // WPF raises Loaded each time the control enters the visual tree, so
            // ReportControl_Loaded guards itself with FirstRequest.
            Loaded += ReportControl_Loaded;
        }

        private void DateFrame_SelectRange_SelectedDateChanged(object sender, RoutedEventArgs e)
        {
            RequestListData(sender, e);
        }

        private void ReportControl_Loaded(object sender, RoutedEventArgs e)
        {
            try
            {
                // The saved settings are restored only once per instance. Later Loaded events
                // return here.
                if (FirstRequest)
                {
                    return;
                }
                FirstRequest = true;
                // Reads back the MReportConfig that RequestListData saved last time. When one
                // exists, the picker switches to the custom type and gets its dates and compare
                // flag.
                var reportSetInfo = DataManager.Methods.GetReportSetEvent();
                if (reportSetInfo != null)
                {
                    DateFrame_SelectRange.SelectedDateType = EReportDateType.自定义;
                    DateFrame_SelectRange.HideNoneType = true;
                    DateFrame_SelectRange.SelectedStartDate = reportSetInfo.startDate;
                    DateFrame_SelectRange.SelectedEndDate = reportSetInfo.endDate;
                    CheckBox_Compare.IsChecked = reportSetInfo.isMomRatio;
                }
            }
            catch (Exception ex)
            {
                log.Error("初始化数据报表出错", ex);
            }
        }

        /// <summary>
        /// 导出报表
        /// </summary>
        private void Button_ExportReport_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                ExportReport?.Invoke();
            }
            catch (Exception ex)
            {
                log.Error("打开导出失败", ex);
            }
        }

        /// <summary>
        /// 请求报表数据
        /// </summary>
        private void RequestListData(object sender, RoutedEventArgs e)
        {
            try
            {
                // IsChecked is a nullable bool. If it is null, .Value throws, and the catch below
                // only logs it.
                var IsMomRatio = CheckBox_Compare.IsChecked.Value;
                if (DateFrame_SelectRange.SelectedDateType == EReportDateType.None)
                {
                    MessageBoxWindow.Show("请选择日期", "提示");
                    return;
                }

                // This tracking call runs before the account check, so it is recorded even when
                // the request stops for lack of accounts.
                TrackingManager.ClickAsync(ETrackCode.报表, 1001000, "搜索", "");

                // This static flag is set before the account check, so it stays true even when the
                // request is abandoned.
                ColumnConfigHelper.IsReport = true;
                SelectedAccounts = GetSelectAccount?.Invoke();
                if (SelectedAccounts == null || SelectedAccounts.Count == 0)
                {
                    MessageBoxWindow.Show("需要选择账户", "提示");
                    return;
                }

                // Second tracking event. Its extra label is filled only when the compare box is
                // checked.
                TrackingManager.ClickAsync(ETrackCode.报表, 2004001, "自定义报表", IsMomRatio ? "是否环比" : string.Empty);

                var startDate = DateFrame_SelectRange.SelectedStartDate;
                var endDate = DateFrame_SelectRange.SelectedEndDate;

                // The settings are saved before the work is queued, so they persist even if the
                // download later fails. Device is always 0 here.
                DataManager.Methods.SetReportSetEvent(new MReportConfig
                {
                    device = 0,
                    startDate = startDate,
                    endDate = endDate,
                    isMomRatio = IsMomRatio
                });

                // The item carries the whole request to the worker. Its callback is
                // ProDataResultEvent, and clearing is on only when ShowClearIsChecked is exactly
                // true.
                var item = new DownLoadReportItem()
                {
                    device = 0,
                    startDate = startDate,
                    endDate = endDate,
                    isMomRatio = IsMomRatio,
                    callEvent = ProDataResultEvent,
                    isClear = DateFrame_SelectRange.ShowClearIsChecked == true ? true : false
                };
                // The work runs on the pool, so the UI thread does not wait for the download to
                // finish.
                ThreadPoolHelper.Work(ReportSearch, item);
            }
            catch (Exception ex)
            {
                log.Error("获取报表数据出错", ex);
            }
        }

        /// <summary>
        /// 报表查询: downloads the selected accounts' reports for the item's range as the report
        /// template's download does (QuaveNor.ReportManager.StatisReportWithDownload, each job put in
        /// the report download pool). With isClear the stored report indexes of the range are reset
        /// first (every report type), so the range is downloaded again.
        /// </summary>
        private void ReportSearch(object obj)
        {
            try
            {
                // The "as" cast gives null for any other type, so a wrong argument or a missing
                // account list ends the work quietly.
                var item = obj as DownLoadReportItem;
                if (item == null || SelectedAccounts == null)
                    return;
                var accountIds = SelectedAccounts.ConvertAll(p => p.Aid);
                if (item.isClear)
                {
                    foreach (var accountId in accountIds)
                    {
                        // Every account is reset, using write-level auth for the same start and
                        // end dates, before the single build call below.
                        Prilarix.Data.V3.Huichuan.DataManager.Methods.ResetReportIndexEvent(QuaveNor.Auth.GetAuth(AppConfig.Plat, accountId, QuaveNor.DataOperation.Write, 0), item.startDate, item.endDate, null);
                    }
                }
                // All account ids go in one dictionary entry keyed by the platform number. One
                // call returns the progress objects for every account.
                var progresses = QuaveNor.ReportManager.StatisReportWithDownload(new QuaveNor.MStatisBuild
                {
                    Accounts = new Dictionary<int, List<long>> { { (int)AppConfig.Plat, accountIds } },
                    device = item.device,
                    isMomRatio = item.isMomRatio,
                    startTime = item.startDate,
                    endTime = item.endDate,
                });
                foreach (var progress in progresses)
                {
                    // The progresses are handed to the shared pool, and this method does not
                    // follow them any further.
                    AppConfig.DownReportPool.Add(progress);
                }
            }
            catch (Exception ex)
            {
                log.Error("获取报表数据出错", ex);
            }
        }

        private int ProDataResultEvent(DownProgressType type, DownState state, object data = null)
        {
            return 0;
        }

        private void DateFrame_SelectRange_PopupPanelLoaded(object sender, RoutedEventArgs e)
        {
            try
            {
                //日数据取近一年的数据
                DateFrame_SelectRange.StartDate = DateTime.Now.AddDays(-364);
                // The bounds are recomputed each time the popup opens, so the one-year window
                // follows the current date, and then the selection is clamped into it.
                DateFrame_SelectRange.EndDate = DateTime.Now.Date;
                if (DateFrame_SelectRange.SelectedEndDate.Date > DateFrame_SelectRange.EndDate)
                {
                    DateFrame_SelectRange.SelectedEndDate = DateFrame_SelectRange.EndDate.Value;
                }
                // StartDate carries the current time of day, so a selected start on the boundary
                // day has a date at midnight that compares as earlier. It is replaced by
                // StartDate.Value, time included.
                if (DateFrame_SelectRange.SelectedStartDate.Date < DateFrame_SelectRange.StartDate)
                {
                    DateFrame_SelectRange.SelectedStartDate = DateFrame_SelectRange.StartDate.Value;
                }
            }
            catch (Exception ex)
            {
                log.Error("设置时间范围出错", ex);
            }
        }

        private void Button_ColumnSet_Click(object sender, RoutedEventArgs e)
        {
            TrackingManager.ClickAsync(ETrackCode.报表, 2006000, "指标设置", "");
            try
            {
                var materialType = GetCurrentType?.Invoke();
                bool IsShowLandingPage = false;
                bool IsShowImage = false;
                bool IsShowDownloadAndDeep = false;
                // The Url and App checks exclude each other, but the Word check is separate. A
                // type name that starts with "Word" and ends with "Url" sets both of those flags.
                if (materialType.ToString().EndsWith("Url"))
                {
                    IsShowLandingPage = true;
                }
                else if (materialType.ToString().StartsWith("App"))
                {
                    IsShowImage = true;
                }
                if (materialType.ToString().StartsWith("Word"))
                {
                    IsShowDownloadAndDeep = true;
                }

                var ctrl = new ColumnConfig(IsShowLandingPage, IsShowImage, IsShowDownloadAndDeep);
                ctrl.SetColumnType(materialType);
                // The confirm tracking event is sent only when the dialog returns true.
                if (ShellWindow.PopupShowDialog("报表 指标设置", ctrl, Window.GetWindow(this)))
                {
                    TrackingManager.ClickAsync(ETrackCode.报表, 2006001, "确定", "");
                }
            }
            catch (Exception ex)
            {
                log.Error("设置指标出错", ex);
            }
        }

        #region 进度条


        void SetProgressPercentValue(double value)
        {
            try
            {
                InvokeHelper.BeginInvoke(() =>
                    {
                        // Two decimals are always shown: 42.5 becomes "42.50%".
                        JwTextBlock_ProgressValue.Text = value.ToString("0.00") + "%";
                    });
            }
            catch(Exception ex)
            {
                log.Error("设置进度条",ex);
            }
        }

        void OpenProcess()
        {
            try
            {
                InvokeHelper.BeginInvoke(() =>
                {
                    // Returns the control to its idle state: the loader is hidden and the date
                    // range can be edited again.
                    StackPanel_Loader.Visibility = Visibility.Hidden;
                    DateFrame_SelectRange.IsEnabled = true;
                });
            }
            catch (Exception ex)
            {
                log.Error("设置进度条", ex);
            }
        }


        /// <summary>
        /// A single static logger for all instances, named by ConfigHelper.ProgramName.
        /// </summary>
        static ILog log = LogManager.GetLogger(ConfigHelper.ProgramName);


        void SetDateTreeResultEvent(ProgressNotice arg)
        {
            try
            {
                // The UI restore is queued first, then RefreshTree runs on the calling thread.
                OpenProcess();
                RefreshTree?.Invoke();
            }
            catch (Exception ex)
            {
                log.Error("设置进度条", ex);
            }
        }

        void SetDateResultEvent(ProgressNotice arg)
        {
            try
            {
                // Passes ProgressValue through unchanged as the percentage shown.
                SetProgressPercentValue(arg.ProgressValue);
            }
            catch (Exception ex)
            {
                log.Error("设置进度条", ex);
            }
        }



        #endregion 进度条

    }

}
