/*
 * Runs the report query page: the user picks accounts and a date range, and the control stores
 * those choices and sends the statistics work to a pool thread. The range is split into pieces,
 * and the pieces are handled one after another. A piece that returns progress items goes into a
 * ProgressGroup, and the next piece starts only from that group's completion callback. A piece
 * with no items moves straight on to the next one. The selected accounts, the loader overlay and
 * the progress text are state shared between the UI thread and the worker chain. When the last
 * piece ends or any group fails, the page is unlocked and the static RefreshTree hook runs.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Markup;
using System.Windows.Threading;
using Prilarix;
using Prilarix.Common;
using Prilarix.QianChuan.Client.Common;
using Prilarix.QianChuan.Client.Controls.Interface;
using QuaveNor;
using QuaveNor.Ellanix.V4;
using static QuaveNor.Ellanix.V4.Account;
using static QuaveNor.Ellanix.V4.Report;
using Prilarix.QianChuan.Helper;
using Prilarix.Control;
using Prilarix.Data.V3.Ellanix;
using Prilarix.ExControl;
using DataManager = Prilarix.Data.V3.Ellanix.DataManager;
using MReportConfig = QuaveNor.Ellanix.V4.Report.MReportConfig;
using HistoryTask = QuaveNor.Ellanix.V4.HistoryTask;
using MyMessageBox = Prilarix.QianChuan.Client.MessageHelper;

namespace Prilarix.QianChuan.Client.Controls
{
   public partial class ReportControl : UserControl
    {
      
        /// <summary>
        /// Static hook that the page's owner sets so the column dialog can ask for the current
        /// material type. When it is unset, null is passed on to ShowMaterialColumn.
        /// </summary>
        public static Func<ELocalMateriayType> GetCurrentType;
       
        /// <summary>
        /// Static hook that runs when every piece of the report chain has ended, so the owner can
        /// reload its tree.
        /// </summary>
        public static Action RefreshTree;

        public static Action ExportReport;

        /// <summary>
        /// 获取选择的账户
        /// </summary>
        public Func<List<AccItem>> GetSelectAccount;
        /// <summary>
        /// Set on the UI thread when a query starts and read later by CreateDownloadTask on a pool
        /// thread. A new query replaces the list that a running chain may still use.
        /// </summary>
        List<AccItem> Accounts;
        /// <summary>
        /// Guards the one-time restore in the Loaded handler, because Loaded can fire again when
        /// the control is put back into the visual tree.
        /// </summary>
        bool bInit = false;
        #region
        /// <summary>
        /// 构造函数
        /// </summary>
        public ReportControl()
        {
            InitializeComponent();
            Button_LookReport.Click += Button_LookReport_Click;
            Button_ExportReport.Click += Button_ExportReport_Click;
            Button_ColumnSet.Click += Button_ColumnSet_Click;

            DateFrame_SelectRange.PopupPanelLoaded += DateFrame_SelectRange_PopupPanelLoaded;
            // The allowed window is the last 365 days up to today. The popup handler moves it
            // forward again each time the popup opens.
            DateFrame_SelectRange.StartDate = DateTime.Now.AddDays(-365);
            DateFrame_SelectRange.EndDate = DateTime.Now.Date;
            // Any change of the selected dates runs a query at once, just like the look button.
            DateFrame_SelectRange.SelectedDateChanged += (a, b) => { Button_LookReport_Click(a,b); }; 
            Loaded += ProjectTemplateCopyView_Loaded;
        }

        private void ProjectTemplateCopyView_Loaded(object sender, RoutedEventArgs e)
        {
            try
            {
                if (bInit) return;
                bInit = true;
                // Restores the query settings saved by the last look click. When nothing was
                // saved, the picker keeps its defaults.
                MReportConfig config = DataManager.Methods.GetReportSetEvent();
                if (config != null)
                {
                    DateFrame_SelectRange.SelectedDateType = EReportDateType.Default;
                    DateFrame_SelectRange.HideNoneType = true;
                    this.DateFrame_SelectRange.SelectedStartDate = config.startDate;
                    this.DateFrame_SelectRange.SelectedEndDate = config.endDate;
                    this.CheckBox_Compare.IsChecked = config.isMomRatio;
                }
            }
            catch (Exception ex)
            {
                Log.Error("王明", ex);
            }
        }

        /// <summary>
        /// 时间下拉框加载时事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DateFrame_SelectRange_PopupPanelLoaded(object sender, RoutedEventArgs e)
        {
            try
            {
                // Moves the allowed window forward to today each time the popup opens, so a page
                // left open overnight still reaches the new day. The steps below then pull an old
                // selection back inside [today-365, today].
                DateFrame_SelectRange.StartDate = DateTime.Now.AddDays(-365);
                DateFrame_SelectRange.EndDate = DateTime.Now.Date;
                //结束时间
                if (DateFrame_SelectRange.SelectedEndDate.Date > DateFrame_SelectRange.EndDate)
                {
                    DateFrame_SelectRange.SelectedEndDate = (DateTime)DateFrame_SelectRange.EndDate;
                }
                //开始时间
                if (DateFrame_SelectRange.SelectedStartDate.Date < DateFrame_SelectRange.StartDate)
                {
                    DateFrame_SelectRange.SelectedStartDate = (DateTime)DateFrame_SelectRange.StartDate;
                }
            }
            catch (Exception ex)
            {
                Log.Error("王明", ex);
            }
        }
        private void Button_ColumnSet_Click(object sender, RoutedEventArgs e)
        {
            try
            {
               
                ColumnConfig columnConfig = new ColumnConfig();
                // GetCurrentType is optional, so a null type reaches ShowMaterialColumn when no
                // owner has set the hook.
                ELocalMateriayType? elm = GetCurrentType?.Invoke();
                columnConfig.ShowMaterialColumn(elm);
                if (ShellWindow.PopupShowDialog("报表列设置", columnConfig, Window.GetWindow(this)))
                {
                    TrackingManager.ClickAsync(ETrackCode.ClickLookOrRefreshReportByReportPage, 2006000, "报表列设置", "");
                }
            }
            catch (Exception ex)
            {
                Log.Error("报表列设置 异常", ex);
            }
        }
        private void Button_ExportReport_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                if (ExportReport != null) ExportReport();
            }
            catch (Exception ex)
            {
              Log.Error("王明", ex);
            }
        }
        private void Button_LookReport_Click(object sender, RoutedEventArgs e)
        {
            try
            {
               
                #region 埋点
                // .Value throws if the checkbox is in its indeterminate state; the catch below
                // logs that.
                bool isMomRatio = this.CheckBox_Compare.IsChecked.Value;
                if (DateFrame_SelectRange.SelectedDateType == EReportDateType.None)
                {
                    MyMessageBox.Show("请选择时间范围", ""); return;
                }
                // Set before the account check, so it changes even when the query stops for lack
                // of accounts.
                ColumnConfigHelper.IsReport = true;
                TrackingManager.ClickAsync(ETrackCode.ClickLookOrRefreshReportByReportPage, 2004000, "", isMomRatio ? "开启全部同比环比对比" : string.Empty);
                // An unset GetSelectAccount is treated the same as an empty selection.
                Accounts = (GetSelectAccount == null ? null : GetSelectAccount());
                if (Accounts == null || Accounts.Count == 0)
                {
                    MyMessageBox.Show("请选择账户"); Button_LookReport.IsEnabled = true;
                    return;
                }
               
                DateTime startTime = DateFrame_SelectRange.SelectedStartDate; ;
                DateTime endTime = DateFrame_SelectRange.SelectedEndDate;
                #region 保存查询条件到本地
                // Saved before the download starts, so the Loaded handler restores these values
                // the next time the page loads, even if the download then fails.
                DataManager.Methods.SetReportSetEvent(new MReportConfig()
                {
                    device =0,
                    startDate = startTime,
                    endDate = endTime,
                    isMomRatio = isMomRatio,
                });
                #endregion
                DownLoadReportItem downLoadReportItem = new DownLoadReportItem()
                {
                    device = 0,
                    startDate = startTime,
                    endDate = endTime,
                    isMomRatio = isMomRatio
                };
                //所有流程结束调用
                downLoadReportItem.callEvent += OnDownLoadCallable;

               
                // From here the work runs on a pool thread. UI changes made later go through
                // InvokeHelper.
                ThreadPoolHelper.Work(CreateDownloadTask, downLoadReportItem,"");
                #endregion

    
            }
            catch (Exception ex)
            {
                Log.Error("王明 ExportVideoInformationExcel ", ex);
            }
        }
        int OnDownLoadCallable(QuaveNor.Ellanix.V4.Report.DownProgressType type, QuaveNor.Ellanix.V4.Report.DownState state, object o)
        {
            return 0;
        }
        #endregion
        void SetProgressValue(double pvalue)
        {
            try
            {
                InvokeHelper.BeginInvoke(() =>
                {                 
                    this.JwTextBlock_ProgressValue.Text = pvalue.ToString("F2") + "%";
                });
            }
            catch (Exception ex)
            {

                Log.Error("异常", ex);
            }
        }
        #region 下载方法
        void SetReportUse()
        {
          
            try
            {
                InvokeHelper.BeginInvoke(() =>
                {                
                        this.StackPanel_Loader.Visibility = Visibility.Hidden;
                        this.DateFrame_SelectRange.IsEnabled = true;
                      
                });
            }
            catch(Exception ex)
            {
                Log.Error("异常", ex);
            }
        }
        void SetReportNoUse()
        {
            this.JwTextBlock_ProgressValue.Text = "加载中";
            this.StackPanel_Loader.Visibility = Visibility.Visible;
            this.DateFrame_SelectRange.IsEnabled = false;
        }

        /// <summary>
        /// 下载数据线程，因为这个方法只给前台调用用的异步，所以方法内直接处理异常
        /// </summary>
        private void CreateDownloadTask(object o)
        {
            try
            {
                DownLoadReportItem downLoadReportItem = o as DownLoadReportItem;
                // SetReportNoUse touches controls directly, so it is marshalled to the UI thread
                // here instead of being called from the pool thread.
                InvokeHelper.BeginInvoke(SetReportNoUse, StackPanel_Loader, true, DispatcherPriority.Normal);
                Dictionary<int, List<long>> accountIds = new Dictionary<int, List<long>>();
                // Groups account ids by platform. For example, two accounts on Plat 1 and one on
                // Plat 2 give {1:[a,b], 2:[c]}. An Aid that cannot be read becomes 0 and stays in
                // the list.
                foreach (var one in Accounts)
                {
                    int plat = (int)one.Plat;
                    if (!accountIds.ContainsKey(plat))
                    {
                        accountIds[plat] = new List<long>();
                    }
                    accountIds[plat].Add(MyConvert.ToLong(one.Aid, 0));
                }
                MStatisBuild sb = new MStatisBuild()
                {
                    Accounts = accountIds,
                    isMomRatio = downLoadReportItem.isMomRatio,
                    startTime = downLoadReportItem.startDate,
                    endTime = downLoadReportItem.endDate
                };
                DownReport downTask = new DownReport()
                {
                    StartDate = sb.startTime,
                    EndDate = sb.endTime
                };
                // ReportManager splits the full range using the argument 7. Reverse makes the last
                // piece run first.
                List<DownReport> downs = ReportManager.SplitDownReport(downTask, 7).Reverse().ToList();
                // True until the first piece that yields progress items opens the history task
                // window, so the window opens at most once per query.
                bool st = true;
                // Pieces are counted from 1, so cIndex == allCount marks the last piece.
                StatisReportThread(sb, downs.GetEnumerator(), 1, downs.Count, ref st);
            }
            catch (Exception ex)
            {
                // On failure the overlay is removed again, but RefreshTree is not called.
                Log.Error("王明", ex);
                SetReportUse();
            }
        }
        /// <summary>
        /// 统计报表线程方法
        /// </summary>
        void StatisReportThread(MStatisBuild build, IEnumerator<DownReport> downs, int cIndex, int allCount, ref bool isLookTasks)
        {
            // Each call uses up one piece. When the enumerator is exhausted the call returns and
            // the chain ends.
            if (downs.MoveNext())
            {
                // Works on a copy, so the shared build keeps its accounts and flags for later
                // pieces while only the dates change here.
                MStatisBuild copyReport = build.Copy();
                copyReport.startTime = downs.Current.StartDate;
                copyReport.endTime = downs.Current.EndDate;                
                IProgress[] ps = ReportManager.StatisReportWithDownload(copyReport);
                if(isLookTasks&&ps.ToArray().Length>0)
                {
                    InvokeHelper.BeginInvoke(HistoryTask.OpenHistoryTasks);
                    isLookTasks = false;
                }
                // With nothing to wait for, the next piece starts at once by recursion on the same
                // thread. After the last empty piece, the page is unlocked before the final call
                // returns on an exhausted enumerator.
                if (ps.Length == 0)
                {
                    if (cIndex == allCount)
                    {
                        SetReportUse();
                        if (RefreshTree != null) RefreshTree();
                    }
                    StatisReportThread(build, downs, cIndex + 1, allCount, ref isLookTasks);
                }
                else
                {
                    ProgressGroup pg = new ProgressGroup("统计上传批次", ps);
                    // Runs when every item in this piece's group has finished. It passes a fresh
                    // false flag, so pieces started from here never reopen the history window.
                    pg.CompleteCallback += (progressGroup) =>
                    {
                        bool isOpen = false;
                        if (progressGroup.State == ProgressState.Success)
                        {
                            StatisReportThread(build, downs, cIndex + 1, allCount, ref isOpen);
                        }
                        else
                        {
                            // A failed group skips the remaining pieces: forcing cIndex to
                            // allCount shows 100% and unlocks the page.
                            cIndex = allCount;
                        }
                        // Shows the share of pieces handled so far. For example, piece 2 of 4
                        // gives 50.00%, because F2 keeps two decimals.
                        SetProgressValue(cIndex * 100.0 / allCount);
                        if (cIndex == allCount)
                        {
                            SetReportUse();
                            if (RefreshTree != null) RefreshTree();
                        }
                    };
                    // Items are added to the shared pool only after the callback is attached, so a
                    // fast finish cannot go unseen.
                    foreach (IProgress one in ps) AppConfig.DownReportPool.Add(one);

                }
               
            }
        }

        #endregion
    }
}
