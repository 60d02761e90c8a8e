/*
 * Runs a WPF report page with three inputs: two group boxes pick a report level (0–4) and a time
 * granularity (0 summary, 1 daily, any other value hourly), and a calendar picks the date range.
 * Changing either group box only shows the cached report view for that pair, creating it on first
 * use, and reloads it from data already stored. Clicking the look button checks the selection,
 * groups the selected tree items by platform into an MStatisBuild and passes it to ReportBuild
 * through ThreadHelper.Pool. ReportBuild may reset stored report indexes, starts the downloads and
 * shows their progress on the button. The button stays disabled until there is nothing to
 * download, an error occurs or the progress group completes, and then the current view is
 * reloaded.
 */
using Prilarix.Common;
using Prilarix.Control;
using Prilarix.ExControl;
using Prilarix.HuiChuan.Common;
using Prilarix.HuiChuan.Model;
using QuaveNor;
using QuaveNor.Ellanix;
using Prilarix.SDKV3.Ellanix;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System; 
using System.Collections.Generic; 
using System.Linq;
using System.Threading;
using System.Windows;
using System.Windows.Input;
using EReportType = QuaveNor.EReportType;
using Timer = System.Threading.Timer;
using HistoryTask = QuaveNor.Ellanix.V4.HistoryTask;
using EPlatform = QuaveNor.EPlatform;

namespace Prilarix.HuiChuan.Client.Controls
{
    using App = System.Windows.Application;
    /// <summary>
    /// BaseReportControl.xaml 的交互逻辑
    /// </summary>
    public partial class BaseReportControl : MainControlContent
    {
        /// <summary>
        /// One cached view for each pair of level and granularity. Each stays null until
        /// RefreshData first shows that pair. After that the same instance is reused, so its state
        /// survives switching away and back.
        /// </summary>
        private  BaseReport_AccountDay ucAccDay;
        private BaseReport_AccountStatic ucAccStatic;
        private BaseReport_AccountHour ucAccountHour;
        private BaseReport_PlanDay ucPlanDay;
        private BaseReport_PlanStatic ucPlanStatic;
        private BaseReport_PlanHour ucPlanHour;
        private BaseReport_GroupDay ucGroupDay;
        private BaseReport_GroupStatic ucGroupStatic;
        private BaseReport_GroupHour ucGroupHour;
        private BaseReport_IdeaDay ucIdeaDay;
        private BaseReport_IdeaStatic ucIdeaStatic;
        private BaseReport_IdeaHour ucIdeaHour;
        private BaseReport_KeywordDay ucKeywordDay;
        private BaseReport_KeywordStatic ucKeywordStatic;
        private BaseReport_KeywordHour ucKeywordHour;
        /// <summary>
        /// InitializeComponent must run first because Init reads and configures the named controls.
        /// SelectTreeItems starts as an empty list, so the views get a list rather than null before
        /// anything is selected.
        /// </summary>
        public BaseReportControl()
        {
            InitializeComponent();
            SelectTreeItems = new List<MLeftTreeFilter>();
            Init();
        }
        private void Init()
        {
            // Both group boxes share one handler, so changing either the level or the granularity
            // swaps and reloads the view without downloading anything.
            this.JwButton_LookReport.Click += JwButton_LookReport_Click;
            JwGroupBox_ReportType.Selected += JwGroupBox_Selected;
            JwGroupBox_TimeType.Selected += JwGroupBox_Selected;
            AppConfig.Method.GetReportSetEvent();
            // The calendar lets the user pick from 364 days before the current time up to today's
            // date.
            this.JwCalendarFrame_SelectRange.StartDate = DateTime.Now.AddDays(-364);
            this.JwCalendarFrame_SelectRange.EndDate = DateTime.Now.Date;
            this.JwCalendarFrame_SelectRange.HideNoneType = true;
            // The default selection is a custom range with both ends set to yesterday, so the
            // first reload covers a single day.
            this.JwCalendarFrame_SelectRange.SelectedDateType = EReportDateType.Custom;
            this.JwCalendarFrame_SelectRange.SelectedStartDate = DateTime.Now.AddDays(-1);
            this.JwCalendarFrame_SelectRange.SelectedEndDate = DateTime.Now.AddDays(-1);

        }
        /// <summary>
        /// Fires when either group box changes. It ignores the selected item and rebuilds the view
        /// from the current state of both boxes.
        /// </summary>
        private void JwGroupBox_Selected(KeyValueItem obj)
        {
            this.RefreshData();
        }

        /// <summary>
        /// Checks login, the date type and that at least one account or plan is selected, then
        /// builds the request and hands it off. Each failed check returns before the button is
        /// disabled. Any exception thrown here re-enables the button and is logged.
        /// </summary>
        private void JwButton_LookReport_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // If the login check fails, the method returns without showing a message.
                if (!App.Current.Login())
                {
                    return;
                }
                if (this.JwCalendarFrame_SelectRange.SelectedDateType == EReportDateType.None)
                {
                    JwMessageBox.Show("请选择一个时间段!");
                    return;
                }

                if (SelectTreeItems == null || SelectTreeItems.Count == 0)
                {
                    JwMessageBox.Show("请选择一至多个账户或计划!");
                    return;
                }
                DateTime sDate = JwCalendarFrame_SelectRange.SelectedStartDate;
                DateTime eDate = JwCalendarFrame_SelectRange.SelectedEndDate;
                int timeType = JwGroupBox_TimeType.GetSelectedKey<int>();
                // Hourly data (timeType 2) is limited by the start date only. With today as day 0,
                // a start 29 days back is accepted and a start 30 days back is rejected. The end
                // date is not checked.
                if (sDate < DateTime.Today.AddDays(-29) && timeType == 2)
                {
                    JwMessageBox.Show("分时数据只能查询30天内的数据!");
                    return;
                }

                // The button and calendar are disabled here. They are enabled again only by the
                // catch below, by the empty-result and error paths in ReportBuild, or by the
                // progress group's completion callback.
                SetLookButtonState(false);
                {
                    // Account ids are grouped by platform code. For example, the items {plat 1,
                    // acc 10}, {plat 1, acc 11} and {plat 2, acc 10} give {1: [10, 11], 2: [10]}.
                    // A repeated pair is added twice.
                    var dics = new Dictionary<int, List<long>>();
                    if (SelectTreeItems != null)
                    {
                        foreach (var item in SelectTreeItems)
                        {
                            var platCode = item.plat;
                            if (!dics.ContainsKey(platCode))
                            {
                                dics[platCode] = new List<long>();
                            }
                            dics[item.plat].Add(item.accId);
                        }
                    }
                    var _Build = new MStatisBuild();
                    _Build.Accounts = dics;
                    _Build.isMomRatio = false;
                    _Build.startTime = sDate;
                    _Build.endTime = eDate;
                    // Each level requests the data types of the levels above it plus its own.
                    // Level 0 requests only 账户数据, and level 2 requests 账户数据, 单元数据 and 计划数据. Level
                    // 4 has 关键词数据 in place of 创意数据. With hourly granularity, the matching _分时 type
                    // is added for each one.
                    var reportType = JwGroupBox_ReportType.GetSelectedKey<int>();
                    var rType = new List<EReportType>();
                    switch (reportType)
                    {
                        case 0:
                            {
                                rType.Add(EReportType.账户数据);
                                if (timeType == 2)
                                {
                                    rType.Add(EReportType.账户数据_分时);
                                }
                                break;
                            }
                        case 1:
                            {
                                rType.Add(EReportType.账户数据);
                                rType.Add(EReportType.单元数据);
                                if (timeType == 2)
                                {
                                    rType.Add(EReportType.账户数据_分时);
                                    rType.Add(EReportType.单元数据_分时);
                                }
                                break;
                            }
                        case 2:
                            {
                                rType.Add(EReportType.账户数据);
                                rType.Add(EReportType.单元数据);
                                rType.Add(EReportType.计划数据);
                                if (timeType == 2)
                                {
                                    rType.Add(EReportType.账户数据_分时);
                                    rType.Add(EReportType.单元数据_分时);
                                    rType.Add(EReportType.计划数据_分时);
                                }
                                break;
                            }
                        case 3:
                            {
                                rType.Add(EReportType.账户数据);
                                rType.Add(EReportType.单元数据);
                                rType.Add(EReportType.计划数据);
                                rType.Add(EReportType.创意数据);
                                if (timeType == 2)
                                {
                                    rType.Add(EReportType.账户数据_分时);
                                    rType.Add(EReportType.单元数据_分时);
                                    rType.Add(EReportType.计划数据_分时);
                                    rType.Add(EReportType.创意数据_分时);
                                }
                                break;
                            }
                        case 4:
                            {
                                rType.Add(EReportType.账户数据);
                                rType.Add(EReportType.单元数据);
                                rType.Add(EReportType.计划数据);
                                rType.Add(EReportType.关键词数据);
                                if (timeType == 2)
                                {
                                    rType.Add(EReportType.账户数据_分时);
                                    rType.Add(EReportType.单元数据_分时);
                                    rType.Add(EReportType.计划数据_分时);
                                    rType.Add(EReportType.关键词数据_分时);
                                }
                                break;
                            }
                    }
                    // Hourly granularity always adds 搜索词数据_分时, whatever the level. So level 2
                    // hourly ends with 7 types (3 + 3 + 1). A level outside 0–4 leaves only this
                    // entry, or an empty list if the granularity is not hourly.
                    if (timeType == 2)
                    {
                        rType.Add(EReportType.搜索词数据_分时);
                    }
                    _Build.rType = rType;
                    _Build.isFlashBack = true;

                    // ReportBuild reads the UI only through InvokeHelper, so it can run off the UI
                    // thread. This handler returns at once, and the button's state shows the work
                    // that is still running.
                    ThreadHelper.Pool(() => ReportBuild(_Build));

                    // This tracking event is sent right after the hand-off, without waiting for
                    // the build to finish or succeed.
                    TrackingManager.ClickAsync(ETrackCode.Normal, 1012000, "查看报表", "查看报表");
                }
            }
            catch (Exception ex)
            {
                SetLookButtonState(true);
                Log.Error("报表筛选异常!", ex);
            }
        }
        /// <summary>
        /// Shows the view that matches the selected level and granularity, creating it on first
        /// use, then asks it to load data for the selected range and tree items. It is called from
        /// the group-box handler, from ReportBuild and from the completion callback, so every UI
        /// read happens inside InvokeHelper.Invoke.
        /// </summary>
        public override void RefreshData()
        {
            // The device value passed to the view is always 0. The default dates are replaced by
            // the calendar's selection inside the invoke.
            var device = 0;
            MainControlContent refresh = null;
            var _SDate = DateTime.Now.AddDays(-7);
            var _EDate = DateTime.Now.AddDays(-1);

            InvokeHelper.Invoke(() =>
            {
                device = 0;
                _SDate = this.JwCalendarFrame_SelectRange.SelectedStartDate;
                _EDate = this.JwCalendarFrame_SelectRange.SelectedEndDate;
                int reportType = this.JwGroupBox_ReportType.GetSelectedKey<int>();
                int timeType = this.JwGroupBox_TimeType.GetSelectedKey<int>();
                // Level 1 maps to the Group views and level 2 to the Plan views. Granularity 0
                // picks the Static view, 1 the Day view and any other value the Hour view. A level
                // outside 0–4 leaves the current content in place, so that view is the one
                // reloaded.
                switch (reportType)
                {
                    case 0:
                        {
                            if (timeType == 0)
                            {
                                if (ucAccStatic == null)
                                {
                                    ucAccStatic = new BaseReport_AccountStatic();
                                }
                                this.ContentControl_Report.Content = ucAccStatic;
                            }
                            else if (timeType == 1)
                            {
                                if (ucAccDay == null)
                                {
                                    ucAccDay = new BaseReport_AccountDay();
                                }
                                this.ContentControl_Report.Content = ucAccDay;
                            }
                            else
                            {
                                if (ucAccountHour == null)
                                {
                                    ucAccountHour = new BaseReport_AccountHour();
                                }
                                this.ContentControl_Report.Content = ucAccountHour;
                            }
                            break;
                        }
                    case 1:
                        {
                            if (timeType == 0)
                            {
                                if (ucGroupStatic == null)
                                {
                                    ucGroupStatic = new BaseReport_GroupStatic();
                                }
                                this.ContentControl_Report.Content = ucGroupStatic;
                            }
                            else if (timeType == 1)
                            {
                                if (ucGroupDay == null)
                                {
                                    ucGroupDay = new BaseReport_GroupDay();
                                }
                                this.ContentControl_Report.Content = ucGroupDay;
                            }
                            else
                            {
                                if (ucGroupHour == null)
                                {
                                    ucGroupHour = new BaseReport_GroupHour();
                                }
                                this.ContentControl_Report.Content = ucGroupHour;
                            }
                            break;
                        }
                    case 2:
                        {
                            if (timeType == 0)
                            {
                                if (ucPlanStatic == null)
                                {
                                    ucPlanStatic = new BaseReport_PlanStatic();
                                }
                                this.ContentControl_Report.Content = ucPlanStatic;
                            }
                            else if (timeType == 1)
                            {
                                if (ucPlanDay == null)
                                {
                                    ucPlanDay = new BaseReport_PlanDay();
                                }
                                this.ContentControl_Report.Content = ucPlanDay;
                            }
                            else
                            {
                                if (ucPlanHour == null)
                                {
                                    ucPlanHour = new BaseReport_PlanHour();
                                }
                                this.ContentControl_Report.Content = ucPlanHour;
                            }
                            break;
                        }
                    case 3:
                        {
                            if (timeType == 0)
                            {
                                if (ucIdeaStatic == null)
                                {
                                    ucIdeaStatic = new BaseReport_IdeaStatic();
                                }
                                this.ContentControl_Report.Content = ucIdeaStatic;
                            }
                            else if (timeType == 1)
                            {
                                if (ucIdeaDay == null)
                                {
                                    ucIdeaDay = new BaseReport_IdeaDay();
                                }
                                this.ContentControl_Report.Content = ucIdeaDay;
                            }
                            else
                            {
                                if (ucIdeaHour == null)
                                {
                                    ucIdeaHour = new BaseReport_IdeaHour();
                                }
                                this.ContentControl_Report.Content = ucIdeaHour;
                            }
                            break;
                        }
                    case 4:
                        {
                            if (timeType == 0)
                            {
                                if (ucKeywordStatic == null)
                                {
                                    ucKeywordStatic = new BaseReport_KeywordStatic();
                                }
                                this.ContentControl_Report.Content = ucKeywordStatic;
                            }
                            else if (timeType == 1)
                            {
                                if (ucKeywordDay == null)
                                {
                                    ucKeywordDay = new BaseReport_KeywordDay();
                                }
                                this.ContentControl_Report.Content = ucKeywordDay;
                            }
                            else
                            {
                                if (ucKeywordHour == null)
                                {
                                    ucKeywordHour = new BaseReport_KeywordHour();
                                }
                                this.ContentControl_Report.Content = ucKeywordHour;
                            }
                            break;
                        }
                }
                // The view is captured inside the invoke so that its own RefreshData below runs on
                // the calling thread, not inside the UI dispatch. If the content is not a
                // MainControlContent, nothing is reloaded.
                refresh = this.ContentControl_Report.Content as MainControlContent;
            });

            refresh?.RefreshData(_SDate, _EDate, device, SelectTreeItems);

            // Sent on every call, including reloads caused by group-box changes and by completed
            // downloads.
            TrackingManager.ClickAsync(ETrackCode.Normal, 2001001, "查看报表", "");
        }


        /// <summary>
        /// 刷新数据
        /// </summary>
        /// <param name="state"></param>
        private void ReportBuild(object state)
        {
            // Runs the build prepared by the click handler. It may reset stored report indexes and
            // then starts the downloads. If there is nothing to download, it reloads at once;
            // otherwise the button stays disabled until the progress group reports completion.
            try
            {
                // A state of any other type throws here, and the catch logs it and re-enables the
                // button.
                MStatisBuild build = (MStatisBuild)state;
                bool isClear = false;
                // The checkbox is read once on the UI thread before any work starts, so its value
                // stays fixed for the whole build.
                InvokeHelper.Invoke(() =>
                {
                    isClear = this.JwCheckBox_Clear.IsChecked == true;
                });
                // When the clear box is checked, each selected account on each platform has its
                // report indexes reset. The reset covers the chosen range and all report types
                // related to the requested ones, and it happens before the new download starts.
                if (isClear)
                {
                    foreach (var aitem in build.Accounts)
                    {
                        foreach (var bitem in aitem.Value)
                        {
                            // One auth is built per account, from the platform key cast to
                            // EPlatform and the account id, for report operations.
                            var auth = QuaveNor.Auth.GetAuth((EPlatform)aitem.Key, bitem, QuaveNor.DataOperation.Report, 0);
                            Prilarix.Data.V3.Huichuan.DataManager.Methods.ResetReportIndexEvent(auth,
                                build.startTime, build.endTime,
                                QuaveNor.ReportManager.GetAllRelationRType((EPlatform)aitem.Key, build.rType).ToArray());
                        }
                    }
                }
                var progs = QuaveNor.ReportManager.StatisReportWithDownload(build); //更新报表数据
                // With no progress objects there is nothing to wait for, so the view is reloaded
                // and the button enabled right away.
                if (progs == null || progs.Length == 0)
                {
                    RefreshData();
                    SetLookButtonState(true);
                    return;
                }
                // Each progress object is also added to the shared AppConfig.DownReportPool.
                foreach (var item in progs)
                {
                    AppConfig.DownReportPool.Add(item);
                }
                // The group combines all progress objects under one name. Its callbacks, attached
                // below, set the button's percentage text and trigger the final reload.
                var Group = new Prilarix.Common.ProgressGroup("报表联动数据下载", progs);
                //上报跟踪点
                TrackingManager.ClickAsync(ETrackCode.Normal, 2004001, "报表联动数据下载", "查看报表");//联动下载数据统计
                TrackingManager.ClickAsync(ETrackCode.Normal, 1012001, "点击生成报表", "查看报表");//查看报表
                Group.ProgressCallback += new ProgressNoticeEventHandler(progs_ProgressUpdate);
                Group.CompleteCallback += new ProgressNoticeEventHandler(progs_ProgressComplete);
                // BeginInvoke queues the opening of the history task window on the UI thread
                // without blocking this method.
                InvokeHelper.BeginInvoke(() =>
                {
                    HistoryTask.OpenHistoryTasks();
                });
            }
            catch (Exception ex)
            {
                Log.Error("报表筛选生成错误!", ex);
                SetLookButtonState(true);
            }
        }

        private void progs_ProgressComplete(ProgressNotice notice)
        {
            // Runs when the whole group completes. It enables the button first, then reloads the
            // current view so it shows the newly downloaded data. Errors are logged, not rethrown.
            try
            {
                SetLookButtonState(true);
                RefreshData();
            }
            catch (Exception ex)
            {
                Log.Error("报表筛选生成完成回调错误!", ex);
            }
        }

        private void progs_ProgressUpdate(ProgressNotice notice)
        {
            // Passes each progress notice's value on to the button text.
            try
            {
                UpdateProgressValue(notice.ProgressValue);
            }
            catch (Exception ex)
            {
                Log.Error("报表筛选生成完成回调错误!", ex);
            }
        }

        private void UpdateProgressValue(double pvalue)
        {
            try
            {
                // Dispatcher.Invoke runs the update on the UI thread and waits for it. The value
                // is shown with two decimals, so 42.5 appears as "42.50%" after the loading
                // prefix.
                Dispatcher.Invoke(
                    new Action(() => this.JwButton_LookReport.Content = "正在加载：" + pvalue.ToString("0.00") + "%"));
            }
            catch (Exception ex)
            {
                Log.Error("更新百分比数据异常!", ex);
            }
        }

        private void SetLookButtonState(bool isEnabled)
        {
            // Enables or disables the calendar and the look button together, so the range cannot
            // change while a build runs. The button's text and loading indicator change to match.
            try
            {
                Dispatcher.Invoke(() =>
                {
                    this.JwCalendarFrame_SelectRange.IsEnabled = isEnabled;
                    this.JwButton_LookReport.Content = isEnabled ? "查看报表" : "正在刷新...";
                    this.JwButton_LookReport.IsLoading = !isEnabled;
                    this.JwButton_LookReport.IsEnabled = isEnabled;
                });

                // These two tracking events are sent on every call, both when enabling and when
                // disabling.
                TrackingManager.ClickAsync(ETrackCode.Normal, 2004001, "报表联动数据下载", "查看报表");//联动下载数据统计
                TrackingManager.ClickAsync(ETrackCode.Normal, 1012001, "点击生成报表", "查看报表");//查看报表
            }
            catch (Exception ex)
            {
                Log.Error("设置生成按钮状态异常!", ex);
            }
        }

        internal void ClearReportData()
        {
            // Clears data only in views that have been created. Views never shown are still null
            // and are skipped.
            ucAccDay?.ClearData();
            ucAccStatic?.ClearData();
            ucAccountHour?.ClearData();
            ucPlanDay?.ClearData();
            ucPlanStatic?.ClearData();
            ucPlanHour?.ClearData();
            ucGroupDay?.ClearData();
            ucGroupStatic?.ClearData();
            ucGroupHour?.ClearData();
            ucIdeaDay?.ClearData();
            ucIdeaStatic?.ClearData();
            ucIdeaHour?.ClearData();
            ucKeywordDay?.ClearData();
            ucKeywordStatic?.ClearData();
            ucKeywordHour?.ClearData();
        }
    }
}
