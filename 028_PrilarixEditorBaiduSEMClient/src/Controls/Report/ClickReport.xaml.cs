/*
 * Builds a chart of daily clicks, impressions and their ratio for a set of account ids.
 * SetDataSource runs on a thread-pool worker: it reads the stored report date range and device,
 * queries each account with the same filter, and sums the rows by day. It then passes the ordered
 * totals to LoadDataSource, which refills the three series and the X-axis labels on the UI thread.
 * ClearDataSource empties the chart and sets a tooltip, and SetLoading shows or hides a loading
 * image while the work runs.
 */
using Prilarix.Common;
using Prilarix.Data.V3;
using Prilarix.Data.V3.SEM;
using Prilarix.Editor.BaiduSEM.Bll;
using static QuaveNor.Ellanix.V4.Report;
using LiveCharts;
using LiveCharts.Wpf;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Threading;

namespace Prilarix.Editor.BaiduSEM.Client.Controls.Report
{
    public partial class ClickReport : UserControl
    {
        /// <summary>
        /// Columns requested from every account query, filled once by the static constructor and
        /// shared by all instances.
        /// </summary>
        private static SqlColumn[] reportColumns;

        /// <summary>
        /// The three series are added to the chart once in InitChart; later loads only clear and
        /// refill their Values collections, so the chart keeps the same series objects.
        /// </summary>
        private ColumnSeries clickSeries = new ColumnSeries();

        private ColumnSeries impressionSeries = new ColumnSeries();

        private LineSeries ctrSeries = new LineSeries();

        private SolidColorBrush clickBrush;

        private SolidColorBrush impressionBrush;

        private SolidColorBrush ctrBrush;

        public ClickReport()
        {
            this.InitializeComponent();
            // The brushes are created before InitChart because InitChart copies them into the
            // series Fill and Stroke.
            this.clickBrush = new SolidColorBrush(Color.FromRgb(142, 207, 245));
            this.impressionBrush = new SolidColorBrush(Color.FromRgb(132, 226, 181));
            this.ctrBrush = new SolidColorBrush(Color.FromRgb(byte.MaxValue, 199, 112));
            this.InitChart();
        }

        /// <summary>
        /// Any exception here is logged and swallowed, so the control still constructs but may show
        /// an incomplete chart.
        /// </summary>
        private void InitChart()
        {
            try
            {
                this.clickSeries = new ColumnSeries
                {
                    Title = "12b4@@xÿÍµfÀËÀØº",
                    Values = new ChartValues<long>(),
                    ScalesYAt = 0,
                    Fill = this.clickBrush
                };
                this.impressionSeries.Title = "bÄÀÁfÀËÀØº";
                this.impressionSeries.Values = new ChartValues<long>();
                this.impressionSeries.ScalesYAt = 0;
                this.impressionSeries.Fill = this.impressionBrush;
                this.ctrSeries.Title = "flÇ";
                this.ctrSeries.Values = new ChartValues<double>();
                // Index 1 puts the ratio on a second Y axis, so values between 0 and 1 are not
                // flattened against click and impression counts on axis 0.
                this.ctrSeries.ScalesYAt = 1;
                this.ctrSeries.Stroke = this.ctrBrush;
                // Labels on AxisYR get the suffix from YFormatter.
                this.AxisYR.LabelFormatter = new Func<double, string>(this.YFormatter);
                this.MyCartesianChart.Series.Add(this.clickSeries);
                this.MyCartesianChart.Series.Add(this.impressionSeries);
                this.MyCartesianChart.Series.Add(this.ctrSeries);
                this.MyCartesianChart.LegendLocation = LegendLocation.Bottom;
                this.MyCartesianChart.AnimationsSpeed = new TimeSpan(0, 0, 0, 0, AppConfig.ReportAnimationsSpeed);
                this.MyCartesianChart.ZoomingSpeed = AppConfig.ReportZoomingSpeed;
                // Starts the chart in the empty state with its placeholder tooltip.
                this.ClearDataSource();
            }
            catch (Exception ex)
            {
                AppLog.Log.Error(ex);
            }
        }

        /// <summary>
        /// Null or empty input falls through to ClearDataSource instead of leaving old values on
        /// screen.
        /// </summary>
        public void LoadDataSource(List<ClickReportModel> aData)
        {
            try
            {
                if (aData == null || aData.Count == 0)
                {
                    this.ClearDataSource();
                }
                else
                {
                    // Marshals to the UI thread because SetDataSource calls this from a worker
                    // thread.
                    InvokeHelper.Invoke(new Action(delegate()
                    {
                        List<string> list = new List<string>();
                        // Clearing first makes each load replace the previous data instead of
                        // appending to it.
                        this.clickSeries.Values.Clear();
                        this.impressionSeries.Values.Clear();
                        this.ctrSeries.Values.Clear();
                        foreach (ClickReportModel clickReportModel in aData)
                        {
                            this.clickSeries.Values.Add(clickReportModel.Click);
                            this.impressionSeries.Values.Add(clickReportModel.Impression);
                            this.ctrSeries.Values.Add(clickReportModel.Ctr);
                            List<string> list2 = list;
                            DateTime reportDate = clickReportModel.ReportDate;
                            // One label is added per model, in the same order as the values, so
                            // label i names column i; for example, 5 March becomes "03-05".
                            list2.Add(reportDate.ToString("MM-dd"));
                        }
                        // Removes the placeholder tooltip that ClearDataSource sets.
                        this.MyCartesianChart.ToolTip = null;
                        this.AxisX.Labels = list;
                    }), null, true, DispatcherPriority.Normal);
                }
            }
            catch (Exception ex)
            {
                AppLog.Log.Error(ex);
            }
        }

        /// <summary>
        /// Null or empty input does nothing: the chart is neither cleared nor shown as loading.
        /// </summary>
        public void SetDataSource(List<long> aList)
        {
            try
            {
                if (aList != null && aList.Count != 0)
                {
                    this.SetLoading(true);
                    ThreadPoolHelper.Work(new Action(delegate()
                    {
                        MReportConfig reportSetEvent = AppConfig.Method.GetReportSetEvent();
                        // With no stored settings, the range runs from seven days ago to
                        // yesterday, which is seven calendar days, and uses device 0.
                        if (reportSetEvent == null)
                        {
                            reportSetEvent = new MReportConfig();
                            reportSetEvent.startDate = DateTime.Now.AddDays(-7.0);
                            reportSetEvent.endDate = DateTime.Now.AddDays(-1.0);
                            reportSetEvent.device = 0;
                        }
                        // Keyed by the integer day, so rows from different accounts for the same
                        // day merge into one model.
                        Dictionary<int, ClickReportModel> dictionary = new Dictionary<int, ClickReportModel>();
                        WhereBuilder whereBuilder = new WhereBuilder();
                        whereBuilder.And(Sem.AccountReport.Day >= DateTimeHelper.GetDay(reportSetEvent.startDate));
                        whereBuilder.And(Sem.AccountReport.Day <= DateTimeHelper.GetDay(reportSetEvent.endDate));
                        whereBuilder.And(Sem.AccountReport.Device == reportSetEvent.device);
                        foreach (long userId in aList)
                        {
                            DataReader accountReport = BReport.GetAccountReport(userId, whereBuilder, ClickReport.reportColumns);
                            if (accountReport != null)
                            {
                                foreach (DataReaderItem dataReaderItem in accountReport.Read())
                                {
                                    int num = MyConvert.ToInt((string)dataReaderItem[Sem.AccountReport.Day], 0);
                                    // The first row for a day creates its model and converts the
                                    // key back to a date for sorting and labelling.
                                    if (!dictionary.ContainsKey(num))
                                    {
                                        dictionary[num] = new ClickReportModel();
                                        dictionary[num].ReportDate = DateTimeHelper.GetDateTimeByDay(num);
                                    }
                                    ClickReportModel clickReportModel = dictionary[num];
                                    // Totals add across accounts; for example, 10 clicks from each
                                    // of two accounts on one day give 20. Values that fail to
                                    // convert count as 0.
                                    clickReportModel.Click += MyConvert.ToLong((string)dataReaderItem[Sem.AccountReport.Click], 0L);
                                    ClickReportModel clickReportModel2 = dictionary[num];
                                    clickReportModel2.Impression += MyConvert.ToLong((string)dataReaderItem[Sem.AccountReport.Display], 0L);
                                }
                            }
                        }
                        // The ratio is worked out only after every account has been summed, so it
                        // is not an average of per-account ratios.
                        foreach (ClickReportModel clickReportModel3 in dictionary.Values)
                        {
                            // A day with 30 clicks and 1200 impressions gives 0.025; zero
                            // impressions give 0 instead of dividing by zero.
                            clickReportModel3.Ctr = clickReportModel3.Impression == 0 ? 0.0 : clickReportModel3.Click * 1.0 / clickReportModel3.Impression;
                        }
                        // Sorting is needed because the dictionary's order is not date order, and
                        // the X-axis labels follow list order.
                        this.LoadDataSource(dictionary.Values.OrderBy(m => m.ReportDate).ToList<ClickReportModel>());
                        this.SetLoading(false);
                    }), "");
                }
            }
            catch (Exception ex)
            {
                AppLog.Log.Error("undoś", ex);
            }
        }

        /// <summary>
        /// Converts the value with the default ToString, then appends a fixed suffix.
        /// </summary>
        public string YFormatter(double aValue)
        {
            return aValue.ToString() + "ç";
        }

        public void ClearDataSource()
        {
            try
            {
                InvokeHelper.Invoke(new Action(delegate()
                {
                    this.clickSeries.Values.Clear();
                    this.impressionSeries.Values.Clear();
                    this.ctrSeries.Values.Clear();
                    // Labels stay null until the first LoadDataSource assigns a list.
                    if (this.AxisX.Labels != null)
                    {
                        this.AxisX.Labels.Clear();
                    }
                    this.MyCartesianChart.ToolTip = "R?";
                }), null, true, DispatcherPriority.Normal);
            }
            catch (Exception ex)
            {
                AppLog.Log.Error(ex);
            }
        }

        /// <summary>
        /// Runs through the UI dispatcher so it can be called from the worker thread.
        /// </summary>
        private void SetLoading(bool aVisible)
        {
            InvokeHelper.Invoke(new Action(delegate()
            {
                this.Image_Loading.Visibility = (aVisible ? Visibility.Visible : Visibility.Collapsed);
            }), null, true, DispatcherPriority.Normal);
        }

        /// <summary>
        /// Requests only the day, click and display columns that SetDataSource reads from each row.
        /// </summary>
        static ClickReport()
        {
            ClickReport.reportColumns = new SqlColumn[]
            {
                Sem.AccountReport.Day,
                Sem.AccountReport.Click,
                Sem.AccountReport.Display
            };
        }
    }
}
