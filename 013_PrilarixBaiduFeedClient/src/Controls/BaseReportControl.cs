/*
 * Drives a report panel. The user picks a report level (keys 0–3 map to account, plan, group and
 * idea views) and a time mode (key 0 shows a static summary view, any other key a daily view). The
 * panel shows the matching child view and generates reports for the accounts in SelectTreeItems. A
 * button click validates the input and disables the controls. It then builds an MStatisBuild that
 * groups account ids by platform and runs CreateReports on ThreadHelper.Pool. CreateReports can
 * reset report indexes, queues the download items into AppConfig.DownReportPool and tracks them
 * with a ProgressGroup. That group's callbacks update the button text and, on completion,
 * re-enable the controls and call RefreshData. The eight cached view fields are shared by
 * RefreshData and ClearReports.
 */
using System;
using Prilarix.Data.V3;
using QuaveNor;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using Prilarix.Common;
using Prilarix.Control;
using Prilarix.Data.V3.Baidufeed;
using Prilarix.Baidu.Feed.Model;
using QuaveNor.Ellanix;
using EPlatform = QuaveNor.EPlatform;
using Auth = QuaveNor.Auth;
using EReportType = QuaveNor.EReportType;
using HistoryTask = QuaveNor.Ellanix.V4.HistoryTask;

namespace Prilarix.Baidu.Feed.Client.Controls
{
    /// <summary>
    /// BaseReportControl.xaml 的交互逻辑
    /// </summary>
    public partial class BaseReportControl : MainControlContent
    {

        /// <summary>
        /// Each view field starts null and is created only the first time RefreshData selects it.
        /// It is then reused, so switching back shows the same instance and ClearReports can skip
        /// views never created.
        /// </summary>
        private BaseReport_AccountDay _AccountDay = null;

        private BaseReport_AccountStatic _AccountStatic = null;

        private BaseReport_PlanDay _PlanDay = null;

        private BaseReport_PlanStatic _PlanStatic = null;

        private BaseReport_GroupDay _GroupDay = null;

        private BaseReport_GroupStatic _GroupStatic = null;

        private BaseReport_IdeaDay _IdeaDay = null;

        private BaseReport_IdeaStatic _IdeaStatic = null;
        /// <summary>
        /// Changing either group box selection calls RefreshData to swap the view. The calendar
        /// defaults to the seven days ending yesterday and allows dates from two years back up to
        /// today. For example, if today is the 10th, the selection is the 3rd through the 9th.
        /// </summary>
        public BaseReportControl()
            : base()
        {
            InitializeComponent();
            // SelectTreeItems starts empty, so clicking the button before any account is chosen
            // stops at the "select at least one account" check.
            this.SelectTreeItems = new List<MLeftTreeFilter>();
            this.JwButton_LookReport.Click += ButtonCreatReport_Click;
            this.JwGroupBox_ReportType.Selected += item => { RefreshData(); };
            this.JwGroupBox_TimeType.Selected += item => { RefreshData(); };
            this.JwCalendarFrame_SelectRange.HideNoneType = true;
            this.JwCalendarFrame_SelectRange.SelectedDateType = EReportDateType.Yestoday;
            this.JwCalendarFrame_SelectRange.SelectedStartDate = DateTime.Now.AddDays(-7);
            this.JwCalendarFrame_SelectRange.SelectedEndDate = DateTime.Now.AddDays(-1);
            this.JwCalendarFrame_SelectRange.StartDate = DateTime.Now.AddYears(-2);
            this.JwCalendarFrame_SelectRange.EndDate = DateTime.Now.Date;


        }

        /// <summary>
        /// RefreshData reads the dates and both selection keys inside InvokeHelper.Invoke. It then
        /// calls the chosen child's RefreshData with those dates, device 0 and SelectTreeItems.
        /// </summary>
        public override void RefreshData()
        {
            List<SearchIndex> RelationSearchIndex = new List<SearchIndex>();
            int _Device = 0;
            // These defaults are replaced by the calendar selection inside the Invoke callback
            // below.
            DateTime _SDate = DateTime.Now.AddDays(-7);
            DateTime _EDate = DateTime.Now.AddDays(-1);
            MainControlContent refresh = null;
            InvokeHelper.Invoke(() =>
            {
                _Device = 0;
                _SDate = this.JwCalendarFrame_SelectRange.SelectedStartDate;
                _EDate = this.JwCalendarFrame_SelectRange.SelectedEndDate;

                // A report key outside 0–3 matches no case, so the view already shown stays in
                // place and is refreshed again.
                int reptType = this.JwGroupBox_ReportType.GetSelectedKey<int>();
                int timeType = this.JwGroupBox_TimeType.GetSelectedKey<int>();
                switch (reptType)
                {
                    case 0:
                        if (timeType == 0)
                        {
                            if (_AccountStatic == null)
                                _AccountStatic = new BaseReport_AccountStatic();
                            this.ContentControl_Report.Content = _AccountStatic;
                        }
                        else
                        {
                            if (_AccountDay == null)
                                _AccountDay = new BaseReport_AccountDay();
                            this.ContentControl_Report.Content = _AccountDay;
                        }
                        break;
                    case 1:
                        if (timeType == 0)
                        {
                            if (_PlanStatic == null)
                                _PlanStatic = new BaseReport_PlanStatic();
                            this.ContentControl_Report.Content = _PlanStatic;
                        }
                        else
                        {
                            if (_PlanDay == null)
                                _PlanDay = new BaseReport_PlanDay();
                            this.ContentControl_Report.Content = _PlanDay;
                        }
                        break;
                    case 2:
                        if (timeType == 0)
                        {
                            if (_GroupStatic == null)
                                _GroupStatic = new BaseReport_GroupStatic();
                            this.ContentControl_Report.Content = _GroupStatic;
                        }
                        else
                        {
                            if (_GroupDay == null)
                                _GroupDay = new BaseReport_GroupDay();
                            this.ContentControl_Report.Content = _GroupDay;
                        }
                        break;
                    case 3:
                        if (timeType == 0)
                        {
                            if (_IdeaStatic == null)
                                _IdeaStatic = new BaseReport_IdeaStatic();
                            this.ContentControl_Report.Content = _IdeaStatic;
                        }
                        else
                        {
                            if (_IdeaDay == null)
                                _IdeaDay = new BaseReport_IdeaDay();
                            this.ContentControl_Report.Content = _IdeaDay;
                        }
                        break;

                }


                // The "as" cast gives null when the content is empty or not a MainControlContent,
                // and then no child refresh happens.
                refresh = this.ContentControl_Report.Content as MainControlContent;
            });

            if (refresh != null)
            {
                // This call runs after the Invoke block, using the locals captured inside it.
                refresh.RefreshData(_SDate, _EDate, _Device, SelectTreeItems);
            }
        }

        /// <summary>
        /// 生成报表
        /// </summary>
        /// <param name="_Build"></param>
        private void CreateReports(object _Build)
        {
            try
            {
                var xbuild = _Build as MStatisBuild;
                bool isClear = false;
                // The checkbox is read through InvokeHelper.Invoke before the background work
                // depends on its value.
                InvokeHelper.Invoke(() => { isClear = JwCheckBox_Clear.IsChecked == true; });
                // When clear is checked, report indexes are reset once per platform and account
                // pair over the requested range and types. For example, Accounts {1: [10, 11]}
                // makes two reset calls.
                if (isClear)
                {
                    foreach (var item in xbuild.Accounts)
                    {
                        foreach (var accId in item.Value)
                        {
                            var s = Auth.GetAuth((EPlatform)item.Key, accId, DataOperation.Report);
                            // rType?.ToArray() passes null when rType is null.
                            Prilarix.Data.V3.Baidufeed.DataManager.Methods.ResetReportIndexEvent(s, xbuild.startTime, xbuild.endTime, xbuild.rType?.ToArray());
                        }
                    }

                }
                var pro = ReportManager.StatisReportWithDownload(xbuild);
                // With nothing to download, no ProgressGroup exists to fire completion. This
                // branch therefore refreshes and re-enables the controls itself.
                if (pro == null || pro.Length == 0)
                {
                    RefreshData();
                    SetControlEnable(true);
                    return;
                }
                // Every item is added to the shared download pool before the group that tracks it
                // is created.
                foreach (var item in pro)
                {
                    AppConfig.DownReportPool.Add(item);
                }
                // Both callbacks are attached right after the group is constructed. These
                // callbacks are what later re-enable the button.
                ProgressGroup group = new Prilarix.Common.ProgressGroup("生成报表", pro);
                group.ProgressCallback += Group_ProgressCallback;
                group.CompleteCallback += Group_CompleteCallback;

                InvokeHelper.BeginInvoke(HistoryTask.OpenHistoryTasks);
            }
            catch (Exception ex)
            {
                // Any failure re-enables the controls so the panel is not left stuck in its
                // loading state.
                Log.Error("生成报表异常", ex);
                SetControlEnable(true);
            }
        }


        /// <summary>
        /// On completion the controls are re-enabled first. RefreshData then reloads the shown view
        /// with the newly generated data.
        /// </summary>
        private void Group_CompleteCallback(ProgressNotice obj)
        {
            try
            {
                SetControlEnable(true);
                RefreshData();
            }
            catch (Exception ex)
            {
                Log.Error("进度完成异常", ex);
            }
        }

        /// <summary>
        /// Each progress notice rewrites the button text with the current ProgressValue.
        /// </summary>
        private void Group_ProgressCallback(ProgressNotice obj)
        {
            try
            {
                this.SetButtonContent(obj.ProgressValue);
            }
            catch (Exception ex)
            {
                Log.Error("进度完成异常", ex);
            }
        }

        /// <summary>
        /// The "P2" format multiplies by 100 with two decimals. For example, 0.4567 shows as 45.67
        /// % in the current culture's style.
        /// </summary>
        private void SetButtonContent(double pvalue)
        {
            try
            {
                InvokeHelper.Invoke(() =>
                {
                    this.JwButton_LookReport.Content = "生成中：" + pvalue.ToString("P2") + " 请稍等...";
                });
            }
            catch (Exception ex)
            {
                Log.Error("SetButtonContent 异常", ex);
            }
        }

        /// <summary>
        /// SetControlEnable toggles only the calendar and the button. The report and time group
        /// boxes stay usable while generation runs. False puts the button into its loading state
        /// with the "生成中" text, and true restores "生成报表".
        /// </summary>
        private void SetControlEnable(bool isEnabled)
        {
            try
            {
                InvokeHelper.Invoke(() =>
               {
                   this.JwCalendarFrame_SelectRange.IsEnabled = isEnabled;
                   this.JwButton_LookReport.Content = isEnabled ? "生成报表" : "生成中";
                   this.JwButton_LookReport.IsLoading = !isEnabled;
                   this.JwButton_LookReport.IsEnabled = isEnabled;
               });
            }
            catch (Exception ex)
            {
                Log.Error("进度完成异常", ex);
            }
        }

        /// <summary>
        /// ClearReports calls ClearData on every view created so far, not only the one currently
        /// shown.
        /// </summary>
        internal void ClearReports()
        {
            if (_AccountDay != null)
                _AccountDay.ClearData();
            if (_AccountStatic != null)
                _AccountStatic.ClearData();
            if (_PlanDay != null)
                _PlanDay.ClearData();
            if (_PlanStatic != null)
                _PlanStatic.ClearData();
            if (_GroupDay != null)
                _GroupDay.ClearData();
            if (_GroupStatic != null)
                _GroupStatic.ClearData();
            if (_IdeaDay != null)
                _IdeaDay.ClearData();
            if (_IdeaStatic != null)
                _IdeaStatic.ClearData();
        }


        /// <summary>
        /// Handles the Click event of the ButtonCreatReport control.获取报表
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="RoutedEventArgs"/> instance containing the event data.</param>
        private void ButtonCreatReport_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Both checks return before SetControlEnable(false), so an invalid click never
                // leaves the controls disabled.
                if (this.JwCalendarFrame_SelectRange.SelectedDateType == EReportDateType.None)
                {
                    JwMessageBox.Show("请选择日期范围");
                    return;
                }
                if (this.SelectTreeItems == null || SelectTreeItems.Count == 0)
                {
                    JwMessageBox.Show("请至少选择一个账户");
                    return;
                }
                DateTime sDate = this.JwCalendarFrame_SelectRange.SelectedStartDate;
                DateTime eDate = this.JwCalendarFrame_SelectRange.SelectedEndDate;

                // The controls are disabled here and stay disabled until a completion,
                // empty-result or exception path re-enables them.
                SetControlEnable(false);
                Dictionary<int, List<long>> Accounts = new Dictionary<int, List<long>>();

                if (SelectTreeItems != null)
                {
                    // Selected items are grouped by platform. For example, (1, 10), (1, 11) and
                    // (2, 20) become {1: [10, 11], 2: [20]}. A repeated account id is added again.
                    foreach (var item in SelectTreeItems)
                    {
                        var plat = item.plat;
                        if (!Accounts.ContainsKey(plat))
                        {
                            Accounts[plat] = new List<long>();
                        }
                        Accounts[plat].Add(item.accId);
                    }
                }

                var _Build = new MStatisBuild();
                _Build.Accounts = Accounts;
                _Build.isMomRatio = false;
                _Build.startTime = sDate;
                _Build.endTime = eDate;
                // The report types requested depend on the level. Key 0 asks for the account
                // report only. Keys 1 and 2 add campaign and then unit reports. Key 3 adds the
                // idea report to those. Key 4 adds the keyword report in place of idea. Any other
                // key leaves the list empty.
                int reptType = this.JwGroupBox_ReportType.GetSelectedKey<int>();
                List<EReportType> types = new List<EReportType>();
                switch (reptType)
                {
                    case 0:
                        types.Add(EReportType.accountReport);
                        break;
                    case 1:
                        types.Add(EReportType.accountReport);
                        types.Add(EReportType.campaignReport);
                        break;
                    case 2:
                        types.Add(EReportType.accountReport);
                        types.Add(EReportType.campaignReport);
                        types.Add(EReportType.unitReport);
                        break;
                    case 3:
                        types.Add(EReportType.accountReport);
                        types.Add(EReportType.unitReport);
                        types.Add(EReportType.campaignReport);
                        types.Add(EReportType.idea);
                        break;
                    case 4:
                        types.Add(EReportType.accountReport);
                        types.Add(EReportType.unitReport);
                        types.Add(EReportType.campaignReport);
                        types.Add(EReportType.keyword);
                        break;
                }
                _Build.rType = types;

                _Build.isFlashBack = true;
                // CreateReports runs on ThreadHelper.Pool, so the click handler returns right away
                // while generation continues.
                ThreadHelper.Pool(() => { CreateReports(_Build); }, "");
            }
            catch (Exception ex)
            {
                // If building the request fails, the controls disabled just above are turned back
                // on.
                SetControlEnable(true);
                Log.Error("生成报表失败", ex);
            }
        }


    }
}
