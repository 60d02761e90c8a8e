/*
 * Shows one of twelve region report views, chosen by three group boxes (report kind, region
 * breakdown, time breakdown), and starts background generation of area statistics for the selected
 * accounts and date range. The view-report click checks the input, groups the selected accounts by
 * platform, saves the range as the report config and hands an MStatisBuild to a pool thread. That
 * thread may reset report indexes, then requests the statistics and watches the returned
 * progresses through a ProgressGroup. The group's callbacks write progress onto the button and, on
 * completion, re-enable the inputs and refresh the shown view. Every read or write of a control
 * goes through InvokeHelper because this work runs off the UI thread.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Threading;
using Prilarix.Common;
using Prilarix.Control;
using Prilarix.Data.V3;
using Prilarix.Data.V3.Toutiao;
using Prilarix.Data.V3.Ellanix;
using QuaveNor;
using QuaveNor.Ellanix.V4;
using Prilarix.TouTiao.Model;
using static QuaveNor.Ellanix.V4.Report;
using EReportDateType = Prilarix.Control.EReportDateType;
using MReportConfig = QuaveNor.Ellanix.V4.Report.MReportConfig;
using Auth = QuaveNor.Auth;
using EPlatform = QuaveNor.EPlatform;
using HistoryTask = QuaveNor.Ellanix.V4.HistoryTask;

namespace Prilarix.TouTiao.Client.Controls
{
    /// <summary>
    /// Report_CommonReportControl.xaml 的交互逻辑
    /// </summary>
    public partial class RegionReportControl : MainControlContent
    {
        #region 计划报表

        /// <summary>
        /// Each of the twelve view fields stays null until RefreshData first needs its combination,
        /// and is then kept and reused, so a view keeps its state when the user switches away and
        /// back.
        /// </summary>
        private RegionReport_PlanStatic _Report_PlanStatic;
        private RegionReport_PlanDay _Report_PlanDay;

        #endregion

        #region 账户报表

        private RegionReport_AccountStatic _Report_AccountStatic;
        private RegionReport_AccountDay _Report_AccountDay;

        #endregion

        #region 分组报表

        private RegionReport_GroupDay _Report_GroupDay;
        private RegionReport_GroupStatic _Report_GroupStatic;

        #endregion

        #region 地区统计报表

        private RegionReport_PlanProvStatic _Report_PlanProvStatic;
        private RegionReport_PlanProvDay _Report_PlanProvDay;

        private RegionReport_AccountProvStatic _Report_AccountProvStatic;
        private RegionReport_AccountProvDay _Report_AccountProvDay;

        private RegionReport_GroupProvDay _Report_GroupProvDay;
        private RegionReport_GroupProvStatic _Report_GroupProvStatic;

        #endregion

        public RegionReportControl()
        {
            InitializeComponent();

            // Starts as an empty list rather than null, so the child views get an empty selection
            // until the tree selection is assigned.
            SelectTreeItems = new List<MLeftTreeFilter>();

            Initialize();
        }

        readonly log4net.ILog _Logger = Prilarix.TouTiao.Log.Logger;
        /// <summary>
        /// 初始化控件
        /// </summary>
        void Initialize()
        {
            // 查看报表
            this.JwButton_LookReport.Click += JwButton_LookReport_Click;

            // 报表类型
            this.JwGroupBox_ReportType.Selected += __ChoiceReport_Selected;

            // 地区类型
            this.JwGroupBox_RegionType.Selected += __ChoiceReport_Selected;

            // 时间类型
            this.JwGroupBox_TimeType.Selected += __ChoiceReport_Selected;

            this.JwCalendarFrame_SelectRange.HideNoneType = true;
            // 初始化日期范围
            this.JwCalendarFrame_SelectRange.SelectedDateType = EReportDateType.SevenDays;
            // The default range is the seven days ending yesterday. For example, on the 10th the
            // range runs from the 3rd to the 9th. Both ends keep the current time of day because
            // only Now.AddDays is used, not Date.
            this.JwCalendarFrame_SelectRange.SelectedStartDate = DateTime.Now.AddDays(-7);
            this.JwCalendarFrame_SelectRange.SelectedEndDate = DateTime.Now.AddDays(-1);
            // The selectable bounds run from 365 days back up to midnight today.
            this.JwCalendarFrame_SelectRange.StartDate = DateTime.Now.AddDays(-365);
            this.JwCalendarFrame_SelectRange.EndDate = DateTime.Now.Date;
            // A config saved by the view-report click overrides the defaults, so the last range
            // that was queried comes back when the control is built again. SelectedDateType stays
            // SevenDays even when the restored range is longer or shorter.
            var report = Prilarix.Data.V3.Ellanix.DataManager.Methods.GetBReportSetEvent();
            if (report != null)
            {
                this.JwCalendarFrame_SelectRange.SelectedStartDate = report.startDate;
                this.JwCalendarFrame_SelectRange.SelectedEndDate = report.endDate;
            }
        }

        /// <summary>
        /// 报表类型
        /// </summary>
        private void __ChoiceReport_Selected(KeyValueItem item)
        {
            // The selected item is ignored. RefreshData reads all three group boxes again, so a
            // change in any one of them can swap the shown view.
            RefreshData();
        }

        #region 查看报表

        /// <summary>
        /// 查看报表
        /// </summary>
        void JwButton_LookReport_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // The date check runs before the account check, so with neither set only the date
                // message appears.
                if (this.JwCalendarFrame_SelectRange.SelectedDateType == EReportDateType.None)
                {
                    JwMessageBox.Show("请选择统计数据的日期区间!");
                    return;
                }

                if (this.SelectTreeItems == null || this.SelectTreeItems.Count == 0)
                {
                    JwMessageBox.Show("请选择投放账户!");
                    return;
                }

                // The range is read here on the UI thread, before the work moves to a pool thread.
                DateTime Date_Start = this.JwCalendarFrame_SelectRange.SelectedStartDate;
                DateTime Date_End = this.JwCalendarFrame_SelectRange.SelectedEndDate;

                //禁用查看状态
                this.LoadingReport(false);

                // Account ids are grouped by their plat value. For example, (1,10), (2,20), (1,11)
                // becomes {1:[10,11], 2:[20]}. A repeated account stays in its list twice because
                // nothing removes duplicates.
                var accounts = new Dictionary<int, List<long>>();
                if (SelectTreeItems != null)
                {
                    foreach (var item in SelectTreeItems)
                    {
                        var platKey = item.plat;
                        if (!accounts.ContainsKey(platKey))
                        {
                            accounts[platKey] = new List<long>();
                        }
                        accounts[platKey].Add(item.accId);
                    }
                }

                var Build = new MStatisBuild()
                {
                    Accounts = accounts,
                    isMomRatio = false,
                    startTime = Date_Start,
                    endTime = Date_End,
                };

                // The config is saved before the job starts, so Initialize restores this range
                // even if generation later fails.
                Prilarix.Data.V3.Ellanix.DataManager.Methods.SetBReportSetEvent(new MReportConfig()
                {
                    device = 0,
                    startDate = Date_Start,
                    endDate = Date_End,
                    isMomRatio = Build.isMomRatio
                });
                this.JwGroupBox_ReportType.GetSelectedKey<int>();
                // All six area report types are always requested. The report-type selection does
                // not narrow the request; it only decides which view RefreshData shows.
                Build.rType = new List<EReportType>()
                {
                    EReportType.Account_SummaryByArea,
                    EReportType.Group_SummaryByArea,
                    EReportType.Plan_SummaryByArea,
                    EReportType.Account_StatByArea,
                    EReportType.Group_StatByArea,
                    EReportType.Plan_StatByArea
                };
                Build.isFlashBack = true;

                // From here the button stays disabled until the completion callback, the
                // empty-result branch or an exception in _Report_SearchData re-enables it.
                ThreadHelper.Pool(()=> _Report_SearchData(Build), "");

                TrackingManager.ClickAsync(ETrackCode.Expand, 1012000, "XX-分区统计查询", "统计查询");
            }
            catch (Exception ex)
            {
                // This path runs only when setup fails before the pool call. It re-enables the
                // inputs that may already have been disabled above.
                LoadingReport(true);
                this._Logger.Error("可视化报表加载异常！", ex);
            }
        }

        /// <summary>
        /// 查看报表
        /// </summary>
        /// <param name="Build"></param>
        void _Report_SearchData(object Build)
        {
            try
            {
                // The parameter is typed object but always receives the MStatisBuild built by the
                // click handler.
                var _Build = (MStatisBuild)Build;
                var isClear = false;
                // This method runs on a pool thread, so the checkbox is read inside the invoked
                // delegate, and isClear is tested only after that delegate has set it.
                InvokeHelper.Invoke(() => { isClear = this.JwCheckBox_Clear.IsChecked == true; }, null, true);
                if (isClear)
                {
                    foreach (var kv in _Build.Accounts)
                    {
                        foreach (var item in kv.Value)
                        {
                            // Makes one reset call per account, over the same range and report
                            // types as the query. For example, {1:[10,11], 2:[20]} makes three
                            // calls. A null rType passes a null array.
                            Prilarix.Data.V3.Toutiao.DataManager.Methods.ResetReportIndexEvent(Auth.GetAuth((EPlatform)kv.Key, item, DataOperation.Export), _Build.startTime, _Build.endTime, _Build.rType?.ToArray());
                        }
                    }
                }
                var progresses = ReportManager.StatisReportWithDownload((MStatisBuild)Build);

                // With no progresses no ProgressGroup is created and no completion callback will
                // fire, so the view is refreshed and the inputs re-enabled here.
                if (progresses == null || progresses.Length == 0)
                {
                    this.RefreshData();
                    LoadingReport(true);
                    return;
                }

                // Each progress is also added to the shared download pool that the application
                // config holds.
                foreach (var item in progresses)
                {
                    AppConfig.DownReportPool.Add(item);
                }

                // The callbacks are attached right after the group is built. Both of them come
                // back into this control.
                var group = new ProgressGroup("生成核心报表", progresses);
                group.ProgressCallback += ReportProgress_CallBack;
                group.CompleteCallback += ReportProgress_CompleteCallback;

                // Queues the history task list to open on the UI thread without waiting for it.
                InvokeHelper.BeginInvoke(() => { HistoryTask.OpenHistoryTasks(); }, null, true, DispatcherPriority.Normal);
            }
            catch (Exception ex)
            {
                // Any failure in the reset or statistics request re-enables the inputs so the user
                // can try again.
                this._Logger.Error("报表加载异常！", ex);
                LoadingReport(true);
            }
        }

        void ReportProgress_CompleteCallback(ProgressNotice obj)
        {
            try
            {
                // Re-enables the inputs first, then refreshes the shown view so it loads the newly
                // generated data. An exception is logged and not rethrown.
                LoadingReport(true);
                RefreshData();
            }
            catch (Exception ex)
            {
                this._Logger.Error("报表任务完成回调异常！", ex);
            }
        }

        void ReportProgress_CallBack(ProgressNotice obj)
        {
            try
            {
                // Passes the percentage straight on. The UI update itself is marshalled inside
                // SetProgress.
                this.SetProgress(obj.ProgressValue);
            }
            catch (Exception ex)
            {
                this._Logger.Error("报表任务回调异常！", ex);
            }
        }

        /// <summary>
        /// 设置加载进度
        /// </summary>
        private void SetProgress(double pvalue)
        {
            try
            {
                // Shows the value with two decimals. For example, 37.5 becomes "正在加载37.50%". This
                // text replaces the content that LoadingReport set until LoadingReport(true)
                // resets it.
                InvokeHelper.Invoke(() => this.JwButton_LookReport.Content = "正在加载" + pvalue.ToString("0.00") + "%", null, true);
            }
            catch (Exception ex)
            {
                this._Logger.Error("更新加载进度异常！", ex);
            }
        }

        /// <summary>
        /// 切换加载状态
        /// </summary>
        private void LoadingReport(bool isEnabled)
        {
            try
            {
                // false disables the calendar and the button and sets the button's loading flag;
                // true undoes both. The group boxes and the clear checkbox are not touched, so the
                // view can still be switched while a job runs.
                InvokeHelper.Invoke(() =>
                {
                    this.JwCalendarFrame_SelectRange.IsEnabled = isEnabled;

                    this.JwButton_LookReport.Content = (isEnabled ? "查看报表" : "正在加载");
                    this.JwButton_LookReport.IsLoading = !isEnabled;
                    this.JwButton_LookReport.IsEnabled = isEnabled;
                }, null, true);
            }
            catch (Exception ex)
            {
                this._Logger.Error("加载报表状态异常！", ex);
            }
        }

        #endregion

        /// <summary>
        /// 清理已创建的报表
        /// </summary>
        internal void ClearReports()
        {
            // Each view that exists is cleared but kept in its field, so the next RefreshData
            // reuses the same instance. Views never created are skipped.
            if (this._Report_AccountDay != null)
            {
                this._Report_AccountDay.Clear();
            }
            if (this._Report_AccountStatic != null)
            {
                this._Report_AccountStatic.Clear();
            }
            if (this._Report_PlanDay != null)
            {
                this._Report_PlanDay.Clear();
            }
            if (this._Report_PlanStatic != null)
            {
                this._Report_PlanStatic.Clear();
            }
            if (this._Report_GroupDay != null)
            {
                this._Report_GroupDay.Clear();
            }
            if (this._Report_GroupStatic != null)
            {
                this._Report_GroupStatic.Clear();
            }
            if (this._Report_AccountProvDay != null)
            {
                this._Report_AccountProvDay.Clear();
            }
            if (this._Report_AccountProvStatic != null)
            {
                this._Report_AccountProvStatic.Clear();
            }
            if (this._Report_GroupProvDay != null)
            {
                this._Report_GroupProvDay.Clear();
            }
            if (this._Report_GroupProvStatic != null)
            {
                this._Report_GroupProvStatic.Clear();
            }
            if (this._Report_PlanProvDay != null)
            {
                this._Report_PlanProvDay.Clear();
            }
            if (this._Report_PlanProvStatic != null)
            {
                this._Report_PlanProvStatic.Clear();
            }
        }

        public override void RefreshData()
        {
            // These defaults match Initialize's and are overwritten inside the invoke below.
            DateTime _SDate = DateTime.Now.AddDays(-7);
            DateTime _EDate = DateTime.Now.AddDays(-1);

            MainControlContent refresh = null;

            // The child views always receive 0 for the series from this control.
            int seriesId = 0;

            // The controls are read and Content is swapped on the UI thread. The child's
            // RefreshData at the end runs outside the invoke, on the calling thread, which is a
            // pool thread when called from the search or the progress callbacks.
            InvokeHelper.Invoke(() =>
            {
                _SDate = this.JwCalendarFrame_SelectRange.SelectedStartDate;
                _EDate = this.JwCalendarFrame_SelectRange.SelectedEndDate;

                var reportType = this.JwGroupBox_ReportType.GetSelectedKey<int>();
                var regionType = this.JwGroupBox_RegionType.GetSelectedKey<int>();
                var timeType = this.JwGroupBox_TimeType.GetSelectedKey<int>();
                // reportType 0, 1 and 2 pick the Account, Group and Plan views. regionType 0 picks
                // the Prov variant, and timeType 0 picks Static rather than Day. For example,
                // (1,0,1) shows the GroupProvDay view. A reportType outside 0 to 2 leaves Content
                // as it was, so the previous view is refreshed.
                switch (reportType)
                {
                    case 0:
                        {
                            if (regionType == 0)
                            {
                                if (timeType == 0)
                                {
                                    if (_Report_AccountProvStatic == null)
                                    {
                                        _Report_AccountProvStatic = new RegionReport_AccountProvStatic();
                                    }
                                    this.ContentControl_Report.Content = _Report_AccountProvStatic;
                                }
                                else
                                {
                                    if (this._Report_AccountProvDay == null)
                                    {
                                        this._Report_AccountProvDay = new RegionReport_AccountProvDay();
                                    }
                                    this.ContentControl_Report.Content = this._Report_AccountProvDay;
                                }
                            }
                            else
                            {
                                if (timeType == 0)
                                {
                                    if (this._Report_AccountStatic == null)
                                    {
                                        this._Report_AccountStatic = new RegionReport_AccountStatic();
                                    }
                                    this.ContentControl_Report.Content = this._Report_AccountStatic;
                                }
                                else
                                {
                                    if (this._Report_AccountDay == null)
                                    {
                                        this._Report_AccountDay = new RegionReport_AccountDay();
                                    }
                                    this.ContentControl_Report.Content = this._Report_AccountDay;
                                }
                            }
                        }
                        break;
                    case 1:
                        {
                            if (regionType == 0)
                            {
                                if (timeType == 0)
                                {
                                    if (this._Report_GroupProvStatic == null)
                                    {
                                        this._Report_GroupProvStatic = new RegionReport_GroupProvStatic();
                                    }
                                    this.ContentControl_Report.Content = this._Report_GroupProvStatic;
                                }
                                else
                                {
                                    if (_Report_GroupProvDay == null)
                                    {
                                        _Report_GroupProvDay = new RegionReport_GroupProvDay();
                                    }
                                    this.ContentControl_Report.Content = _Report_GroupProvDay;
                                }
                            }
                            else
                            {
                                if (timeType == 0)
                                {
                                    if (this._Report_GroupStatic == null)
                                    {
                                        this._Report_GroupStatic = new RegionReport_GroupStatic();
                                    }
                                    this.ContentControl_Report.Content = _Report_GroupStatic;
                                }
                                else
                                {
                                    if (_Report_GroupDay == null)
                                    {
                                        _Report_GroupDay = new RegionReport_GroupDay();
                                    }
                                    this.ContentControl_Report.Content = _Report_GroupDay;
                                }
                            }
                        }
                        break;
                    case 2:
                        {
                            if (regionType == 0)
                            {
                                if (timeType == 0)
                                {
                                    if (this._Report_PlanProvStatic == null)
                                    {
                                        this._Report_PlanProvStatic = new RegionReport_PlanProvStatic();
                                    }
                                    this.ContentControl_Report.Content = this._Report_PlanProvStatic;
                                }
                                else
                                {
                                    if (_Report_PlanProvDay == null)
                                    {
                                        _Report_PlanProvDay = new RegionReport_PlanProvDay();
                                    }
                                    this.ContentControl_Report.Content = _Report_PlanProvDay;
                                }
                            }
                            else
                            {
                                if (timeType == 0)
                                {
                                    if (this._Report_PlanStatic == null)
                                    {
                                        this._Report_PlanStatic = new RegionReport_PlanStatic();
                                    }
                                    this.ContentControl_Report.Content = this._Report_PlanStatic;
                                }
                                else
                                {
                                    if (this._Report_PlanDay == null)
                                    {
                                        this._Report_PlanDay = new RegionReport_PlanDay();
                                    }
                                    this.ContentControl_Report.Content = this._Report_PlanDay;
                                }
                            }
                        }
                        break;
                }

                // Null when the content is not a MainControlContent, which skips the refresh
                // below.
                refresh = ContentControl_Report.Content as MainControlContent;
            }, null, true);

            // Passes the live SelectTreeItems list, not a copy made here.
            refresh?.RefreshData(_SDate, _EDate, seriesId, SelectTreeItems);
        }

        /// <summary>
        /// 列设置后刷新 (MainControl calls it after the column dialog closes): the report view is
        /// shown again with the new columns.
        /// </summary>
        public void RefreshColumnSet()
        {
            // Re-runs the full view selection and refresh with the current range and accounts.
            RefreshData();
        }
    }
}
