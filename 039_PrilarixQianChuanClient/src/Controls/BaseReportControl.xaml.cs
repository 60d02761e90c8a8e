/*
 * Lets the user pick a date range, a report level and a time grouping, then downloads statistics
 * for the selected accounts and shows a child report view. Clicking the look-report button checks
 * the inputs, groups the selected accounts by platform into an MStatisBuild, saves the date range
 * and hands the work to a pool thread. That thread may first reset report indexes, then splits the
 * range (with 7 as the split argument) and downloads one chunk at a time through DownLoadReport,
 * which chains itself through progress callbacks. When the chain ends, the controls are re-enabled
 * and RefreshData shows a cached child view and passes it the range and accounts. UI access from
 * worker threads goes through InvokeHelper.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using Prilarix.Data.V3.Qianchuan;
using Prilarix.Data.V3.Ellanix;
using Prilarix.QianChuan.Model;
using QuaveNor;

namespace Prilarix.QianChuan.Client.Controls
{
    /// <summary>
    /// BaseReportControl.xaml 的交互逻辑
    /// </summary>
    public partial class BaseReportControl : MainControlContent
    {
        /// <summary>
        /// Child views are created on first use in RefreshData and reused afterwards, so each keeps
        /// its state while the user switches report types; UnLoadAll releases them.
        /// </summary>
        BaseReport_AccountDay AccountDayControl;
        BaseReport_AccountStatic AccountStaticControl;
        BaseReport_PlanDay PlanDayControl;
        BaseReport_PlanStatic PlanStaticControl;
        BaseReport_IdeaDay IdeaDayControl;
        BaseReport_IdeaStatic IdeaStaticControl;

        public BaseReportControl()
        {
            InitializeComponent();
            // The selection starts empty, so OnLookReport_Click refuses to run until it holds at
            // least one account.
            this.SelectTreeItems = new List<MLeftTreeFilter>();
            Init();
        }
        /// <summary>
        /// 初始化页面命令，事件
        /// </summary>
        void Init()
        {
            // Both group boxes share one handler, so changing either the report level or the
            // grouping only swaps the displayed child view and downloads nothing.
            this.JwButton_LookReport.Click += OnLookReport_Click;
            this.JwGroupBox_ReportType.Selected += OnReportSelected;
            this.JwGroupBox_TimeType.Selected += OnReportSelected;

            // The offered range spans the last 365 days up to today, and the preselected range
            // runs from seven days ago to yesterday; for example, on the 10th it is the 3rd to the
            // 9th.
            this.JwCalendarFrame_SelectRange.HideNoneType = true;
            this.JwCalendarFrame_SelectRange.SelectedDateType = Control.EReportDateType.Yesterday;
            this.JwCalendarFrame_SelectRange.SelectedStartDate = DateTime.Now.AddDays(-7);
            this.JwCalendarFrame_SelectRange.SelectedEndDate = DateTime.Now.AddDays(-1);
            this.JwCalendarFrame_SelectRange.StartDate = DateTime.Now.AddDays(-365);
            this.JwCalendarFrame_SelectRange.EndDate = DateTime.Now.Date;
            // A range saved by SetBReportSetEvent in OnLookReport_Click replaces the default
            // selected dates when present, while SelectedDateType stays Yesterday.
            var config = Prilarix.Data.V3.Ellanix.DataManager.Methods.GetBReportSetEvent();//read key-v
            if (config != null) {
                this.JwCalendarFrame_SelectRange.SelectedStartDate = config.startDate;
                this.JwCalendarFrame_SelectRange.SelectedEndDate = config.endDate;
            }

        }
        /// <summary>
        /// The selected item argument is ignored, because RefreshData reads both group boxes
        /// itself.
        /// </summary>
        void OnReportSelected(Prilarix.Common.KeyValueItem msm)
        {
            RefreshData();
        }

        void OnLookReport_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // None means no range type is chosen, so the query stops with a prompt before any
                // control is disabled.
                if (this.JwCalendarFrame_SelectRange.SelectedDateType == Control.EReportDateType.None)
                {
                    Control.JwMessageBox.Show("请确认查询时间范围");
                    return;
                }
                if (this.SelectTreeItems == null || this.SelectTreeItems.Count == 0)
                {
                    Control.JwMessageBox.Show("请确定查询账户群");
                    return;
                }
                DateTime startTime = this.JwCalendarFrame_SelectRange.SelectedStartDate;
                DateTime endTime = this.JwCalendarFrame_SelectRange.SelectedEndDate;

                // Disables the calendar and the button; the exception handler below, the catch in
                // StatisReport and the end of the DownLoadReport chain each call
                // LoadDataStart(true) to enable them again.
                this.LoadDataStart(false);
                // Accounts are grouped by platform; for example, items (plat 1, acc 10), (plat 1,
                // acc 11) and (plat 2, acc 20) give {1: [10, 11], 2: [20]}. Duplicate ids are
                // kept.
                Dictionary<int, List<long>> dic = new Dictionary<int, List<long>>();
                if (this.SelectTreeItems != null)
                {
                    foreach (var one in this.SelectTreeItems)
                    {
                        var plat = one.plat;
                        if (!dic.ContainsKey(plat)) { dic[plat] = new List<long>(); }
                        dic[plat].Add(one.accId);
                    }
                }
                var _Build = new MStatisBuild();
                _Build.Accounts = dic;
                _Build.isMomRatio = false;
                _Build.startTime = startTime;
                _Build.endTime = endTime;

                // Saves the range so that Init restores it the next time this control is built;
                // device is fixed at 0.
                Prilarix.Data.V3.Ellanix.DataManager.Methods.SetBReportSetEvent(new QuaveNor.Ellanix.V4.Report.MReportConfig { device = 0, startDate = startTime, endDate = endTime, isMomRatio = _Build.isMomRatio });

                // The report key decides which levels are downloaded, and each level includes
                // those above it: key 2 adds plan to account, and keys 3, 4 and 5 fetch account,
                // plan and ad. Any other key leaves the list empty.
                int rvalue = this.JwGroupBox_ReportType.GetSelectedKey<int>();
                List<EReportType> rtype = new List<EReportType>();
                switch (rvalue)
                {
                    case 0:
                        rtype.Add(EReportType.account);
                        break;
                    case 1:
                        rtype.Add(EReportType.account);
                        break;

                    case 2:
                        rtype.Add(EReportType.account);
                        rtype.Add(EReportType.plan);
                        break;
                    case 3:
                        rtype.Add(EReportType.account);
                        rtype.Add(EReportType.plan);
                        rtype.Add(EReportType.ad);
                        break;
                    case 4://搜索词下架
                        rtype.Add(EReportType.account);
                        rtype.Add(EReportType.plan);
                        rtype.Add(EReportType.ad);
                        break;
                    case 5://人群下架
                        rtype.Add(EReportType.account);
                        rtype.Add(EReportType.plan);
                        rtype.Add(EReportType.ad);
                        break;
                }
                _Build.rType = rtype;
                _Build.isFlashBack = true;
                // The download runs on a pool thread so the UI stays responsive; StatisReport
                // catches its own exceptions, so the catch below only covers the setup above.
                Prilarix.Common.ThreadHelper.Pool(() =>
                { StatisReport(_Build); }, "");
            }
            catch (Exception ex)
            {
                this.LoadDataStart(true);
                LogHelper.Log.Error("本报表统计失败", ex);
            }
        }
        public override void RefreshData()
        {
            // These defaults are overwritten inside the Invoke block.
            var _Device = 0;
            var _SDate = DateTime.Now.AddDays(-7);
            var _EDate = DateTime.Now.AddDays(-1);

            MainControlContent refresh = null;
            // Control values are read on the UI thread because RefreshData is also called from
            // download callbacks on worker threads.
            InvokeHelper.Invoke(() =>
            {
                _Device = 0;
                _SDate = this.JwCalendarFrame_SelectRange.SelectedStartDate;
                _EDate = this.JwCalendarFrame_SelectRange.SelectedEndDate;

                int rValue = this.JwGroupBox_ReportType.GetSelectedKey<int>();
                var timeValue = this.JwGroupBox_TimeType.GetSelectedKey<int>();
                switch (rValue)
                {
                    // Time key 0 selects the summary (Static) view, and any other key selects the
                    // per-day view.
                    case 0://账户
                        if (timeValue == 0) { if (this.AccountStaticControl == null) { AccountStaticControl = new BaseReport_AccountStatic(); } this.ContentControl_Report.Content = AccountStaticControl; }
                        else { if (this.AccountDayControl == null) { AccountDayControl = new BaseReport_AccountDay(); } this.ContentControl_Report.Content = AccountDayControl; }
                        break;
                    case 2://计划
                        if (timeValue == 0) { if (this.PlanStaticControl == null) { PlanStaticControl = new BaseReport_PlanStatic(); } this.ContentControl_Report.Content = PlanStaticControl; }
                        else { if (this.PlanDayControl == null) { PlanDayControl = new BaseReport_PlanDay(); } this.ContentControl_Report.Content = PlanDayControl; }
                        break;
                    case 3://创意
                        if (timeValue == 0) { if (this.IdeaStaticControl == null) { IdeaStaticControl = new BaseReport_IdeaStatic(); } this.ContentControl_Report.Content = IdeaStaticControl; }
                        else { if (this.IdeaDayControl == null) { IdeaDayControl = new BaseReport_IdeaDay(); } this.ContentControl_Report.Content = IdeaDayControl; }
                        break;
                    // Keys 4 and 5 leave the current content in place, so the view already shown
                    // is refreshed again.
                    case 4://搜索词下架
                        break;
                    case 5://人群下架
                        break;
                }
                // Read after the switch, so refresh is whatever view is now shown, or null if none
                // has been set yet.
                refresh = this.ContentControl_Report.Content as MainControlContent;
            });
            // Called outside the UI block; the child gets the calendar range and the shared
            // account list.
            refresh?.RefreshData(_SDate, _EDate, _Device, SelectTreeItems);
        }
        void StatisReport(MStatisBuild _Build)
        {
            try
            {
                bool isClear = false;
                //按钮是否清除报表
                InvokeHelper.Invoke(() =>
                {
                    // Read through InvokeHelper because this method runs on a pool thread.
                    isClear = (this.JwCheckBox_Clear.IsChecked == true);
                });
                if (isClear)
                {
                    // When clearing is requested, report indexes are reset for each account over
                    // the whole range and report types before the range is split and downloaded.
                    foreach (var kv in _Build.Accounts) {
                        foreach (var accId in kv.Value) {
                            Prilarix.Data.V3.Qianchuan.DataManager.Methods.ResetReportIndexEvent(Auth.GetAuth((Prilarix.Common.EPlatform)(kv.Key), accId, DataOperation.qianchuan, (int)Auth.EQianchuanCategory.select), _Build.startTime, _Build.endTime, _Build.rType?.ToArray());
                        }
                    }
                }
                QuaveNor.DownReport downInfo = new DownReport();
                downInfo.StartDate = _Build.startTime;
                downInfo.EndDate = _Build.endTime;
                //拆分出下载报表的任务集合
                var downList = ReportManager.SplitDownReport(downInfo, 7).Reverse().ToList();
                //下载报表
                bool allowShowTS = true;
                // allowShowTS lets the history task window open at most once, for the first chunk
                // that yields tasks.
                DownLoadReport(_Build, downList.GetEnumerator(), 1, downList.Count, ref allowShowTS);
            }
            catch (Exception ex) { LogHelper.Log.Error("报表统计下载失败", ex); this.LoadDataStart(true); }
        }
        /// <summary>
        /// Walks the chunks one at a time: cIndex is the 1-based number of the chunk being
        /// processed and allCount the total. A chunk without tasks moves on at once, and a chunk
        /// with tasks moves on from its progress group's completion callback. The enumerator is a
        /// struct passed by value, so each call advances its own copy and hands that copy on.
        /// </summary>
        void DownLoadReport(MStatisBuild _build, List<DownReport>.Enumerator downs, int cIndex, int allCount, ref bool allowShowTS)
        {
            if (downs.MoveNext())
            {
                // Each chunk works on its own copy of the build with only the dates changed, so
                // accounts and report types stay the same.
                var rbuild = _build.Copy();
                rbuild.startTime = downs.Current.StartDate;
                rbuild.endTime = downs.Current.EndDate;
                //启动下载
                var Props = ReportManager.StatisReportWithDownload(rbuild)?.ToArray();
                // Clearing the flag stops the rest of the same synchronous recursion from opening
                // the history window again.
                if (allowShowTS && Props.Length != 0)
                {
                    InvokeHelper.BeginInvoke(() =>
                    {
                        QuaveNor.Ellanix.V4.HistoryTask.OpenHistoryTasks();
                    });
                    allowShowTS = false;
                }
                //判断是否有下载任务
                if (Props.Length == 0)
                {
                    // For example, with 3 chunks and no tasks, the calls go 1, 2, 3, and the third
                    // call re-enables the controls and refreshes the view.
                    if (cIndex == allCount){ this.LoadDataStart(true); RefreshData(); }//所有下载任务都已经运行 则统计报表
                    else { DownLoadReport(_build, downs, cIndex + 1, allCount, ref allowShowTS); }
                }//没有则继续下载或统计
                else
                {
                    // The group tracks this chunk's tasks, and its CompleteCallback drives the
                    // next step of the chain.
                    Prilarix.Common.ProgressGroup progress = new Prilarix.Common.ProgressGroup("报表统计数据下载", Props);
                    progress.CompleteCallback += (pnot) =>
                    {
                        // Calls from callbacks pass a fresh false flag, so the history window is
                        // never opened from a callback.
                        bool allowShow = false;//多个下载任务只显示第一个
                        if (pnot.State == Prilarix.Common.ProgressState.Completed) { DownLoadReport(_build, downs, cIndex + 1, allCount, ref allowShow); }//没有则继续下载或统计
                        else { cIndex = allCount; }

                        // Shows how far the chain has got; for example, when chunk 2 of 4
                        // completes, the button shows 50%.
                        ReportLookView((double)cIndex / allCount);
                        // After the last chunk completes, the nested call finds no further chunk
                        // and does nothing, so this line re-enables the controls and refreshes.
                        if (cIndex == allCount) { this.LoadDataStart(true); RefreshData(); }//所有下载任务都已经运行 则统计报表
                    };
                    //启动下载
                    foreach (var _progress in Props) { AppConfig.DownReportPool.Add(_progress); }
                }
            }
        }

        /// <summary>
        /// ToString("0%") multiplies by 100 and rounds; for example, 0.5 gives "50%" after the
        /// loading text.
        /// </summary>
        void ReportLookView(double pvalue)
        {
            try
            {
                InvokeHelper.Invoke(() =>
                {
                    this.JwButton_LookReport.Content = "数据加载中  " + pvalue.ToString("0%");
                });
            }
            catch (Exception ex) { LogHelper.Log.Error("本报表统计失败", ex); }
        }

        /// <summary>
        /// With false it shows the loading label and spinner and disables the calendar and the
        /// button, so a second query cannot start while one runs; with true it restores the idle
        /// label and enables both.
        /// </summary>
        void LoadDataStart(bool isEnabled)
        {
            try
            {
                InvokeHelper.Invoke(() =>
                {
                    this.JwCalendarFrame_SelectRange.IsEnabled = isEnabled;
                    this.JwButton_LookReport.Content = isEnabled ? "查看报表" : "数据加载中";
                    this.JwButton_LookReport.IsLoading = !isEnabled;
                    this.JwButton_LookReport.IsEnabled = isEnabled;
                });
            }
            catch (Exception ex) { LogHelper.Log.Error("本报表统计失败", ex); }
        }

        /// <summary>
        /// Only child views that have been created are unloaded; views that were never shown stay
        /// null.
        /// </summary>
        internal void UnLoadAll() {

            if (AccountDayControl != null) { AccountDayControl.UnLoadAll(); }
            if (AccountStaticControl != null) { AccountStaticControl.UnLoadAll(); }
            if (PlanDayControl != null) { PlanDayControl.UnLoadAll(); }
            if (PlanStaticControl != null) { PlanStaticControl.UnLoadAll(); }
            if (IdeaDayControl != null) { IdeaDayControl.UnLoadAll(); }
            if (IdeaStaticControl != null) { IdeaStaticControl.UnLoadAll(); }
        }
    }

}
