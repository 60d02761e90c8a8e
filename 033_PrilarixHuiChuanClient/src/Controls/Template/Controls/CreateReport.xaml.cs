/*
 * Lets the user pick one or more hourly report templates, a 环比 date and a 同比 date, then downloads
 * the statistics and exports a comparison sheet for each template. Submitting runs GetValue, which
 * builds three day entries (today, the 环比 date, the 同比 date) in that fixed order, stores them with
 * the chosen hour slots, and queues one background download job per day. Each template that
 * finishes downloading for a day bumps a shared counter. When the counter reaches three times the
 * template count, UpdateData queries every bound account and hour slot and writes one export per
 * template. The dictionary mSelectedTemplates drives every one of these steps.
 */
using Prilarix.Common;
using Prilarix.Data.V3;
using Prilarix.ExControl;
using Prilarix.HuiChuan;
using Prilarix.HuiChuan.Client.Common;
using Prilarix.HuiChuan.Client.Controls;
using Prilarix.HuiChuan.Client.Controls.Template;
using Prilarix.HuiChuan.Helper;
using QuaveNor;
using QuaveNor.Model;
using QuaveNor.Ellanix;
using QuaveNor.Ellanix.Model;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Threading;
using static Prilarix.Data.V3.HuiChuan;
using JwComboBoxItem = Prilarix.Control.JwComboBoxItem;
using DownProgressType = QuaveNor.Report.DownProgressType;
using DownState = QuaveNor.Report.DownState;
using DownLoadReportItem = QuaveNor.Report.DownLoadReportItem;
using DataManager = Prilarix.Data.V3.Huichuan.DataManager;
using EPlatform = Prilarix.Common.EPlatform;
using EReportType = QuaveNor.EReportType;
using InvokeHelper = Prilarix.Control.InvokeHelper;
using ThreadPoolHelper = Prilarix.LanmeNia.ThreadPoolHelper;

namespace Prilarix.HuiChuan.Client.Controls.Template.Controls
{
    /// <summary>
    /// CreateReport.xaml 的交互逻辑
    /// </summary>
    public partial class CreateReport : UserControlPopup, IResultFilter<Dictionary<string, ReportHourTempModel>>
    {
        #region 处理无权限查看账户时，重新绑定

        /// <summary>
        /// Raised from the combo's SelectionChanged handler with the names of the currently
        /// selected templates (the keys of mSelectedTemplates), not with account IDs.
        /// </summary>
        public event Action<List<string>> AccountListChanged;

        #endregion

        // 默认列
        private Dictionary<string, string> _defaultColDict = new Dictionary<string, string>();

        // key: template name;value: ReportHourTempModel
        private Dictionary<string, ReportHourTempModel> _allTemplateDic = new Dictionary<string, ReportHourTempModel>();

        // key: template name;value: ReportHourTempModel
        public Dictionary<string, ReportHourTempModel> mSelectedTemplates = new Dictionary<string, ReportHourTempModel>();

        // 选择的日期

        private DateTime _hbDate = DateTime.Today;
        /// <summary>
        /// Default 同比 date, set in Initialize to seven days before today; the 同比 auto radio button
        /// puts the picker back to this value. _hbDate plays the same role for 环比, with yesterday
        /// as its default.
        /// </summary>
        private DateTime _tbDate = DateTime.Today;

        // 当前、环比、同比的报表时间
        private List<ReportTimeModel> _ReportTimes = null;

        /// <summary>
        /// Hour slots returned by Control_Times in GetValue. UpdateData produces one block of rows
        /// per account per slot, and uses these slots for all three dates, not only the 环比 one.
        /// </summary>
        private List<TimeSpanModel> _hbTimeList = null;

        //是否保留占比对比数据
        private bool _bIsComputeRatio = false;

        /// <summary>
        /// InitializeComponent must run before Initialize, because Initialize touches named
        /// controls such as JwComboBox_Template and the two date pickers.
        /// </summary>
        public CreateReport()
        {
            InitializeComponent();

            Initialize();
        }

        /// <summary>
        /// Can run more than once: the constructor calls it, and SetValue calls it again after
        /// filling mSelectedTemplates. The guarded block loads templates, wires handlers and sets
        /// the dates only while _allTemplateDic is empty. A second call therefore only rebinds the
        /// combo and reselects the chosen templates.
        /// </summary>
        private void Initialize()
        {
            if (_allTemplateDic.Count == 0)
            {
                // Loads the column whitelist that ConvertColumnName looks names up in.
                _defaultColDict = this.InitColumnDic();
                foreach (var item in ReportTempColumnConfig.GetReportHourAllTemp())
                {
                    // Keyed by TemplateName; two templates with the same name make Dictionary.Add
                    // throw here, inside the constructor.
                    _allTemplateDic.Add(item.TemplateName, item);
                }

                // Each radio pair switches its date picker between a fixed default (picker
                // disabled) and free choice (picker enabled).
                this.JwRadioButton_HB_Auto.Checked += new RoutedEventHandler(JwRadioButton_HB_Auto_Checked);
                this.JwRadioButton_HB_Manual.Checked += new RoutedEventHandler(JwRadioButton_HB_Manual_Checked);

                this.JwRadioButton_TB_Auto.Checked += new RoutedEventHandler(JwRadioButton_TB_Auto_Checked);
                this.JwRadioButton_TB_Manual.Checked += new RoutedEventHandler(JwRadioButton_TB_Manual_Checked);

                // Selected and Unselected keep mSelectedTemplates in step with the combo;
                // SelectionChanged only reports the names outward.
                this.JwComboBox_Template.Selected += JwComboBox_Template_Selected;
                this.JwComboBox_Template.Unselected += JwComboBox_Template_Unselected;

                this.JwComboBox_Template.SelectionChanged += JwComboBox_Template_SelectionChanged;

                var today = DateTime.Now.Date;
                // 环比日期
                _hbDate = today.AddDays(-1);
                // Both pickers accept only the last 30 days up to yesterday, so today can never be
                // chosen as a comparison date.
                this.SelectRange_HB.StartDate = today.AddDays(-30);
                this.SelectRange_HB.EndDate = today.AddDays(-1);
                this.SelectRange_HB.SelectedDate = _hbDate;

                //同比日期
                _tbDate = today.AddDays(-7);
                this.SelectRange_TB.StartDate = today.AddDays(-30);
                this.SelectRange_TB.EndDate = today.AddDays(-1);
                this.SelectRange_TB.SelectedDate = _tbDate;
            }

            // Runs on every call, so the item list is rebuilt and the current selection is applied
            // again.
            this.SetDateSource(_allTemplateDic);
        }

        private void JwRadioButton_HB_Auto_Checked(object sender, RoutedEventArgs e)
        {
            this.SelectRange_HB.IsEnabled = false;
            // Restores the default, so switching back from manual discards a hand-picked date.
            this.SelectRange_HB.SelectedDate = this._hbDate;
        }

        private void JwRadioButton_HB_Manual_Checked(object sender, RoutedEventArgs e)
        {
            this.SelectRange_HB.IsEnabled = true;
        }

        private void JwRadioButton_TB_Auto_Checked(object sender, RoutedEventArgs e)
        {
            // Same as the 环比 auto handler: disables the picker and restores the seven-days-ago
            // default.
            this.SelectRange_TB.IsEnabled = false;
            this.SelectRange_TB.SelectedDate = this._tbDate;
        }

        private void JwRadioButton_TB_Manual_Checked(object sender, RoutedEventArgs e)
        {
            this.SelectRange_TB.IsEnabled = true;
        }

        private void CheckBox_IsComputeRatio_Checked(object sender, RoutedEventArgs e)
        {
            // Read by NeedAddRow. When false, the difference and ratio rows are still computed but
            // are left out of the export.
            this._bIsComputeRatio = true;
        }

        private void CheckBox_IsComputeRatio_Unchecked(object sender, RoutedEventArgs e)
        {
            this._bIsComputeRatio = false;
        }

        /// <summary>
        /// 设置下拉框数据
        /// </summary>
        /// <param name="Templates">所有模板</param>
        public void SetDateSource(Dictionary<string, ReportHourTempModel> Templates)
        {
            try
            {
                // Item Content is the template name and Tag is the model; the Selected handler
                // reads both back.
                var items = new List<JwComboBoxItem>();
                foreach (var item in Templates)
                {
                    items.Add(new JwComboBoxItem()
                    {
                        Content = item.Key,
                        Tag = item.Value,
                    });
                }

                this.JwComboBox_Template.ItemsSource = items;

                // Reselects the items for templates already in mSelectedTemplates, for example
                // after SetValue has filled it. Matching is by Content (the template name); a name
                // with no matching item contributes a null key.
                if (this.mSelectedTemplates.Count > 0 && items.Count > 0)
                {
                    List<string> keys = new List<string>();
                    foreach (var item in this.mSelectedTemplates)
                    {
                        var key = items.Find(x => x.Content == item.Key)?.Key;
                        keys.Add(key);
                    }

                    this.JwComboBox_Template.SetSelectedByKey(keys.ToArray());
                }
            }
            catch (Exception ee)
            {
                // Errors are only logged, so the combo may end up with its items but without the
                // restored selection.
                AppConfig.Logger.Error("SetDateSource error", ee);
            }
        }

        #region 模板发生变化

        // 多选模板发送改变
        private void JwComboBox_Template_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            List<string> accounts = new List<string>();
            foreach (var item in this.mSelectedTemplates)
            {
                accounts.Add(item.Key);
            }

            // Null-conditional call, so nothing happens when no listener is attached.
            AccountListChanged?.Invoke(accounts);
        }

        // 取消选择模板
        private void JwComboBox_Template_Unselected(JwComboBoxItem item)
        {
            if (item == null)
            {
                return;
            }

            // Remove on a name that is not present returns false and changes nothing.
            var key = item.Content;
            this.mSelectedTemplates.Remove(key);
        }

        // 选择模板
        private void JwComboBox_Template_Selected(JwComboBoxItem item)
        {
            if (item == null)
            {
                return;
            }

            var key = item.Content;

            // Tag holds the model set in SetDateSource; the as-cast yields null for anything else.
            ReportHourTempModel model = item.Tag as ReportHourTempModel;
            ReportHourTempModel vModel = null;
            // Adds only when no model is stored for the name yet. Reselecting an item that is
            // already in the dictionary, as happens after SetDateSource, therefore does not throw
            // a duplicate-key error.
            this.mSelectedTemplates.TryGetValue(key, out vModel);
            if (vModel == null)
            {
                this.mSelectedTemplates.Add(key, model);
            }
        }

        #endregion

        /// <summary>
        /// 返回结果
        /// </summary>
        public Result<Dictionary<string, ReportHourTempModel>> Result { get; private set; } = new Result<Dictionary<string, ReportHourTempModel>>();

        /// <summary>
        /// The popup's submit hook; both the work and the returned result come from GetValue.
        /// </summary>
        public override IResult ResultFilter()
        {
            return this.GetValue();
        }

        public void SetValue(Dictionary<string, ReportHourTempModel> data)
        {

        }

        /// <summary>
        /// Preloads the selection from saved items. Names not found in _allTemplateDic are skipped.
        /// Each found name is added with Dictionary.Add, so a name that is already selected throws.
        /// Initialize then rebinds the combo so these templates show as selected.
        /// </summary>
        public void SetValue(List<ReportHourTempItem> data)
        {
            foreach (var item in data)
            {
                ReportHourTempModel model = null;
                this._allTemplateDic.TryGetValue(item.TemplateName, out model);

                if (model != null)
                {
                    this.mSelectedTemplates.Add(item.TemplateName, model);
                }
            }

            this.Initialize();
        }

        /// <summary>
        /// 初始化数据
        /// </summary>
        /// <returns></returns>
        public Result<Dictionary<string, ReportHourTempModel>> GetValue()
        {
            try
            {
                List<ReportHourTempModel> list = new List<ReportHourTempModel>();
                foreach (var item in this.mSelectedTemplates)
                {
                    list.Add(item.Value);
                }

                // Nothing is queued when no template is selected; the message goes back to the
                // popup.
                if (list.Count < 1)
                {
                    return this.Result.Fail("请选择需要导出的账户模板");
                }

                // The hour-slot control must validate first; its failure messages are passed
                // through unchanged.
                var tr = this.Control_Times.GetValue();
                if (tr.State != ResultState.Success)
                {
                    return this.Result.Fail(tr.Fails);
                }

                this._hbTimeList = tr.Data;

                var ReportTimeList = new List<ReportTimeModel>();

                // 生成日期

                int start = 1;  // 第一个开始小时
                // With start and end both 1, each ReportTimeModel has StartTime equal to EndTime,
                // namely its day at 01:00. The hour range actually reported comes from each slot's
                // StartHour/EndHour in UpdateData, so each entry stands for one day.
                int end = 1;   // 最后一个小时

                var pDate = DateTime.Today.AddHours(start);
                var pDateEnd = DateTime.Today.AddHours(end);

                ReportTimeModel item1 = new ReportTimeModel() { StartTime = pDate, EndTime = pDateEnd };
                ReportTimeList.Add(item1);

                //环比
                var date_hb = this.SelectRange_HB.SelectedDate;
                // Uses whatever the picker shows; the auto radio buttons only matter through the
                // date they put into it.
                var date_hb1 = date_hb.AddHours(start);
                var date_hb2 = date_hb.AddHours(end);

                ReportTimeModel item2 = new ReportTimeModel() { };
                item2.StartTime = date_hb1;
                item2.EndTime = date_hb2;
                ReportTimeList.Add(item2);

                //同比
                DateTime date_tb = this.SelectRange_TB.SelectedDate;
                DateTime date_tb1 = date_tb.AddHours(start);
                DateTime date_tb2 = date_tb.AddHours(end);

                ReportTimeModel item3 = new ReportTimeModel() { };
                item3.StartTime = date_tb1;
                item3.EndTime = date_tb2;
                ReportTimeList.Add(item3);

                // Order matters: UpdateData reads index 0 as the current day, 1 as 环比 and 2 as 同比.
                this._ReportTimes = ReportTimeList;

                // Starts the background download and returns immediately; the export happens
                // later, from the completion callback.
                Export_DownReportDataEx(ReportTimeList);

                // After queuing the work, the method returns Fail() with no message, so the
                // outcome of the export is not reported through this result.
                return this.Result.Fail();
            }
            catch (Exception ex)
            {
                AppConfig.Logger.Error("CreateReport->GetValue", ex);
                // Any exception ends the submit with its message; nothing has been queued if the
                // exception came before Export_DownReportDataEx.
                return this.Result.Fail(ex.Message);
            }
        }

        #region 下载报表数据之后导出
        // 下载报表数据之后导出   

        private void Export_DownReportDataEx(List<ReportTimeModel> ReportTimeList)
        {
            try
            {
                // The counter and the target are reset on each submit. The target is three days
                // times the number of templates, since each day's DownReportListEx is expected to
                // report one completion per template. For example, 2 templates give a target of 6.
                _iProgressCount = 0;
                _targetProgressValue = 3 * (this.mSelectedTemplates.Count);
                //开始下载数据
                ThreadPoolHelper.Work(() =>
                {
                    //开启进度条
                    InvokeHelper.BeginInvoke(() =>
                    {
                        // Runs through InvokeHelper on the dispatcher because this lambda executes
                        // on a pool thread. The submit button stays disabled until UpdateData
                        // enables it again.
                        this.Image_Loading.Content = "正在更新报表数据中,请稍等！";
                        // The loading label takes the popup's own visibility, so it shows whenever
                        // the popup is visible.
                        this.Image_Loading.Visibility = this.Visibility;
                        this.SetButton(ButtonType.Submit, this.Visibility, enable: false);
                    }, this.Image_Loading, true, DispatcherPriority.Normal);

                    // One download job per day, each on its own pool thread, so the three days run
                    // concurrently and their completion callbacks can arrive in any order.
                    foreach (var item in ReportTimeList)
                    {
                        DateTime startDate = item.StartTime;
                        DateTime endDate = item.EndTime;

                        //批量下载数据
                        var param = new DownLoadReportItem();
                        // device is 0 here, but DownReportListEx groups the accounts under device
                        // 8 and does not read this field.
                        param.device = 0;
                        param.startDate = startDate;
                        param.endDate = endDate;
                        #region 固定设置不读取环比数据
                        param.isMomRatio = false;
                        #endregion
                        // DownloadStatus ignores its arguments and returns 0; progress is taken
                        // from the ProgressGroup callbacks instead.
                        param.callEvent += DownloadStatus;
                        // isClear makes DownReportListEx reset each account's report index for the
                        // day before downloading.
                        param.isClear = true;    //这里重新同步前清除下数据
                        ThreadPoolHelper.Work(DownReportListEx, param, "");
                    }
                }, "");

            }
            catch (Exception ex)
            {
                // Only exceptions raised while queuing reach this catch; errors inside the pool
                // threads are handled in DownReportListEx.
                AppConfig.Logger.Error("下载报表数据之后导出", ex);
                this.SetButton(ButtonType.Submit, this.Visibility, enable: true);
            }
        }

        private int DownloadStatus(DownProgressType progressType, DownState downState, object data = null)
        {
            return 0;
        }

        /// <summary>
        /// Runs on a pool thread once per day range. For each selected template it reads the bound
        /// accounts, resets their report index when isClear is set, and starts the queryCampaignV4
        /// statistics download for that day. It then hooks a ProgressGroup whose completion
        /// advances the shared counter.
        /// </summary>
        private void DownReportListEx(object obj)
        {
            try
            {
                // obj is the DownLoadReportItem queued by Export_DownReportDataEx.
                DownLoadReportItem downLoadReportItem = obj as DownLoadReportItem;
                foreach (KeyValuePair<string, ReportHourTempModel> item in this.mSelectedTemplates)
                {
                    //获取账户
                    Dictionary<long, string> accounts = Prilarix.Common.MyJson.Deserialize<Dictionary<long, string>>(item.Value.BindingAccount, new Dictionary<long, string>());
                    // Accounts grouped by device code for MStatisBuild; every account is put under
                    // key 8.
                    Dictionary<int, List<long>> dicAccounts = new Dictionary<int, List<long>>();

                    foreach (KeyValuePair<long, string> key in accounts)
                    {
                        if (downLoadReportItem.isClear)
                        {
                            // Resets this account's report index for the date range and the
                            // queryCampaignV4 report type before the download, using an auth built
                            // for the account with the query operation.
                            DataManager.Methods.ResetReportIndexEvent(
                                QuaveNor.Auth.GetAuth(EPlatform.小鹿, key.Key, DataOperation.EDataOperation查, 0),
                                   downLoadReportItem.startDate,
                                 downLoadReportItem.endDate,
                                EReportType.queryCampaignV4);
                        }

                        int device = 8;
                        if (!dicAccounts.ContainsKey(device)) dicAccounts[device] = new List<long>();
                        dicAccounts[device].Add(key.Key);
                    }

                    // Returns the download tasks for all accounts of this template; a null or
                    // empty result is handled just below.
                    var pros = QuaveNor.ReportManager.StatisReportWithDownload(
                        new MStatisBuild
                        {
                            Accounts = dicAccounts,
                            isMomRatio = downLoadReportItem.isMomRatio,
                            startTime = downLoadReportItem.startDate,
                            endTime = downLoadReportItem.endDate,
                            rType = new List<EReportType> { EReportType.queryCampaignV4 },
                        });

                    // A template with no downloads counts as one completion, and the loop moves on
                    // to the remaining templates in this range.
                    if (pros == null || pros.Length == 0)
                    {
                        Group_CompleteCallback2(null);
                        continue;
                    }
                    foreach (var pro in pros)
                    {
                        // Each download is also registered in the application-wide DownReportPool.
                        AppConfig.DownReportPool.Add(pro);
                    }

                    // The group's CompleteCallback feeds Group_CompleteCallback2, which counts it
                    // as this template's completion for the day.
                    ProgressGroup group = new ProgressGroup("统计报告下载", pros);
                    Thread.Sleep(200);
                    group.ProgressCallback += OnProgressCallback2;
                    group.CompleteCallback += Group_CompleteCallback2;
                }
            }
            catch (Exception e)
            {
                // Even on error the export still runs through UpdateData, using whatever data has
                // been stored.
                AppConfig.Logger.Error("导出报告下载失败", e);
                UpdateData();
            }
        }

        /// <summary>
        /// Completions counted so far. It is incremented with Interlocked because completions
        /// arrive from several pool threads.
        /// </summary>
        int _iProgressCount = 0;//线程个数

        /// <summary>
        /// The completion count that triggers the export; Export_DownReportDataEx sets it to 3
        /// times the number of selected templates.
        /// </summary>
        int _targetProgressValue = 0; // 目标线程是字典品类下的个数+account

        //判断一下
        private void Group_CompleteCallback2(ProgressNotice obj)
        {
            try
            {
                // Interlocked.Increment returns the new value, so each caller sees a distinct
                // count and only one caller can match the target.
                int count = Interlocked.Increment(ref _iProgressCount);
                ProgressValue(count);
                // 判定下载完成
                if (count == _targetProgressValue)
                {
                    // Reached exactly once per submit, when the count equals the target (for
                    // example, the sixth completion with two templates); UpdateData then runs on
                    // this callback's thread.
                    Prilarix.Common.ThreadHelper.Sleep(100);

                    UpdateData();
                }
            }
            catch (Exception ex)
            {
                AppConfig.Logger.Error("Group_CompleteCallback2->", ex);
            }
        }

        /// <summary>
        /// Empty, so the progress text only moves when a template completes.
        /// </summary>
        private void OnProgressCallback2(ProgressNotice obj)
        {

        }

        // 设置进度条
        private void ProgressValue(double value)
        {
            try
            {
                InvokeHelper.BeginInvoke(() =>
                {
                    // value is a double, so there is no integer division: 4 of 6 gives 66.67,
                    // which shows as 67%. The format '#0' rounds and keeps at least one digit.
                    this.Image_Loading.Content = (value / _targetProgressValue * 100).ToString("#0") + "%";
                }, this.Image_Loading, true, DispatcherPriority.Normal);
            }
            catch (Exception ex)
            {
                AppConfig.Logger.Error("ProgressValue->", ex);
            }
        }

        /// <summary>
        /// Builds and exports one file per selected template. It runs on the thread that delivered
        /// the last completion, or on a failing download thread. The UI reset is only queued to the
        /// dispatcher, so the query work does not hold the UI thread.
        /// </summary>
        private void UpdateData()
        {
            try
            {
                InvokeHelper.BeginInvoke(() =>
                {
                    // Hides the loading label and enables submit again, whatever the outcome of
                    // the export.
                    this.Image_Loading.Visibility = Visibility.Collapsed;
                    this.SetButton(ButtonType.Submit, this.Visibility, enable: true);
                }, null, true, DispatcherPriority.Normal);

                foreach (var item in this.mSelectedTemplates)
                {
                    // BindingAccount is JSON mapping account ID to account name, parsed as in
                    // DownReportListEx with an empty dictionary passed as the default argument.
                    Dictionary<long, string> accounts = Prilarix.Common.MyJson.Deserialize<Dictionary<long, string>>(item.Value.BindingAccount, new Dictionary<long, string>());

                    // DataIndicators maps a group number to column configs; all groups are
                    // flattened into one column list.
                    Dictionary<int, List<ExColumnConfigModel>> tplConfig = Prilarix.Common.MyJson.Deserialize<Dictionary<int, List<ExColumnConfigModel>>>(item.Value.DataIndicators);

                    List <ExColumnConfigModel> allCols = new List<ExColumnConfigModel>();
                    foreach (var item2 in tplConfig)
                    {
                        foreach (var item1 in item2.Value)
                        {
                            // Columns whose name contains 'rate' in any case are dropped before
                            // any row is built, so they never reach the export. Of the rest, only
                            // columns with IsShow set are kept.
                            if (item1.ColumnName.ToLower().Contains("rate"))
                            {
                                continue;
                            }

                            if (item1.IsShow)
                            {
                                allCols.Add(item1);
                            }
                        }
                    }

                    // 数据集合
                    List<Dictionary<string, string>> rows = new List<Dictionary<string, string>>();

                    // For every bound account and every hour slot, rows are appended in this
                    // order: current, 环比 time, the optional 环比 difference and ratio, 同比 time, the
                    // optional 同比 difference and ratio, then an empty separator row.
                    foreach (var item3 in accounts)
                    {
                        // The database index is derived from the account ID and used for all three
                        // queries of this account.
                        var dbIndex = DBKeyHelper.GetDBIndex(item3.Key);
                        foreach (var item4 in this._hbTimeList)
                        {
                            var StartHour = item4.StartHour;
                            var EndHour = item4.EndHour;

                            // 当前时间
                            var row1 = new Dictionary<string, string>();

                            {
                                DateTime startdate = this._ReportTimes[0].StartTime;
                                DateTime enddate = this._ReportTimes[0].EndTime;

                                //按小时统计,支持跨月
                                DBKeyHelper.ReportStatisHour(AccountReportConvertHourStatis, dbIndex, startdate, enddate, StartHour, EndHour, 0);
                                // Reconfigures the AccountReportConvertHourStatis query for this
                                // day and slot, then reads it. The same query object is used for
                                // every row, so each configure call must stay paired with its
                                // execute.
                                var reader1 = AccountReportConvertHourStatis.Select().ExecuteDataReader(dbIndex);

                                row1.Add("账户/资产名称", "当前时间");
                                row1.Add("账户ID", item3.Key.ToString());
                                row1.Add("账户名称", item3.Value);
                                row1.Add("日期", startdate.ToString("yyyy-MM-dd"));
                                // The slot label shows EndHour + 1; for example, StartHour 9 and
                                // EndHour 10 give '9-11点'.
                                row1.Add("时段", StartHour.ToString() + "-" + (EndHour + 1).ToString() + "点");

                                foreach (var item5 in allCols)
                                {
                                    // 设置参数
                                    var aColumnName = item5.ColumnName;
                                    // ConvertColumnName returns null for names outside
                                    // _defaultColDict, and such columns get no entry in this row.
                                    var KeyAsName = ConvertColumnName(aColumnName);
                                    if (KeyAsName != null)
                                    {
                                        // Reads the value from the query result by the mapped
                                        // column name.
                                        var columnValue = reader1[KeyAsName].Value;

                                        if (!string.IsNullOrEmpty(aColumnName))
                                        {
                                            // 计算比
                                            if (ExportHelper.DicRateName.ContainsKey(aColumnName.ToLower()) || aColumnName.ToLower().EndsWith("rate") || aColumnName.ToLower().EndsWith("ratio"))
                                            {
                                                // Rate-like names (listed in DicRateName, or ending
                                                // in 'rate' or 'ratio') are formatted by ke2 as a
                                                // percent string. All other columns become a number
                                                // with two decimals, or 0 for values that do not
                                                // convert.
                                                var value = ke2(columnValue);
                                                // Dictionary.Add throws if allCols holds the same
                                                // ColumnName twice. The outer catch then logs the
                                                // error, and the remaining templates are not
                                                // exported.
                                                row1.Add(aColumnName, value);
                                                continue;
                                            }
                                        }

                                        // 数值
                                        var d1 = Prilarix.Common.MyConvert.ToDouble(columnValue, 0);
                                        // For example, 1234.5 becomes '1234.50'.
                                        var s1 = d1.ToString("0.00");
                                        row1.Add(aColumnName, s1);
                                    }
                                }

                                // Always added; only the difference and ratio rows depend on the
                                // ratio checkbox.
                                rows.Add(row1);
                            }

                            // 昨天
                            var row2 = new Dictionary<string, string>();
                            {
                                // Index 1 is the 环比 day stored by GetValue.
                                DateTime startdate = this._ReportTimes[1].StartTime;
                                DateTime enddate = this._ReportTimes[1].EndTime;
                                //按小时统计,支持跨月
                                DBKeyHelper.ReportStatisHour(AccountReportConvertHourStatis, dbIndex, startdate, enddate, StartHour, EndHour, 0);
                                var reader2 = AccountReportConvertHourStatis.Select().ExecuteDataReader(dbIndex);
                                row2.Add("账户/资产名称", "环比时间");
                                row2.Add("账户ID", item3.Key.ToString());
                                row2.Add("账户名称", item3.Value);
                                row2.Add("日期", startdate.ToString("yyyy-MM-dd"));
                                row2.Add("时段", StartHour.ToString() + "-" + (EndHour + 1).ToString() + "点");

                                foreach (var item6 in allCols)
                                {
                                    // 设置参数
                                    var aColumnName = item6.ColumnName;
                                    var KeyAsName = ConvertColumnName(aColumnName);
                                    if (KeyAsName != null)
                                    {
                                        var columnValue2 = reader2[KeyAsName].Value;

                                        if (!string.IsNullOrEmpty(aColumnName))
                                        {
                                            // 计算比
                                            if (ExportHelper.DicRateName.ContainsKey(aColumnName.ToLower()) || aColumnName.ToLower().EndsWith("rate") || aColumnName.ToLower().EndsWith("ratio"))
                                            {
                                                row2.Add(aColumnName, ke2(columnValue2));
                                                continue;
                                            }
                                        }

                                        // 数值
                                        var d1 = Prilarix.Common.MyConvert.ToDouble(columnValue2, 0);
                                        var s1 = d1.ToString("0.00");
                                        row2.Add(aColumnName, s1);
                                    }
                                }

                                rows.Add(row2);
                            }


                            // 计算环比
                            var row3 = new Dictionary<string, string>();
                            {
                                // The difference row carries only the label; its ID, name, date
                                // and slot cells are blank.
                                row3.Add("账户/资产名称", "环比差值");
                                row3.Add("账户ID", "");
                                row3.Add("账户名称", "");
                                row3.Add("日期", "");
                                row3.Add("时段", "");

                                foreach (var item7 in allCols)
                                {
                                    // 设置参数
                                    var aColumnName = item7.ColumnName;
                                    if (!string.IsNullOrEmpty(aColumnName))
                                    {
                                        // 计算比
                                        if (ExportHelper.DicRateName.ContainsKey(aColumnName.ToLower()) || aColumnName.ToLower().EndsWith("rate") || aColumnName.ToLower().EndsWith("ratio"))
                                        {
                                            // Rate-like columns get a blank difference, which the
                                            // ratio row then also leaves blank.
                                            row3.Add(aColumnName, "");
                                            continue;
                                        }
                                    }

                                    // Unmapped columns have no value in row1 or row2. They are
                                    // blanked here before row1[aColumnName] is looked up, which
                                    // would otherwise throw KeyNotFoundException.
                                    if (ConvertColumnName(aColumnName) == null)
                                    {
                                        row3.Add(aColumnName, "");
                                        continue;
                                    }

                                    {
                                        // 取数值
                                        var d1 = Prilarix.Common.MyConvert.ToDouble(row1[aColumnName], 0d);
                                        // Parses back the '0.00' strings written above; for
                                        // example, 150.00 minus 100.00 gives 50. d3.ToString() is
                                        // not rounded, so the result can show long decimals.
                                        var d2 = Prilarix.Common.MyConvert.ToDouble(row2[aColumnName], 0d);
                                        var d3 = d1 - d2;
                                        row3.Add(aColumnName, d3.ToString());
                                    }
                                }

                                // The difference row is built even when the checkbox is off,
                                // because the ratio row reads from it.
                                NeedAddRow(rows, row3);
                                // end
                            }



                            //计算环比比例
                            {
                                // row3增长，row2是原始值，有除数为0的情况
                                var row4 = new Dictionary<string, string>();
                                row4.Add("账户/资产名称", "环比比例");
                                row4.Add("账户ID", "");
                                row4.Add("账户名称", "");
                                row4.Add("日期", "");
                                row4.Add("时段", "");

                                foreach (var item7 in allCols)
                                {
                                    // 设置参数
                                    var aColumnName = item7.ColumnName;

                                    // A blank difference (rate or unmapped column) yields a blank
                                    // ratio, so row2 is never indexed for a column it lacks.
                                    if (row3[aColumnName] == "")
                                    {
                                        row4.Add(aColumnName, "");

                                        continue;
                                    }

                                    {
                                        // 取数值
                                        var d1 = Prilarix.Common.MyConvert.ToDouble(row3[aColumnName], 0d);
                                        var d2 = Prilarix.Common.MyConvert.ToDouble(row2[aColumnName], 0d);

                                        string s3 = "";
                                        // Zero baseline: a positive change is shown as 100 and
                                        // anything else as 0, written without the % sign that ke2
                                        // adds.
                                        if (d2 == 0)
                                        {
                                            if (d1 > 0)
                                            {
                                                s3 = "100";
                                            }
                                            else
                                            {
                                                s3 = "0";
                                            }
                                        }
                                        else
                                        {
                                            // The change as a percentage of the 环比 value; for
                                            // example, a difference of 50 over 100 gives '50.00%'.
                                            // A negative baseline flips the sign.
                                            var d3 = d1 * 100 / d2;
                                            s3 = ke2(d3);
                                        }

                                        row4.Add(aColumnName, s3);
                                    }
                                }

                                NeedAddRow(rows, row4);
                                // end
                            }


                            // 计算
                            var row5 = new Dictionary<string, string>();
                            {
                                // Index 2 is the 同比 day.
                                DateTime startdate = this._ReportTimes[2].StartTime;
                                DateTime enddate = this._ReportTimes[2].EndTime;

                                //按小时统计,支持跨月
                                DBKeyHelper.ReportStatisHour(AccountReportConvertHourStatis, dbIndex, startdate, enddate, StartHour, EndHour, 0);
                                var reader1 = AccountReportConvertHourStatis.Select().ExecuteDataReader(dbIndex);

                                row5.Add("账户/资产名称", "同比时间");
                                row5.Add("账户ID", item3.Key.ToString());
                                row5.Add("账户名称", item3.Value);
                                row5.Add("日期", startdate.ToString("yyyy-MM-dd"));
                                row5.Add("时段", StartHour.ToString() + "-" + (EndHour + 1).ToString() + "点");

                                foreach (var item5 in allCols)
                                {
                                    // 设置参数
                                    var aColumnName = item5.ColumnName;
                                    var KeyAsName = ConvertColumnName(aColumnName);
                                    if (KeyAsName != null)
                                    {
                                        var columnValue = reader1[KeyAsName].Value;

                                        if (!string.IsNullOrEmpty(aColumnName))
                                        {
                                            // 计算比
                                            if (ExportHelper.DicRateName.ContainsKey(aColumnName.ToLower()) || aColumnName.ToLower().EndsWith("rate") || aColumnName.ToLower().EndsWith("ratio"))
                                            {
                                                var value = ke2(columnValue);
                                                row5.Add(aColumnName, value);
                                                continue;
                                            }
                                        }

                                        // 数值
                                        var d1 = Prilarix.Common.MyConvert.ToDouble(columnValue, 0);
                                        var s1 = d1.ToString("0.00");
                                        row5.Add(aColumnName, s1);
                                    }
                                }

                                rows.Add(row5);
                            }

                            // 计算同比
                            var row6 = new Dictionary<string, string>();
                            {
                                // Same rules as the 环比 difference, but comparing the current row
                                // with row5.
                                row6.Add("账户/资产名称", "同比差值");
                                row6.Add("账户ID", "");
                                row6.Add("账户名称", "");
                                row6.Add("日期", "");
                                row6.Add("时段", "");


                                foreach (var item7 in allCols)
                                {
                                    // 设置参数
                                    var aColumnName = item7.ColumnName;
                                    if (!string.IsNullOrEmpty(aColumnName))
                                    {
                                        // 计算比
                                        if (ExportHelper.DicRateName.ContainsKey(aColumnName.ToLower()) || aColumnName.ToLower().EndsWith("rate") || aColumnName.ToLower().EndsWith("ratio"))
                                        {
                                            row6.Add(aColumnName, "");
                                            continue;
                                        }
                                    }

                                    if (ConvertColumnName(aColumnName) == null)
                                    {
                                        row6.Add(aColumnName, "");
                                        continue;
                                    }

                                    {
                                        // 取数值
                                        var d1 = Prilarix.Common.MyConvert.ToDouble(row1[aColumnName], 0d);
                                        // For example, a current value of 80.00 and a 同比 value of
                                        // 100.00 give -20.
                                        var d2 = Prilarix.Common.MyConvert.ToDouble(row5[aColumnName], 0d);
                                        var d3 = d1 - d2;
                                        row6.Add(aColumnName, d3.ToString());
                                    }
                                }

                                NeedAddRow(rows, row6);
                                // end
                            }

                            //计算同比比例
                            {
                                // row6增长，row5是原始值，有除数为0的情况
                                var row4 = new Dictionary<string, string>();
                                row4.Add("账户/资产名称", "同比比例");

                                row4.Add("账户ID", "");
                                row4.Add("账户名称", "");
                                row4.Add("日期", "");
                                row4.Add("时段", "");

                                foreach (var item7 in allCols)
                                {
                                    // 设置参数
                                    var aColumnName = item7.ColumnName;

                                    // Blank differences give blank ratios, mirroring the 环比 ratio.
                                    if (row6[aColumnName] == "")
                                    {
                                        row4.Add(aColumnName, "");
                                        continue;
                                    }

                                    {
                                        // 取数值
                                        var d1 = Prilarix.Common.MyConvert.ToDouble(row6[aColumnName], 0d);
                                        var d2 = Prilarix.Common.MyConvert.ToDouble(row5[aColumnName], 0d);

                                        // 处理
                                        string s3;
                                        // Zero 同比 value: 100 for a positive change, otherwise 0.
                                        if (d2 == 0)
                                        {
                                            if (d1 > 0)
                                            {
                                                s3 = "100";
                                            }
                                            else
                                            {
                                                s3 = "0";
                                            }
                                        }
                                        else
                                        {
                                            // For example, a difference of -20 over 100 gives
                                            // '-20.00%'.
                                            var d3 = d1 * 100 / d2;
                                            s3 = ke2(d3);
                                        }

                                        row4.Add(aColumnName, s3);
                                    }
                                }

                                NeedAddRow(rows, row4);
                                // end
                            }

                            // An empty dictionary acts as a blank separator row after each account
                            // and slot block.
                            rows.Add(new Dictionary<string, string>());
                        }
                    }

                    // The five fixed columns are inserted in front of the indicator columns only
                    // after the rows are built, so the loops above never treat them as indicators.
                    // Their ColumnName values match the keys written into each row.
                    allCols.Insert(0, new ExColumnConfigModel() { Name = "计算时间段", ColumnName = "账户/资产名称", });
                    allCols.Insert(1, new ExColumnConfigModel() { Name = "日期", ColumnName = "日期" });
                    allCols.Insert(2, new ExColumnConfigModel() { Name = "时段", ColumnName = "时段" });
                    allCols.Insert(3, new ExColumnConfigModel() { Name = "账户ID", ColumnName = "账户ID" });
                    allCols.Insert(4, new ExColumnConfigModel() { Name = "账户名称", ColumnName = "账户名称" });

                    // One export per template, named with the template name and the current time
                    // to the second.
                    ExportHelper.ExportByTemplate(allCols, rows, item.Value.TemplateName + "_" + DateTime.Now.ToString("yyyyMMddHHmmss"));
                }
            }
            catch (Exception ex)
            {
                // A failure ends the whole loop, so templates after the failing one are not
                // exported.
                AppConfig.Logger.Error("下载保存数据失败", ex);
            }
        }

        /// <summary>
        /// Formats any value as a two-decimal number followed by '%', without multiplying by 100.
        /// For example, 0.5 gives '0.50%' and 12.3456 gives '12.35%'; input that does not convert
        /// gives '0.00%'.
        /// </summary>
        private string ke2(object a)
        {
            return Prilarix.Common.MyConvert.ToDouble(a, 0).ToString("#0.00") + "%";
        }

        #endregion 下载报表数据之后导出

        /// <summary>
        /// 获取下拉框数据
        /// </summary>
        public List<JwComboBoxItem> GetTimeDateSource()
        {
            // Lists the hours from 0 up to and including the current hour. At 14:xx, for example,
            // it returns 15 items, '0点' through '14点', each Tag holding the hour as an int.
            int index = System.DateTime.Now.Hour;
            var items = new List<JwComboBoxItem>();
            for (int i = 0; i <= index; i++)
            {
                var name = i.ToString() + "点";
                JwComboBoxItem item = new JwComboBoxItem()
                {
                    Content = name,
                    Tag = i,
                };
                items.Add(item);
            }

            return items;
        }

        // 设置需要替换的列名为数据库的当前列
        public string ConvertColumnName(string aColumnName)
        {
            // The initial value does not survive: TryGetValue sets the out argument to null when
            // the key is missing. Unknown names therefore return null, and callers skip them.
            string keyAsName = aColumnName;
            _defaultColDict.TryGetValue(aColumnName, out keyAsName);
            return keyAsName;
        }


        // 添加一行
        public void NeedAddRow(List<Dictionary<string, string>> Rows, Dictionary<string, string> aRow)
        {
            // Difference and ratio rows are kept only while the ratio checkbox is checked.
            if (this._bIsComputeRatio == true)
            {
                Rows.Add(aRow);
            }
        }


        /// <summary>
        /// 初始化列数据
        /// </summary>
        /// <returns></returns>
        public Dictionary<string, string> InitColumnDic()
        {
            // Each key maps to itself. The dictionary serves as the list of indicator names that
            // can be read from the hourly query; any name not listed is treated as unmapped.
            Dictionary<string, string> columns = new Dictionary<string, string>()
            {
                {"账户/资产名称", "账户/资产名称" },

                { "花费", "花费" },
                { "native展示数", "native展示数" },
                { "native点击数", "native点击数" },
                { "点击率", "点击率" },
                { "千次展现花费", "千次展现花费" },
                { "点击单价", "点击单价" },

                { "uv数", "uv数" },
                { "销售线索数", "销售线索数" },
                { "销售线索成本", "销售线索成本" },
                { "私信咨询数", "私信咨询数" },
                { "私信成本", "私信成本" },
                { "表单咨询数", "表单咨询数" },
                { "表单成本", "表单成本" },
                { "加微数", "加微数" },
                { "硬通话数", "硬通话数" },
                { "号码呼叫振铃数", "号码呼叫振铃数" },
                { "加微成本", "加微成本" },
                {"全部平台转化数","全部平台转化数" },
                { "回忆通电话总数", "回忆通电话总数" },
                { "总转化数", "总转化数" },
                { "加微率", "加微率" },
                { "硬通话率", "硬通话率" },
                {"转化成本比","转化成本比" },
                {"咨询按钮点击数","咨询按钮点击数" },
                {"超链接转化数","超链接转化数" },
                {"卡片点击数","卡片点击数" },
                {"预约组件提交数","预约组件提交数" },
                {"小程序跳转次数","小程序跳转次数" },
                {"电话拨打次数","电话拨打次数" },
                {"广告评论数","广告评论数" },
                {"私信对话数","私信对话数" },
                { "表单提交数", "表单提交数" },
                {"优惠券领取","优惠券领取" },
                {"直播间预约领取","直播间预约领取" },
                {"商品点击量","商品点击量" },
                {"拨打电话按钮数","拨打电话按钮数" },
                {"点击外链按钮数","点击外链按钮数" },
                {"表单留资数","表单留资数" },
                {"核心转化进线数","核心转化进线数" },
                {"核心转化加微数","核心转化加微数" },


                {"千川消耗","千川消耗" },
                {"净成本","净成本" },
                {"银牌代金券金额","银牌代金券金额" },
                {"客服赠送","客服赠送" },
                {"直播组","直播组" },
            };

            return columns;
        }

        /// <summary>
        /// Start and end of one report day as built in GetValue; the three instances sit in
        /// _ReportTimes in the order current, 环比, 同比.
        /// </summary>
        public class ReportTimeModel
        {
            public DateTime StartTime { get; set; }

            public DateTime EndTime { get; set; }
        }
    }
}
