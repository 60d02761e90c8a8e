/*
 * A WPF control that lets the user pick a date range and accounts, then runs a report download off
 * the UI thread and shows its progress. A date change or the download button goes through
 * Button_OutReport_Click. It checks the range and the selected accounts, saves the settings
 * through DataManager and queues SynDownReportExportHtml on the thread pool. The worker groups
 * accounts by platform and may first clear stored report data. It then hands the job to
 * ReportManager and watches the resulting ProgressGroup, whose callbacks update the percentage
 * text and hide the loader.
 */
using Prilarix.Baidu.Feed.Client.Common;
using Prilarix.Baidu.Feed.Client.Controls.ColumnSet;
using Prilarix.Baidu.Feed.Client.Controls.Models;
using Prilarix.Baidu.Feed;
using Prilarix.Common;
using Prilarix.Control;
using Prilarix.Data.V3.Ellanix;
using QuaveNor;
using QuaveNor.Baidu.Feed.Model;
using static QuaveNor.Baidu.Feed.Report;
using DownProgressType = QuaveNor.Ellanix.V4.Report.DownProgressType;
using DownState = QuaveNor.Ellanix.V4.Report.DownState;
using DownLoadReportItem = QuaveNor.Ellanix.V4.Report.DownLoadReportItem;
using DataManager = Prilarix.Data.V3.Ellanix.DataManager;
using MReportConfig = QuaveNor.Ellanix.V4.Report.MReportConfig;
using EPlatform = QuaveNor.EPlatform;
using Auth = QuaveNor.Auth;
using QuaveNor.Ellanix;
using QuaveNor.Ellanix.Model;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;

namespace Prilarix.Baidu.Feed.Client.Controls
{
    /// <summary>
    /// Interaction logic for ReportControl.xaml
    /// </summary>
    public partial class ReportControl : UserControl
    {
        private static readonly log4net.ILog log = log4net.LogManager.GetLogger(typeof(ReportControl));
        /// <summary>
        /// Static hooks shared by every instance; each is called with ?., so one left unset is
        /// simply skipped.
        /// </summary>
        public static Func<ELocalMateriayType> GetCurrentType;
        public static Action RefreshCurrentGrid;
        public static Action RefreshTree;
        public static Action ExportReport;
        /// <summary>
        /// Supplies the accounts for a download; if it is unset or returns an empty list, the user
        /// is told to select an account.
        /// </summary>
        public Func<List<QuaveNor.Ellanix.Account.AccItem>> GetSelectAccount;
        /// <summary>
        /// Written on the UI thread in Button_OutReport_Click and then read by the worker in
        /// SynDownReportExportHtml when it builds the per-platform account map.
        /// </summary>
        private List<QuaveNor.Ellanix.Account.AccItem> selectAccItems;
        /// <summary>
        /// WPF can raise Loaded more than once for the same control, so this flag limits the
        /// saved-settings restore to the first time.
        /// </summary>
        private bool InitConfig = false;
        public ReportControl()
        {
            InitializeComponent();
            Button_ExportReport.Click += Button_ExportReport_Click;
            Button_ColumnSet.Click += Button_ColumnSet_Click;
            DateFrame_SelectRange.PopupPanelLoaded += DateFrame_SelectRange_PopupPanelLoaded;
            // Initial two-year lower bound; DateFrame_SelectRange_PopupPanelLoaded narrows it to
            // 365 days whenever the popup opens.
            DateFrame_SelectRange.StartDate = DateTime.Now.AddYears(-2);
            DateFrame_SelectRange.EndDate = DateTime.Now.Date;
            DateFrame_SelectRange.IsShowClear = true;
            // Any change of the selected range starts a download straight away, the same as the
            // button.
            DateFrame_SelectRange.SelectedDateChanged += DateFrame_SelectRange_SelectedDateChanged;
            this.Loaded += ReportControl_Loaded;
        }

        private void DateFrame_SelectRange_SelectedDateChanged(object sender, RoutedEventArgs e)
        {
            Button_OutReport_Click(sender, e);
        }

        private void ReportControl_Loaded(object sender, RoutedEventArgs e)
        {
            try
            {
                if (InitConfig)
                    return;
                InitConfig = true;
                // Restores the range and compare flag saved by the last download request; nothing
                // is set when no saved config exists.
                var item = DataManager.Methods.GetReportSetEvent();
                if (item != null)
                {
                    DateFrame_SelectRange.SelectedDateType = EReportDateType.Yestoday;
                    DateFrame_SelectRange.HideNoneType = true;
                    DateFrame_SelectRange.SelectedStartDate = item.startDate;
                    DateFrame_SelectRange.SelectedEndDate = item.endDate;
                    CheckBox_Compare.IsChecked = item.isMomRatio;
                }
            }
            catch (Exception ex)
            {
                log.Error("ReportControl_Loaded异常", ex);
            }
        }

        private void Button_ExportReport_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                ExportReport?.Invoke();
            }
            catch (Exception ex)
            {
                log.Error("Button_ExportReport_Click异常", ex);
            }
        }

        private void Button_OutReport_Click(object sender, RoutedEventArgs e)
        {
            try
            {

                // IsChecked is a nullable bool; if it were null, .Value would throw and the catch
                // below would log it, so no download would start.
                bool isCompare = CheckBox_Compare.IsChecked.Value;
                if (DateFrame_SelectRange.SelectedDateType == EReportDateType.None)
                {
                    ShellWnd.ShowMessage("没有选中数据区域,请选中数据区域!", "下载失败", false);
                    return;
                }

                //收集列属性配置
                NewColumnConfigHelper.IsReport = true;
                // The tracking label carries the compare marker only when comparison is on.
                TrackingManager.ClickAsync(ETrackCode.BaiduFeed, 2004001L, "点击下载报告", isCompare ? "招量环比" : string.Empty);
                //获取账户名称
                selectAccItems = GetSelectAccount?.Invoke();
                if (selectAccItems == null || selectAccItems.Count == 0)
                {
                    ShellWnd.ShowMessage("请选择至少一个账户!", "下载失败", false);
                    return;
                }
                var startDate = DateFrame_SelectRange.SelectedStartDate;
                var endDate = DateFrame_SelectRange.SelectedEndDate;
                // Saved before the worker is queued, so ReportControl_Loaded restores these
                // settings next time even if the download fails.
                DataManager.Methods.SetReportSetEvent(new MReportConfig()
                {
                    device = 0,
                    startDate = startDate,
                    endDate = endDate,
                    isMomRatio = isCompare
                });
                // DownloadCallback always returns 0 and does nothing; progress is reported instead
                // through the ProgressGroup subscribed in the worker.
                ThreadPoolHelper.Work(SynDownReportExportHtml, new DownLoadReportItem()
                {
                    device = 0,
                    startDate = startDate,
                    endDate = endDate,
                    isMomRatio = isCompare,

                    callEvent = DownloadCallback
                });
            }
            catch (Exception ex)
            {
                log.Error("Button_OutReport_Click异常", ex);
            }
        }

        private int DownloadCallback(DownProgressType type, DownState state, object progressValue = null)
        {
            return 0;
        }

        private void DateFrame_SelectRange_PopupPanelLoaded(object sender, RoutedEventArgs e)
        {
            try
            {
                // Each time the popup opens, the window is reset to the last 365 days and the
                // selection is clamped into it. For example, a saved start 500 days back becomes
                // 365 days back, and an end later than today becomes today.
                DateFrame_SelectRange.StartDate = DateTime.Now.AddDays(-365);
                DateFrame_SelectRange.EndDate = DateTime.Now.Date;

                if (DateFrame_SelectRange.SelectedEndDate.Date > DateFrame_SelectRange.EndDate)
                    DateFrame_SelectRange.SelectedEndDate = DateFrame_SelectRange.EndDate.Value;
                if (DateFrame_SelectRange.SelectedStartDate.Date < DateFrame_SelectRange.StartDate)
                    DateFrame_SelectRange.SelectedStartDate = DateFrame_SelectRange.StartDate.Value;
            }
            catch (Exception ex)
            {
                log.Error("DateFrame_SelectRange_PopupPanelLoaded异常", ex);
            }
        }

        private void Button_ColumnSet_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                TrackingManager.ClickAsync(ETrackCode.BaiduFeed, 2006000L, "点击报告统计表头设置按钮", string.Empty);
                // GetCurrentType may be unset, in which case a null type is passed to the dialog.
                ColumnConfig wnd = new ColumnConfig(false);
                var type = GetCurrentType?.Invoke();
                wnd.SetCurrentType(type);
                var ret = Prilarix.ExControl.ShellWindow.PopupShowDialog("名称", wnd, Window.GetWindow(this));
                // The save event is tracked only when the dialog returns true.
                if (ret)
                {
                    TrackingManager.ClickAsync(ETrackCode.BaiduFeed, 2006001L, "点击保存报告统计表头按钮", string.Empty);
                }
            }
            catch (Exception ex)
            {
                log.Error("Button_ColumnSet_Click异常", ex);
            }
        }

        private void DateFrame_SelectRange_CalendarClosed(object sender, RoutedEventArgs e)
        {
            try
            {
                // Once the range is cleared while the report flag is still on, the flag is dropped
                // and the current grid refreshed, so this happens once per clear.
                if (DateFrame_SelectRange.SelectedDateType == EReportDateType.None && NewColumnConfigHelper.IsReport)
                {
                    NewColumnConfigHelper.IsReport = false;
                    RefreshCurrentGrid?.Invoke();
                }
            }
            catch (Exception ex)
            {
                log.Error("DateFrame_SelectRange_CalendarClosed异常", ex);
            }
        }
        private void SetProgressValue(double pvalue)
        {
            try
            {
                // Called from progress callbacks off the UI thread, so the text update is posted
                // to the dispatcher; a value of 42.5 shows as "42.50%".
                InvokeHelper.BeginInvoke(delegate
                {
                    JwTextBlock_ProgressValue.Text = pvalue.ToString("0.00") + "%";
                });
            }
            catch (Exception ex)
            {
                log.Error("SetProgressValue异常", ex);
            }
        }
        private void CloseLoadingControl()
        {
            try
            {
                // Undoes ShowLoadingControl. Re-enabling the date picker lets range changes start
                // downloads again; they were blocked while one ran.
                InvokeHelper.BeginInvoke(delegate
                {
                    StackPanel_Loader.Visibility = Visibility.Hidden;
                    DateFrame_SelectRange.IsEnabled = true;
                });
            }
            catch (Exception ex)
            {
                log.Error("CloseLoadingControl异常", ex);
            }
        }
        private void ShowLoadingControl()
        {
            // Touches UI elements directly, so it must run on the UI thread; the worker posts it
            // through BeginInvoke.
            JwTextBlock_ProgressValue.Text = "0%";
            StackPanel_Loader.Visibility = Visibility.Visible;
            DateFrame_SelectRange.IsEnabled = false;
        }
        private void SynDownReportExportHtml(object obj)
        {
            try
            {
                // Set on the UI thread by the synchronous Invoke below; the worker waits for it
                // before deciding whether to delete old data.
                bool isClear = false;
                var item = obj as DownLoadReportItem;

                //显示加载
                InvokeHelper.BeginInvoke(ShowLoadingControl, StackPanel_Loader);
                // Account ids grouped by platform number. For example, (plat 1, aid 10), (plat 1,
                // aid 11) and (plat 2, aid 20) give {1: [10, 11], 2: [20]}; a repeated account is
                // added twice.
                Dictionary<int, List<long>> accDic = new Dictionary<int, List<long>>();
                foreach (var acc in selectAccItems)
                {
                    int plat = (int)acc.Plat;
                    if (!accDic.ContainsKey(plat))
                    {
                        accDic[plat] = new List<long>();
                    }
                    accDic[plat].Add(acc.Aid);
                }

                MStatisBuild model = new MStatisBuild();
                model.Accounts = accDic;
                model.isMomRatio = item.isMomRatio;
                model.startTime = item.startDate;
                model.endTime = item.endDate;

                InvokeHelper.Invoke(this, delegate
                {
                    isClear = DateFrame_SelectRange.ShowClearIsChecked.GetValueOrDefault() == true;
                });
                //清理旧数据
                if (isClear)
                {
                    foreach (var acc in model.Accounts)
                    {
                        foreach (var aid in acc.Value)
                        {
                            // For each account, a delete-level auth is used to reset stored report
                            // indexes in the chosen range for every report type related to
                            // model.rType on that platform.
                            Data.V3.Baidufeed.DataManager.Methods.ResetReportIndexEvent(Auth.GetAuth((EPlatform)acc.Key, aid, DataOperation.Delete, 0), model.startTime, model.endTime, ReportManager.GetAllRelationRType((EPlatform)acc.Key, model.rType).ToArray());
                        }
                    }
                }
                // A null or empty result means nothing was queued: the loader is closed and the
                // tree refreshed here, because no ProgressGroup will raise a completion.
                var Pgroup = ReportManager.StatisReportWithDownload(model);
                if (Pgroup == null || Pgroup.Length == 0)
                {
                    CloseLoadingControl();
                    RefreshTree?.Invoke();
                    return;
                }
                // Each progress item is also added to the application-wide download pool.
                foreach (var p in Pgroup)
                    AppConfig.DownReportPool.Add(p);
                // Callbacks are attached after the group is built; completion is what finally
                // hides the loader.
                var ProgressGroup = new ProgressGroup("报告下载", Pgroup);
                ProgressGroup.ProgressCallback += P_ProgressCallback;
                ProgressGroup.CompleteCallback += P_CompleteCallback;
                RefreshCurrentGrid?.Invoke();
            }
            catch (Exception ex)
            {
                // Hiding the loader here keeps a failed run from leaving the date picker disabled.
                log.Error("SynDownReportExportExcel异常", ex);
                CloseLoadingControl();
            }
        }
        /// <summary>
        /// Ends the normal path: the loader is hidden, the date picker re-enabled and the tree
        /// refreshed.
        /// </summary>
        private void P_CompleteCallback(ProgressNotice notice)
        {
            try
            {
                CloseLoadingControl();
                RefreshTree?.Invoke();
            }
            catch (Exception ex)
            {
                log.Error("处理Pgoup_CompleteCallback异常", ex);
            }
        }

        /// <summary>
        /// Forwards each progress notice to SetProgressValue, which marshals the text update to the
        /// UI thread.
        /// </summary>
        private void P_ProgressCallback(ProgressNotice notice)
        {
            try
            {
                SetProgressValue(notice.ProgressValue);
            }
            catch (Exception ex)
            {
                log.Error("处理Pgoup_ProgressCallback异常", ex);
            }
        }
    }
}
