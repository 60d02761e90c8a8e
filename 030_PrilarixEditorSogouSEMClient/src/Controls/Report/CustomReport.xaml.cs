/*
 * Draws a daily line chart of summed click, cost and conversion figures for a set of accounts,
 * with one chosen measure on the left axis and its derived cost on the right. SetDataSource reads
 * the report settings, queries the base and conversion reports for each account on a worker
 * callback, and merges the rows by day into MCustomRpt records. It then computes per-day costs and
 * percentage rates, sorts the rows by date, keeps them in _ReportDatas and fills the two series
 * and the X-axis labels through InvokeHelper. Changing the combo box calls SetReportLineSeries,
 * which rebuilds both series from the stored _ReportDatas without querying again. The combo box
 * items are built once, through reflection over the column enum, the first time any instance
 * loads.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using Prilarix.Control;
using Prilarix.Data.V3;
using Prilarix.Data.V3.SEM;
using Prilarix.Editor.SogouSEM.Bll;
using Prilarix.Editor.SogouSEM.Client.Common;
using static QuaveNor.Ellanix.V4.Report;
using Prilarix.Common.Extensions;
using Prilarix.Common;

namespace Prilarix.Editor.SogouSEM.Client.Controls.Report
{
    /// <summary>
    /// CustomReport.xaml 的交互逻辑
    /// </summary>
    public partial class CustomReport
    {
        #region 私有变量

        /// <summary>
        /// Columns asked of the base account report; the merge loop reads exactly these three: Day,
        /// Click and Cost.
        /// </summary>
        private static readonly SqlColumn[] SReportSqlColumns = {
            Sem.AccountReport.Day, Sem.AccountReport.Click, Sem.AccountReport.Cost
        };

        /// <summary>
        /// Columns asked of the conversion report; each of these eight is read and added into the
        /// matching MCustomRpt field in the merge loop.
        /// </summary>
        private static readonly SqlColumn[] SReportConvSqlColumns = {
            Sem.AccountReportConvert.Day, Sem.AccountReportConvert.Conv, Sem.AccountReportConvert.Dialogue,
            Sem.AccountReportConvert.TotalDialogue, Sem.AccountReportConvert.Guest, Sem.AccountReportConvert.TotalGuest,
            Sem.AccountReportConvert.Fleave, Sem.AccountReportConvert.TotalLeave
        };

        /// <summary>
        /// Static, so the item list built from the enum on the first Loaded event is shared by
        /// every CustomReport instance and is never rebuilt.
        /// </summary>
        private static List<JwComboBoxItem> _SReportColumn;
        /// <summary>
        /// Sorted daily rows from the last successful load. The worker callback replaces the list,
        /// and the selection handler reads it to redraw without a new query.
        /// </summary>
        private List<MCustomRpt> _ReportDatas = new List<MCustomRpt>();

        /// <summary>
        /// This instance is replaced in Initialize. After that the same two series objects stay in
        /// MyCustomChart.Series, so later code changes their Values, Title and Visibility rather
        /// than adding new series.
        /// </summary>
        private LiveCharts.Wpf.LineSeries _LineS1 = new LiveCharts.Wpf.LineSeries();

        /// <summary>
        /// Second series, drawn against the right Y axis (ScalesYAt = 1) and used for the cost that
        /// goes with the chosen measure.
        /// </summary>
        private LiveCharts.Wpf.LineSeries _LineS2 = new LiveCharts.Wpf.LineSeries();

        //显示明细
        private int _LabelStep = 15;

        #endregion

        #region 构造函数

        /// <summary>
        /// 构造函数
        /// </summary>
        public CustomReport()
        {
            // Must run before Initialize, which uses the named controls (ComboBox_ReportColumn,
            // MyCustomChart, the axes) that the XAML creates.
            InitializeComponent();

            // Sets up the combo box and the chart, then shows the empty "no data" state until
            // SetDataSource is called.
            Initialize();
        }

        /// <summary>
        /// 初始化
        /// </summary>
        private void Initialize()
        {
            // The combo box items are filled in the Loaded handler, not here, so ItemsSource is
            // empty while this method runs.
            Loaded += CustomReport_Loaded;

            // Items are JwComboBoxItem: the enum name in Key is shown, and the enum value in Tag
            // is the selected value that later code casts back to EConvReportColumn.
            ComboBox_ReportColumn.DisplayMemberPath = "Key";
            ComboBox_ReportColumn.SelectedValuePath = "Tag";
            ComboBox_ReportColumn.SelectedIndex = 0;
            // The handler is attached after SelectedIndex is set, so that assignment does not run
            // SetReportLineSeries.
            ComboBox_ReportColumn.SelectionChanged += ReportSetComboBox_SelectionChanged_ReportColumn;

            // Default first series shows conversions as longs on the left axis. The title comes
            // from the enum's attached binder text, like all series titles here.
            _LineS1 = new LiveCharts.Wpf.LineSeries
            {
                Title = Common.Enum.EConvReportColumn.Conv.GetAttachBinderData(),
                Values = new LiveCharts.ChartValues<long>(),
                Stroke = new SolidColorBrush(Color.FromRgb(255, 162, 159)),
                Fill = Brushes.Transparent,
                ScalesYAt = 0
            };
            // Default second series shows the cost per conversion as doubles on the right axis,
            // matching the Conv default of the first series.
            _LineS2 = new LiveCharts.Wpf.LineSeries
            {
                Title = Common.Enum.EConvReportColumn.ConvCost.GetAttachBinderData(),
                Values = new LiveCharts.ChartValues<double>(),
                Stroke = new SolidColorBrush(Color.FromRgb(142, 207, 245)),
                Fill = Brushes.Transparent,
                ScalesYAt = 1
            };
            MyCustomChart.LegendLocation = LiveCharts.LegendLocation.Bottom;
            MyCustomChart.Series.Add(_LineS1);
            MyCustomChart.Series.Add(_LineS2);

            // The TimeSpan constructor takes days, hours, minutes, seconds and milliseconds, so
            // ReportAnimationsSpeed is read as milliseconds.
            MyCustomChart.AnimationsSpeed = new TimeSpan(0, 0, 0, 0, AppConfig.ReportAnimationsSpeed);
            MyCustomChart.ZoomingSpeed = AppConfig.ReportZoomingSpeed;

            // Clears both series and the X labels and sets the "暂无数据" tooltip, so the chart starts
            // empty.
            ClearDataSource();
        }


        /// <summary>
        /// 设置数据源
        /// </summary>
        public void SetDataSource(List<long> aAccIDs)
        {
            try
            {
                // With a null or empty account list, the method returns at once and the chart
                // keeps whatever it showed before.
                if (aAccIDs == null || aAccIDs.Count == 0) return;

                ShowLoading(false);

                // Query and merge work runs inside this callback; every control update from it is
                // wrapped in InvokeHelper.Invoke.
                ThreadPoolHelper.Work(() =>
                {
                    //读取配置
                    var _Config = AppConfig.Method.GetReportSetEvent();
                    // With no saved settings, the default range is the seven days before today,
                    // from now minus 7 days to now minus 1 day, on device 0.
                    if (_Config == null)
                    {
                        _Config = new MReportConfig();
                        _Config.startDate = DateTime.Now.AddDays(-7);
                        _Config.endDate = DateTime.Now.AddDays(-1);
                        _Config.device = 0;
                    }

                    // Keyed by the integer day value from the Day column, so rows for the same day
                    // from every account and from both reports add into one record.
                    var _TmpRpts = new Dictionary<int, MCustomRpt>();

                    // Both filters hold the same date range and device, one for each report table,
                    // because each query needs conditions on its own table's columns.
                    var _Where = new WhereBuilder();
                    _Where.And(Sem.AccountReport.Day >= _Config.startDate.GetDay());
                    _Where.And(Sem.AccountReport.Day <= _Config.endDate.GetDay());
                    _Where.And(Sem.AccountReport.Device == _Config.device);

                    var _Where2 = new WhereBuilder();
                    _Where2.And(Sem.AccountReportConvert.Day >= _Config.startDate.GetDay());
                    _Where2.And(Sem.AccountReportConvert.Day <= _Config.endDate.GetDay());
                    _Where2.And(Sem.AccountReportConvert.Device == _Config.device);

                    // Two queries run for each account, one per report; a null result skips that
                    // report for that account and leaves the totals from the others.
                    foreach (var item in aAccIDs)
                    {
                        var _TmpReport = BReport.GetAccountReport(item, _Where, SReportSqlColumns);
                        if (_TmpReport != null)
                        {
                            foreach (DataReaderItem smr in _TmpReport.Read())
                            {
                                var _TmpDay = smr[Sem.AccountReport.Day].ToInt();
                                // The first row seen for a day creates its record. A day that
                                // appears only in the conversion report still gets a record, with
                                // zero clicks and cost.
                                if (!_TmpRpts.ContainsKey(_TmpDay))
                                {
                                    _TmpRpts[_TmpDay] = new MCustomRpt();
                                    _TmpRpts[_TmpDay].ReportDate = _TmpDay.GetDateTimeByDay();
                                }

                                _TmpRpts[_TmpDay].Click += smr[Sem.AccountReport.Click].ToLong(0);
                                _TmpRpts[_TmpDay].Cost += smr[Sem.AccountReport.Cost].ToDouble(0);
                            }
                        }

                        var _TmpReport2 = BReport.GetAccountConvReport(item, _Where2, SReportConvSqlColumns);
                        if (_TmpReport2 != null)
                        {
                            foreach (DataReaderItem smr in _TmpReport2.Read())
                            {
                                // Same day key as the base report, so conversion figures land in
                                // the record already holding that day's clicks and cost.
                                var _TmpDay = smr[Sem.AccountReportConvert.Day].ToInt();
                                if (!_TmpRpts.ContainsKey(_TmpDay))
                                {
                                    _TmpRpts[_TmpDay] = new MCustomRpt();
                                    _TmpRpts[_TmpDay].ReportDate = _TmpDay.GetDateTimeByDay();
                                }

                                _TmpRpts[_TmpDay].Conv += smr[Sem.AccountReportConvert.Conv].ToLong(0);
                                _TmpRpts[_TmpDay].Conversation += smr[Sem.AccountReportConvert.Dialogue].ToLong(0);
                                _TmpRpts[_TmpDay].SumConversation += smr[Sem.AccountReportConvert.TotalDialogue].ToLong(0);
                                _TmpRpts[_TmpDay].Customer += smr[Sem.AccountReportConvert.Guest].ToLong(0);
                                _TmpRpts[_TmpDay].SumCustomer += smr[Sem.AccountReportConvert.TotalGuest].ToLong(0);
                                _TmpRpts[_TmpDay].Message += smr[Sem.AccountReportConvert.Fleave].ToLong(0);
                                _TmpRpts[_TmpDay].SumMessage += smr[Sem.AccountReportConvert.TotalLeave].ToLong(0);
                            }
                        }
                    }

                    // Derived values are worked out only after all accounts are summed, so a rate
                    // is total against total and not an average of per-account rates.
                    foreach (var rpt in _TmpRpts.Values)
                    {
                        // Each cost is total cost over the count, rounded to 2 places, and is 0
                        // when the count is 0. For example, a cost of 123.456 over 4 conversions
                        // gives 30.864, stored as 30.86.
                        rpt.ConvCost = (rpt.Conv == 0) ? 0 : Math.Round(rpt.Cost / rpt.Conv, 2);
                        rpt.ConversationCost = (rpt.Conversation == 0) ? 0 : Math.Round(rpt.Cost / rpt.Conversation, 2);
                        rpt.SumConversationCost = (rpt.SumConversation == 0) ? 0 : Math.Round(rpt.Cost / rpt.SumConversation, 2);
                        rpt.CustomerCost = (rpt.Customer == 0) ? 0 : Math.Round(rpt.Cost / rpt.Customer, 2);
                        rpt.SumCustomerCost = (rpt.SumCustomer == 0) ? 0 : Math.Round(rpt.Cost / rpt.SumCustomer, 2);
                        rpt.MessageCost = (rpt.Message == 0) ? 0 : Math.Round(rpt.Cost / rpt.Message, 2);
                        rpt.SumMessageCost = (rpt.SumMessage == 0) ? 0 : Math.Round(rpt.Cost / rpt.SumMessage, 2);
                        
                        // Rates are percentages rounded to 4 places. For example, 10 conversations
                        // from 400 clicks gives 10 * 100 / 400 = 2.5. Car is customers per
                        // conversation and Wsr is customers per click; each is 0 when its divisor
                        // is 0.
                        rpt.Itr = (rpt.Click == 0) ? 0 : Math.Round((double)(rpt.Conversation * 100) / rpt.Click, 4);
                        rpt.Car = (rpt.Conversation == 0) ? 0 : Math.Round((double)(rpt.Customer * 100) / rpt.Conversation, 4);
                        rpt.Wsr = (rpt.Click == 0) ? 0 : Math.Round((double)(rpt.Customer * 100) / rpt.Click, 4);
                    }

                    // If no rows came back, _ReportDatas is emptied, so no earlier figures are
                    // drawn again.
                    _ReportDatas = _TmpRpts.Values.ToList();
                    // Dictionary order is not date order, so the rows are sorted by date before
                    // they become chart points and X labels that must line up.
                    _ReportDatas = _ReportDatas.OrderBy(it => it.ReportDate).ToList();

                    //表格
                    InvokeHelper.Invoke(() =>
                    {
                        try
                        {
                            if (_ReportDatas != null)
                            {
                                // Conv is used when nothing is selected, which matches the
                                // defaults the series got in Initialize.
                                var _ShowColumns = Common.Enum.EConvReportColumn.Conv;
                                if (ComboBox_ReportColumn.SelectedItem != null)
                                {
                                    _ShowColumns = (Common.Enum.EConvReportColumn)((ComboBox_ReportColumn.SelectedItem as JwComboBoxItem).Tag);
                                }

                                //改这些只是防哪人家改了数据类型
                                switch (_ShowColumns)
                                {
                                    case Common.Enum.EConvReportColumn.Conversation:
                                    case Common.Enum.EConvReportColumn.SumConversation:
                                    case Common.Enum.EConvReportColumn.Customer:
                                    case Common.Enum.EConvReportColumn.SumCustomer:
                                    case Common.Enum.EConvReportColumn.Message:
                                    case Common.Enum.EConvReportColumn.SumMessage:
                                    case Common.Enum.EConvReportColumn.Conv:
                                        _LineS1.Values = new LiveCharts.ChartValues<long>();
                                        break;
                                    case Common.Enum.EConvReportColumn.Itr:
                                    case Common.Enum.EConvReportColumn.Car:
                                    case Common.Enum.EConvReportColumn.Wsr:
                                        _LineS1.Values = new LiveCharts.ChartValues<double>();
                                        break;
                                }

                                // Clearing both collections first means every point comes from
                                // this load only. The second series keeps the collection it had,
                                // which Initialize and SetReportLineSeries create as double.
                                _LineS1.Values.Clear();
                                _LineS2.Values.Clear();
                                // Adds one point per sorted day, so point i of each series and X
                                // label i refer to the same date.
                                foreach (var item in _ReportDatas)
                                {
                                    switch (_ShowColumns)
                                    {
                                        case Common.Enum.EConvReportColumn.Conv:
                                            _LineS1.Values.Add(item.Conv);
                                            // Costs pass through ConvretDouble, which cuts them to
                                            // 2 decimals before they are plotted.
                                            _LineS2.Values.Add(ConvretDouble(item.ConvCost));
                                            break;
                                        case Common.Enum.EConvReportColumn.Customer:
                                            _LineS1.Values.Add(item.Customer);
                                            _LineS2.Values.Add(ConvretDouble(item.CustomerCost));
                                            break;
                                        case Common.Enum.EConvReportColumn.SumCustomer:
                                            _LineS1.Values.Add(item.SumCustomer);
                                            _LineS2.Values.Add(ConvretDouble(item.SumCustomerCost));
                                            break;
                                        case Common.Enum.EConvReportColumn.Conversation:
                                            _LineS1.Values.Add(item.Conversation);
                                            _LineS2.Values.Add(ConvretDouble(item.ConversationCost));
                                            break;
                                        case Common.Enum.EConvReportColumn.SumConversation:
                                            _LineS1.Values.Add(item.SumConversation);
                                            _LineS2.Values.Add(ConvretDouble(item.SumConversationCost));
                                            break;
                                        case Common.Enum.EConvReportColumn.Message:
                                            _LineS1.Values.Add(item.Message);
                                            _LineS2.Values.Add(ConvretDouble(item.MessageCost));
                                            break;
                                        case Common.Enum.EConvReportColumn.SumMessage:
                                            _LineS1.Values.Add(item.SumMessage);
                                            _LineS2.Values.Add(ConvretDouble(item.SumMessageCost));
                                            break;
                                        case Common.Enum.EConvReportColumn.Itr:
                                            // For the rate measures, both series get the same
                                            // values, and the second one is collapsed below, so
                                            // only one line shows.
                                            _LineS1.Values.Add(ConvretDouble(item.Itr));
                                            _LineS2.Values.Add(ConvretDouble(item.Itr));
                                            break;
                                        case Common.Enum.EConvReportColumn.Car:
                                            _LineS1.Values.Add(ConvretDouble(item.Car));
                                            _LineS2.Values.Add(ConvretDouble(item.Car));
                                            break;
                                        case Common.Enum.EConvReportColumn.Wsr:
                                            _LineS1.Values.Add(ConvretDouble(item.Wsr));
                                            _LineS2.Values.Add(ConvretDouble(item.Wsr));
                                            break;
                                    }
                                }

                                // Made visible first, because an earlier rate selection may have
                                // collapsed it.
                                _LineS2.Visibility = Visibility.Visible;
                                switch (_ShowColumns)
                                {
                                    case Common.Enum.EConvReportColumn.Conversation:
                                    case Common.Enum.EConvReportColumn.SumConversation:
                                    case Common.Enum.EConvReportColumn.Customer:
                                    case Common.Enum.EConvReportColumn.SumCustomer:
                                    case Common.Enum.EConvReportColumn.Message:
                                    case Common.Enum.EConvReportColumn.SumMessage:
                                    case Common.Enum.EConvReportColumn.Conv:
                                        AxisYL.LabelFormatter = null;
                                        AxisYR.LabelFormatter = null;
                                        break;
                                    case Common.Enum.EConvReportColumn.Itr:
                                    case Common.Enum.EConvReportColumn.Car:
                                    case Common.Enum.EConvReportColumn.Wsr:
                                        // Rates are already percentages, so the formatter only
                                        // adds a "%" sign to the axis labels.
                                        AxisYL.LabelFormatter = CtrFormatter;
                                        AxisYR.LabelFormatter = CtrFormatter;

                                        _LineS2.Visibility = Visibility.Collapsed;
                                        break;
                                }

                                ////X轴
                                var _ShowTimes = new List<string>();
                                // Only days that returned rows get a label, so days without data
                                // are left out of the axis rather than drawn as zero.
                                foreach (var item in _ReportDatas)
                                {
                                    // Labels use the two-digit year, month and day, without
                                    // separators.
                                    _ShowTimes.Add(item.ReportDate.ToString("yyMMdd"));
                                }

                                AxisX.Labels = _ShowTimes;

                                // Works out how many labels to skip from the configured date
                                // range, not from the number of rows returned.
                                SetShowDetail(_Config.startDate, _Config.endDate);

                                // Removes the "no data" tooltip set by ClearDataSource when figures were found.
                                MyCustomChart.ToolTip = _ReportDatas.Count > 0 ? null : "暂无数据";
                            }
                        }
                        catch (Exception ex)
                        {
                            Logger.Error("SetDataSource", ex);
                        }
                    });

                    // Runs after the chart update call inside this worker callback returns.
                    ShowLoading(false);
                });

            }
            catch (Exception ex)
            {
                Logger.Error("SetDataSource", ex);
            }
        }

        /// <summary>
        /// 报表列选项
        /// </summary>
        private void ReportSetComboBox_SelectionChanged_ReportColumn(object sender, SelectionChangedEventArgs e)
        {
            try
            {
                // Falls back to Conv when nothing is selected or GetSelectedDatas returns no
                // items, matching the default in SetDataSource.
                var _NowSReportColumn = Common.Enum.EConvReportColumn.Conv;
                if (ComboBox_ReportColumn.SelectedItem != null)
                {
                    var _SelectItems = ComboBox_ReportColumn.GetSelectedDatas();
                    if (_SelectItems != null && _SelectItems.Count > 0)
                    {
                        _NowSReportColumn = (Common.Enum.EConvReportColumn)(_SelectItems[0].Tag);
                    }
                }
                // The axes and series passed here are this control's own AxisYL, AxisYR and two
                // series. The redraw uses the rows already in _ReportDatas.
                SetReportLineSeries(AxisYL, AxisYR, _LineS1, _LineS2, _NowSReportColumn);
            }
            catch (Exception ex)
            {
                Logger.Error("ReportSetComboBox_SelectionChanged_ReportColumn", ex);
            }
        }

        /// <summary>
        /// 初始化后执行的方法
        /// </summary>
        private void CustomReport_Loaded(object sender, RoutedEventArgs e)
        {
            try
            {
                // The list is built only once per process; later instances reuse the static list.
                if (_SReportColumn == null)
                {
                    var _Fields = typeof(Common.Enum.EConvReportColumn).GetFields();
                    if (_Fields != null && _Fields.Length > 0)
                    {
                        _SReportColumn = new List<JwComboBoxItem>();
                        // The loop starts at index 1, so the first field that reflection returns
                        // is never offered. For an enum type, GetFields also returns the instance
                        // field value__, which cannot be read with GetValue(null).
                        for (int i = 1; i < _Fields.Length; i++)
                        {
                            var _EnumValue = (Common.Enum.EConvReportColumn)_Fields[i].GetValue(null);
                            // Enum values whose names end in "logo", in any case, are not offered
                            // as chart measures.
                            if (!_EnumValue.ToString().ToLower().EndsWith("logo"))
                            {
                                _SReportColumn.Add(new JwComboBoxItem()
                                {
                                    Key = _EnumValue.ToString(),
                                    Value = _EnumValue.GetAttachBinderData(),
                                    Tag = _EnumValue
                                });
                            }
                        }
                    }
                }
                //添加combobox
                ComboBox_ReportColumn.ItemsSource = _SReportColumn;
            }
            catch (Exception ex)
            {
                Logger.Error("CustomReport_Loaded", ex);
            }
        }

        /// <summary>
        /// 清空原始数据
        /// </summary>
        public void ClearDataSource()
        {
            try
            {
                // All chart changes go through InvokeHelper, so this method can be called from the
                // worker callback as well as from the constructor.
                InvokeHelper.Invoke(() =>
                {
                    try
                    {
                        _LineS1.Values.Clear();
                        _LineS2.Values.Clear();
                        // Labels stay null until the first successful load assigns them, hence the
                        // check.
                        if (AxisX.Labels != null) AxisX.Labels.Clear();
                        MyCustomChart.ToolTip = "暂无数据";
                    }
                    catch (Exception ex)
                    {
                        Logger.Error("ClearDataSource", ex);
                    }
                });
            }
            catch (Exception ex)
            {
                Logger.Error(ex);
            }
        }

        /// <summary>
        /// 设置报表属性
        /// </summary>
        private void SetReportLineSeries(LiveCharts.Wpf.Axis AxisYL, LiveCharts.Wpf.Axis AxisYR, LiveCharts.Wpf.LineSeries lineS1,
            LiveCharts.Wpf.LineSeries lineS2, Common.Enum.EConvReportColumn aReportColumn)
        {
            try
            {
                // Both titles are set here. SetDataSource does not change titles, so the legend
                // keeps whatever the last selection, or Initialize, put there.
                lineS1.Title = aReportColumn.GetAttachBinderData();
                // Clearing both Values first leaves the series empty when the measure matches none
                // of the cases below.
                lineS1.Values = null;

                lineS2.Values = null;
                // Reset to visible, because a previous rate selection may have collapsed it.
                lineS2.Visibility = Visibility.Visible;

                switch (aReportColumn)
                {
                    case Common.Enum.EConvReportColumn.Conv:
                        lineS2.Title = Common.Enum.EConvReportColumn.ConvCost.GetAttachBinderData();
                        lineS1.Values = new LiveCharts.ChartValues<long>();
                        lineS2.Values = new LiveCharts.ChartValues<double>();
                        // This path plots the stored cost values as they are, already rounded to 2
                        // places when computed, without passing them through ConvretDouble as
                        // SetDataSource does.
                        foreach (var item in _ReportDatas)
                        {
                            lineS1.Values.Add(item.Conv);
                            lineS2.Values.Add(item.ConvCost);
                        }
                        break;
                    case Common.Enum.EConvReportColumn.Conversation:
                        lineS2.Title = Common.Enum.EConvReportColumn.ConversationCost.GetAttachBinderData();
                        lineS1.Values = new LiveCharts.ChartValues<long>();
                        lineS2.Values = new LiveCharts.ChartValues<double>();
                        foreach (var item in _ReportDatas)
                        {
                            lineS1.Values.Add(item.Conversation);
                            lineS2.Values.Add(item.ConversationCost);
                        }
                        break;
                    case Common.Enum.EConvReportColumn.SumConversation:
                        lineS2.Title = Common.Enum.EConvReportColumn.SumConversationCost.GetAttachBinderData();
                        lineS1.Values = new LiveCharts.ChartValues<long>();
                        lineS2.Values = new LiveCharts.ChartValues<double>();
                        foreach (var item in _ReportDatas)
                        {
                            lineS1.Values.Add(item.SumConversation);
                            lineS2.Values.Add(item.SumConversationCost);
                        }
                        break;
                    case Common.Enum.EConvReportColumn.Customer:
                        lineS2.Title = Common.Enum.EConvReportColumn.CustomerCost.GetAttachBinderData();
                        lineS1.Values = new LiveCharts.ChartValues<long>();
                        lineS2.Values = new LiveCharts.ChartValues<double>();
                        foreach (var item in _ReportDatas)
                        {
                            lineS1.Values.Add(item.Customer);
                            lineS2.Values.Add(item.CustomerCost);
                        }
                        break;
                    case Common.Enum.EConvReportColumn.SumCustomer:
                        lineS2.Title = Common.Enum.EConvReportColumn.SumCustomerCost.GetAttachBinderData();
                        lineS1.Values = new LiveCharts.ChartValues<long>();
                        lineS2.Values = new LiveCharts.ChartValues<double>();
                        foreach (var item in _ReportDatas)
                        {
                            lineS1.Values.Add(item.SumCustomer);
                            lineS2.Values.Add(item.SumCustomerCost);
                        }
                        break;
                    case Common.Enum.EConvReportColumn.Message:
                        lineS2.Title = Common.Enum.EConvReportColumn.MessageCost.GetAttachBinderData();
                        lineS1.Values = new LiveCharts.ChartValues<long>();
                        lineS2.Values = new LiveCharts.ChartValues<double>();
                        foreach (var item in _ReportDatas)
                        {
                            lineS1.Values.Add(item.Message);
                            lineS2.Values.Add(item.MessageCost);
                        }
                        break;
                    case Common.Enum.EConvReportColumn.SumMessage:
                        lineS2.Title = Common.Enum.EConvReportColumn.SumMessageCost.GetAttachBinderData();
                        lineS1.Values = new LiveCharts.ChartValues<long>();
                        lineS2.Values = new LiveCharts.ChartValues<double>();
                        foreach (var item in _ReportDatas)
                        {
                            lineS1.Values.Add(item.SumMessage);
                            lineS2.Values.Add(item.SumMessageCost);
                        }
                        break;
                    // For the rate measures, both series get the same values and the same title,
                    // and the second is hidden further down, so one line shows.
                    case Common.Enum.EConvReportColumn.Itr:
                        lineS2.Title = Common.Enum.EConvReportColumn.Itr.GetAttachBinderData();
                        lineS1.Values = new LiveCharts.ChartValues<double>();
                        lineS2.Values = new LiveCharts.ChartValues<double>();
                        foreach (var item in _ReportDatas)
                        {
                            lineS1.Values.Add(item.Itr);
                            lineS2.Values.Add(item.Itr);
                        }
                        break;
                    case Common.Enum.EConvReportColumn.Car:
                        lineS2.Title = Common.Enum.EConvReportColumn.Car.GetAttachBinderData();
                        lineS1.Values = new LiveCharts.ChartValues<double>();
                        lineS2.Values = new LiveCharts.ChartValues<double>();
                        foreach (var item in _ReportDatas)
                        {
                            lineS1.Values.Add(item.Car);
                            lineS2.Values.Add(item.Car);
                        }
                        break;
                    case Common.Enum.EConvReportColumn.Wsr:
                        lineS2.Title = Common.Enum.EConvReportColumn.Wsr.GetAttachBinderData();
                        lineS1.Values = new LiveCharts.ChartValues<double>();
                        lineS2.Values = new LiveCharts.ChartValues<double>();
                        foreach (var item in _ReportDatas)
                        {
                            lineS1.Values.Add(item.Wsr);
                            lineS2.Values.Add(item.Wsr);
                        }
                        break;
                }

                // Axis label formats follow the same split as in SetDataSource: plain numbers for
                // counts, a "%" suffix for the three rates.
                switch (aReportColumn)
                {
                    case Common.Enum.EConvReportColumn.Conversation:
                    case Common.Enum.EConvReportColumn.SumConversation:
                    case Common.Enum.EConvReportColumn.Customer:
                    case Common.Enum.EConvReportColumn.SumCustomer:
                    case Common.Enum.EConvReportColumn.Message:
                    case Common.Enum.EConvReportColumn.SumMessage:
                    case Common.Enum.EConvReportColumn.Conv:
                        AxisYL.LabelFormatter = null;
                        AxisYR.LabelFormatter = null;
                        break;
                    case Common.Enum.EConvReportColumn.Itr:
                    case Common.Enum.EConvReportColumn.Car:
                    case Common.Enum.EConvReportColumn.Wsr:
                        AxisYL.LabelFormatter = CtrFormatter;
                        AxisYR.LabelFormatter = CtrFormatter;

                        lineS2.Visibility = Visibility.Collapsed;
                        break;
                }
            }
            catch (Exception ex)
            {
                Logger.Error("SetReportLineSeries", ex);
            }
        }

        #endregion

        #region 共用方法

        /// <summary>
        /// 设置显示X轴间隔
        /// </summary>
        private void SetShowDetail(DateTime aStartDate, DateTime aEndDate)
        {
            try
            {
                // The span counts both end dates, so a start and end on the same day give 1.
                int _DateSpen = (aEndDate.Date - aStartDate.Date).Days + 1;
                // The step is the ceiling of span / _LabelStep, which keeps the label count at
                // about _LabelStep or fewer. For example, 7 days gives 0 with a remainder, so the
                // step is 1; 30 days gives a step of 2; 31 days gives a step of 3.
                int _Step = _DateSpen / _LabelStep;
                //显示明细
                if (_DateSpen % _LabelStep != 0)
                {
                    _Step = _Step + 1;
                }
                InvokeHelper.Invoke(() =>
                {
                    AxisX.Separator.Step = _Step;
                });
            }
            catch (Exception ex)
            {
                Logger.Error("SetDataDisplayFormartForChart", ex);

                InvokeHelper.Invoke(() =>
                {
                    // If anything above throws, it falls back to showing every fifteenth label.
                    AxisX.Separator.Step = _LabelStep;
                });
            }
        }

        /// <summary>
        /// double转换成2位小数点
        /// </summary>
        /// <returns></returns>
        public double ConvretDouble(double aValue)
        {
            // Rounds by formatting to two fixed decimals and parsing back, for example 12.3456 to
            // "12.35" to 12.35.
            return aValue.ToString("f2").ToDouble();
        }

        /// <summary>
        /// 计算率转换成2位小数点
        /// </summary>
        /// <returns></returns>
        public double ConvretCtr(double aCtr)
        {
            // Turns a fraction into a percentage before rounding, for example 0.0312 to 3.12.
            return (aCtr * 100).ToString("f2").ToDouble();
        }

        public string CtrFormatter(double aValue)
        {
            // Only appends a "%" sign; the rates passed in are already multiplied by 100, so 2.5
            // shows as "2.5%".
            return aValue + "%";
        }

        /// <summary>
        /// 显示Loading
        /// </summary>
        private void ShowLoading(bool aValue)
        {
            InvokeHelper.Invoke(() =>
            {
                // True shows the loading image and false collapses it, through InvokeHelper like
                // the other control updates.
                Image_Loading.Visibility = aValue ? System.Windows.Visibility.Visible : System.Windows.Visibility.Collapsed;
            });
        }

        #endregion
    }
}
