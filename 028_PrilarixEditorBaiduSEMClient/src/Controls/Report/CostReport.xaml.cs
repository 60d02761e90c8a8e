/*
 * Draws daily cost as one line series in a WPF user control. SetDataSource takes account ids and
 * runs on a thread-pool worker. It queries each account's report for the configured date range and
 * device, and sums cost per day across accounts. It then passes the date-sorted totals to
 * LoadDataSource, which refills the series and X-axis labels on the UI thread. ClearDataSource
 * empties both and shows a "no data" tooltip, and a loading image stays visible while the worker
 * runs.
 */
using Prilarix;
using Prilarix.BllSEM;
using Prilarix.Common;
using Prilarix.Control;
using Prilarix.Data.V3;
using Prilarix.Data.V3.SEM;
using Prilarix.Data.V3.Ellanix;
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
using STimeSpan = System.TimeSpan;

namespace Prilarix.Editor.BaiduSEM.Client.Controls.Report
{
    /// <summary>
    /// CostReport.xaml 的交互逻辑
    /// </summary>
    public partial class CostReport : UserControl
    {
        /// <summary>
        /// Only the day key and the cost are read from each account report; SetDataSource indexes
        /// rows with these same column objects.
        /// </summary>
        SqlColumn[] Columns;

        /// <summary>
        /// 消费列表
        /// </summary>
        LineSeries CostSeries = new LineSeries();

        /// <summary>
        /// 边框颜色
        /// </summary>
        SolidColorBrush SeriesStrokeColor;

        /// <summary>
        /// 填充色
        /// </summary>
        SolidColorBrush SeriesFillColor;

        public CostReport()
        {
            Columns = new SqlColumn[]
            {
                Sem.AccountReport.Day,
                Sem.AccountReport.Cost,
            };

            // Must run before InitMyCartesianChart, because MyCartesianChart and AxisX come from
            // the XAML.
            InitializeComponent();

            SeriesStrokeColor = new SolidColorBrush(System.Windows.Media.Color.FromRgb(255, 162, 159));
            // Same colour as the stroke but with alpha 63 of 255, so the area under the line is
            // translucent.
            SeriesFillColor = new SolidColorBrush(System.Windows.Media.Color.FromArgb(63, 255, 162, 159));

            InitMyCartesianChart();
        }

        /// <summary>
        /// The series created here is the instance the chart holds, and later loads refill its
        /// Values in place; reassigning CostSeries afterwards would leave the chart showing the old
        /// series.
        /// </summary>
        void InitMyCartesianChart()
        {
            try
            {
                //CostSeries Init
                CostSeries = new LineSeries
                {
                    Title = "消费",
                    Values = new ChartValues<double>(),
                };
                CostSeries.Stroke = SeriesStrokeColor;
                CostSeries.Fill = SeriesFillColor;

                //MyCartesianChart Init:
                MyCartesianChart.LegendLocation = LegendLocation.Bottom;
                MyCartesianChart.Series.Add(CostSeries);
                // ReportAnimationsSpeed fills the millisecond argument of the TimeSpan.
                MyCartesianChart.AnimationsSpeed = new STimeSpan(0, 0, 0, 0, AppConfig.ReportAnimationsSpeed);
                MyCartesianChart.ZoomingSpeed = AppConfig.ReportZoomingSpeed;

                ClearDataSource();
            }
            catch (Exception ex) { MyLog.Ins.Error(ex); }
        }

        /// <summary>
        /// 加载数据源
        /// </summary>
        /// <param name="aData">数据源</param>
        public void LoadDataSource(List<CostReportModel> aData)
        {
            try
            {
                // An empty or null list moves the chart to the empty state instead of leaving
                // earlier points visible.
                if (aData == null || aData.Count == 0)
                {
                    ClearDataSource();
                }
                else
                {
                    // SetDataSource calls this from a worker thread, so every chart change is
                    // marshalled to the UI thread.
                    InvokeHelper.Invoke(() =>
                    {
                        //Labels 用于显示X轴标签：
                        List<string> Labels = new List<string>();

                        //Clear:
                        CostSeries.Values.Clear();

                        //Add data :
                        foreach (CostReportModel Item in aData)
                        {
                            CostSeries.Values.Add(Item.Cost);

                            // One label is added per value in the same order, so label i names
                            // point i.
                            Labels.Add(Item.ReportDate.ToString("yyyy年MM月dd日"));
                        }

                        // Removes the "no data" tooltip that ClearDataSource may have set.
                        MyCartesianChart.ToolTip = null;

                        AxisX.Labels = Labels;
                    }, null, true);
                }
            }
            catch (Exception ex) { MyLog.Ins.Error(ex); }
        }

        /// <summary>
        /// 清空数据
        /// </summary>
        public void ClearDataSource()
        {
            try
            {
                InvokeHelper.Invoke(() =>
                {
                    //Clear:
                    CostSeries.Values.Clear();
                    // Labels stays null until the first load assigns a list.
                    if (AxisX.Labels != null) { AxisX.Labels.Clear(); }
                    MyCartesianChart.ToolTip = "暂无数据";
                }, null, true);
            }
            catch (Exception ex) { MyLog.Ins.Error(ex); }
        }

        #region SetDataSource

        /// <summary>
        /// 获取数据 并加载
        /// </summary>
        /// <param name="aDataSource">账户列表</param>
        public void SetDataSource(List<long> aDataSource)
        {
            try
            {
                // With no account ids it returns without clearing, so the current chart stays as
                // it is.
                if (aDataSource == null || aDataSource.Count == 0) { return; }

                //Loading
                SetLoadingVisibility(true);

                ThreadPoolHelper.Work(() =>
                {
                    //配置
                    MReportConfig ReportConfig = AppConfig.Method.GetReportSetEvent();
                    // Fallback range is the last seven days ending yesterday: a run on day D
                    // covers D-7 through D-1, with device 0.
                    if (ReportConfig == null)
                    {
                        ReportConfig = new MReportConfig();
                        ReportConfig.startDate = DateTime.Now.AddDays(-7);
                        ReportConfig.endDate = DateTime.Now.AddDays(-1);
                        ReportConfig.device = 0;
                    }

                    //Data
                    Dictionary<int, CostReportModel> Data = new Dictionary<int, CostReportModel>();

                    //Where
                    WhereBuilder Where = new WhereBuilder();
                    Where.And(Sem.AccountReport.Day >= DateTimeHelper.GetDay(ReportConfig.startDate));
                    Where.And(Sem.AccountReport.Day <= DateTimeHelper.GetDay(ReportConfig.endDate));
                    Where.And(Sem.AccountReport.Device == ReportConfig.device);

                    //各个账户 数据
                    foreach (long Item in aDataSource)
                    {
                        DataReader DataReader = BReport.GetAccountReport(Item, Where, Columns);
                        if (DataReader == null) { continue; }

                        foreach (DataReaderItem MyItem in DataReader.Read())
                        {
                            //日期
                            int MyDay = MyConvert.ToInt((string)MyItem[Sem.AccountReport.Day], 0);

                            // Rows from different accounts share a day key, so one model per day
                            // accumulates every account's cost; for example, 10.5 and 4.5 on the
                            // same day give 15.0.
                            if (!Data.ContainsKey(MyDay))
                            {
                                Data[MyDay] = new CostReportModel();
                            }

                            // Reassigned on every row, but it is always the same value for a given
                            // day key.
                            Data[MyDay].ReportDate = DateTimeHelper.GetDateTimeByDay(MyDay);
                            Data[MyDay].Cost += MyConvert.ToDouble((string)MyItem[Sem.AccountReport.Cost], 0);
                        }
                    }

                    // Dictionary enumeration order is not a date order, so sorting keeps the X
                    // axis chronological before the loading image is hidden.
                    LoadDataSource(Data.Values.OrderBy(x => x.ReportDate).ToList());

                    //Loading
                    SetLoadingVisibility(false);
                }, "");
            }
            catch (Exception ex) { MyLog.Ins.Error("获取数据出错了！", ex); }
        }

        #endregion SetDataSource

        /// <summary>
        /// Called from both the UI thread and the worker thread, so the visibility change goes
        /// through InvokeHelper.
        /// </summary>
        void SetLoadingVisibility(bool aValue)
        {
            InvokeHelper.Invoke(() =>
            {
                Image_Loading.Visibility = aValue ? Visibility.Visible : Visibility.Collapsed;
            }, null, true);
        }
    }

    /// <summary>
    /// One chart point: a day's date and its cost summed over all requested accounts.
    /// </summary>
    public class CostReportModel
    {
        public DateTime ReportDate { get; set; }

        public double Cost { get; set; }
    }
}
