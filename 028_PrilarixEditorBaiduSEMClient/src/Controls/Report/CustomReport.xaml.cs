/*
 * Shows a per-day trend chart for a set of accounts. SetDataSource queries two daily reports for
 * each account ID and merges their rows by day into m_CustomRpts. It then derives cost-per-result
 * and rate figures and fills two line series, one on each Y axis, on the UI side through
 * InvokeHelper. A combo box, filled on Loaded from the fields of EConvReportColumn, chooses which
 * figure the series show. Changing the selection rebuilds the series from the cached m_CustomRpts
 * without querying again, so it shows the figures of the last SetDataSource run.
 */
using Prilarix.Common;
using Prilarix.Common.Extensions;
using Prilarix.Control;
using Prilarix.Data.V3;
using Prilarix.Data.V3.SEM;
using Prilarix.Editor.BaiduSEM.Bll;
using Prilarix.Editor.BaiduSEM.Client.Common;
using static QuaveNor.Ellanix.V4.Report;
using LiveCharts;
using LiveCharts.Wpf;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using QuaveNor;

namespace Prilarix.Editor.BaiduSEM.Client.Controls.Report
{
    public partial class CustomReport : System.Windows.Controls.UserControl
    {

        /// <summary>
        /// 账户分时段报表
        /// </summary>
        private static SqlColumn[] m_AccountReportColumn = new SqlColumn[]
        {
            Data.V3.Sem.AccountReport.Day,
            Data.V3.Sem.AccountReport.Click,
            Data.V3.Sem.AccountReport.Cost
        };


        /// <summary>
        /// 账户转化分时段报表
        /// </summary>
        private static SqlColumn[] m_AccountReportConvertColumn = new SqlColumn[]
        {
            Data.V3.Sem.AccountReportConvert.Day,
            Data.V3.Sem.AccountReportConvert.Conv,
            Data.V3.Sem.AccountReportConvert.Dialogue,
            Data.V3.Sem.AccountReportConvert.TotalDialogue,
            Data.V3.Sem.AccountReportConvert.Guest,
            Data.V3.Sem.AccountReportConvert.TotalGuest,
            Data.V3.Sem.AccountReportConvert.Fleave,
            Data.V3.Sem.AccountReportConvert.TotalLeave
        };

        /// <summary>
        /// Merged per-day rows from the last SetDataSource run, sorted by ReportDate. The selection
        /// handler reads this cache to redraw, so its order must stay the order of the X axis
        /// labels.
        /// </summary>
        private List<MCustomRpt> m_CustomRpts = new List<MCustomRpt>();

        /// <summary>
        /// Combo box items built by reflection over EConvReportColumn on the first Loaded event.
        /// Being static, the list is built once per process rather than once per control.
        /// </summary>
        private static List<JwComboBoxItem> m_BinderData = null;

        /// <summary>
        /// First series, scaled on Y axis 0. It holds the chosen count, or the chosen rate for rate
        /// columns.
        /// </summary>
        LineSeries m_LineSeries = new LineSeries();

        /// <summary>
        /// Second series, scaled on Y axis 1. It holds the cost per result that goes with the
        /// chosen count, or a copy of the rate, in which case it is collapsed.
        /// </summary>
        LineSeries m_ColumnChartSeries = new LineSeries();

        /// <summary>
        /// Divisor for the X axis label step; SetAxisXStep turns the day count into a step that
        /// shows roughly this many labels at most.
        /// </summary>
        private int m_AxisXStep = 15;

        /// <summary>
        /// InitializeComponent must run first, because InitializeControl uses the named XAML
        /// elements (combo box, chart, axes) that it creates.
        /// </summary>
        public CustomReport()
        {
            InitializeComponent();
            InitializeControl();
        }

        /// <summary>
        /// 初始化操作
        /// </summary>
        private void InitializeControl()
        {
            // The combo box items are assigned only when the control is loaded, not here.
            this.Loaded += CustomReport_Loaded;
            ComboBox_ReportColumn.DisplayMemberPath = "Value";
            ComboBox_ReportColumn.SelectedValuePath = "Key";
            // The SelectionChanged handler is attached only after this line, so setting the index
            // here does not trigger a redraw.
            ComboBox_ReportColumn.SelectedIndex = 0;
            ComboBox_ReportColumn.SelectionChanged += ComboBox_ReportColumn_SelectionChanged;
            // The first series starts as a long collection titled for conversions. SetDataSource
            // and the selection handler replace its Values collection with a long or double
            // collection, depending on the chosen column.
            m_LineSeries = new LineSeries
            {
                Title = EConvReportColumn.Conv.GetAttachBinderData(),
                Values = new ChartValues<long> { },
                Stroke = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromRgb(255, 162, 159)),
                Fill = System.Windows.Media.Brushes.Transparent,
                ScalesYAt = 0
            };
            // The second series starts as a double collection titled for conversion cost. Cost and
            // rate values are always doubles.
            m_ColumnChartSeries = new LineSeries
            {
                Title = EConvReportColumn.ConvCost.GetAttachBinderData(),
                Values = new ChartValues<double> { },
                Stroke = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromRgb(142, 207, 245)),
                Fill = System.Windows.Media.Brushes.Transparent,
                ScalesYAt = 1
            };
            MyCustomChart.LegendLocation = LegendLocation.Bottom;
            MyCustomChart.Series.Add(m_LineSeries);
            MyCustomChart.Series.Add(m_ColumnChartSeries);
            // The five-argument TimeSpan constructor takes days, hours, minutes, seconds and
            // milliseconds, so the configured speed is read as milliseconds.
            MyCustomChart.AnimationsSpeed = new TimeSpan(0, 0, 0, 0, AppConfig.ReportAnimationsSpeed);
            MyCustomChart.ZoomingSpeed = AppConfig.ReportZoomingSpeed;
            // Starting from the cleared state leaves both series empty and sets the no-data
            // tooltip before any data has been loaded.
            ClearDataSource();
        }

        /// <summary>
        /// 设置数据源
        /// </summary>
        /// <param name="aAccIDs"></param>
        public void SetDataSource(List<long> aAccIDs)
        {
            // Loads the daily figures for the given accounts inside ThreadPoolHelper.Work, then
            // redraws the chart inside InvokeHelper.Invoke for the currently selected column.
            try
            {
                // A null or empty ID list returns at once and leaves the chart as it is, so the
                // figures from the last load stay visible.
                if (aAccIDs == null || aAccIDs.Count == 0) return;
                SetControlReport(false);
                ThreadPoolHelper.Work(() =>
                {
                    // Without a stored report setting, the range defaults to the seven days ending
                    // yesterday, with device 0.
                    MReportConfig _Config = AppConfig.Method.GetReportSetEvent();
                    if (_Config == null)
                    {
                        _Config = new MReportConfig();
                        _Config.startDate = System.DateTime.Now.AddDays(-7);
                        _Config.endDate = System.DateTime.Now.AddDays(-1);
                        _Config.device = 0;
                    }
                    // Keyed by the int day value from the report rows, so rows of every account
                    // and of both reports for the same day add into one MCustomRpt.
                    Dictionary<int, MCustomRpt> mydits = new Dictionary<int, MCustomRpt>();
                    // Two filters are needed because the date and device columns belong to
                    // different report tables. Both use the same range and device, and each is
                    // built once and reused for every account.
                    WhereBuilder whereBuilder = new WhereBuilder();
                    whereBuilder.And(Sem.AccountReport.Day >= Tools.GetDay(_Config.startDate));
                    whereBuilder.And(Sem.AccountReport.Day <= Tools.GetDay(_Config.endDate));
                    whereBuilder.And(Sem.AccountReport.Device == _Config.device);
                    WhereBuilder cSrs = new WhereBuilder();
                    cSrs.And(Sem.AccountReportConvert.Day >= Tools.GetDay(_Config.startDate));
                    cSrs.And(Sem.AccountReportConvert.Day <= Tools.GetDay(_Config.endDate));
                    cSrs.And(Sem.AccountReportConvert.Device == _Config.device);
                    foreach (long aAccID in aAccIDs)
                    {
                        // A null reader means no click and cost rows for this account, and the
                        // loop goes on to its conversion report.
                        DataReader reader = BReport.GetAccountReport(aAccID, whereBuilder, m_AccountReportColumn);
                        if (reader != null)
                        {
                            foreach (DataReaderItem item in reader.Read())
                            {
                                // Cells are cast to string and parsed with a default of 0, so a
                                // day value that cannot be parsed is counted under key 0.
                                int Day = MyConvert.ToInt((string)item[Sem.AccountReport.Day], 0);
                                if (!mydits.ContainsKey(Day))
                                {
                                    // A day can appear first in either report, so both loops
                                    // create the entry on demand; a day found in only one report
                                    // keeps zeros for the other report's fields.
                                    mydits[Day] = new MCustomRpt();
                                    mydits[Day].ReportDate = Tools.GetDateTimeByDay(Day);
                                };
                                // Click and cost are added up across accounts, not overwritten.
                                mydits[Day].Click += MyConvert.ToLong((string)item[Sem.AccountReport.Click], 0L);
                                mydits[Day].Cost += MyConvert.ToDouble((string)item[Sem.AccountReport.Cost], 0);
                            }
                        }
                        DataReader reader_1 = BReport.GetAccountConvReport(aAccID, cSrs, m_AccountReportConvertColumn);
                        if (reader_1 != null)
                        {
                            foreach (DataReaderItem item in reader_1.Read())
                            {
                                int Day = MyConvert.ToInt((string)item[Sem.AccountReportConvert.Day], 0);
                                if (!mydits.ContainsKey(Day))
                                {
                                    mydits[Day] = new MCustomRpt();
                                    mydits[Day].ReportDate = Tools.GetDateTimeByDay(Day);
                                };
                                // Every conversion-report figure is added up across accounts the
                                // same way as clicks and cost.
                                mydits[Day].Conv += MyConvert.ToLong((string)item[Sem.AccountReportConvert.Conv], 0L);
                                mydits[Day].Conversation += MyConvert.ToLong((string)item[Sem.AccountReportConvert.Dialogue], 0L);
                                mydits[Day].SumConversation += MyConvert.ToLong((string)item[Sem.AccountReportConvert.TotalDialogue], 0L);
                                mydits[Day].Customer += MyConvert.ToLong((string)item[Sem.AccountReportConvert.Guest], 0L);
                                mydits[Day].SumCustomer += MyConvert.ToLong((string)item[Sem.AccountReportConvert.TotalGuest], 0L);
                                mydits[Day].Message += MyConvert.ToLong((string)item[Sem.AccountReportConvert.Fleave], 0L);
                                mydits[Day].SumMessage += MyConvert.ToLong((string)item[Sem.AccountReportConvert.TotalLeave], 0L);
                            }

                        }
                    }
                    // Derived figures are computed only after all accounts are added up, so each
                    // ratio uses the day's totals and not an average of per-account ratios.
                    foreach (MCustomRpt mc in mydits.Values)
                    {
                        // A zero denominator gives 0 instead of a division result. Example: cost
                        // 123.456 over 4 conversions is 30.864, which rounds to 30.86.
                        mc.ConvCost = mc.Conv == 0 ? 0 : Math.Round(mc.Cost / mc.Conv,2);
                        mc.ConversationCost = mc.Conversation == 0 ? 0 : Math.Round(mc.Cost / mc.Conversation,2);
                        mc.SumConversationCost = mc.SumConversation == 0 ? 0 : Math.Round(mc.Cost / mc.SumConversation,2);
                        mc.CustomerCost = mc.Customer == 0 ? 0 : Math.Round(mc.Cost / mc.Customer, 2);
                        mc.SumCustomerCost = mc.SumCustomer == 0 ? 0 : Math.Round(mc.Cost / mc.SumCustomer, 2);
                        mc.MessageCost = mc.Message == 0 ? 0 : Math.Round(mc.Cost / mc.Message, 2);
                        mc.SumMessageCost = mc.SumMessage == 0 ? 0 : Math.Round(mc.Cost / mc.SumMessage, 2);
                        // The cast to double avoids long division, and the factor 100 makes a
                        // percentage rounded to four decimals. Example: 3 conversations over 40
                        // clicks gives 7.5.
                        mc.Itr = mc.Click == 0 ? 0 : Math.Round((double)mc.Conversation * 100 / mc.Click, 4);
                        mc.Car = mc.Conversation == 0 ? 0 : Math.Round((double)mc.Customer * 100 / mc.Conversation, 4);
                        mc.Wsr = mc.Click == 0 ? 0 : Math.Round((double)mc.Customer * 100 / mc.Click, 4);
                    }
                    // If no rows came back, m_CustomRpts is emptied, so no earlier figures are
                    // drawn again.
                    this.m_CustomRpts = mydits.Values.ToList();
                    // Dictionary order is not the day order, so sorting is needed for the values
                    // and labels to run left to right by date.
                    this.m_CustomRpts = this.m_CustomRpts.OrderBy(p => p.ReportDate).ToList();
                    InvokeHelper.Invoke(() =>
                    {
                        try
                        {
                            if (this.m_CustomRpts != null) {
                                // Falls back to Conv when nothing is selected, matching the
                                // initial series titles.
                                EConvReportColumn aValue = EConvReportColumn.Conv;
                                if (ComboBox_ReportColumn.SelectedItem != null)
                                {
                                    aValue = (EConvReportColumn)(ComboBox_ReportColumn.SelectedItem as JwComboBoxItem).Tag;
                                }
                                // Count columns need a long collection and rate columns a double
                                // collection, so the first series gets a fresh collection of the
                                // matching element type before values are added.
                                switch (aValue)
                                {
                                    case EConvReportColumn.Conversation:
                                    case EConvReportColumn.SumConversation:
                                    case EConvReportColumn.Customer:
                                    case EConvReportColumn.SumCustomer:
                                    case EConvReportColumn.Message:
                                    case EConvReportColumn.SumMessage:
                                    case EConvReportColumn.Conv:
                                        m_LineSeries.Values = new ChartValues<long> { };
                                        break;
                                    case EConvReportColumn.Itr:
                                    case EConvReportColumn.Car:
                                    case EConvReportColumn.Wsr:
                                        m_LineSeries.Values = new ChartValues<double> { };
                                        break;
                                }
                                m_LineSeries.Values.Clear();
                                m_ColumnChartSeries.Values.Clear();
                                // Values are added in the same order as m_CustomRpts, so index i
                                // of each series matches label i built below.
                                foreach (MCustomRpt mcus in this.m_CustomRpts)
                                {
                                    switch (aValue)
                                    {
                                        case EConvReportColumn.Conv:
                                            m_LineSeries.Values.Add(mcus.Conv);
                                            // Costs and rates pass through ConvretDouble here, so
                                            // the chart shows them with at most two decimals.
                                            m_ColumnChartSeries.Values.Add(ConvretDouble(mcus.ConvCost));
                                            break;
                                        case EConvReportColumn.Customer:
                                            m_LineSeries.Values.Add(mcus.Customer);
                                            m_ColumnChartSeries.Values.Add(ConvretDouble(mcus.CustomerCost));
                                            break;
                                        case EConvReportColumn.SumCustomer:
                                            m_LineSeries.Values.Add(mcus.SumCustomer);
                                            m_ColumnChartSeries.Values.Add(ConvretDouble(mcus.SumCustomerCost));
                                            break;
                                        case EConvReportColumn.Conversation:
                                            m_LineSeries.Values.Add(mcus.Conversation);
                                            m_ColumnChartSeries.Values.Add(ConvretDouble(mcus.ConversationCost));
                                            break;
                                        case EConvReportColumn.SumConversation:
                                            m_LineSeries.Values.Add(mcus.SumConversation);
                                            m_ColumnChartSeries.Values.Add(ConvretDouble(mcus.SumConversationCost));
                                            break;
                                        case EConvReportColumn.Message:
                                            m_LineSeries.Values.Add(mcus.Message);
                                            m_ColumnChartSeries.Values.Add(ConvretDouble(mcus.MessageCost));
                                            break;
                                        case EConvReportColumn.SumMessage:
                                            m_LineSeries.Values.Add(mcus.SumMessage);
                                            m_ColumnChartSeries.Values.Add(ConvretDouble(mcus.SumMessageCost));
                                            break;
                                        case EConvReportColumn.Itr:
                                            // For rate columns both series get the same value; the
                                            // second series is collapsed further down.
                                            m_LineSeries.Values.Add(ConvretDouble(mcus.Itr));
                                            m_ColumnChartSeries.Values.Add(ConvretDouble(mcus.Itr));
                                            break;
                                        case EConvReportColumn.Car:
                                            m_LineSeries.Values.Add(ConvretDouble(mcus.Car));
                                            m_ColumnChartSeries.Values.Add(ConvretDouble(mcus.Car));
                                            break;
                                        case EConvReportColumn.Wsr:
                                            m_LineSeries.Values.Add(ConvretDouble(mcus.Wsr));
                                            m_ColumnChartSeries.Values.Add(ConvretDouble(mcus.Wsr));
                                            break;
                                    }
                                }
                                // Visible is reset first, so a second series that was collapsed
                                // for a previous rate column comes back for count columns.
                                m_ColumnChartSeries.Visibility = Visibility.Visible;
                                switch (aValue)
                                {
                                    case EConvReportColumn.Conversation:
                                    case EConvReportColumn.SumConversation:
                                    case EConvReportColumn.Customer:
                                    case EConvReportColumn.SumCustomer:
                                    case EConvReportColumn.Message:
                                    case EConvReportColumn.SumMessage:
                                    case EConvReportColumn.Conv:
                                        AxisYL.LabelFormatter = null;
                                        AxisYR.LabelFormatter = null;
                                        break;
                                    case EConvReportColumn.Itr:
                                    case EConvReportColumn.Car:
                                    case EConvReportColumn.Wsr:
                                        // Rate columns show a percent sign on both Y axes. Count
                                        // and cost columns clear the formatter back to plain
                                        // numbers.
                                        AxisYL.LabelFormatter = this.CtrFormatter;
                                        AxisYR.LabelFormatter = this.CtrFormatter;
                                        m_ColumnChartSeries.Visibility = Visibility.Collapsed;
                                        break;
                                }
                                List<string> labels = new List<string>();
                                foreach (MCustomRpt mcus in this.m_CustomRpts)
                                {
                                    // One label per day row, in month.day form, for example 03.07.
                                    labels.Add(mcus.ReportDate.ToString("MM.dd"));
                                }
                                AxisX.Labels = labels;
                                // The step is derived from the configured date range, not from the
                                // number of rows returned.
                                SetAxisXStep(_Config.startDate, _Config.endDate);
                                // Removing the "no data" tooltip that ClearDataSource sets marks
                                // the chart as filled, when figures were found.
                                MyCustomChart.ToolTip = this.m_CustomRpts.Count > 0 ? null : "无报表数据...";
                            }
                        }
                        catch (Exception ex)
                        {
                            log.Error("客户趋势报表设置数据源异常！", ex);
                        }
                    });
                    SetControlReport(false);
                }, "");
            }
            catch (Exception ex)
            {
                log.Error("客户趋势报表设置数据源异常！", ex);
            }
        }

        /// <summary>
        /// Redraws both series for the newly selected column from the cached m_CustomRpts, without
        /// a new query.
        /// </summary>
        private void ComboBox_ReportColumn_SelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            try
            {
                EConvReportColumn aValue = EConvReportColumn.Conv;
                if (ComboBox_ReportColumn.SelectedItem != null)
                {
                    // The column is read from the Tag of the first selected item. If there is
                    // none, Conv stays as the default.
                    List<JwComboBoxItem> mydata = ComboBox_ReportColumn.GetSelectedDatas();
                    if (mydata != null && mydata.Count > 0)
                    {
                        aValue = (EConvReportColumn)mydata[0].Tag;
                    }
                }
                SetChartSeriesDataSource(AxisYL, AxisYR, m_LineSeries, m_ColumnChartSeries, aValue);
            }
            catch (Exception ex)
            {
                log.Error("变换查看列操作异常！", ex);
            }
        }

        /// <summary>
        /// 报表加载
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CustomReport_Loaded(object sender, RoutedEventArgs e)
        {
            try
            {
                // The list is static, so it is built once and shared by every instance of this
                // control. Every instance assigns it as ItemsSource.
                if (m_BinderData == null)
                {
                    System.Reflection.FieldInfo[] fields = typeof(EConvReportColumn).GetFields();
                    if (fields != null && fields.Length > 0)
                    {
                        m_BinderData = new List<JwComboBoxItem>();
                        for (int i = 1; i < fields.Length; i++)//0固定 是一个枚举的 val 字段
                        {
                            // The enum members are static fields, so GetValue(null) returns the
                            // enum value itself.
                            EConvReportColumn cLB = (EConvReportColumn)fields[i].GetValue(null);
                            if (!cLB.ToString().ToLower().EndsWith("cost"))
                            {
                                // Key holds the member name, Value the display text shown through
                                // DisplayMemberPath, and Tag the enum value that both
                                // SetDataSource and the selection handler cast back.
                                m_BinderData.Add(new JwComboBoxItem { Key = cLB.ToString(), Value = cLB.GetAttachBinderData(), Tag = cLB });
                            }
                        }
                    }
                }
                ComboBox_ReportColumn.ItemsSource = m_BinderData;
            }
            catch (Exception ex)
            {
                log.Error("", ex);
            }
        }

        /// <summary>
        /// 清空数据源
        /// </summary>
        public void ClearDataSource()
        {
            try
            {
                InvokeHelper.Invoke(() =>
                {
                    try
                    {
                        m_LineSeries.Values.Clear();
                        m_ColumnChartSeries.Values.Clear();
                        // Labels are assigned only by SetDataSource, so they can still be null
                        // when this runs during initialization.
                        if (AxisX.Labels != null)
                        {
                            AxisX.Labels.Clear();
                        }
                        MyCustomChart.ToolTip = "无报表数据...";
                    }
                    catch (Exception ex)
                    {
                        log.Error("清空数据操作异常", ex);
                    }
                });
            }
            catch (Exception ex)
            {
                log.Error(ex);
            }
        }

        /// <summary>
        /// 设置图表数据源
        /// </summary>
        private void SetChartSeriesDataSource(LiveCharts.Wpf.Axis aL, LiveCharts.Wpf.Axis aR, LineSeries aLine, LineSeries bColumn, EConvReportColumn aReportColumn)
        {
            try
            {
                aLine.Title = aReportColumn.GetAttachBinderData();
                // Both collections are dropped and created again in each case below, so no values
                // from the previous column remain.
                aLine.Values = null;
                bColumn.Values = null;
                bColumn.Visibility = Visibility.Visible;
                switch (aReportColumn)
                {
                    case EConvReportColumn.Conv:
                        // Each count column pairs with its own cost field and cost title on the
                        // second series.
                        bColumn.Title = EConvReportColumn.ConvCost.GetAttachBinderData();
                        aLine.Values = new ChartValues<long> { };
                        bColumn.Values = new ChartValues<double> { };
                        foreach (MCustomRpt mcus in this.m_CustomRpts)
                        {
                            aLine.Values.Add(mcus.Conv);
                            // Values here are copied as stored in m_CustomRpts, unlike
                            // SetDataSource, which passes them through ConvretDouble.
                            bColumn.Values.Add(mcus.ConvCost);
                        }
                        break;
                    case EConvReportColumn.Conversation:
                        bColumn.Title = EConvReportColumn.ConversationCost.GetAttachBinderData();
                        aLine.Values = new ChartValues<long> { };
                        bColumn.Values = new ChartValues<double> { };
                        foreach (MCustomRpt mcus in this.m_CustomRpts)
                        {
                            aLine.Values.Add(mcus.Conversation);
                            bColumn.Values.Add(mcus.ConversationCost);
                        }
                        break;
                    case EConvReportColumn.SumConversation:
                        bColumn.Title = EConvReportColumn.SumConversationCost.GetAttachBinderData();
                        aLine.Values = new ChartValues<long> { };
                        bColumn.Values = new ChartValues<double> { };
                        foreach (MCustomRpt mcus in this.m_CustomRpts)
                        {
                            aLine.Values.Add(mcus.SumConversation);
                            bColumn.Values.Add(mcus.SumConversationCost);
                        }
                        break;
                    case EConvReportColumn.Customer:
                        bColumn.Title = EConvReportColumn.CustomerCost.GetAttachBinderData();
                        aLine.Values = new ChartValues<long> { };
                        bColumn.Values = new ChartValues<double> { };
                        foreach (MCustomRpt mcus in this.m_CustomRpts)
                        {
                            aLine.Values.Add(mcus.Customer);
                            bColumn.Values.Add(mcus.CustomerCost);
                        }
                        break;
                    case EConvReportColumn.SumCustomer:
                        bColumn.Title = EConvReportColumn.SumCustomerCost.GetAttachBinderData();
                        aLine.Values = new ChartValues<long> { };
                        bColumn.Values = new ChartValues<double> { };
                        foreach (MCustomRpt mcus in this.m_CustomRpts)
                        {
                            aLine.Values.Add(mcus.SumCustomer);
                            bColumn.Values.Add(mcus.SumCustomerCost);
                        }
                        break;
                    case EConvReportColumn.Message:
                        bColumn.Title = EConvReportColumn.MessageCost.GetAttachBinderData();
                        aLine.Values = new ChartValues<long> { };
                        bColumn.Values = new ChartValues<double> { };
                        foreach (MCustomRpt mcus in this.m_CustomRpts)
                        {
                            aLine.Values.Add(mcus.Message);
                            bColumn.Values.Add(mcus.MessageCost);
                        }
                        break;
                    case EConvReportColumn.SumMessage:
                        bColumn.Title = EConvReportColumn.SumMessageCost.GetAttachBinderData();
                        aLine.Values = new ChartValues<long> { };
                        bColumn.Values = new ChartValues<double> { };
                        foreach (MCustomRpt mcus in this.m_CustomRpts)
                        {
                            aLine.Values.Add(mcus.SumMessage);
                            bColumn.Values.Add(mcus.SumMessageCost);
                        }
                        break;

                    case EConvReportColumn.Itr:
                        // Rate columns have no cost counterpart, so the second series takes the
                        // same title and values as the first and is collapsed below.
                        bColumn.Title = EConvReportColumn.Itr.GetAttachBinderData();
                        aLine.Values = new ChartValues<double> { };
                        bColumn.Values = new ChartValues<double> { };
                        foreach (MCustomRpt mcus in this.m_CustomRpts)
                        {
                            aLine.Values.Add(mcus.Itr);
                            bColumn.Values.Add(mcus.Itr);
                        }
                        break;
                    case EConvReportColumn.Car:
                        bColumn.Title = EConvReportColumn.Car.GetAttachBinderData();
                        aLine.Values = new ChartValues<double> { };
                        bColumn.Values = new ChartValues<double> { };
                        foreach (MCustomRpt mcus in this.m_CustomRpts)
                        {
                            aLine.Values.Add(mcus.Car);
                            bColumn.Values.Add(mcus.Car);
                        }
                        break;
                    case EConvReportColumn.Wsr:
                        bColumn.Title = EConvReportColumn.Wsr.GetAttachBinderData();
                        aLine.Values = new ChartValues<double> { };
                        bColumn.Values = new ChartValues<double> { };
                        foreach (MCustomRpt mcus in this.m_CustomRpts)
                        {
                            aLine.Values.Add(mcus.Wsr);
                            bColumn.Values.Add(mcus.Wsr);
                        }
                        break;
                }
                switch (aReportColumn)
                {
                    case EConvReportColumn.Conversation:
                    case EConvReportColumn.SumConversation:
                    case EConvReportColumn.Customer:
                    case EConvReportColumn.SumCustomer:
                    case EConvReportColumn.Message:
                    case EConvReportColumn.SumMessage:
                    case EConvReportColumn.Conv:
                        aL.LabelFormatter = null;
                        aR.LabelFormatter = null;
                        break;
                    case EConvReportColumn.Itr:
                    case EConvReportColumn.Car:
                    case EConvReportColumn.Wsr:
                        aL.LabelFormatter = this.CtrFormatter;
                        aR.LabelFormatter = this.CtrFormatter;
                        // Collapsing hides the duplicate rate series while leaving its values in
                        // place.
                        bColumn.Visibility = Visibility.Collapsed;
                        break;
                }
            }
            catch (Exception ex)
            {
                log.Error("图表数据设置操作异常！", ex);
            }
        }

        /// <summary>
        /// 设置X轴的步长
        /// </summary>
        /// <param name="StartDate"></param>
        /// <param name="EndDate"></param>
        private void SetAxisXStep(DateTime StartDate,DateTime EndDate) {
            try
            {
                // Both dates are reduced to their date part and the range includes both ends, so
                // seven days back through yesterday counts 7 days.
                int clen = (EndDate.Date - StartDate.Date).Days + 1;
                int step = clen / m_AxisXStep;
                if (clen % m_AxisXStep!=0) {
                    step += 1;
                }
                InvokeHelper.Invoke(() =>
                {
                    AxisX.Separator.Step = step;//设置了X轴的分割 方式
                });
            }
            catch (Exception)
            {
                // If the calculation throws, the step falls back to m_AxisXStep itself.
                InvokeHelper.Invoke(() =>
                {
                    AxisX.Separator.Step = m_AxisXStep;//设置了X轴的分割 方式
                });
            }
        }

        /// <summary>
        /// 数据转换
        /// </summary>
        /// <param name="aValue"></param>
        /// <returns></returns>
        public double ConvretDouble(double aValue)
        {
            return MyConvert.ToDouble(aValue.ToString("0.00"), 0);
        }

        /// <summary>
        /// 数据转换
        /// </summary>
        /// <param name="aCtr"></param>
        /// <returns></returns>
        public double ConvretCtr(double aCtr)
        {
            return MyConvert.ToDouble((aCtr*100).ToString("0.00"), 0);
        }

        /// <summary>
        /// Appends a percent sign to the value's default text. Rates are already multiplied by 100
        /// when computed, so 7.5 is shown as 7.5%.
        /// </summary>
        public string CtrFormatter(double aValue)
        {
            return aValue.ToString() + "%";
        }

        /// <summary>
        /// 设置控件可用
        /// </summary>
        /// <param name="aValue"></param>
        private void SetControlReport(bool aValue)
        {
            InvokeHelper.Invoke(() =>
            {
                Image_Loading.Visibility = aValue ? Visibility.Visible : Visibility.Collapsed;
            });
        }
    }
}
