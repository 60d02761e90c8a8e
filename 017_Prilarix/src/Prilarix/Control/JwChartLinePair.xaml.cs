/*
 * Wraps a LiveCharts cartesian chart that has one X axis and a left and a right Y axis. Each
 * setter runs its change through InvokeHelper.InvokeOnCheck with this control, and logs any
 * exception instead of throwing it. Series are added by name as lines or columns. The typed-list
 * overloads convert their values into a ChartValues<ObservableValue> and then pass it to the
 * overload that builds the series. fMaps records every added series by name: this keeps names
 * unique, lets GetSeries find a series, and lets RemoveAxisYL re-point ScalesYAt. GetAxisYIndex
 * turns a left or right choice into the axis's current index in MyChart.AxisY.
 */
using System;
using System.Collections.Generic;

using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Controls.Primitives;
using System.Windows.Media.Animation;
using System.Windows.Documents;
using System.Windows.Interop;
using System.Windows.Markup;
using System.Windows.Threading;
using System.Windows.Shell;
using Microsoft.Win32;

using LiveCharts;
using LiveCharts.Defaults;
using LiveCharts.Wpf;


namespace Prilarix.Control
{
    /// <summary>
    /// JwChartLinePair.xaml 的交互逻辑
    /// </summary>
    public partial class JwChartLinePair : UserControl
    {
        /// <summary>
        /// Maps each series title to the series that was added to MyChart. The add methods refuse a
        /// null, empty or already-present name, so each key stands for exactly one chart series
        /// until ClearSeries empties both.
        /// </summary>
        Dictionary<string, LiveCharts.Wpf.Series> fMaps = new Dictionary<string, LiveCharts.Wpf.Series>();

        /// <summary>
        /// Init must run after InitializeComponent, because MyChart and the axes are created from
        /// the XAML only there.
        /// </summary>
        public JwChartLinePair()
        {
            InitializeComponent();
            Init();
        }

        /// <summary>
        /// Sets the default legend layout: legend at the bottom with 5-unit margins. A failure is
        /// logged, not rethrown, so the constructor still completes.
        /// </summary>
        void Init()
        {
            try
            {
                MyChart.LegendLocation = LiveCharts.LegendLocation.Bottom;
                MyChart.LegendMargin = new Thickness(5);
                MyChart.LegendItemMargin = new Thickness(5);
            }
            catch (Exception ex)
            { Logging.LogRegistry.Control.Error("曲线图初始化错误", ex); }
        }

        /// <summary>
        /// A null or empty title collapses the label, so the title row takes no layout space. Any
        /// other text shows it again.
        /// </summary>
        public void SetTitle(string aTitle)
        {
            try
            {
                InvokeHelper.InvokeOnCheck(this, new Action(() =>
                {
                    MyTitle.Content = aTitle;
                    if (string.IsNullOrEmpty(aTitle) == true) { MyTitle.Visibility = Visibility.Collapsed; }
                    else { MyTitle.Visibility = Visibility.Visible; }
                }));
            }
            catch (Exception ex)
            { Logging.LogRegistry.Control.Error("设置图表标题错误", ex); }
        }

        /// <summary>
        /// Unlike the single-argument overload, this one also replaces the legend's outer margin
        /// that Init set.
        /// </summary>
        public void SetLegendLocation(LiveCharts.LegendLocation aLocation,Thickness aLegendMargin)
        {
            try
            {
                InvokeHelper.InvokeOnCheck(this, new Action(() =>
                {
                    MyChart.LegendLocation = aLocation;
                    MyChart.LegendMargin = aLegendMargin;
                }));
            }
            catch (Exception ex)
            { Logging.LogRegistry.Control.Error("设置图例位置错误", ex); }
        }
        public void SetLegendLocation(LiveCharts.LegendLocation aLocation)
        {
            try
            {
                InvokeHelper.InvokeOnCheck(this, new Action(() =>
                {
                    MyChart.LegendLocation = aLocation;
                }));
            }
            catch (Exception ex)
            { Logging.LogRegistry.Control.Error("设置图例位置错误", ex); }
        }
        /// <summary>
        /// Hides or shows the chart's legend element without changing its location or margins.
        /// </summary>
        public void SetLegendShow(bool aShow)
        {
            try
            {
                InvokeHelper.InvokeOnCheck(this, new Action(() =>
                {
                    if (aShow == true) { MyChart.ChartLegend.Visibility = Visibility.Visible; }
                    else { MyChart.ChartLegend.Visibility = Visibility.Collapsed; }
                }));
            }
            catch (Exception ex)
            { Logging.LogRegistry.Control.Error("设置图例位置错误", ex); }
        }
        /// <summary>
        /// Returns the live chart, so callers can change it directly and bypass the invoke and
        /// logging wrappers used here.
        /// </summary>
        public LiveCharts.Wpf.CartesianChart GetChart()
        {
            return MyChart;
        }
        public void SetAnimationsSpeed(TimeSpan aSpeed)
        {
            try
            {
                InvokeHelper.InvokeOnCheck(this, new Action(() =>
                {
                    MyChart.AnimationsSpeed = aSpeed;
                }));
            }
            catch (Exception ex)
            { Logging.LogRegistry.Control.Error("设置图表动画速度错误", ex); }
        }
        public void SetZoomingSpeed(double aSpeed)
        {
            try
            {
                InvokeHelper.InvokeOnCheck(this, new Action(() =>
                {
                    MyChart.ZoomingSpeed= aSpeed;
                }));
            }
            catch (Exception ex)
            { Logging.LogRegistry.Control.Error("设置图表缩放速度错误", ex); }
        }
        /// <summary>
        /// Each axis has its own DisableAnimations flag, so the chart and all three axes are set
        /// together to keep axis motion consistent with the series.
        /// </summary>
        public void SetAnimationsEnable(bool aEnable)
        {
            try
            {
                InvokeHelper.InvokeOnCheck(this, new Action(() =>
                {
                    if (aEnable == true)
                    {
                        MyChart.DisableAnimations = false;
                        
                        MyAxisX.DisableAnimations = false;
                        MyAxisYL.DisableAnimations = false;
                        MyAxisYR.DisableAnimations = false;
                    }
                    else
                    {
                        MyChart.DisableAnimations =true;

                        MyAxisX.DisableAnimations = true;
                        MyAxisYL.DisableAnimations = true;
                        MyAxisYR.DisableAnimations = true;
                    }
                }));
            }
            catch (Exception ex)
            { Logging.LogRegistry.Control.Error("设置图表动画是否启动错误", ex); }
        }
        /// <summary>
        /// The content is set on the whole chart control, so it shows wherever the chart is
        /// hovered, not per data point.
        /// </summary>
        public void SetToolTip(object aContent)
        {
            try
            {
                InvokeHelper.InvokeOnCheck(this, new Action(() =>
                {
                    MyChart.ToolTip = aContent;
                }));
            }
            catch (Exception ex)
            { Logging.LogRegistry.Control.Error("设置视图提示错误", ex); }
        }


        public void SetAxisX_LabelsRotation(double aLabelsRotation)
        {
            try
            {
                InvokeHelper.InvokeOnCheck(this, new Action(() =>
                {
                    MyAxisX.LabelsRotation= aLabelsRotation;
                }));
            }
            catch (Exception ex)
            { Logging.LogRegistry.Control.Error("设置X轴标签旋转角度错误", ex); }
        }
        /// <summary>
        /// The formatter turns each tick value into its label text, for example v =&gt;
        /// v.ToString("0.0") shows 12.345 as "12.3". The same pattern serves the right axis below.
        /// </summary>
        public void SetAxisLY(string aTitle, Func<double, string> aLabelFormatter)
        {
            try
            {
                InvokeHelper.InvokeOnCheck(this, new Action(() =>
                {
                    MyAxisYL.Title = aTitle;
                    MyAxisYL.LabelFormatter = aLabelFormatter;
                }));
            }
            catch (Exception ex)
            { Logging.LogRegistry.Control.Error("设置Y左轴错误", ex); }
        }
        public void SetAxisRY(string aTitle, Func<double, string> aLabelFormatter)
        {
            try
            {
                InvokeHelper.InvokeOnCheck(this, new Action(() =>
                {
                    MyAxisYR.Title = aTitle;
                    MyAxisYR.LabelFormatter = aLabelFormatter;
                }));
            }
            catch (Exception ex)
            { Logging.LogRegistry.Control.Error("设置Y右轴错误", ex); }
        }
        /// <summary>
        /// The labels are matched to data points by position. Separator.Step makes the axis draw
        /// only every Step-th separator and label. Step is taken from PageCalculator.CountPages
        /// with the label list and aMaxNum, which defaults to 15.
        /// </summary>
        public void SetAxisX_Labels(List<string> aLabels,int aMaxNum=15)
        {
            try
            {
                InvokeHelper.InvokeOnCheck(this, new Action(() =>
                {
                    MyAxisX.Labels = aLabels;
                    MyAxisX.Separator.Step = Paging.PageCalculator.CountPages(aLabels, aMaxNum);
                }));
            }
            catch (Exception ex)
            { Logging.LogRegistry.Control.Error("设置X轴标签错误", ex); }
        }
        public void SetAxisX_Title(string aTitle)
        {
            try
            {
                InvokeHelper.InvokeOnCheck(this, new Action(() =>
                {
                    MyAxisX.Title = aTitle;
                }));
            }
            catch (Exception ex)
            { Logging.LogRegistry.Control.Error("设置X轴标签错误", ex); }
        }
        
        /// <summary>
        /// The two calls are wrapped separately, so the title is still applied if setting the
        /// labels fails.
        /// </summary>
        public void SetAxisX(string aTitle,List<string>  aLabels,int aMaxNum=15)
        {
            SetAxisX_Title(aTitle);
            SetAxisX_Labels(aLabels, aMaxNum);
        }

        /// <summary>
        /// Hides or shows the tick labels only; the axis, its title and separators stay.
        /// </summary>
        public void SetAxisX_LabelsShow(bool aShow)
        {
            try
            {
                InvokeHelper.InvokeOnCheck(this, new Action(() =>
                {
                    MyAxisX.ShowLabels= aShow;
                }));
            }
            catch (Exception ex)
            { Logging.LogRegistry.Control.Error("设置X轴标签颜色错误", ex); }
        }
        public void SetAxisLY_LabelsShow(bool aShow)
        {
            try
            {
                InvokeHelper.InvokeOnCheck(this, new Action(() =>
                {
                    MyAxisYL.ShowLabels = aShow;
                }));
            }
            catch (Exception ex)
            { Logging.LogRegistry.Control.Error("设置Y左轴标签颜色错误", ex); }
        }
        public void SetAxisRY_LabelsShow(bool aShow)
        {
            try
            {
                InvokeHelper.InvokeOnCheck(this, new Action(() =>
                {
                    MyAxisYR.ShowLabels = aShow;
                }));
            }
            catch (Exception ex)
            { Logging.LogRegistry.Control.Error("设置Y右轴标签颜色错误", ex); }
        }
        /// <summary>
        /// LiveCharts treats a NaN MaxValue as automatic scaling. A number fixes the top of the
        /// left axis even when data goes past it.
        /// </summary>
        public void SetAxisLY_MaxValue(double aMaxValue)
        {
            try
            {
                InvokeHelper.InvokeOnCheck(this, new Action(() =>
                {
                    MyAxisYL.MaxValue = aMaxValue;
                }));
            }
            catch (Exception ex)
            { Logging.LogRegistry.Control.Error("设置图表左轴最大值错误", ex); }
        }
        public void SetAxisRY_MaxValue(double aMaxValue)
        {
            try
            {
                InvokeHelper.InvokeOnCheck(this, new Action(() =>
                {
                    MyAxisYR.MaxValue = aMaxValue;
                }));
            }
            catch (Exception ex)
            { Logging.LogRegistry.Control.Error("设置图表右轴最大值错误", ex); }
        }
        /// <summary>
        /// As with the maximum, a fixed minimum clips values below it. The right-axis setters
        /// behave the same way.
        /// </summary>
        public void SetAxisLY_MinValue(double aMinValue)
        {
            try
            {
                InvokeHelper.InvokeOnCheck(this, new Action(() =>
                {
                    MyAxisYL.MinValue = aMinValue;
                }));
            }
            catch (Exception ex)
            { Logging.LogRegistry.Control.Error("设置图表左轴最小值错误", ex); }
        }
        public void SetAxisRY_MinValue(double aMinValue)
        {
            try
            {
                InvokeHelper.InvokeOnCheck(this, new Action(() =>
                {
                    MyAxisYR.MinValue = aMinValue;
                }));
            }
            catch (Exception ex)
            { Logging.LogRegistry.Control.Error("设置图表右轴最小值错误", ex); }
        }


        /// <summary>
        /// 删除Y左轴
        /// </summary>
        public void RemoveAxisYL()
        {
            try
            {
                InvokeHelper.InvokeOnCheck(this, new Action(() =>
                {
                    // Removing the left axis leaves the right axis at index 0, so series that
                    // pointed past it are moved down one place.
                    int aIndex = MyChart.AxisY.IndexOf(MyAxisYL);
                    // The index is read before Remove because IndexOf returns -1 once the axis is
                    // gone. Example: AxisY [YL, YR] gives aIndex 0, and a series at 1 moves to 0.
                    MyChart.AxisY.Remove(MyAxisYL);
                    // When the axis was already removed, aIndex is -1 and nothing is shifted, so a
                    // second call does not move series indices again.
                    if (aIndex >= 0)
                    {
                        foreach (var aItem in fMaps.Values)
                        {
                            if (aItem.ScalesYAt > aIndex) { aItem.ScalesYAt = aItem.ScalesYAt - 1; }
                        }
                    }
                }));
            }
            catch (Exception ex)
            { Logging.LogRegistry.Control.Error("删除图表左轴错误", ex); }
        }
        /// <summary>
        /// 删除Y右轴
        /// </summary>
        public void RemoveAxisYR()
        {
            try
            {
                InvokeHelper.InvokeOnCheck(this, new Action(() =>
                {
                    // No ScalesYAt is changed here. The right axis comes after the left in the
                    // XAML order, so its removal does not move the left axis's index.
                    MyChart.AxisY.Remove(MyAxisYR);
                }));
            }
            catch (Exception ex)
            { Logging.LogRegistry.Control.Error("删除图表右轴错误", ex); }
        }
        /// <summary>
        /// The comparison with the literal 0 selects the left axis; any other value selects the
        /// right. Example: after RemoveAxisYL, AxisY holds only YR, so asking for the right axis
        /// gives 0.
        /// </summary>
        private int GetAxisYIndex(JwChartAxisY aAxisY)
        {
            Axis aAxis = aAxisY == 0 ? MyAxisYL : MyAxisYR;
            int aIndex = MyChart.AxisY.IndexOf(aAxis);
            // When the axis is not in MyChart.AxisY, the enum's numeric value is returned
            // unchanged.
            return aIndex >= 0 ? aIndex : (int)aAxisY;
        }
        public void ClearSeries()
        {
            try
            {
                InvokeHelper.InvokeOnCheck(this, new Action(() =>
                {
                    // Series stays null until the first add creates a SeriesCollection, so it is
                    // checked before clearing.
                    if (MyChart.Series != null)
                    {
                        MyChart.Series.Clear();
                    }
                }));
                // Clearing the map frees every name, so the same titles can be added again after a
                // clear.
                fMaps.Clear();
            }
            catch (Exception ex)
            { Logging.LogRegistry.Control.Error("清除图表中的所有类别错误", ex); }
        }
        /// <summary>
        /// Returns null for a name that was never added or was removed by ClearSeries. The caller
        /// gets the same instance the chart draws, so changes to it show on the chart.
        /// </summary>
        public Series GetSeries(string aName)
        {
            if (fMaps.TryGetValue(aName, out Series aSeries) == true)
            {
                return aSeries;
            }
            return null;
        }
        /// <summary>
        /// Returns false for a null or empty name and for a duplicate name, and then the chart is
        /// not touched. The names are checked before the invoke; the map entry is written inside
        /// it, together with the chart change.
        /// </summary>
        public bool AddSeriesLine(string aName, JwChartAxisY aAxisY, ChartValues<ObservableValue> aValues, bool aDataLabels, Brush aFill = null)
        {
            try
            {
                if (string.IsNullOrEmpty(aName) == true) { return false; }
                if (fMaps.ContainsKey(aName) == true) { return false; }

                InvokeHelper.InvokeOnCheck(this, new Action(() =>
                {
                    LineSeries aSeries = new LineSeries();
                    aSeries.Title = aName;
                    // The caller's collection becomes the series' Values without copying, so later
                    // adds to it or changes to an ObservableValue appear on the chart.
                    aSeries.Values = aValues;
                    // The index is the axis's current place in MyChart.AxisY, so after
                    // RemoveAxisYL the right axis is found at index 0. Only an axis missing from
                    // the list falls back to the XAML order: 0 is the left axis, 1 the right.
                    aSeries.ScalesYAt = GetAxisYIndex(aAxisY);
                    aSeries.DataLabels = aDataLabels;

                    // Every series gets the same 10-point data-label font and text color. Only the
                    // fill is left to the caller, and it keeps the LiveCharts default when aFill
                    // is null.
                    aSeries.FontSize = 10;
                    aSeries.FontWeight = FontWeights.Normal;
                    aSeries.Foreground = (new BrushConverter().ConvertFromString("#334252") as Brush);
                    if (aFill != null) { aSeries.Fill = aFill; }

                    // Creates the collection on the first add, so a chart that starts with no
                    // Series works.
                    if (MyChart.Series == null) { MyChart.Series = new SeriesCollection(); }
                    MyChart.Series.Add(aSeries);

                    fMaps[aName] = aSeries;
                }));
                // True means the name checks passed and InvokeOnCheck returned without throwing.
                return true;
            }
            catch (Exception ex)
            { Logging.LogRegistry.Control.Error("添加折线图表错误", ex); }
            return false;            
        }
        public bool AddSeriesLine(string aName, JwChartAxisY aAxisY, List<int> aValues, bool aDataLabels, Brush aFill = null)
        {
            try
            {
                ChartValues<ObservableValue> aChartValues = new ChartValues<ObservableValue>();
                // A null or empty list still adds a series, with no points, so the name is taken
                // in fMaps.
                if (aValues != null && aValues.Count > 0)
                {
                    foreach (var aItem in aValues)
                    {
                        // Each int widens to the double that ObservableValue stores; the long and
                        // double overloads below do the same.
                        aChartValues.Add(new ObservableValue(aItem));
                    }
                }
                return AddSeriesLine(aName, aAxisY, aChartValues, aDataLabels, aFill);
            }
            catch (Exception ex)
            { Logging.LogRegistry.Control.Error("添加折线图表错误", ex); }
            return false;
        }
        public bool AddSeriesLine(string aName, JwChartAxisY aAxisY, List<long> aValues, bool aDataLabels, Brush aFill = null)
        {
            try
            {
                ChartValues<ObservableValue> aChartValues = new ChartValues<ObservableValue>();
                if (aValues != null && aValues.Count > 0)
                {
                    foreach (var aItem in aValues)
                    {
                        aChartValues.Add(new ObservableValue(aItem));
                    }
                }
                return AddSeriesLine(aName, aAxisY, aChartValues, aDataLabels, aFill);
            }
            catch (Exception ex)
            { Logging.LogRegistry.Control.Error("添加折线图表错误", ex); }
            return false;
        }
        public bool AddSeriesLine(string aName, JwChartAxisY aAxisY, List<double> aValues, bool aDataLabels, Brush aFill = null)
        {
            try
            {
                ChartValues<ObservableValue> aChartValues = new ChartValues<ObservableValue>();
                if (aValues != null && aValues.Count > 0)
                {
                    foreach (var aItem in aValues)
                    {
                        aChartValues.Add(new ObservableValue(aItem));
                    }
                }
                return AddSeriesLine(aName, aAxisY, aChartValues, aDataLabels, aFill);
            }
            catch (Exception ex)
            { Logging.LogRegistry.Control.Error("添加折线图表错误", ex); }
            return false;
        }
        public bool AddSeriesLine(string aName, JwChartAxisY aAxisY, List<object> aValues, bool aDataLabels, Brush aFill = null)
        {
            try
            {
                ChartValues<ObservableValue> aChartValues = new ChartValues<ObservableValue>();
                if (aValues != null && aValues.Count > 0)
                {
                    foreach (var aItem in aValues)
                    {
                        // The dynamic cast picks the ObservableValue constructor at run time from
                        // each item's real type. An item with no implicit conversion to double,
                        // such as a string or null, makes the binder throw. The catch then returns
                        // false, and no series is added.
                        aChartValues.Add(new ObservableValue((dynamic)aItem));
                    }
                }
                return AddSeriesLine(aName, aAxisY, aChartValues, aDataLabels, aFill);
            }
            catch (Exception ex)
            { Logging.LogRegistry.Control.Error("添加折线图表错误", ex); }
            return false;
        }

        /// <summary>
        /// Same rules as AddSeriesLine: an empty or duplicate name returns false, and the series is
        /// added to the chart and to fMaps in one step. The result is a ColumnSeries, whose bars
        /// are measured against the chosen Y axis.
        /// </summary>
        public bool AddSeriesColumn(string aName, JwChartAxisY aAxisY, ChartValues<ObservableValue> aValues, bool aDataLabels, Brush aFill = null)
        {
            try
            {
                if (string.IsNullOrEmpty(aName) == true) { return false; }
                if (fMaps.ContainsKey(aName) == true) { return false; }

                InvokeHelper.InvokeOnCheck(this, new Action(() =>
                {
                    ColumnSeries aSeries = new ColumnSeries();
                    aSeries.Title = aName;
                    aSeries.Values = aValues;
                    // Uses the same axis lookup as the line series, so line and column series on
                    // one side still share an axis after RemoveAxisYL.
                    aSeries.ScalesYAt = GetAxisYIndex(aAxisY);
                   
                    aSeries.DataLabels = aDataLabels;

                    aSeries.FontSize = 10;
                    aSeries.FontWeight = FontWeights.Normal;
                    aSeries.Foreground = (new BrushConverter().ConvertFromString("#334252") as Brush);
                    if (aFill != null) { aSeries.Fill = aFill; }

                    if (MyChart.Series == null) { MyChart.Series = new SeriesCollection(); }
                    MyChart.Series.Add(aSeries);

                    // Line and column series share fMaps, so a column cannot take a name already
                    // used by a line, and the reverse.
                    fMaps[aName] = aSeries;
                }));
                
                return true;
            }
            catch (Exception ex)
            { Logging.LogRegistry.Control.Error("添加曲线图表错误", ex); }
            return false;
        }
        public bool AddSeriesColumn(string aName, JwChartAxisY aAxisY, List<int> aValues, bool aDataLabels, Brush aFill = null)
        {
            try
            {
                // The list overloads for columns convert values the same way as the line
                // overloads; null or empty input still adds an empty column series.
                ChartValues<ObservableValue> aChartValues = new ChartValues<ObservableValue>();
                if (aValues != null && aValues.Count > 0)
                {
                    foreach (var aItem in aValues)
                    {
                        aChartValues.Add(new ObservableValue(aItem));
                    }
                }
                return AddSeriesColumn(aName, aAxisY, aChartValues, aDataLabels, aFill);
            }
            catch (Exception ex)
            { Logging.LogRegistry.Control.Error("添加曲线图表错误", ex); }
            return false;
        }
        public bool AddSeriesColumn(string aName, JwChartAxisY aAxisY, List<long> aValues, bool aDataLabels, Brush aFill = null)
        {
            try
            {
                ChartValues<ObservableValue> aChartValues = new ChartValues<ObservableValue>();
                if (aValues != null && aValues.Count > 0)
                {
                    foreach (var aItem in aValues)
                    {
                        aChartValues.Add(new ObservableValue(aItem));
                    }
                }
                return AddSeriesColumn(aName, aAxisY, aChartValues, aDataLabels, aFill);
            }
            catch (Exception ex)
            { Logging.LogRegistry.Control.Error("添加曲线图表错误", ex); }
            return false;
        }
        public bool AddSeriesColumn(string aName, JwChartAxisY aAxisY, List<double> aValues, bool aDataLabels, Brush aFill = null)
        {
            try
            {
                ChartValues<ObservableValue> aChartValues = new ChartValues<ObservableValue>();
                if (aValues != null && aValues.Count > 0)
                {
                    foreach (var aItem in aValues)
                    {
                        aChartValues.Add(new ObservableValue(aItem));
                    }
                }
                return AddSeriesColumn(aName, aAxisY, aChartValues, aDataLabels, aFill);
            }
            catch (Exception ex)
            { Logging.LogRegistry.Control.Error("添加曲线图表错误", ex); }
            return false;
        }
        public bool AddSeriesColumn(string aName, JwChartAxisY aAxisY, List<object> aValues, bool aDataLabels, Brush aFill = null)
        {
            try
            {
                ChartValues<ObservableValue> aChartValues = new ChartValues<ObservableValue>();
                if (aValues != null && aValues.Count > 0)
                {
                    foreach (var aItem in aValues)
                    {
                        // As in the line version, an item that cannot bind to the double
                        // constructor throws. That ends the whole add with false, and no partial
                        // series is created.
                        aChartValues.Add(new ObservableValue((dynamic)aItem));
                    }
                }
                return AddSeriesColumn(aName, aAxisY, aChartValues, aDataLabels, aFill);
            }
            catch (Exception ex)
            { Logging.LogRegistry.Control.Error("添加曲线图表错误", ex); }
            return false;
        }
    }
}
