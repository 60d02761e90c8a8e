/*
 * Hosts a report screen where the user picks a report level, a time mode and a date range, and
 * then either views a cached child report view or starts generating report data. RefreshData picks
 * or lazily creates one of ten child views, keyed by report type and time type, shows it in
 * ContentControl_Report and passes it the date range and the selected accounts. The look-report
 * button checks the input, groups the selected accounts by platform into an MStatisBuild and hands
 * it to a pool thread, where ReportManager returns progress tasks. Progress callbacks update the
 * button text, and the completion callback re-enables the controls and refreshes the shown view.
 * ReleaseReports asks every child view created so far to release its data.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using Prilarix.Control;
using Prilarix.Data.V3;
using Prilarix.Common;
using log4net;
using Prilarix.KuaiShou.Model;
using QuaveNor;
using QuaveNor.Ellanix.V4;


namespace Prilarix.KuaiShou.Client.Controls
{
    /// <summary>
    /// BaseReport.xaml 的交互逻辑
    /// </summary>
    public partial class BaseReportControl : MainControlContent
    {
        /// <summary>
        /// The logger is named after the declaring type, found through reflection on the current
        /// method.
        /// </summary>
        private ILog logger = LogManager.GetLogger(System.Reflection.MethodInfo.GetCurrentMethod().DeclaringType);

        public BaseReportControl()
        {
            InitializeComponent();

            // Starts with an empty, non-null selection, so the look-report check reports "no
            // account selected" instead of meeting null on first use.
            SelectTreeItems = new List<MLeftTreeFilter>();

            // Runs after InitializeComponent because it touches the named XAML elements, which
            // exist only after that call.
            Init();
        }

        /// <summary>
        /// Wires both group boxes to RefreshData, so changing the report level or time mode
        /// switches the shown view at once, while the button starts generation.
        /// </summary>
        private void Init()
        {
            JwButton_LookReport.Click += JwButton_LookReport_Click;

            JwGroupBox_ReportType.Selected += JwGroupBox_TimeType_Selected;

            JwGroupBox_TimeType.Selected += JwGroupBox_TimeType_Selected;

            // The default range is the seven days ending yesterday. On a Tuesday, for example, it
            // runs from the previous Tuesday to Monday, leaving out today.
            JwCalendarFrame_SelectRange.HideNoneType = true;
            JwCalendarFrame_SelectRange.SelectedDateType = EReportDateType.Range;
            JwCalendarFrame_SelectRange.SelectedStartDate = DateTime.Now.AddDays(-7);
            JwCalendarFrame_SelectRange.SelectedEndDate = DateTime.Now.AddDays(-1);

            // The picker allows dates from two years back up to today's date at midnight.
            JwCalendarFrame_SelectRange.StartDate = DateTime.Now.AddYears(-2);
            JwCalendarFrame_SelectRange.EndDate = DateTime.Now.Date;
        }

        private void JwGroupBox_TimeType_Selected(Prilarix.Common.KeyValueItem obj)
        {
            this.RefreshData();
        }

        /// <summary>
        /// One cached view per report level and time mode. Each is created on first use and kept
        /// afterwards, so switching back shows the same instance.
        /// </summary>
        private BaseReport_AccountDay _BaseReport_AccountDay;
        private BaseReport_AccountStatic _BaseReport_AccountStatic;

        private BaseReport_PlanDay _BaseReport_PlanDay;
        private BaseReport_PlanStatic _BaseReport_PlanStatic;

        private BaseReport_GroupDay _BaseReport_GroupDay;
        private BaseReport_GroupStatic _BaseReport_GroupStatic;

        private BaseReport_IdeaDay _BaseReport_IdeaDay;
        private BaseReport_IdeaStatic _BaseReport_IdeaStatic;

        private BaseReport_AdvProgramIdeaDay _BaseReport_ProgramIdeaDay;
        private BaseReport_AdvProgramIdeaStatic _BaseReport_ProgramIdeaStatic;

        /// <summary>
        /// Shows the child view for the current selections and forwards the range to it. Callers
        /// include the group-box handlers, generation completion, and the empty-result path in
        /// OnDownloadMedia.
        /// </summary>
        public override void RefreshData()
        {
            List<SearchIndex> pos = new List<SearchIndex>();
            // These defaults are overwritten inside the Invoke before they are used. Device is
            // always passed on as 0.
            int _Device = 0;
            DateTime _SDate = DateTime.Now.AddDays(-7);
            DateTime _EDate = DateTime.Now.AddDays(-1);

            MainControlContent refresh = null;

            // The control reads and the Content assignment happen in this delegate, and refresh is
            // read after Invoke returns, so the lookup must have finished by then.
            InvokeHelper.Invoke(this, () =>
            {
                _Device = 0;
                _SDate = JwCalendarFrame_SelectRange.SelectedStartDate;
                _EDate = JwCalendarFrame_SelectRange.SelectedEndDate;

                // Report type keys 0 to 4 select account, plan, group, idea or advanced idea
                // views. Time type 0 selects the Static variant and any other key selects the Day
                // variant.
                var ReportType = JwGroupBox_ReportType.GetSelectedKey<int>();
                var TimeType = JwGroupBox_TimeType.GetSelectedKey<int>();

                // A report type key outside 0 to 4 matches no case, so Content keeps its previous
                // view and that view is refreshed again.
                switch (ReportType)
                {
                    //账户
                    case 0:
                        if (TimeType == 0)
                        {
                            if (_BaseReport_AccountStatic == null)
                            {
                                _BaseReport_AccountStatic = new BaseReport_AccountStatic();
                            }
                            ContentControl_Report.Content = _BaseReport_AccountStatic;
                        }
                        else
                        {
                            if (_BaseReport_AccountDay == null)
                            {
                                _BaseReport_AccountDay = new BaseReport_AccountDay();
                            }
                            ContentControl_Report.Content = _BaseReport_AccountDay;
                        }
                        break;
                    //计划
                    case 1:
                        if (TimeType == 0)
                        {
                            if (_BaseReport_PlanStatic == null)
                            {
                                _BaseReport_PlanStatic = new BaseReport_PlanStatic();
                            }
                            ContentControl_Report.Content = _BaseReport_PlanStatic;
                        }
                        else
                        {
                            if (_BaseReport_PlanDay == null)
                            {
                                _BaseReport_PlanDay = new BaseReport_PlanDay();
                            }
                            ContentControl_Report.Content = _BaseReport_PlanDay;
                        }
                        break;
                    //单元
                    case 2:
                        if (TimeType == 0)
                        {
                            if (_BaseReport_GroupStatic == null)
                            {
                                _BaseReport_GroupStatic = new BaseReport_GroupStatic();
                            }
                            ContentControl_Report.Content = _BaseReport_GroupStatic;
                        }
                        else
                        {
                            if (_BaseReport_GroupDay == null)
                            {
                                _BaseReport_GroupDay = new BaseReport_GroupDay();
                            }
                            ContentControl_Report.Content = _BaseReport_GroupDay;
                        }
                        break;
                    //创意
                    case 3:
                        if (TimeType == 0)
                        {
                            if (_BaseReport_IdeaStatic == null)
                            {
                                _BaseReport_IdeaStatic = new BaseReport_IdeaStatic();
                            }
                            ContentControl_Report.Content = _BaseReport_IdeaStatic;
                        }
                        else
                        {
                            if (_BaseReport_IdeaDay == null)
                            {
                                _BaseReport_IdeaDay = new BaseReport_IdeaDay();
                            }
                            ContentControl_Report.Content = _BaseReport_IdeaDay;
                        }
                        break;
                    //高级创意
                    case 4:
                        if (TimeType == 0)
                        {
                            if (_BaseReport_ProgramIdeaStatic == null)
                            {
                                _BaseReport_ProgramIdeaStatic = new BaseReport_AdvProgramIdeaStatic();
                            }
                            ContentControl_Report.Content = _BaseReport_ProgramIdeaStatic;
                        }
                        else
                        {
                            if (_BaseReport_ProgramIdeaDay == null)
                            {
                                _BaseReport_ProgramIdeaDay = new BaseReport_AdvProgramIdeaDay();
                            }
                            ContentControl_Report.Content = _BaseReport_ProgramIdeaDay;
                        }
                        break;
                }

                // The child view is refreshed only if it derives from MainControlContent.
                // Otherwise refresh stays null and no data call is made.
                refresh = ContentControl_Report.Content as MainControlContent;
            });

            // The child's data load runs outside the Invoke delegate, on whatever thread called
            // RefreshData.
            if (refresh != null)
            {
                refresh.RefreshData(_SDate, _EDate, _Device, this.SelectTreeItems);
            }
        }

        // 点击查询: the form 036 MainControl calls after a column setup, as a click on the look-report button.
        internal void ClickSearch() => JwButton_LookReport_Click(JwButton_LookReport, new RoutedEventArgs());

        /// <summary>
        /// Validates the range and account selection, then builds the generation request. The heavy
        /// work runs on a pool thread, so this handler returns quickly with the controls disabled.
        /// </summary>
        private void JwButton_LookReport_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Each failed check shows a message and returns before EnabledCondition(false), so
                // the controls stay usable.
                if (this.JwCalendarFrame_SelectRange.SelectedDateType == EReportDateType.None)
                {
                    JwMessageBox.Show($"请先选择时间范围");
                    return;
                }

                if (SelectTreeItems == null || SelectTreeItems.Count == 0)
                {
                    JwMessageBox.Show($"请先选择投放平台中的账户");
                    return;
                }

                DateTime _SDate = this.JwCalendarFrame_SelectRange.SelectedStartDate;
                DateTime _EDate = this.JwCalendarFrame_SelectRange.SelectedEndDate;

                // Controls stay disabled until the completion callback, the empty-result path or
                // an exception calls EnabledCondition(true).
                EnabledCondition(false);

                // Groups account ids by platform. For example, items (plat 1, acc 10), (plat 1,
                // acc 11) and (plat 2, acc 20) give {1: [10, 11], 2: [20]}. Duplicate ids are
                // kept.
                Dictionary<int, List<long>> AccountIds = new Dictionary<int, List<long>>();
                if (SelectTreeItems != null)
                {
                    foreach (var item in this.SelectTreeItems)
                    {
                        int _Plat = item.plat;
                        if (!AccountIds.ContainsKey(_Plat))
                        {
                            AccountIds[_Plat] = new List<long>();
                        }
                        AccountIds[_Plat].Add(item.accId);
                    }
                }

                MStatisBuild _Build = new MStatisBuild();
                _Build.Accounts = AccountIds;
                // The request is built with isMomRatio false, and isFlashBack is set to true
                // below.
                _Build.isMomRatio = false;
                _Build.startTime = _SDate;
                _Build.endTime = _EDate;
                var ReportType = JwGroupBox_ReportType.GetSelectedKey<int>();

                // The levels are cumulative: each report type also asks for every level above it.
                // For example, type 2 gives Account, Plan and Group. An unknown key leaves the
                // list empty.
                List<EReportType> rType = new List<EReportType>();
                switch (ReportType)
                {
                    //账户
                    case 0:
                        rType.Add(EReportType.Account);
                        break;
                    //计划
                    case 1:
                        rType.Add(EReportType.Account);
                        rType.Add(EReportType.Plan);
                        break;
                    //单元
                    case 2:
                        rType.Add(EReportType.Account);
                        rType.Add(EReportType.Plan);
                        rType.Add(EReportType.Group);
                        break;
                    //创意
                    case 3:
                        rType.Add(EReportType.Account);
                        rType.Add(EReportType.Plan);
                        rType.Add(EReportType.Group);
                        rType.Add(EReportType.Idea);
                    break;
                        //高级创意
                    case 4:
                        rType.Add(EReportType.Account);
                        rType.Add(EReportType.Plan);
                        rType.Add(EReportType.Group);
                        // The advanced idea type takes the same upper levels as type 3 but uses
                        // AdvProgramIdea in place of Idea.
                        rType.Add(EReportType.AdvProgramIdea);
                        break;
                }

                _Build.rType = rType;

                _Build.isFlashBack = true;

                // Only building the request is covered by this handler's catch. OnDownloadMedia
                // catches its own errors on the pool thread.
                ThreadHelper.Pool(() =>
                {
                    OnDownloadMedia(_Build);

                }, "QueryFilterControl.RegenerateBtn_Click");
            }
            catch (Exception ex)
            {
                EnabledCondition(true);
                logger.Error("生成报表出错", ex);
            }
        }

        /// <summary>
        /// Runs on a pool thread. It starts the report tasks and attaches the callbacks that later
        /// restore the UI.
        /// </summary>
        private void OnDownloadMedia(object a)
        {
            try
            {
                // The argument is cast straight to MStatisBuild, so any other type throws and is
                // handled by the catch, which re-enables the controls.
                IProgress[] ProgList = ReportManager.StatisReportWithDownload((MStatisBuild)a);
                // With no tasks there is nothing to wait for, so the view is refreshed and the
                // controls are re-enabled right away.
                if (ProgList == null || ProgList.Length == 0)
                {
                    RefreshData();
                    EnabledCondition(true);
                    return;
                }

                //全局添加到活跃下载池中，供下载管理界面统一管理
                foreach (var item in ProgList)
                {
                    // Each task is added to the shared AppConfig.DownReportPool.
                    AppConfig.DownReportPool.Add(item);
                }

                // The group combines the tasks' progress. Its callbacks are the only route back to
                // an enabled UI on this path.
                ProgressGroup downGroup = new ProgressGroup("生成报表任务", ProgList);

                downGroup.ProgressCallback += DownReport_Process;

                downGroup.CompleteCallback += DownGroup_Process;

                // BeginInvoke does not wait, so the history-task window opens on the UI thread
                // while this pool thread finishes.
                Prilarix.Control.InvokeHelper.BeginInvoke(this, HistoryTask.OpenHistoryTasks, "");
            }
            catch (Exception ex)
            {
                logger.Error("（ReportControl.OnDownloadMedia）加载下载素材失败", ex);
                EnabledCondition(true);
            }
        }


        /// <summary>
        /// Completion handler: re-enables the controls before refreshing, so an exception in
        /// RefreshData, which is logged here, does not leave the button disabled.
        /// </summary>
        private void DownGroup_Process(ProgressNotice notice)
        {
            try
            {
                this.EnabledCondition(true);
                this.RefreshData();
            }
            catch (Exception ex)
            {
                logger.Error("（ReportControl.DownGroup_Process）下载完成后刷新数据列表出错", ex);
            }
        }

        /// <summary>
        /// Forwards each progress notice's ProgressValue to the button label.
        /// </summary>
        private void DownReport_Process(ProgressNotice notice)
        {
            try
            {
                ChangeDownValue(notice.ProgressValue);
            }
            catch (Exception ex)
            {
                logger.Error("（ReportControl.DownGroup_Process）更新下载进度出错", ex);
            }
        }

        /// <summary>
        /// Marshals the update to the button's thread.
        /// </summary>
        private void ChangeDownValue(double pvalue)
        {
            try
            {
                InvokeHelper.Invoke(this.JwButton_LookReport, () =>
                {
                    // The value is printed with two decimals, so 37.5 shows as "表格生成中... 37.50% ".
                    this.JwButton_LookReport.Content = $"表格生成中... {pvalue.ToString("f2")}% ";
                });
            }
            catch (Exception ex)
            {
                logger.Error("（ReportControl.ChangeDownValue）下载进度回调", ex);
            }
        }

        /// <summary>
        /// Toggles only the calendar and the button. The two group boxes stay enabled, so their
        /// selection events still call RefreshData during generation.
        /// </summary>
        private void EnabledCondition(bool isEnabled)
        {
            try
            {
                InvokeHelper.Invoke(this, () =>
                {
                    this.JwCalendarFrame_SelectRange.IsEnabled = isEnabled;
                    // Resetting the label here replaces any progress text that ChangeDownValue
                    // wrote.
                    this.JwButton_LookReport.Content = isEnabled ? "查看报表" : "表格生成中...";
                    this.JwButton_LookReport.IsLoading = !isEnabled;
                    this.JwButton_LookReport.IsEnabled = isEnabled;
                });
            }
            catch (Exception ex)
            {
                logger.Error("（ReportControl.EnabledCondition）更新界面状态出错", ex);
            }
        }

        /// <summary>
        /// Calls ReleaseData on each child view created so far and skips the ones never created.
        /// The fields are not cleared, so later refreshes reuse the same instances.
        /// </summary>
        internal void ReleaseReports()
        {
            if (_BaseReport_AccountDay != null)
            {
                _BaseReport_AccountDay.ReleaseData();
            }
            if (_BaseReport_AccountStatic != null)
            {
                _BaseReport_AccountStatic.ReleaseData();
            }
            if (_BaseReport_PlanDay != null)
            {
                _BaseReport_PlanDay.ReleaseData();
            }
            if (_BaseReport_PlanStatic != null)
            {
                _BaseReport_PlanStatic.ReleaseData();
            }
            if (_BaseReport_GroupDay != null)
            {
                _BaseReport_GroupDay.ReleaseData();
            }
            if (_BaseReport_GroupStatic != null)
            {
                _BaseReport_GroupStatic.ReleaseData();
            }
            if (_BaseReport_IdeaDay != null)
            {
                _BaseReport_IdeaDay.ReleaseData();
            }
            if (_BaseReport_IdeaStatic != null)
            {
                _BaseReport_IdeaStatic.ReleaseData();
            }
            if (_BaseReport_ProgramIdeaDay != null)
            {
                _BaseReport_ProgramIdeaDay.ReleaseData();
            }
            if (_BaseReport_ProgramIdeaStatic != null)
            {
                _BaseReport_ProgramIdeaStatic.ReleaseData();
            }
        }
    }
}
