/*
 * Hosts a WPF region-report view that shows one of eight report sub-views and downloads the data
 * behind them. The date range, device, report type, region type and time type come from the
 * on-screen controls, and any change to the four group boxes leads to RefreshData. RefreshData
 * picks and lazily creates the matching sub-view, then passes it the dates, device and selected
 * tree items through IRefreshControl. The query button builds a download request from
 * SelectTreeItems and runs DownLoadReport through ThreadHelper.Pool. While it runs, the input
 * controls stay disabled, progress appears on the button, and the view refreshes when the progress
 * group completes.
 */
#region using

using static Prilarix.BllSEM.DataManager;
using Prilarix.Common;
using Prilarix.Control;
using Prilarix.Data.V3.SEM;
using Prilarix.Editor.BaiduSEM.Model;
using QuaveNor;
using QuaveNor.Ellanix.V4;
using static QuaveNor.Ellanix.V4.Account;
using static QuaveNor.Ellanix.V4.Report;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using EPlatform = QuaveNor.EPlatform;

#endregion

namespace Prilarix.Editor.BaiduSEM.Client.Controls
{
    /// <summary>
    /// RegionReportControl.xaml 的交互逻辑
    /// </summary>
    public partial class RegionReportControl : MainControlContent
    {
        /// <summary>
        /// 推广单元地域日报
        /// </summary>
        private RegionReport_AccountProvDay _RR_AccountProvDay;
        /// <summary>
        /// 推广单元地域统计
        /// </summary>
        private RegionReport_AccountProvStatic _RR_AccountProvStatic;
        /// <summary>
        /// 推广单元城市日报
        /// </summary>
        private RegionReport_AccountCityDay _RR_AccountCityDay;
        /// <summary>
        /// 推广单元城市统计
        /// </summary>
        private RegionReport_AccountCityStatic _RR_AccountCityStatic;
        /// <summary>
        /// 推广计划地域日报
        /// </summary>
        private RegionReport_PlanProvDay _RR_PlanProvDay;
        /// <summary>
        /// 推广计划地域统计
        /// </summary>
        private RegionReport_PlanProvStatic _RR_PlanProvStatic;
        /// <summary>
        /// 推广计划城市日报
        /// </summary>
        private RegionReport_PlanCityDay _RR_PlanCityDay;
        /// <summary>
        /// 推广计划城市统计
        /// </summary>
        private RegionReport_PlanCityStatic _RR_PlanCityStatic;
        public RegionReportControl()
        {
            InitializeComponent();
            // Starts with an empty selection, so the query button reports that nothing is chosen
            // until items are added to SelectTreeItems.
            this.SelectTreeItems = new List<MLeftTreeFilter>();
            Initialized();
        }
        /// <summary>
        /// 初始化
        /// </summary>
        void Initialized()
        {
            // Sets the default calendar state: a fixed range from seven days ago to yesterday. For
            // example, if today is the 10th, the range is the 3rd to the 9th.
            this.JwCalendarFrame_SelectRange.HideNoneType = true;
            this.JwCalendarFrame_SelectRange.SelectedDateType = EReportDateType.Fixed;
            this.JwCalendarFrame_SelectRange.SelectedStartDate = DateTime.Now.AddDays(-7);
            this.JwCalendarFrame_SelectRange.SelectedEndDate = DateTime.Now.AddDays(-1);
            this.JwButton_LookReport.Click += JwButton_LookReport_Click;
            // The device, report type, region type and time type group boxes all share one
            // handler, so any of them reselects the sub-view and reloads it.
            this.JwGroupBox_Device.Selected += JwGroupBox_ReportType_Selected;
            this.JwGroupBox_ReportType.Selected += JwGroupBox_ReportType_Selected;
            this.JwGroupBox_RegionType.Selected += JwGroupBox_ReportType_Selected;
            this.JwGroupBox_TimeType.Selected += JwGroupBox_ReportType_Selected;
        }
        /// <summary>
        /// 设备选择
        /// </summary>
        private void JwGroupBox_ReportType_Selected(KeyValueItem a)
        {
            // Runs on every group box selection, not only the device group.
            RefreshData();
        }
        /// <summary>
        /// 查询
        /// </summary>
        private void JwButton_LookReport_Click(object a, RoutedEventArgs b)
        {
            try
            {
                // Returns without a message when the permission check fails.
                if (!LoginRoles.CheckUserPermission())
                {
                    return;
                }
                if (this.JwCalendarFrame_SelectRange.SelectedDateType == EReportDateType.None)
                {
                    JwMessageBox.Show("请选择日期段");
                    return;
                }
                // Both null and empty selections stop the query, because DownLoadReport iterates
                // SelectTreeItems to build the account map.
                if (SelectTreeItems == null || SelectTreeItems.Count == 0)
                {
                    JwMessageBox.Show("请选择需要下载的账号或者推广计划");
                    return;
                }
                var tstart = this.JwCalendarFrame_SelectRange.SelectedStartDate;
                var tend = this.JwCalendarFrame_SelectRange.SelectedEndDate;
                DownLoadReportItem _ReportItem = new DownLoadReportItem();
                _ReportItem.device = 0;
                _ReportItem.startDate = tstart;
                _ReportItem.endDate = tend;
                _ReportItem.isMomRatio = false;
                // The download is handed to ThreadHelper.Pool; the controls are disabled and
                // re-enabled from inside DownLoadReport and its callbacks.
                ThreadHelper.Pool(() => { DownLoadReport(_ReportItem); });
            }
            catch (Exception ex)
            {
                // Errors while building the request are only logged; the controls are not disabled
                // yet at this point.
                LogHelper.Error("DownLoadReport", ex);
            }
        }

        public override void RefreshData()
        {
            // These initial values are replaced inside the Invoke block below and are used later,
            // outside it, for the sub-view refresh.
            EReportDateType _Type = EReportDateType.None;
            int device = 0;
            DateTime _SDate = DateTime.Now.AddDays(-7);
            DateTime _EDate = DateTime.Now.AddDays(-1);
            IRefreshControl refresh = null;
            // Every control read and the content swap happen inside InvokeHelper.Invoke, because
            // RefreshData is also called from the download worker and from progress callbacks.
            InvokeHelper.Invoke(() =>
            {
                _Type = JwCalendarFrame_SelectRange.SelectedDateType;
                device = JwGroupBox_Device.GetSelectedKey<int>();
                _SDate = JwCalendarFrame_SelectRange.SelectedStartDate;
                _EDate = JwCalendarFrame_SelectRange.SelectedEndDate;
                int tType = JwGroupBox_ReportType.GetSelectedKey<int>();
                int tRegionType = JwGroupBox_RegionType.GetSelectedKey<int>();
                int tTimeType = JwGroupBox_TimeType.GetSelectedKey<int>();
                // A key of 0 picks the account views and any other key picks the plan views.
                // Region key 0 means province, and time key 0 means the statistics view, with any
                // other time key meaning daily. For example, type 0, region 1, time 2 selects
                // _RR_AccountCityDay.
                if (tType == 0)
                {
                    if (tRegionType == 0)
                    {
                        if (tTimeType == 0)
                        {
                            // Each sub-view is created on first use and reused afterwards, so
                            // switching back shows the same instance with whatever data it already
                            // holds.
                            if (_RR_AccountProvStatic == null)
                                _RR_AccountProvStatic = new RegionReport_AccountProvStatic();
                            ContentControl_Report.Content = _RR_AccountProvStatic;
                        }
                        else
                        {
                            if (_RR_AccountProvDay == null)
                                _RR_AccountProvDay = new RegionReport_AccountProvDay();
                            ContentControl_Report.Content = _RR_AccountProvDay;
                        }
                    }
                    else
                    {
                        if (tTimeType == 0)
                        {
                            if (_RR_AccountCityStatic == null)
                                _RR_AccountCityStatic = new RegionReport_AccountCityStatic();
                            ContentControl_Report.Content = _RR_AccountCityStatic;
                        }
                        else
                        {
                            if (_RR_AccountCityDay == null)
                                _RR_AccountCityDay = new RegionReport_AccountCityDay();
                            ContentControl_Report.Content = _RR_AccountCityDay;
                        }
                    }
                }
                else
                {
                    if (tRegionType == 0)
                    {
                        if (tTimeType == 0)
                        {
                            if (_RR_PlanProvStatic == null)
                                _RR_PlanProvStatic = new RegionReport_PlanProvStatic();
                            ContentControl_Report.Content = _RR_PlanProvStatic;
                        }
                        else
                        {
                            if (_RR_PlanProvDay == null)
                                _RR_PlanProvDay = new RegionReport_PlanProvDay();
                            ContentControl_Report.Content = _RR_PlanProvDay;
                        }
                    }
                    else if (tRegionType == 1)
                    {
                        if (tTimeType == 0)
                        {
                            if (_RR_PlanCityStatic == null)
                                _RR_PlanCityStatic = new RegionReport_PlanCityStatic();
                            ContentControl_Report.Content = _RR_PlanCityStatic;
                        }
                        else
                        {
                            if (_RR_PlanCityDay == null)
                                _RR_PlanCityDay = new RegionReport_PlanCityDay();
                            ContentControl_Report.Content = _RR_PlanCityDay;
                        }
                    }
                }
                // Stays null when the shown content does not implement IRefreshControl, and then
                // no data refresh is requested.
                refresh =this.ContentControl_Report.Content as IRefreshControl;
            });
            if (refresh != null)
            {
                // Called outside the Invoke block with the captured values, so the sub-view's
                // loading is not run inside that UI call.
                refresh.RefreshData(_SDate, _EDate, device, SelectTreeItems);
            }
        }
        /// <summary>
        /// 下载报表数据
        /// </summary>
        private void DownLoadReport(object a)
        {
            try
            {
                DownLoadReportItem varItem = a as DownLoadReportItem;
                // Disables inputs and shows the loading state before any work starts; every exit
                // path below re-enables them, either directly or through the completion callback.
                EnableItem(false);
                // Groups the selected accounts by platform. For example, selections (plat 1, acc
                // 10), (plat 1, acc 11) and (plat 2, acc 20) give {1: [10, 11], 2: [20]}. An
                // account selected twice is added twice.
                Dictionary<int, List<long>> varAccounts = new Dictionary<int, List<long>>();
                foreach (var vItem in SelectTreeItems)
                {
                    int varPlat = vItem.plat;
                    if (!varAccounts.ContainsKey(varPlat))
                    {
                        varAccounts[varPlat] = new List<long>();
                    }
                    varAccounts[varPlat].Add(vItem.accId);
                }
                MStatisBuild varBuild = new MStatisBuild();
                varBuild.Accounts = varAccounts;
                varBuild.isMomRatio = varItem.isMomRatio;
                varBuild.startTime = varItem.startDate;
                varBuild.endTime = varItem.endDate;
                // Requests both plan-level and unit-level region report types in one build.
                varBuild.rType = new List<EReportType>() { EReportType.Region_Plan, EReportType.Region_Unit };
                varBuild.isFlashBack = true;
                varBuild.isSM = true;
                bool isClear = false;
                // Reads the clear checkbox through Invoke because this method runs on the pooled
                // worker.
                InvokeHelper.Invoke(() => { isClear = JwCheckBox_Clear.IsChecked == true; });
                if (isClear)
                {
                    foreach (var vItem in varBuild.Accounts)
                    {
                        //INIT本地索引
                        foreach (var vAccId in vItem.Value)
                        {
                            // When clearing is requested, resets the local report index for every
                            // account, over the chosen date range and all report types related to
                            // the requested ones, before the download statistics are built.
                            Methods.ResetReportIndexEvent(QuaveNor.Auth.GetAuth((EPlatform)vItem.Key, vAccId), varBuild.startTime, varBuild.endTime, ReportManager.GetAllRelationRType((EPlatform)vItem.Key, varBuild.rType).ToArray());
                        }
                    }
                }
                var varPros = ReportManager.StatisReportWithDownload(varBuild);
                // With nothing to download, the view is refreshed from existing data and the
                // controls are re-enabled right away, because no completion callback will fire.
                if (varPros == null || varPros.Length == 0)
                {
                    RefreshData();
                    EnableItem(true);
                    return;
                }
                foreach (var vItem in varPros)
                {
                    // Each returned progress item is also registered in the shared
                    // AppConfig.DownReportPool.
                    AppConfig.DownReportPool.Add(vItem);
                }
                // The progress group aggregates all returned items; its progress callback updates
                // the button text, and its completion callback re-enables the controls.
                ProgressGroup varPG = new ProgressGroup("下载报表数据", varPros);
                varPG.ProgressCallback += VarPG_ProgressCallback;
                varPG.CompleteCallback += VarPG_CompleteCallback;
                // Opens the history task view asynchronously on the UI thread so the worker does
                // not wait for it.
                InvokeHelper.BeginInvoke(this, HistoryTask.OpenHistoryTasks, "打开查看进度");
            }
            catch (Exception ex)
            {
                LogHelper.Error("DownLoadReport", ex);
                // Re-enables the controls on failure so the button does not stay in its loading
                // state.
                EnableItem(true);
            }
        }

        private void VarPG_CompleteCallback(Prilarix.Common.ProgressNotice a)
        {
            try
            {
                // Re-enables the inputs first, then reloads the shown sub-view with the newly
                // downloaded data.
                EnableItem(true);
                RefreshData();
            }
            catch (Exception ex)
            {
                LogHelper.Error("VarPG_CompleteCallback", ex);
            }
        }

        private void VarPG_ProgressCallback(Prilarix.Common.ProgressNotice a)
        {
            try
            {
                // Forwards the group's overall progress value, expected as a percentage, to the
                // button label.
                UpdateProgressValue(a.ProgressValue);
            }
            catch (Exception ex)
            {
                LogHelper.Error("VarPG_ProgressCallback", ex);
            }
        }
        /// <summary>
        /// 更新进度
        /// </summary>
        private void UpdateProgressValue(double a)
        {
            // Copies the argument into a local that the UI closure captures.
            double pvalue = a;
            try
            {
                InvokeHelper.Invoke(() =>
                {
                    // Formats with one decimal place; for example, 42.36 shows as "下载数据:42.4%".
                    JwButton_LookReport.Content = "下载数据:" + pvalue.ToString("F1") + "%";
                });
            }
            catch (Exception ex)
            {
                LogHelper.Error("UpdateProgressValue", ex);
            }
        }
        /// <summary>
        /// 启用/禁用控件
        /// </summary>
        private void EnableItem(bool a)
        {
            bool isEnabled = a;
            try
            {
                // The Invoke overload here receives the calendar control along with the action.
                InvokeHelper.Invoke(JwCalendarFrame_SelectRange, () =>
                {
                    JwCalendarFrame_SelectRange.IsEnabled = isEnabled;
                    JwGroupBox_Device.IsEnabled = isEnabled;
                    JwButton_LookReport.Content = isEnabled ? "查询" : "下载数据";
                    // The loading indicator is always the inverse of the enabled state, and the
                    // label switches between the query and download texts.
                    JwButton_LookReport.IsLoading = !isEnabled;
                    JwButton_LookReport.IsEnabled = isEnabled;
                });
            }
            catch (Exception ex)
            {
                LogHelper.Error("EnableItem", ex);
            }
        }
        /// <summary>
        /// 清空各报表
        /// </summary>
        internal void ClearReports()
        {
            // Clears only the sub-views that were already created; fields still null, because that
            // view was never shown, are skipped.
            if (_RR_AccountCityDay != null)
            {
                _RR_AccountCityDay.ClearData();
            }
            if (_RR_AccountCityStatic != null)
            {
                _RR_AccountCityStatic.ClearData();
            }
            if (_RR_AccountProvDay != null)
            {
                _RR_AccountProvDay.ClearData();
            }
            if (_RR_AccountProvStatic != null)
            {
                _RR_AccountProvStatic.ClearData();
            }
            if (_RR_PlanCityDay != null)
            {
                _RR_PlanCityDay.ClearData();
            }
            if (_RR_PlanCityStatic != null)
            {
                _RR_PlanCityStatic.ClearData();
            }
            if (_RR_PlanProvDay != null)
            {
                _RR_PlanProvDay.ClearData();
            }
            if (_RR_PlanProvStatic != null)
            {
                _RR_PlanProvStatic.ClearData();
            }
        }
    }
}
