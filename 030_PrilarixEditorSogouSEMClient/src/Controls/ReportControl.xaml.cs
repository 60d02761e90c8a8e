/*
 * Lets the user pick a report date range, device and comparison option for accounts chosen
 * elsewhere, saves that choice, and pulls report data for those accounts in the background while
 * showing progress. A change of dates or device runs DateFrame_SelectRange_SelectedDateChanged.
 * That handler validates the input, stores the selected accounts in _accounts and hands
 * DownLoadReport to ThreadPoolHelper.Work. DownLoadReport groups account ids by platform and asks
 * ReportManager for download progresses. When they finish, it hides the loader and calls the
 * static RefreshTree and RefreshAccountReport hooks. The host must assign GetSelectAccount and
 * GetCurrentType; without them a query finds no account and column setup gets a null type.
 */
using Prilarix.Common;
using Prilarix.Control;
using Prilarix.Data.V3.Ellanix;
using Prilarix.Editor.SogouSEM.Client.Common;
using Prilarix.Editor.SogouSEM.Client.Controls.ColumnSet;
using Prilarix.Editor.SogouSEM.Model;
using QuaveNor;
using static QuaveNor.Ellanix.V4.Account;
using static QuaveNor.Ellanix.V4.Report;
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;
using DataManager = Prilarix.Data.V3.Ellanix.DataManager;
using WindowMsg = Dialogs.MessageHelper;

namespace Prilarix.Editor.SogouSEM.Client.Controls
{
    /// <summary>
    /// ReportControl.xaml 的交互逻辑
    /// </summary>
    public partial class ReportControl : UserControl
    {
        /// <summary>
        /// Hooks assigned by other code and run after a report download ends; being static, they
        /// are shared by every ReportControl instance, and each is skipped when null.
        /// </summary>
        public static Action RefreshTree;
        public static Action<List<long>> RefreshAccountReport;
        /// <summary>
        /// Supplies the accounts to query; it is read once per query into _accounts, which the
        /// pool-thread download and Account_ReLoadReport then use.
        /// </summary>
        public Func<List<AccItem>> GetSelectAccount;
        private List<AccItem> _accounts;
        /// <summary>
        /// Supplies the material type passed to ColumnConfig.SetType when the column dialog opens;
        /// it yields null when unassigned.
        /// </summary>
        public Func<ELocalMateriayType> GetCurrentType;
        /// <summary>
        /// Makes the Loaded setup run only once, since WPF raises Loaded again whenever the control
        /// is re-added to the visual tree.
        /// </summary>
        private bool _isInit;
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ReportControl()
        {
            InitializeComponent();
            Button_ColumnSet.Click += ColumnSet_Click;
            // Each time the date popup opens, the allowed window is reset to the last 365 days
            // ending today, and a selection outside it is pulled back to the nearest edge; for
            // example, a saved end date of tomorrow becomes today.
            DateFrame_SelectRange.PopupPanelLoaded += delegate (object sender, RoutedEventArgs e)
            {
                try
                {
                    DateFrame_SelectRange.StartDate = DateTime.Now.AddDays(-365.0);
                    DateFrame_SelectRange.EndDate = DateTime.Now.Date;
                    bool flag = DateFrame_SelectRange.SelectedEndDate.Date > DateFrame_SelectRange.EndDate;
                    if (flag)
                    {
                        DateFrame_SelectRange.SelectedEndDate = DateFrame_SelectRange.EndDate.Value;
                    }
                    bool flag2 = DateFrame_SelectRange.SelectedStartDate.Date < DateFrame_SelectRange.StartDate;
                    if (flag2)
                    {
                        DateFrame_SelectRange.SelectedStartDate = DateFrame_SelectRange.StartDate.Value;
                    }
                }
                catch (Exception ex)
                {
                    LogCenterProviderFactory.UserLog.Error("日期框初始化异常失败", ex);
                }
            };
            bool hideNoneType = true;
            // Sets the same 365-day window up front so the picker is bounded before its popup is
            // first opened.
            DateFrame_SelectRange.StartDate = DateTime.Now.AddDays(-365.0);
            DateFrame_SelectRange.EndDate = DateTime.Now.Date;
            DateFrame_SelectRange.HideNoneType = hideNoneType;
            DateFrame_SelectRange.SelectedDateChanged += DateFrame_SelectRange_SelectedDateChanged;
            base.Loaded += delegate (object sender, RoutedEventArgs e)
            {
                try
                {
                    if (!this._isInit)
                    {
                        this._isInit = true;
                        // Restores the last saved query settings; with none saved it falls back to
                        // a range from seven days ago to yesterday and the first device entry.
                        MReportConfig reportSetEvent = DataManager.Methods.GetReportSetEvent();
                        bool flag = reportSetEvent == null;
                        if (flag)
                        {
                            reportSetEvent = new MReportConfig
                            {
                                dateType = 0,
                                device = 0,
                                startDate = DateTime.Now.AddDays(-7.0),
                                endDate = DateTime.Now.AddDays(-1.0)
                            };
                        }
                        // Slide is set here whatever the saved dateType holds.
                        this.DateFrame_SelectRange.SelectedDateType = EReportDateType.Slide;
                        this.DateFrame_SelectRange.SelectedStartDate = reportSetEvent.startDate;
                        this.DateFrame_SelectRange.SelectedEndDate = reportSetEvent.endDate;
                        this.ComboBox_Device.ItemsSource = new List<JwComboBoxItem>
                       {
                            new JwComboBoxItem
                            {
                                Key = "设备全投",
                                Value = "report_alldevice.png",
                                Tag = "设备全投"
                            },
                            new JwComboBoxItem
                            {
                                Key = "仅PC端",
                                Value = "report_pc.png",
                                Tag = "仅PC端"
                            },
                            new JwComboBoxItem
                            {
                                Key = "仅移动端",
                                Value = "report_mobile.png",
                                Tag = "仅移动端"
                            }
                        };
                        // The saved device value is used directly as a list index, so it is
                        // expected to lie between 0 and 2.
                        this.ComboBox_Device.SelectedIndex = reportSetEvent.device;
                        // Picking a device reruns the same query path as a date change, with no
                        // routed event args.
                        this.ComboBox_Device.Selected += delegate (JwComboBoxItem t)
                        {
                            this.DateFrame_SelectRange_SelectedDateChanged(t, null);
                        };
                    }
                }
                catch (Exception ex)
                {
                    LogCenterProviderFactory.UserLog.Error("加载失败", ex);
                }
            };
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void DateFrame_SelectRange_SelectedDateChanged(object sender, RoutedEventArgs e)
        {
            try
            {
                // The comparison box sets both the tracking label and the isMomRatio flag that is
                // saved and sent to the download.
                bool match = this.CheckBox_Compare.IsChecked.Value;
                TrackingManager.ClickAsync(ETrackCode.Report, 2007000L, "report_report_report", match ? "report_wow" : string.Empty);
                // A date type of Null means no range was chosen, so the user is warned and nothing
                // is queried.
                bool flag = this.DateFrame_SelectRange.SelectedDateType == EReportDateType.Null;
                if (flag)
                {
                    WindowMsg.ShowOk("请选择时间", "warning", false);
                }
                else
                {
                    ColumnConfigHelper.IsReport = true;
                    // The account list is captured into the field here, on the UI thread, before
                    // the worker starts; DownLoadReport reads this field rather than receiving the
                    // list as an argument.
                    this._accounts = ((GetSelectAccount != null) ? GetSelectAccount.Invoke() : null);
                    bool flag2 = this._accounts == null || this._accounts.Count == 0;
                    if (flag2)
                    {
                        WindowMsg.ShowOk("请选择账户后并进行查询", "warning", false);
                    }
                    else
                    {
                        int key = this.ComboBox_Device.GetSelectedKey<int>();
                        DateTime selectedStartDate = this.DateFrame_SelectRange.SelectedStartDate;
                        DateTime selectedEndDate = this.DateFrame_SelectRange.SelectedEndDate;
                        MReportConfig mReportConfig = new MReportConfig
                        {
                            device = key,
                            startDate = selectedStartDate,
                            endDate = selectedEndDate,
                            isMomRatio = match
                        };
                        // The selection is persisted before downloading so the Loaded handler can
                        // restore it next time.
                        DataManager.Methods.SetReportSetEvent(mReportConfig);
                        DownLoadReportItem downLoadReportItem = new DownLoadReportItem
                        {
                            device = 0,
                            startDate = selectedStartDate,
                            endDate = selectedEndDate,
                            isMomRatio = match
                        };
                        // The download is queued through ThreadPoolHelper.Work; the progress
                        // helpers route their UI changes through InvokeHelper rather than touching
                        // controls directly.
                        ThreadPoolHelper.Work(new Action<object>(this.DownLoadReport), downLoadReportItem, "");
                    }
                }
            }
            catch (Exception ex)
            {
                LogCenterProviderFactory.UserLog.Error("日期选择异常", ex);
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ChangeProgress(double value)
        {
            try
            {
                // Called from the progress group's callback, so the percentage text is posted
                // through InvokeHelper instead of being set directly.
                InvokeHelper.BeginInvoke(delegate
                {
                    this.JwTextBlock_ProgressValue.Text = value.ToString("P") + "%";
                }, null, true, DispatcherPriority.Normal);
            }
            catch (Exception ex)
            {
                LogCenterProviderFactory.UserLog.Error("下载进度更改异常", ex);
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void EndProgress()
        {
            try
            {
                // Hides the loader and re-enables the date picker, undoing StartProgress; it runs
                // on completion, on an empty result and on failure.
                InvokeHelper.Invoke(delegate
                {
                    this.StackPanel_Loader.Visibility = Visibility.Hidden;
                    this.DateFrame_SelectRange.IsEnabled = true;
                }, null, true, DispatcherPriority.Normal);
            }
            catch (Exception ex)
            {
                LogCenterProviderFactory.UserLog.Error("结束加载进度异常", ex);
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void StartProgress()
        {
            // Shows the loader at 0% and disables the date picker so the range cannot be changed
            // mid-download.
            InvokeHelper.BeginInvoke(delegate
            {
                this.StackPanel_Loader.Visibility = Visibility.Visible;
                this.JwTextBlock_ProgressValue.Text = "0%";
                this.DateFrame_SelectRange.IsEnabled = false;
            }, this.StackPanel_Loader, true, DispatcherPriority.Normal);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void DownLoadReport(object obj)
        {
            try
            {
                DownLoadReportItem downLoadReportItem = obj as DownLoadReportItem;
                this.StartProgress();
                // Groups account ids by platform; for example, accounts (plat 1, "11"), (1, "12")
                // and (2, "20") give {1: [11, 12], 2: [20]}. The conversion is given 0 as its
                // default for an Aid it cannot read.
                Dictionary<int, List<long>> dictionary = new Dictionary<int, List<long>>();
                foreach (AccItem accItem in this._accounts)
                {
                    int plat = (int)accItem.Plat;
                    bool flag = !dictionary.ContainsKey(plat);
                    if (flag)
                    {
                        dictionary[plat] = new List<long>();
                    }
                    dictionary[plat].Add(MyConvert.ToLong(accItem.Aid, 0L));
                }
                MStatisBuild mstatisBuild = new MStatisBuild
                {
                    Accounts = dictionary,
                    isMomRatio = downLoadReportItem.isMomRatio,
                    startTime = downLoadReportItem.startDate,
                    endTime = downLoadReportItem.endDate,
                    isFlashBack = true
                };
                // A null or empty result means nothing is left to download, so the control
                // finishes at once and refreshes exactly as the completion callback does.
                IProgress[] list = ReportManager.StatisReportWithDownload(mstatisBuild);
                bool flag2 = list == null || list.Length == 0;
                if (flag2)
                {
                    this.EndProgress();
                    Action refreshTree = ReportControl.RefreshTree;
                    if (refreshTree != null)
                    {
                        refreshTree();
                    }
                    this.Account_ReLoadReport();
                }
                else
                {
                    foreach (IProgress item in list)
                    {
                        DownloadPara downloadPara = new DownloadPara();
                        // A tag holding a platform/account pair is replaced by a DownloadPara
                        // carrying the platform, the account id and the id as text for the name;
                        // any other tag is replaced by an empty DownloadPara. Every item is then
                        // added to AppConfig.DownReportPool.
                        if (item.Tag is KeyValuePair<int, long>)
                        {
                            KeyValuePair<int, long> keyValuePair = (KeyValuePair<int, long>)item.Tag;
                            downloadPara.Platform = keyValuePair.Key;
                            downloadPara.AccID = keyValuePair.Value;
                            downloadPara.AccName = keyValuePair.Value.ToString();
                        }
                        item.Tag = downloadPara;
                        AppConfig.DownReportPool.Add(item);
                    }
                    // The group merges the per-account progresses: its progress callback updates
                    // the percentage text, and its completion callback ends the loader and
                    // refreshes the tree and account reports.
                    ProgressGroup progressGroup = new ProgressGroup("批量拉取报表数据", list);
                    progressGroup.ProgressCallback += delegate (ProgressNotice t)
                    {
                        try
                        {
                            this.ChangeProgress(t.ProgressValue);
                        }
                        catch (Exception ex)
                        {
                            LogCenterProviderFactory.UserLog.Error("报表进度回调异常", ex);
                        }
                    };
                    progressGroup.CompleteCallback += delegate (ProgressNotice t)
                    {
                        try
                        {
                            this.EndProgress();
                            Action refreshTree = ReportControl.RefreshTree;
                            if (refreshTree != null)
                            {
                                refreshTree();
                            }
                            this.Account_ReLoadReport();
                        }
                        catch (Exception ex)
                        {
                            LogCenterProviderFactory.UserLog.Error("报表进度回调异常", ex);
                        }
                    };
                }
            }
            catch (Exception ex)
            {
                // On any failure the loader is still ended, so the date picker is not left
                // disabled.
                LogCenterProviderFactory.UserLog.Error("下载报表异常", ex);
                this.EndProgress();
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void Account_ReLoadReport()
        {
            // Reloads only the queried accounts: their Aid values are converted to longs with 0 as
            // the default and passed to RefreshAccountReport.
            bool flag = this._accounts != null;
            if (flag)
            {
                List<long> accIds = new List<long>();
                this._accounts.ForEach(delegate (AccItem accItem)
                {
                    accIds.Add(MyConvert.ToLong(accItem.Aid, 0L));
                });
                Action<List<long>> refreshAccountReport = ReportControl.RefreshAccountReport;
                if (refreshAccountReport != null)
                {
                    refreshAccountReport(accIds);
                }
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ColumnSet_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                TrackingManager.ClickAsync(ETrackCode.Report, 2006000L, "报表_报表_列设置", "");
                // With no GetCurrentType assigned, a null type is passed to SetType.
                ELocalMateriayType? currentType = this.GetCurrentType?.Invoke();
                ColumnConfig columnConfig = new ColumnConfig();
                columnConfig.SetType(currentType);
                // The second tracking call is made only when the dialog returns true.
                if (ShellWindow.PopupShowDialog("定义报表列", columnConfig, Window.GetWindow(this)))
                {
                    TrackingManager.ClickAsync(ETrackCode.Report, 2006001L, "报表_报表_定义视数据", "");
                }
            }
            catch (Exception ex)
            {
                LogCenterProviderFactory.UserLog.Error("列设置异常", ex);
            }
        }
    }
}
