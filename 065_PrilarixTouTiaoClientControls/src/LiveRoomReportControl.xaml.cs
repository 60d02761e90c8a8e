/*
 * Drives a live-room report screen where the user picks a date range and a set of platform
 * accounts, then generates reports and views them in one of four child views. The generate button
 * validates input, groups the selected accounts by platform, stores the range and starts the work
 * off the button handler through ThreadHelper.Pool. The background step can first reset earlier
 * report indexes, then queues download tasks whose progress group updates the button text and
 * finally re-enables the controls and refreshes the view. RefreshData picks the child view from
 * the report-type and time-type selections and passes it the current range and selected accounts.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using Prilarix.TouTiao.Model;
using Prilarix.Data.V3;
using QuaveNor;
using Prilarix.Common;
using static Prilarix.Data.V3.Ellanix.DataManager;
using QuaveNor.Ellanix.V4;
using QuaveNor.Ellanix;
using Prilarix.Control;
using static QuaveNor.Ellanix.V4.Report;
using EReportDateType = Prilarix.Control.EReportDateType;
using DataManager = Prilarix.Data.V3.Ellanix.DataManager;
using MReportConfig = QuaveNor.Ellanix.V4.Report.MReportConfig;
using EReportType = QuaveNor.EReportType;
using EPlatform = QuaveNor.EPlatform;

namespace Prilarix.TouTiao.Client.Controls
{
    public partial class LiveRoomReportControl : MainControlContent
    {
        /// <summary>
        /// The four child views are created lazily by RefreshData, one per report type and time
        /// grain, and reused on later switches rather than rebuilt; any of them may still be null.
        /// </summary>
        LiveRoomReport_AnalysisDay Control_AnalysisDay;
        LiveRoomReport_AnalysisStatic Control_AnalysisStatic;
        LiveRoomReport_FlowCategoryDay Control_GameCategoryDay;
        LiveRoomReport_FlowCategoryStatic Control_GameCategoryStatic;
        public LiveRoomReportControl()
        {
            InitializeComponent();
            // Starts with an empty selection, so DoReport rejects generation until tree items are
            // supplied.
            SelectTreeItems = new List<MLeftTreeFilter>();
            Init();
        }

        private void Init()
        {
            JwButton_LookReport.Click += DoReport;
            this.JwGroupBox_ReportType.Selected += TimeType_Selected;
            this.JwGroupBox_TimeType.Selected += TimeType_Selected;

            // The default range is the seven days ending yesterday: run on the 10th, it selects
            // the 3rd to the 9th, inside a selectable window from 365 days back up to today.
            this.JwCalendarFrame_SelectRange.HideNoneType = true;
            this.JwCalendarFrame_SelectRange.SelectedDateType = Prilarix.Control.EReportDateType.SevenDays;
            this.JwCalendarFrame_SelectRange.SelectedStartDate = DateTime.Now.AddDays(-7);
            this.JwCalendarFrame_SelectRange.SelectedEndDate = DateTime.Now.AddDays(-1);
            this.JwCalendarFrame_SelectRange.StartDate = DateTime.Now.AddDays(-365);
            this.JwCalendarFrame_SelectRange.EndDate = DateTime.Now.Date;

            // A range stored by an earlier DoReport through SetBReportSetEvent overrides those
            // defaults when one is returned.
            var dates = DataManager.Methods.GetBReportSetEvent();
            if (dates != null)
            {
                this.JwCalendarFrame_SelectRange.SelectedStartDate = dates.startDate;
                this.JwCalendarFrame_SelectRange.SelectedEndDate = dates.endDate;
            }
        }

        /// <summary>
        /// Shared by both selection groups, so changing either the report type or the time grain
        /// swaps the shown view through RefreshData.
        /// </summary>
        private void TimeType_Selected(KeyValueItem obj)
        {
            this.RefreshData();
        }

        private void DoReport(object sender, RoutedEventArgs e)
        {
            try
            {
                // Both checks return before the button is disabled, so a rejected click leaves the
                // controls usable.
                if (this.JwCalendarFrame_SelectRange.SelectedDateType == EReportDateType.None)
                {
                    JwMessageBox.Show("搜索类型不能为空");
                    return;
                }

                if (SelectTreeItems == null || SelectTreeItems.Count == 0)
                {
                    JwMessageBox.Show("搜索对象不能为空");
                    return;
                }

                var sDate = this.JwCalendarFrame_SelectRange.SelectedStartDate;
                var eDate = this.JwCalendarFrame_SelectRange.SelectedEndDate;

                // The button and calendar stay disabled until the progress group completes, no
                // tasks come back, or an exception is caught.
                this.SetButtonBar(false);

                // Groups account ids by platform key: items (1,10), (1,11) and (2,5) become
                // {1:[10,11], 2:[5]}; a repeated item adds its id twice.
                Dictionary<int, List<long>> rAccounts = new Dictionary<int, List<long>>();
                if (SelectTreeItems != null)
                {
                    foreach (var item in SelectTreeItems)
                    {
                        var plat = item.plat;
                        if (!rAccounts.ContainsKey(plat))
                        {
                            rAccounts[plat] = new List<long>();
                        }

                        rAccounts[plat].Add(item.accId);
                    }
                }

                var _Build = new QuaveNor.MStatisBuild();
                _Build.Accounts = rAccounts;
                _Build.isMomRatio = false;
                _Build.startTime = sDate;
                _Build.endTime = eDate;
                // Saves the chosen range so the next Init starts from it.
                DataManager.Methods.SetBReportSetEvent(new MReportConfig()
                {
                    device = 0,
                    startDate = sDate,
                    endDate = eDate,
                    isMomRatio = _Build.isMomRatio
                });

                int reportType = this.JwGroupBox_ReportType.GetSelectedKey<int>();
                // Both live-room report kinds are always requested together, whatever report type
                // is selected on screen.
                _Build.rType = new List<EReportType>() {
                        EReportType.LiveRoom_AnalysisTime,
                        EReportType.LiveRoom_FlowCategory
                     };
                _Build.isFlashBack = true;
                // DoReportSubmit reads UI state only through InvokeHelper, so it can run on the
                // pool thread; the tracking call follows without waiting for it.
                ThreadHelper.Pool(() => { DoReportSubmit(_Build); });
                TrackingManager.ClickAsync(ETrackCode.Ui, 1012000, "一键生成", "点击搜索");
            }
            catch (Exception ex)
            {
                SetButtonBar(true);
                Prilarix.Tracking.Logger.V4.LogError("DoReport", ex);
            }
        }

        public override void RefreshData()
        {
            // These defaults remain if the UI lambda does not overwrite them; platOptionValue is
            // always passed as 0.
            DateTime _SDate, _EDate;
            List<SearchIndex> _searchWords = new List<SearchIndex>();
            int platOptionValue = 0;
            _SDate = DateTime.Now.AddDays(-7);
            _EDate = DateTime.Now.AddDays(-1);
            MainControlContent refresh = null;

            InvokeHelper.Invoke(
                () =>
                {
                    _SDate = this.JwCalendarFrame_SelectRange.SelectedStartDate;
                    _EDate = this.JwCalendarFrame_SelectRange.SelectedEndDate;
                    int type = this.JwGroupBox_ReportType.GetSelectedKey<int>();
                    int timeType = this.JwGroupBox_TimeType.GetSelectedKey<int>();
                    // Report type 0 maps to the analysis views and 1 to the flow-category views;
                    // time type 0 picks the static view and any other value the daily one, so type
                    // 1 with time type 2 shows the flow-category daily view. Other report types
                    // leave the current content in place.
                    switch (type)
                    {
                        case 0:
                            if (timeType == 0)
                            {
                                if (this.Control_AnalysisStatic == null)
                                    this.Control_AnalysisStatic = new LiveRoomReport_AnalysisStatic();

                                ContentControl_Report.Content = this.Control_AnalysisStatic;
                            }
                            else
                            {
                                if (this.Control_AnalysisDay == null)
                                    this.Control_AnalysisDay = new LiveRoomReport_AnalysisDay();

                                ContentControl_Report.Content = this.Control_AnalysisDay;
                            }
                            break;
                        case 1:
                            if (timeType == 0)
                            {
                                if (this.Control_GameCategoryStatic == null)
                                    Control_GameCategoryStatic = new LiveRoomReport_FlowCategoryStatic();

                                this.ContentControl_Report.Content = Control_GameCategoryStatic;
                            }
                            else
                            {
                                if (this.Control_GameCategoryDay == null)
                                    this.Control_GameCategoryDay = new LiveRoomReport_FlowCategoryDay();

                                this.ContentControl_Report.Content = Control_GameCategoryDay;
                            }
                            break;
                    }

                    // Captures whichever view is now shown, so the refresh below targets it even
                    // when the switch changed nothing.
                    refresh = ContentControl_Report.Content as MainControlContent;
                }
            );

            // The child refresh is called after the UI lambda, and is skipped when the content is
            // not a MainControlContent.
            refresh?.RefreshData(_SDate, _EDate, platOptionValue, SelectTreeItems);

        }

        private void DoReportSubmit(object o)
        {
            try
            {
                QuaveNor.MStatisBuild _Build = (QuaveNor.MStatisBuild)o;
                bool isClear = false;
                InvokeHelper.Invoke(() =>
                {
                    // The checkbox is read on the UI thread through InvokeHelper, since this
                    // method runs from the pool.
                    isClear = this.JwCheckBox_Clear.IsChecked == true;
                });

                if (isClear)
                {
                    //如果是删重建则把之前产生的数据全部删除
                    foreach (var pair in _Build.Accounts)
                    {
                        foreach (var acc in pair.Value)
                        {
                            // Each account needs a read-write authorization before its report
                            // indexes for the build's range and report types can be reset.
                            var _auth = QuaveNor.Auth.GetAuth((EPlatform)pair.Key
                                , acc
                                , DataOperation.ReadAndWrite);
                            Prilarix.Data.V3.Toutiao.DataManager.Methods.ResetReportIndexEvent(_auth
                                , _Build.startTime
                                , _Build.endTime
                                , _Build.rType?.ToArray());
                        }
                    }
                }


                var tasks = QuaveNor.ReportManager.StatisReportWithDownload(o as MStatisBuild);
                // With no tasks there is nothing to track, so the view is refreshed and the
                // controls re-enabled here, since no completion callback will come.
                if (tasks == null || tasks.Length == 0)
                {
                    this.RefreshData();
                    this.SetButtonBar(true);
                    return;
                }

                foreach (var task in tasks)
                {
                    // Each task also goes into the shared download pool kept in AppConfig.
                    AppConfig.DownReportPool.Add(task);
                }

                //批量下载管理节点
                Prilarix.Common.ProgressGroup group = new Prilarix.Common.ProgressGroup("合并报表", tasks);
                // The progress callback drives the button percentage, and the complete callback is
                // the normal place where the controls are re-enabled.
                group.ProgressCallback += Group_ProgressCallback;
                group.CompleteCallback += Group_CompleteCallback;

                //放到更新线程队列
                InvokeHelper.BeginInvoke(() => { HistoryTask.OpenHistoryTasks(); });
            }
            catch (Exception ex)
            {
                Prilarix.Tracking.Logger.V4.LogError("生成报表", ex);
                this.SetButtonBar(true);
            }
        }

        /// <summary>
        /// Runs when the whole task group finishes; re-enabling comes first so that a failing
        /// refresh still leaves the button usable.
        /// </summary>
        private void Group_CompleteCallback(ProgressNotice obj)
        {
            try
            {
                this.SetButtonBar(true);
                this.RefreshData();
            }
            catch (Exception ex)
            {
                Prilarix.Tracking.Logger.V4.LogError("Group_CompleteCallback", ex);
            }
        }

        private void Group_ProgressCallback(ProgressNotice obj)
        {
            try
            {
                this.DoLoadingValue(obj.ProgressValue);
            }
            catch (Exception ex)
            {
                Prilarix.Tracking.Logger.V4.LogError("Group_CompleteCallback", ex);
            }
        }

        private void DoLoadingValue(double value)
        {
            try
            {
                InvokeHelper.Invoke(() =>
                {
                    // The "#0" format rounds to a whole number, so a progress of 42.6 shows as 43
                    // %.
                    this.JwButton_LookReport.Content = "生成中：" + value.ToString("#0") + " %";
                });
            }
            catch (Exception ex)
            {
                Prilarix.Tracking.Logger.V4.LogError("处理进度", ex);
            }
        }

        /// <summary>
        /// One switch for the busy state: false disables the calendar and button, shows the loading
        /// state and the busy label; true restores the normal label. The report-type and time-type
        /// groups are not touched.
        /// </summary>
        private void SetButtonBar(bool isEnabled)
        {
            try
            {
                InvokeHelper.Invoke(() =>
                {
                    this.JwCalendarFrame_SelectRange.IsEnabled = isEnabled;
                    this.JwButton_LookReport.Content = isEnabled ? "一键生成报表" : "生成中";
                    JwButton_LookReport.IsLoading = !isEnabled;
                    JwButton_LookReport.IsEnabled = isEnabled;
                });
            }
            catch (Exception ex)
            {
                Prilarix.Tracking.Logger.V4.LogError("处理进度", ex);
            }
        }

        /// <summary>
        /// Forwards ReturnChartActual to each child view created so far; views never shown are
        /// still null and are skipped.
        /// </summary>
        internal void RetrunChartActual()
        {
            if (this.Control_AnalysisDay != null)
            {
                Control_AnalysisDay.ReturnChartActual();
            }
            if (this.Control_AnalysisStatic != null)
            {
                Control_AnalysisStatic.ReturnChartActual();
            }
            if (this.Control_GameCategoryDay != null)
            {
                Control_GameCategoryDay.ReturnChartActual();
            }
            if (this.Control_GameCategoryStatic != null)
            {
                Control_GameCategoryStatic.ReturnChartActual();
            }
        }

        /// <summary>
        /// 列设置后刷新 (MainControl calls it after the column dialog closes): the report view is
        /// shown again with the new columns.
        /// </summary>
        public void RefreshColumnSet()
        {
            RefreshData();
        }
    }
}
