/*
 * A search-term report screen: the user picks a date range, device and view type, then downloads
 * reports for the selected accounts and shows them. The look-report click checks its inputs and
 * runs Report on a pool thread. Report groups the selected accounts by platform and can reset
 * stored report indexes. It then starts the downloads and hooks progress callbacks that update the
 * button, and on completion re-enable the inputs and call RefreshData. RefreshData reads the
 * inputs on the UI thread, picks one of two cached report views and passes the range, device and
 * SelectTreeItems to it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using Prilarix.Common;
using static QuaveNor.Ellanix.V4.Report;
using QuaveNor;
using static Prilarix.BllSEM.DataManager;
using Prilarix.Control;
using Prilarix.Editor.BaiduSEM.Model;
using QuaveNor.Ellanix.V4;
using EPlatform = QuaveNor.EPlatform;
using Auth = QuaveNor.Auth;

namespace Prilarix.Editor.BaiduSEM.Client.Controls
{
    /// <summary>
    /// SearchWordControl.xaml 的交互逻辑
    /// </summary>
    public partial class SearchWordControl : MainControlContent
    {
        /// <summary>
        /// Daily view, created the first time a non-zero time-type key is shown and then reused, so
        /// switching views does not rebuild it.
        /// </summary>
        private SearchWordReport_Day _Day;

        /// <summary>
        /// Summary view, created the first time time-type key 0 is shown and then reused.
        /// </summary>
        private SearchWordReport_Static _Static;

        public SearchWordControl()
        {
            InitializeComponent();

            // Starts empty, so the click handler refuses to download until accounts have been put
            // into this list.
            this.SelectTreeItems = new List<MLeftTreeFilter>();

            this.Init();
        }

        void Init()
        {
            //添加事件
            this.JwButton_LookReport.Click += JwButton_LookReport_Click;
            // Changing the device or view type only reloads the shown view from existing data; it
            // starts no download.
            this.JwGroupBox_Device.Selected += JwGroupBox_SelectRangeItem_Selected;
            this.JwGroupBox_TimeType.Selected += JwGroupBox_SelectRangeItem_Selected;

            //初始化报表查看工具栏
            JwCalendarFrame_SelectRange.HideNoneType = true;
            JwCalendarFrame_SelectRange.SelectedDateType = EReportDateType.Custom;
            // The default range is the last seven days up to yesterday: opened on the 10th it
            // covers the 3rd to the 9th.
            JwCalendarFrame_SelectRange.SelectedStartDate = DateTime.Now.AddDays(-7);
            JwCalendarFrame_SelectRange.SelectedEndDate = DateTime.Now.AddDays(-1);
        }

        /// <summary>
        /// 选择时间范围
        /// </summary>
        /// <param name="item"></param>
        private void JwGroupBox_SelectRangeItem_Selected(Prilarix.Common.KeyValueItem item)
        {
            this.RefreshData();
        }

        private void JwButton_LookReport_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // The click goes on only when IsTimeOut returns true; otherwise it returns with no
                // message.
                if (!QuaveNor.Auth.IsTimeOut()) return;

                if (this.JwCalendarFrame_SelectRange.SelectedDateType == EReportDateType.None)
                {
                    JwMessageBox.Show("请选择日期！");
                    return;
                }

                if (this.SelectTreeItems == null || this.SelectTreeItems.Count == 0)
                {
                    JwMessageBox.Show("请选择账户范围");
                    return;
                }

                DateTime start_date = this.JwCalendarFrame_SelectRange.SelectedStartDate;
                DateTime end_date = this.JwCalendarFrame_SelectRange.SelectedEndDate;

                {
                    DownLoadReportItem _ReportItem = new DownLoadReportItem();
                    // The download always asks for device 0; the device box is read only by
                    // RefreshData.
                    _ReportItem.device = 0;
                    _ReportItem.startDate = start_date;
                    _ReportItem.endDate = end_date;
                    _ReportItem.isMomRatio = false;

                    // Report runs off the UI thread and reaches controls only through InvokeHelper
                    // calls.
                    ThreadHelper.Pool(() => { this.Report(_ReportItem); }, "");
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error("查看报表", ex);
            }
        }

        public override void RefreshData()
        {
            // Defaults are overwritten inside the invoke; the locals are captured so values read
            // on the UI thread can be used after it returns.
            Prilarix.Control.EReportDateType _Type = EReportDateType.None;
            int _Device = 0;
            DateTime _SDate = DateTime.Now.AddDays(-7);
            DateTime _EDate = DateTime.Now.AddDays(-1);
            IRefreshControl refresh = null;

            InvokeHelper.Invoke(() =>
            {
                //获取时间范围类型
                _Type = this.JwCalendarFrame_SelectRange.SelectedDateType;

                _Device = this.JwGroupBox_Device.GetSelectedKey<int>();

                _SDate = this.JwCalendarFrame_SelectRange.SelectedStartDate;
                _EDate = this.JwCalendarFrame_SelectRange.SelectedEndDate;

                // Key 0 selects the summary view; any other key selects the daily view.
                if (this.JwGroupBox_TimeType.GetSelectedKey<int>() == 0)//统计汇总
                {
                    if (this._Static == null)
                    {
                        this._Static = new SearchWordReport_Static();
                    }

                    ContentControl_Report.Content = this._Static;
                }
                else
                {
                    if (this._Day== null)
                    {
                        this._Day= new SearchWordReport_Day();
                    }

                    ContentControl_Report.Content = this._Day;
                }

                // If the chosen content is not an IRefreshControl, refresh stays null and nothing
                // is reloaded.
                refresh = ContentControl_Report.Content as IRefreshControl;
            });

            if (refresh != null)
            {
                // Called outside the UI invoke, with the values captured above.
                refresh.RefreshData(_SDate, _EDate, _Device, this.SelectTreeItems);
            }
        }

        /// <summary>
        /// 查看报表
        /// </summary>
        void Report(object ReportItem)
        {
            try
            {
                // A null item makes the isMomRatio read below throw, which the catch logs before
                // re-enabling the inputs.
                DownLoadReportItem item = ReportItem as DownLoadReportItem;

                // The inputs stay disabled until the early return below, the catch block or the
                // completion callback re-enables them.
                this.SetCalendarEnabled(false);

                // Filters (1,100), (1,101) and (2,200) give {1: [100, 101], 2: [200]}; a repeated
                // filter adds its account id twice.
                Dictionary<int, List<long>> dic = new Dictionary<int, List<long>>();
                foreach (MLeftTreeFilter filter in SelectTreeItems)
                {
                    int plat = filter.plat;
                    if (!dic.ContainsKey(plat)) dic[plat] = new List<long>();
                    dic[plat].Add(filter.accId);
                }

                MStatisBuild build = new MStatisBuild();
                build.Accounts = dic;
                build.isMomRatio = item.isMomRatio;
                build.startTime = item.startDate;
                build.endTime = item.endDate;
                // Only the search-term report type is requested; related types are added only when
                // indexes are reset below.
                build.rType = new List<EReportType>() { EReportType.SearchTerm };
                build.isFlashBack = true; 
                build.isSM = true;

                //是否删除原有的数据
                bool isClear = false;
                InvokeHelper.Invoke(() =>
                {
                    // The checkbox is read through InvokeHelper because this method runs on a pool
                    // thread.
                    isClear = this.JwCheckBox_Clear.IsChecked == true;
                });
                if (isClear)
                {
                    foreach (KeyValuePair<int, List<long>> pair in build.Accounts)
                    {
                        foreach (long accountId in pair.Value)
                        {
                            // For each account, resets the index over the chosen range for every
                            // report type related to SearchTerm on that platform, before the
                            // download starts.
                            Methods.ResetReportIndexEvent(Auth.GetAuth((EPlatform)(pair.Key), accountId), build.startTime, build.endTime, ReportManager.GetAllRelationRType((EPlatform)(pair.Key), build.rType).ToArray());
                        }
                    }
                }

                IProgress[] progressobjs = ReportManager.StatisReportWithDownload(build);
                // A null or empty result means nothing to wait for, so existing data is shown at
                // once and the inputs are re-enabled.
                if (progressobjs == null || progressobjs.Length == 0)
                {
                    RefreshData();
                    this.SetCalendarEnabled(true);
                    return;
                }

                foreach (IProgress progress in progressobjs)
                {
                    // Each progress object is added to the application-wide
                    // AppConfig.DownReportPool.
                    AppConfig.DownReportPool.Add(progress);
                }

                //进度实例
                ProgressGroup _IProgressGroup = new ProgressGroup("请等待下载报表......", progressobjs);
                // Progress updates the button text; completion restores the inputs and reloads the
                // views.
                _IProgressGroup.ProgressCallback += P_ProgressCallback;
                _IProgressGroup.CompleteCallback += P_CompleteCallback;

                //开启后台任务面板
                Prilarix.Control.InvokeHelper.BeginInvoke(this, () => { HistoryTask.OpenHistoryTasks(); }, "正在打开后台任务...");
            }
            catch (Exception ex)
            {
                LogHelper.Error("查看报表", ex);
                this.SetCalendarEnabled(true);
            }
        }

        /// <summary>
        /// 下载完成后执行
        /// </summary>
        /// <param name="notice"></param>
        void P_CompleteCallback(ProgressNotice notice)
        {
            try
            {
                // Re-enabling first also replaces the progress text on the button before the views
                // reload.
                SetCalendarEnabled(true);
                this.RefreshData();
            }
            catch (Exception ex)
            {
                LogHelper.Error("查看报表", ex);
            }
        }

        /// <summary>
        /// 下载中回调的函数
        /// </summary>
        /// <param name="notice"></param>
        void P_ProgressCallback(ProgressNotice notice)
        {
            try
            {
                // Forwards the group's progress value to the button label.
                RefreshReportButton(notice.ProgressValue);
            }
            catch (Exception ex)
            {
                LogHelper.Error("查看报表", ex);
            }
        }

        /// <summary>
        /// 刷新下载报告按钮
        /// </summary>
        /// <param name="pvalue"></param>
        void RefreshReportButton(double pvalue)
        {
            try
            {
                // A value of 42.5 shows as "下载中(42.50%)" because f2 keeps two decimals.
                InvokeHelper.Invoke(() => { this.JwButton_LookReport.Content = "下载中(" + pvalue.ToString("f2") + "%)"; });
            }
            catch (Exception ex)
            {
                LogHelper.Error("查看报表", ex);
            }
        }

        /// <summary>
        /// 设置时间范围和账户状态
        /// </summary>
        /// <param name="isEnabled"></param>
        void SetCalendarEnabled(bool isEnabled)
        {
            try
            {
                Prilarix.Control.InvokeHelper.Invoke(this.JwCalendarFrame_SelectRange, () =>
                {
                    this.JwCalendarFrame_SelectRange.IsEnabled = isEnabled;
                    this.JwGroupBox_Device.IsEnabled = isEnabled;
                    // Passing true restores the label that progress updates overwrote.
                    this.JwButton_LookReport.Content = isEnabled ? "查看报表" : "正在下载...";
                    this.JwButton_LookReport.IsLoading = !isEnabled;
                    // The time-type box is not disabled here, so the view can still be switched
                    // during a download.
                    this.JwButton_LookReport.IsEnabled = isEnabled;
                });
            }
            catch (Exception ex)
            {
                LogHelper.Error("查看报表", ex);
            }
        }

        internal void ClearReport()
        {
            // Only views that have been created are cleared; a view never shown stays null and is
            // skipped.
            if (this._Day != null)
            {
                this._Day.ClearReport();
            }

            if (this._Static != null)
            {
                this._Static.ClearReport();
            }
        }
    }
}
