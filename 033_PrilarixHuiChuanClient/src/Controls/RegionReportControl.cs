/*
 * A WPF report panel where the user picks a date range, an account selection and three option
 * groups (report, time and region type), and then requests merged reports. Changing any option
 * group calls RefreshData, which lazily creates one of eight cached child views, shows it, and
 * asks it to reload for the current dates and accounts. The look-report button groups the selected
 * accounts by platform, builds an MStatisBuild request and hands it to PublicOperation on a pool
 * thread. PublicOperation can reset stored data, starts the downloads and shows progress on the
 * button text. When the work completes it re-enables the controls through SetButtonState and calls
 * RefreshData again. UI access from background code always goes through InvokeHelper.
 */
using Prilarix.Common;
using Prilarix.Control;
using Prilarix.Data.V3;
using Prilarix.Data.V3.Huichuan;
using Prilarix.HuiChuan.Common;
using Prilarix.HuiChuan.Model;
using QuaveNor;
using QuaveNor.Ellanix;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using UserControl = System.Windows.Controls.UserControl;
using EReportType = QuaveNor.EReportType;
using EPlatform = QuaveNor.EPlatform;
using HistoryTask = QuaveNor.Ellanix.V4.HistoryTask;

namespace Prilarix.HuiChuan.Client.Controls
{
    public partial class RegionReportControl : MainControlContent
    {
        /// <summary>
        /// Eight cached child views, one per combination of report type, time type and region type.
        /// Each is created only the first time RefreshData needs it and is then reused, so
        /// switching options back does not rebuild it. DoClose closes whichever of them were
        /// created.
        /// </summary>
        private RegionReport_AccountCityDay regionReport_AccountCityDay;
        private RegionReport_AccountCityStatis regionReport_AccountCityStatis;
        private RegionReport_AccountProvDay regionReport_AccountProvDay;
        private RegionReport_AccountProvStatis regionReport_AccountProvStatis;
        private RegionReport_GroupCityDay regionReport_GroupCityDay;
        private RegionReport_GroupCityStatis regionReport_GroupCityStatis;
        private RegionReport_GroupProvDay regionReport_GroupProvDay;
        private RegionReport_GroupProvStatis regionReport_GroupProvStatis;

        public RegionReportControl()
        {
            InitializeComponent();

            // Starting with an empty list means the click handler shows its account prompt until
            // items are present.
            this.SelectTreeItems = new List<MLeftTreeFilter>();

            // Runs after InitializeComponent because it touches named controls that exist only
            // once the markup is loaded.
            RegisterEvents();
        }

        private void RegisterEvents()
        {
            this.JwButton_LookReport.Click += JwButton_LookReportV3_Click;
            // All three option groups share one handler, so any option change re-selects and
            // refreshes the child view.
            this.JwGroupBox_ReportType.Selected += JwGroupBox_ReportType_Selected;
            this.JwGroupBox_TimeType.Selected += JwGroupBox_ReportType_Selected;
            this.JwGroupBox_RegionType.Selected += JwGroupBox_ReportType_Selected;

            AppConfig.Method.GetReportSetEvent();

            // The calendar allows the 365 days ending today. For example, on day D the start is D
            // minus 364 days at the current time of day, while the end is midnight of D because
            // only the date part is kept.
            this.JwCalendarFrame_SelectRange.StartDate = DateTime.Now.AddDays(-365 + 1);
            this.JwCalendarFrame_SelectRange.EndDate = DateTime.Now.Date;

            this.JwCalendarFrame_SelectRange.HideNoneType = true;
            // The default selection is yesterday, and both selected dates are set to now minus one
            // day, keeping the current time of day.
            this.JwCalendarFrame_SelectRange.SelectedDateType = EReportDateType._Yesterday;

            this.JwCalendarFrame_SelectRange.SelectedStartDate = DateTime.Now.AddDays(-1);
            this.JwCalendarFrame_SelectRange.SelectedEndDate = DateTime.Now.AddDays(-1);
        }

        private void JwGroupBox_ReportType_Selected(Prilarix.Common.KeyValueItem obj)
        {
            this.RefreshData();
        }

        private void JwButton_LookReportV3_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // HideNoneType is set in RegisterEvents, but a None date type is still rejected
                // here before any work starts.
                if (JwCalendarFrame_SelectRange.SelectedDateType == EReportDateType.None)
                {
                    Prilarix.Control.JwMessageBox.Show("请选择时间范围");
                    return;
                }
                if (this.SelectTreeItems == null || this.SelectTreeItems.Count == 0)
                {
                    Prilarix.Control.JwMessageBox.Show("请选择账户");
                    return;
                }

                var sDate = JwCalendarFrame_SelectRange.SelectedStartDate;
                var eDate = JwCalendarFrame_SelectRange.SelectedEndDate;

                // The controls are disabled before the background work begins. The catch below and
                // each exit path in PublicOperation re-enable them.
                SetButtonState(false);


                // Account ids are grouped by their plat key. For example, items (1,10), (1,11) and
                // (2,20) give {1:[10,11], 2:[20]}. Duplicate ids are kept as added.
                Dictionary<int, List<long>> accounts = new Dictionary<int, List<long>>();
                if (this.SelectTreeItems != null)
                    foreach (var item in this.SelectTreeItems)
                    {
                        var plat = item.plat;
                        if (!accounts.ContainsKey(plat))
                        {
                            accounts[plat] = new List<long>();
                        }
                        accounts[plat].Add(item.accId);
                    }

                var _Build = new MStatisBuild();
                _Build.Accounts = accounts;
                _Build.isMomRatio = false;
                _Build.startTime = sDate;
                _Build.endTime = eDate;

                var rTypeKey = this.JwGroupBox_ReportType.GetSelectedKey<int>();
                var rRegionTypeKey = this.JwGroupBox_RegionType.GetSelectedKey<int>();

                List<EReportType> RTypes = new List<EReportType>();
                // Builds the report type list. Key 0 adds mReport, and key 1 adds keyWordReport.
                // Each of these gains its Area variant when the region key is 1, and any other key
                // adds nothing here. For example, report key 1 with region key 1 yields
                // [keyWordReport, keyWordReportArea, accountDetailReport]. The time type key is
                // not used here; it only chooses the view in RefreshData.
                switch (rTypeKey)
                {
                    case 0:
                        RTypes.Add(EReportType.mReport);
                        if (rRegionTypeKey == 1)
                        {
                            RTypes.Add(EReportType.mReportArea);
                        }
                        break;
                    case 1:
                        RTypes.Add(EReportType.keyWordReport);
                        if (rRegionTypeKey == 1)
                        {
                            RTypes.Add(EReportType.keyWordReportArea);
                        }
                        break;
                }

                // accountDetailReport is appended last for every request, whatever the keys.
                RTypes.Add(EReportType.accountDetailReport);
                _Build.rType = RTypes;
                _Build.isFlashBack = true;
                // The request runs on a pool thread so the UI stays responsive. Exceptions thrown
                // there are caught inside PublicOperation, not by the catch below.
                ThreadHelper.Pool(() =>
                {
                    PublicOperation(_Build);
                }, "");

                // This tracking event is sent as soon as the work is scheduled, before it
                // finishes.
                TrackingManager.ClickAsync(ETrackCode.ReportView, 1012000, "查看报告按钮", "");
            }
            catch (Exception ex)
            {
                // Re-enables the controls if anything before scheduling throws, so the button does
                // not stay in its loading state.
                SetButtonState(true);
                LogHelper.Error("点击查看报告按钮", ex);
            }
        }

        /// <summary>
        /// Called both from the UI thread when an option changes and from the pool thread after a
        /// request finishes. The control values are read inside InvokeHelper.Invoke, and the
        /// child's RefreshData is then called outside it with the captured values.
        /// </summary>
        public override void RefreshData()
        {
            int _Device = 0;
            var _SDate = DateTime.Now.AddDays(-7);
            var _EDate = DateTime.Now.AddDays(-1);
            List<SearchIndex> _SearchIndexs = new List<SearchIndex>();
            // Stays null if the content is not a MainControlContent, and in that case the child
            // refresh below is skipped.
            MainControlContent refresh = null;


            InvokeHelper.Invoke(() =>
            {
                _Device = 0;
                _SDate = JwCalendarFrame_SelectRange.SelectedStartDate;
                _EDate = JwCalendarFrame_SelectRange.SelectedEndDate;

                var rTypeKey = this.JwGroupBox_ReportType.GetSelectedKey<int>();
                var rTimeTypeKey = this.JwGroupBox_TimeType.GetSelectedKey<int>();
                var rRegionTypeKey = this.JwGroupBox_RegionType.GetSelectedKey<int>();

                // Mapping from the keys to a view: report key 0 gives Account views and 1 gives
                // Group views; time key 0 gives Statis and 1 gives Day; region key 0 gives Prov
                // and 1 gives City. For example, keys (1,1,0) select RegionReport_GroupProvDay. A
                // combination that matches no branch leaves the previous content in place, and
                // that view is refreshed instead.
                switch (rTypeKey)
                {
                    case 0:
                        if (rTimeTypeKey == 0)
                        {
                            if (rRegionTypeKey == 0)
                            {
                                if (this.regionReport_AccountProvStatis == null)
                                {
                                    this.regionReport_AccountProvStatis = new RegionReport_AccountProvStatis();
                                }
                                this.ContentControl_Report.Content = this.regionReport_AccountProvStatis;
                            }
                            if (rRegionTypeKey == 1)
                            {
                                if (this.regionReport_AccountCityStatis == null)
                                {
                                    this.regionReport_AccountCityStatis = new RegionReport_AccountCityStatis();
                                }
                                this.ContentControl_Report.Content = this.regionReport_AccountCityStatis;
                            }
                        }
                        if (rTimeTypeKey == 1)
                        {
                            if (rRegionTypeKey == 0)
                            {
                                if (this.regionReport_AccountProvDay == null)
                                {
                                    this.regionReport_AccountProvDay = new RegionReport_AccountProvDay();
                                }
                                this.ContentControl_Report.Content = this.regionReport_AccountProvDay;
                            }
                            if (rRegionTypeKey == 1)
                            {
                                if (this.regionReport_AccountCityDay == null)
                                {
                                    this.regionReport_AccountCityDay = new RegionReport_AccountCityDay();
                                }
                                this.ContentControl_Report.Content = this.regionReport_AccountCityDay;
                            }
                        }
                        break;
                    case 1:
                        if (rTimeTypeKey == 0)
                        {
                            if (rRegionTypeKey == 0)
                            {
                                if (this.regionReport_GroupProvStatis == null)
                                {
                                    this.regionReport_GroupProvStatis = new RegionReport_GroupProvStatis();
                                }
                                this.ContentControl_Report.Content = this.regionReport_GroupProvStatis;
                            }
                            if (rRegionTypeKey == 1)
                            {
                                if (this.regionReport_GroupCityStatis == null)
                                {
                                    this.regionReport_GroupCityStatis = new RegionReport_GroupCityStatis();
                                }
                                this.ContentControl_Report.Content = this.regionReport_GroupCityStatis;
                            }
                        }
                        if (rTimeTypeKey == 1)
                        {
                            if (rRegionTypeKey == 0)
                            {
                                if (this.regionReport_GroupProvDay == null)
                                {
                                    this.regionReport_GroupProvDay = new RegionReport_GroupProvDay();
                                }
                                this.ContentControl_Report.Content = this.regionReport_GroupProvDay;
                            }
                            if (rRegionTypeKey == 1)
                            {
                                if (this.regionReport_GroupCityDay == null)
                                {
                                    this.regionReport_GroupCityDay = new RegionReport_GroupCityDay();
                                }
                                this.ContentControl_Report.Content = this.regionReport_GroupCityDay;
                            }
                        }
                        break;
                }

                // Only child views deriving from MainControlContent can be refreshed; any other
                // content yields null.
                refresh = this.ContentControl_Report.Content as MainControlContent;
            });

            // The device value is always 0 here, and the dates come from the calendar selection
            // read above.
            refresh?.RefreshData(_SDate, _EDate, _Device, SelectTreeItems);

            TrackingManager.ClickAsync(ETrackCode.ReportView, 2001001, "数据分析", "");
        }

        /// <summary>
        /// 公共的操作方法，适用于报告查询
        /// </summary>
        /// <param name="obj"></param>
        private void PublicOperation(object obj)
        {
            try
            {
                // obj must be an MStatisBuild. Any other type throws an InvalidCastException,
                // which the outer catch logs before re-enabling the controls.
                var _Build = (MStatisBuild)obj;
                var isClear = false;
                // The checkbox is read through InvokeHelper because this method runs on a pool
                // thread.
                InvokeHelper.Invoke(() =>
                {
                    isClear = this.JwCheckBox_Clear.IsChecked == true;
                });
                if (isClear)
                {
                    // When clearing is checked, stored report data is reset once per account for
                    // the request's date range and report types. Each dictionary key is cast to
                    // EPlatform to build that account's auth.
                    foreach (var platItem in _Build.Accounts)
                    {
                        foreach (var accId in platItem.Value)
                        {
                            Prilarix.Data.V3.Huichuan.DataManager.Methods.ResetReportIndexEvent(QuaveNor.Auth.GetAuth((EPlatform)platItem.Key, accId), _Build.startTime, _Build.endTime, _Build.rType?.ToArray());
                        }
                    }
                }


                // A null or empty result means there is nothing to track, so the view is refreshed
                // and the controls are re-enabled right away.
                var progresses = ReportManager.StatisReportWithDownload(_Build);


                if (progresses == null || progresses.Length == 0)
                {
                    this.RefreshData();
                    SetButtonState(true);
                    return;
                }

                foreach (var progress in progresses)
                {
                    // Each progress is also added to the application-wide download pool.
                    AppConfig.DownReportPool.Add(progress);
                }

                // The progress group combines all downloads, and its callbacks are attached right
                // after it is constructed.
                var pg = new ProgressGroup("报告合并进度", progresses);

                TrackingManager.ClickAsync(ETrackCode.ReportView, 2004001, "报告合并成功", "鼠标点击");
                TrackingManager.ClickAsync(ETrackCode.ReportView, 1012001, "合并下载报告", "");

                // Progress updates rewrite the button text. Errors are logged here so they do not
                // propagate into the progress group.
                pg.ProgressCallback += (a) =>
                {
                    //进度
                    try
                    {
                        RefreshProgress(a.ProgressValue);
                    }
                    catch (Exception ex)
                    {
                        LogHelper.Error("报告服务器:", ex);
                    }
                };
                // On completion the controls are re-enabled and the current child view reloads so
                // it shows the merged data.
                pg.CompleteCallback += (a) =>
                {
                    //完成
                    try
                    {
                        SetButtonState(true);
                        this.RefreshData();
                    }
                    catch (Exception ex)
                    {
                        LogHelper.Error("报告服务器:", ex);
                    }
                };
                // BeginInvoke queues the history window on the UI thread without blocking this
                // pool thread.
                InvokeHelper.BeginInvoke(() =>
                {
                    HistoryTask.OpenHistoryTasks();
                });

            }
            catch (Exception ex)
            {
                LogHelper.Error("账户数据报告:", ex);
                SetButtonState(true);
            }
        }

        /// <summary>
        /// Formats the fraction with "P1", so 0.256 shows as 25.6 percent; spacing and symbol
        /// follow the current culture.
        /// </summary>
        private void RefreshProgress(double pvalue)
        {
            try
            {
                InvokeHelper.Invoke(() =>
                {
                    this.JwButton_LookReport.Content = "正在合并报告，已完成" + pvalue.ToString("P1") + "...";
                });
            }
            catch (Exception ex)
            {
                LogHelper.Error("合并报告进度:", ex);
            }
        }

        /// <summary>
        /// Enables or disables the calendar and the button together. While disabled, the button
        /// shows the loading text and its IsLoading flag is set.
        /// </summary>
        private void SetButtonState(bool isEnabled)
        {
            try
            {
                InvokeHelper.Invoke(() =>
                {
                    this.JwCalendarFrame_SelectRange.IsEnabled = isEnabled;
                    this.JwButton_LookReport.Content = isEnabled ? "查看报告" : "查看报告（正在加载数据）";
                    this.JwButton_LookReport.IsLoading = !isEnabled;
                    this.JwButton_LookReport.IsEnabled = isEnabled;
                });

                // These tracking events are sent on every call, both when disabling and when
                // enabling.
                TrackingManager.ClickAsync(ETrackCode.ReportView, 2004001, "报告合并成功", "");
                TrackingManager.ClickAsync(ETrackCode.ReportView, 1012001, "合并下载报告", "");
            }
            catch (Exception ex)
            {
                LogHelper.Error("账户数据报告:", ex);
            }
        }

        /// <summary>
        /// Closes each cached child view that was created; views never shown are still null and are
        /// skipped. The fields are not cleared afterwards.
        /// </summary>
        internal void DoClose()
        {
            if (this.regionReport_AccountProvStatis != null)
            {
                regionReport_AccountProvStatis.Close();
            }
            if (this.regionReport_AccountCityStatis != null)
            {
                regionReport_AccountCityStatis.Close();
            }
            if (this.regionReport_AccountProvDay != null)
            {
                regionReport_AccountProvDay.Close();
            }
            if (this.regionReport_AccountCityDay != null)
            {
                regionReport_AccountCityDay.Close();
            }
            if (this.regionReport_GroupProvStatis != null)
            {
                regionReport_GroupProvStatis.Close();
            }
            if (this.regionReport_GroupCityStatis != null)
            {
                regionReport_GroupCityStatis.Close();
            }
            if (this.regionReport_GroupProvDay != null)
            {
                regionReport_GroupProvDay.Close();
            }
            if (this.regionReport_GroupCityDay != null)
            {
                regionReport_GroupCityDay.Close();
            }
        }
    }
}
