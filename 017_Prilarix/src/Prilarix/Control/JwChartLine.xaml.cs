/*
 * Wraps a LiveCharts CartesianChart (MyChart), its X and Y axes (MyAxisX, MyAxisY) and a title
 * label (MyTitle) behind setter methods, and adds named line or column series to the chart. The
 * setters put their change in a lambda handed to InvokeHelper.InvokeOnCheck with this control.
 * They catch any exception and log it through LogRegistry.Control with a Lang.Get message instead
 * of rethrowing. Series are tracked in mySeriesMap by title, so the Add methods refuse empty or
 * repeated names, GetSeries looks names up, and ClearSeries empties both the chart and the map.
 * The typed AddSeriesLine and AddSeriesColumn overloads turn lists of numbers into ChartValues of
 * ObservableValue and pass them to the ChartValues overload of the same kind.
 */
using LiveCharts;
using LiveCharts.Defaults;
using LiveCharts.Wpf;
using Logging;
using Paging;
using System;
using System.Collections.Generic;
using System.Windows.Controls;

namespace Prilarix.Control
{
    /// <summary>
    /// JwChartLine.xaml 的交互逻辑
    /// </summary>
    public partial class JwChartLine : UserControl
    {
        //存储每个列的map，key是Name，value是Series
        Dictionary<string,Series> mySeriesMap = new Dictionary<string,Series>();

        /// <summary>
        /// InitializeComponent runs first because MyChart and the axes exist only after it. The
        /// legend is then placed at the bottom with a 5-unit margin around it and around each item.
        /// These assignments are made directly, not through InvokeHelper, and a failure is logged
        /// rather than stopping construction.
        /// </summary>
        public JwChartLine()
        {
            InitializeComponent();

            try
            {
                MyChart.LegendLocation = LegendLocation.Bottom;
                MyChart.LegendMargin   = new System.Windows.Thickness(5);
                MyChart.LegendItemMargin = new System.Windows.Thickness(5);
            }
            catch (Exception e)
            {
                LogRegistry.Control.Error(Lang.Get(11061), e);
            }
        }

        /// <summary>
        /// 标题
        /// </summary>
        /// <param name="aTitle"></param>
        public void SetTitle(string aTitle)
        {
             try
            {
                // Like the other setters, the change goes through InvokeHelper.InvokeOnCheck with
                // this control, and any exception that reaches the catch is logged, not passed to
                // the caller.
                InvokeHelper.InvokeOnCheck(this, () =>
                {
                    MyTitle.Content = aTitle;

                    // The text is assigned even when null or empty; only the visibility depends on
                    // it. An empty title therefore collapses the label and gives its space back,
                    // instead of leaving a blank row.
                    if (string.IsNullOrEmpty(aTitle))
                    {
                        MyTitle.Visibility = System.Windows.Visibility.Collapsed;
                    }
                    else
                    {
                        MyTitle.Visibility = System.Windows.Visibility.Visible;
                    }
                });
            }
            catch(Exception e)
            {
                LogRegistry.Control.Error(Lang.Get(11062), e);
            }
        }

        /// <summary>
        /// 图例位置
        /// </summary>
        /// <param name="aLocation"></param>
        public void SetLegendLocation(LegendLocation aLocation,System.Windows.Thickness aLegendMargin)
        {
            // Sets location and margin together. The one-argument overload below changes only the
            // location.
            try
            {
                InvokeHelper.InvokeOnCheck(this, () =>
                {
                    MyChart.LegendLocation = aLocation;
                    MyChart.LegendMargin   = aLegendMargin;
                });
            }
            catch (Exception e)
            {
                LogRegistry.Control.Error(Lang.Get(11063), e);
            }
        }

        /// <summary>
        /// Changes only LegendLocation; LegendMargin keeps whatever the constructor or the
        /// two-argument overload last set.
        /// </summary>
        public void SetLegendLocation(LegendLocation aLocation)
        {
            try
            {
                InvokeHelper.InvokeOnCheck(this, () =>
                {
                    MyChart.LegendLocation = aLocation;
                });
            }
            catch (Exception e)
            {
                LogRegistry.Control.Error(Lang.Get(11063), e);
            }
        }

        /// <summary>
        /// 显示/隐藏图例
        /// </summary>
        /// <param name="aShow"></param>
        public void SetLegendShow(bool aShow)
        {
             try
            {
                InvokeHelper.InvokeOnCheck(this, () =>
                {
                    // Collapsed rather than Hidden, so a hidden legend frees its layout space;
                    // LegendLocation is left as it was and applies again once the legend is shown.
                    if (aShow)
                    {
                        MyChart.ChartLegend.Visibility = System.Windows.Visibility.Visible;
                    }
                    else
                    {
                        MyChart.ChartLegend.Visibility = System.Windows.Visibility.Collapsed;
                    }
                });
            }
            catch (Exception e)
            {
                LogRegistry.Control.Error(Lang.Get(11063), e);
            }
        }

        /// <summary>
        /// 得到图表
        /// </summary>
        /// <returns></returns>
        public CartesianChart GetChart()
        {
            // Returns the chart object itself, outside InvokeHelper and the try/catch. Series a
            // caller adds to it directly are not in mySeriesMap, so GetSeries cannot find them and
            // the Add methods do not count their names as taken, though ClearSeries still removes
            // them from the chart.
            return MyChart;
        }

        /// <summary>
        /// 设置动画速度
        /// </summary>
        public void SetAnimationsSpeed(TimeSpan aSpeed)
        {
            try
            {
                InvokeHelper.InvokeOnCheck(this, () =>
                {
                    MyChart.AnimationsSpeed = aSpeed;
                });
            }
            catch (Exception e)
            {
                LogRegistry.Control.Error(Lang.Get(11129), e);
            }
        }

        /// <summary>
        /// 设置缩放速度
        /// </summary>
        public void SetZoomingSpeed(double aSpeed)
        {
            try
            {
                InvokeHelper.InvokeOnCheck(this, () =>
                {
                    MyChart.ZoomingSpeed = aSpeed;
                });
            }
            catch (Exception e)
            {
                LogRegistry.Control.Error(Lang.Get(11130), e);
            }
        }

        /// <summary>
        /// 设置是否启用动画
        /// </summary>
        public void SetAnimationsEnable(bool aEnable)
        {
            try
            {
                InvokeHelper.InvokeOnCheck(this, () =>
                {
                    // The chart and both axes always receive the same value, the inverse of
                    // aEnable: passing false sets DisableAnimations to true on all three.
                    if( aEnable)
                    {
                        MyChart.DisableAnimations = false;
                        MyAxisX.DisableAnimations = false;
                        MyAxisY.DisableAnimations = false;
                    }
                    else
                    {
                        MyChart.DisableAnimations = true;
                        MyAxisX.DisableAnimations = true;
                        MyAxisY.DisableAnimations = true;
                    }
                });
            }
            catch (Exception e)
            {
                LogRegistry.Control.Error(Lang.Get(11131), e);
            }
        }

        /// <summary>
        /// 设置提示内容
        /// </summary>
        public void SetToolTip(object aContent)
        {
            try
            {
                InvokeHelper.InvokeOnCheck(this, () =>
                {
                    // aContent is assigned as given, so any object WPF accepts as a ToolTip works,
                    // including a string or a whole element.
                    MyChart.ToolTip = aContent;
                });
            }
            catch (Exception e)
            {
                LogRegistry.Control.Error(Lang.Get(11145), e);
            }
        }

        /// <summary>
        /// 设置X轴标签旋转角度
        /// </summary>
        public void SetAxisX_LabelsRotation(double aLabelsRotation)
        {
            try
            {
                InvokeHelper.InvokeOnCheck(this, () =>
                {
                    // The angle applies to every X label, e.g. -45 slants them all the same way.
                    MyAxisX.LabelsRotation = aLabelsRotation;
                });
            }
            catch (Exception e)
            {
                LogRegistry.Control.Error(Lang.Get(11223), e);
            }
        }

        /// <summary>
        /// 设置Y轴
        /// </summary>
        /// <param name="aTitle"></param>
        /// <param name="aLabelFormatter"></param>
        public void SetAxisY(string aTitle, Func<double, string> aLabelFormatter = null)
        {
            try
            {
                InvokeHelper.InvokeOnCheck(this, () =>
                {
                    // Both properties are always overwritten: calling with only a title sets
                    // LabelFormatter to null and drops any formatter set earlier.
                    MyAxisY.Title          = aTitle;
                    MyAxisY.LabelFormatter = aLabelFormatter;
                });
            }
            catch (Exception e)
            {
                LogRegistry.Control.Error(Lang.Get(11243), e);
            }
        }

        /// <summary>
        /// X轴的标签
        /// </summary>
        /// <param name="aLabels"></param>
        /// <param name="aMaxNum">标签显示的最大数量</param>
        public void SetAxisX_Labels(List<string> aLabels, int aMaxNum = 15)
        {
            try
            {
                InvokeHelper.InvokeOnCheck(this, () =>
                {
                    // Labels are matched to values by position: the first label names the first
                    // point of each series. The separator step comes from
                    // PageCalculator.CountPages over these labels and aMaxNum (default 15), and
                    // sets how many positions lie between shown separators and their labels, so a
                    // long label list is thinned out.
                    MyAxisX.Labels = aLabels;
                    MyAxisX.Separator.Step = PageCalculator.CountPages(aLabels, aMaxNum);
                });
            }
            catch (Exception e)
            {
                LogRegistry.Control.Error(Lang.Get(11243), e);
            }
        }

        /// <summary>
        /// 设置X轴的标题
        /// </summary>
        /// <param name="aTitle"></param>
        public void SetAxisX_Title(string aTitle)
        {
            try
            {
                InvokeHelper.InvokeOnCheck(this, () =>
                {
                    MyAxisX.Title = aTitle;
                });
            }
            catch (Exception e)
            {
                LogRegistry.Control.Error(Lang.Get(11243), e);
            }
        }

        /// <summary>
        /// Title first, then labels. Each call has its own try/catch and log entry, so a failure
        /// while setting the labels does not undo the new title.
        /// </summary>
        public void SetAxisX(string aTitle, List<string> aLabels, int aMaxNum = 15)
        {
            SetAxisX_Title(aTitle);
            SetAxisX_Labels(aLabels, aMaxNum);
        }

        public void SetAxisX_LabelsShow(bool aShow)
        {
            try
            {
                InvokeHelper.InvokeOnCheck(this, () =>
                {
                    // Hides or shows only the tick labels of the X axis; its title is controlled
                    // separately through SetAxisX_Title.
                    MyAxisX.ShowLabels = aShow;
                });
            }
            catch (Exception e)
            {
                LogRegistry.Control.Error(Lang.Get(11247), e);
            }
        }

        public void SetAxisY_LabelsShow(bool aShow)
        {
            try
            {
                InvokeHelper.InvokeOnCheck(this, () =>
                {
                    MyAxisY.ShowLabels = aShow;
                });
            }
            catch (Exception e)
            {
                LogRegistry.Control.Error(Lang.Get(11265), e);
            }
        }

        /// <summary>
        /// 设置最大值
        /// </summary>
        /// <param name="aMaxValue"></param>
        public void SetAxisY_MaxValue(double aMaxValue)
        {
            try
            {
                InvokeHelper.InvokeOnCheck(this, () =>
                {
                    // The top of the Y axis is fixed at aMaxValue instead of following the data.
                    MyAxisY.MaxValue = aMaxValue;
                });
            }
            catch (Exception e)
            {
                LogRegistry.Control.Error(Lang.Get(11279), e);
            }
        }

        /// <summary>
        /// 设置最小值
        /// </summary>
        /// <param name="aMinValue"></param>
        public void SetAxisY_MinValue(double aMinValue)
        {
            try
            {
                InvokeHelper.InvokeOnCheck(this, () =>
                {
                    // The bottom of the Y axis is fixed at aMinValue; with SetAxisY_MaxValue both
                    // ends of the range can be pinned.
                    MyAxisY.MinValue = aMinValue;
                });
            }
            catch (Exception e)
            {
                LogRegistry.Control.Error(Lang.Get(11289), e);
            }
        }

        /// <summary>
        /// 清空元素
        /// </summary>
        public void ClearSeries()
        {
            try
            {
                InvokeHelper.InvokeOnCheck(this, () =>
                {
                    // Series can be null when no Add call has created a SeriesCollection yet, so
                    // it is checked before clearing.
                    if (MyChart.Series != null)
                    {
                        MyChart.Series.Clear();
                    }
                });

                // The map is cleared after the hand-off to InvokeHelper, outside the lambda, so
                // afterwards every name can be used again by the Add methods.
                mySeriesMap.Clear();
            }
            catch (Exception e)
            {
                LogRegistry.Control.Error(Lang.Get(11134), e);
            }
        }

        /// <summary>
        /// 得到线段
        /// </summary>
        /// <param name="aName"></param>
        /// <returns></returns>
        public Series GetSeries(string aName)
        {
            // Returns the object that an Add method stored, typed as the base Series; callers cast
            // it to LineSeries or ColumnSeries depending on which method created it. A name never
            // added, or dropped by ClearSeries, gives null. A null aName makes
            // Dictionary.TryGetValue throw ArgumentNullException, which this method does not
            // catch.
            Series aSeries;

            if (mySeriesMap.TryGetValue(aName, out aSeries))
            {
                return aSeries;
            }

            return null;
        }

        /// <summary>
        /// 添加元素
        /// </summary>
        /// <param name="aName"></param>
        /// <param name="aValues"></param>
        /// <param name="aDataLabels">是否显示嵌小字</param>
        /// <param name="aFill">填充色.NET色</param>
        /// <returns></returns>
        public bool AddSeriesLine(string aName, ChartValues<ObservableValue> aValues, bool aDataLabels, System.Windows.Media.Brush aFill = null)
        {
            try
            {
                // The empty check comes before the map lookup. Besides rejecting unnamed series it
                // keeps null away from ContainsKey, which would throw.
                if (string.IsNullOrEmpty(aName))
                {
                    return false;
                }

                // Line and column series share this one map, so a line and a column cannot carry
                // the same title. A repeat returns false and the existing series stays unchanged.
                if (mySeriesMap.ContainsKey(aName))
                {
                    return false;
                }

                InvokeHelper.InvokeOnCheck(this, () =>
                {
                    // Builds a LineSeries whose Title is the map key, so the legend shows the same
                    // string that GetSeries looks up.
                    var myColumnSeries = new LineSeries();
                    myColumnSeries.Title      = aName;
                    myColumnSeries.Values     = aValues;
                    myColumnSeries.DataLabels = aDataLabels;
                    myColumnSeries.FontSize = 10;
                    myColumnSeries.FontWeight = System.Windows.FontWeights.Normal;
                    // Foreground is parsed from ConValue.STR_COLOR_BLACK by a new BrushConverter
                    // each time a series is added.
                    myColumnSeries.Foreground = (System.Windows.Media.Brush)(new System.Windows.Media.BrushConverter().ConvertFromString(ConValue.STR_COLOR_BLACK));

                    // Without aFill the series keeps the fill LiveCharts gives it by default.
                    if (aFill != null)
                    {
                        myColumnSeries.Fill = aFill;
                    }

                    // The collection is created on the first add, which is why ClearSeries has to
                    // allow a null Series.
                    if (MyChart.Series == null)
                    {
                        MyChart.Series = new SeriesCollection();
                    }

                    MyChart.Series.Add(myColumnSeries);
                    // The map entry is written in the same lambda as the chart add, so each series
                    // enters the chart and the map together.
                    mySeriesMap[aName] = myColumnSeries;
                });

                // True means the name passed both checks and the add was handed to InvokeHelper.
                // An exception that reaches the catch returns false instead.
                return true;
            }
            catch (Exception e)
            {
                LogRegistry.Control.Error(Lang.Get(11322), e);
                return false;
            }
        }

        public bool AddSeriesLine(string aName, List<int> aValues, bool aDataLabels, System.Windows.Media.Brush aFill = null)
        {
            try
            {
                // Each number becomes its own ObservableValue. A null or empty list yields an
                // empty ChartValues and the series is still added with no points. For example,
                // AddSeriesLine("a", new List<int>(), false) returns true and takes the name "a".
                ChartValues<ObservableValue> aVs = new ChartValues<ObservableValue>();

                if (aValues != null && aValues.Count > 0)
                {
                    foreach (int aV in aValues)
                    {
                        aVs.Add(new ObservableValue(aV));
                    }
                }

                // The ChartValues overload does the name checks, so a rejected name still costs
                // the conversion above before false comes back.
                return AddSeriesLine(aName, aVs, aDataLabels, aFill);
            }
            catch (Exception e)
            {
                LogRegistry.Control.Error(Lang.Get(11322), e);
                return false;
            }
        }

        public bool AddSeriesLine(string aName, List<long> aValues, bool aDataLabels, System.Windows.Media.Brush aFill = null)
        {
            try
            {
                ChartValues<ObservableValue> aVs = new ChartValues<ObservableValue>();

                if (aValues != null && aValues.Count > 0)
                {
                    foreach (long aV in aValues)
                    {
                        // ObservableValue holds a double, so large longs lose precision, e.g.
                        // 9007199254740993 is stored as 9007199254740992.
                        aVs.Add(new ObservableValue(aV));
                    }
                }

                return AddSeriesLine(aName, aVs, aDataLabels, aFill);
            }
            catch (Exception e)
            {
                LogRegistry.Control.Error(Lang.Get(11322), e);
                return false;
            }
        }

        public bool AddSeriesLine(string aName, List<double> aValues, bool aDataLabels, System.Windows.Media.Brush aFill = null)
        {
            try
            {
                ChartValues<ObservableValue> aVs = new ChartValues<ObservableValue>();

                if (aValues != null && aValues.Count > 0)
                {
                    foreach (double aV in aValues)
                    {
                        // Doubles pass through unchanged, including NaN or infinity if the list
                        // holds them.
                        aVs.Add(new ObservableValue(aV));
                    }
                }

                return AddSeriesLine(aName, aVs, aDataLabels, aFill);
            }
            catch (Exception e)
            {
                LogRegistry.Control.Error(Lang.Get(11322), e);
                return false;
            }
        }

        /// <summary>
        /// 添加元素
        /// </summary>
        /// <param name="aName"></param>
        /// <param name="aValues"></param>
        /// <param name="aDataLabels">是否显示嵌小字</param>
        /// <param name="aFill">填充色.NET色</param>
        /// <returns></returns>
        public bool AddSeriesLine(string aName, List<object> aValues, bool aDataLabels, System.Windows.Media.Brush aFill = null)
        {
            try
            {
                ChartValues<ObservableValue> aVs = new ChartValues<ObservableValue>();

                if (aValues != null && aValues.Count > 0)
                {
                    // dynamic picks the ObservableValue constructor at run time for each element,
                    // so boxed int, long or double values work. An element with no matching
                    // conversion, such as a string or null, throws a RuntimeBinderException, and
                    // the whole call logs it and returns false without adding a series.
                    foreach (dynamic aV in aValues)
                    {
                        aVs.Add(new ObservableValue(aV));
                    }
                }

                return AddSeriesLine(aName, aVs, aDataLabels, aFill);
            }
            catch (Exception e)
            {
                LogRegistry.Control.Error(Lang.Get(11322), e);
                return false;
            }
        }

        /// <summary>
        /// 添加元素
        /// </summary>
        /// <param name="aName"></param>
        /// <param name="aValues"></param>
        /// <param name="aDataLabels">是否显示嵌小字</param>
        /// <param name="aFill">填充色.NET色</param>
        /// <returns></returns>
        public bool AddSeriesColumn(string aName, ChartValues<ObservableValue> aValues, bool aDataLabels, System.Windows.Media.Brush aFill = null)
        {
            try
            {
                // Same name rules as AddSeriesLine, and checked against the same map, so a column
                // cannot reuse a line's title.
                if (string.IsNullOrEmpty(aName))
                {
                    return false;
                }

                if (mySeriesMap.ContainsKey(aName))
                {
                    return false;
                }

                InvokeHelper.InvokeOnCheck(this, () =>
                {
                    // Same steps as the line version but with a ColumnSeries. Both kinds go into
                    // one SeriesCollection on the same axes, so mixed charts are built by calling
                    // both methods with different names.
                    var myColumnSeries = new ColumnSeries();
                    myColumnSeries.Title      = aName;
                    myColumnSeries.Values     = aValues;
                    myColumnSeries.DataLabels = aDataLabels;
                    myColumnSeries.FontSize = 10;
                    myColumnSeries.FontWeight = System.Windows.FontWeights.Normal;
                    myColumnSeries.Foreground = (System.Windows.Media.Brush)(new System.Windows.Media.BrushConverter().ConvertFromString(ConValue.STR_COLOR_BLACK));

                    if (aFill != null)
                    {
                        myColumnSeries.Fill = aFill;
                    }

                    if (MyChart.Series == null)
                    {
                        MyChart.Series = new SeriesCollection();
                    }

                    MyChart.Series.Add(myColumnSeries);
                    // Keeping the map in step with the chart here is what later lets AddSeriesLine
                    // and AddSeriesColumn reject this name.
                    mySeriesMap[aName] = myColumnSeries;
                });

                return true;
            }
            catch (Exception e)
            {
                LogRegistry.Control.Error(Lang.Get(11322), e);
                return false;
            }
        }

        public bool AddSeriesColumn(string aName, List<int> aValues, bool aDataLabels, System.Windows.Media.Brush aFill = null)
        {
            try
            {
                // Same conversion as the int AddSeriesLine overload: a null or empty list still
                // adds an empty column series under aName.
                ChartValues<ObservableValue> aVs = new ChartValues<ObservableValue>();

                if (aValues != null && aValues.Count > 0)
                {
                    foreach (int aV in aValues)
                    {
                        aVs.Add(new ObservableValue(aV));
                    }
                }

                return AddSeriesColumn(aName, aVs, aDataLabels, aFill);
            }
            catch (Exception e)
            {
                LogRegistry.Control.Error(Lang.Get(11352), e);
                return false;
            }
        }

        public bool AddSeriesColumn(string aName, List<long> aValues, bool aDataLabels, System.Windows.Media.Brush aFill = null)
        {
            try
            {
                ChartValues<ObservableValue> aVs = new ChartValues<ObservableValue>();

                if (aValues != null && aValues.Count > 0)
                {
                    foreach (long aV in aValues)
                    {
                        // As in the long line overload, each value is stored as a double, so
                        // precision above 2^53 is lost.
                        aVs.Add(new ObservableValue(aV));
                    }
                }

                return AddSeriesColumn(aName, aVs, aDataLabels, aFill);
            }
            catch (Exception e)
            {
                LogRegistry.Control.Error(Lang.Get(11352), e);
                return false;
            }
        }

        public bool AddSeriesColumn(string aName, List<double> aValues, bool aDataLabels, System.Windows.Media.Brush aFill = null)
        {
            try
            {
                ChartValues<ObservableValue> aVs = new ChartValues<ObservableValue>();

                if (aValues != null && aValues.Count > 0)
                {
                    foreach (double aV in aValues)
                    {
                        // Each double is copied into a new ObservableValue; later changes to the
                        // list do not reach the chart.
                        aVs.Add(new ObservableValue(aV));
                    }
                }

                return AddSeriesColumn(aName, aVs, aDataLabels, aFill);
            }
            catch (Exception e)
            {
                LogRegistry.Control.Error(Lang.Get(11352), e);
                return false;
            }
        }

        /// <summary>
        /// 添加元素
        /// </summary>
        /// <param name="aName"></param>
        /// <param name="aValues"></param>
        /// <param name="aDataLabels">是否显示嵌小字</param>
        /// <param name="aFill">填充色.NET色</param>
        /// <returns></returns>
        public bool AddSeriesColumn(string aName, List<object> aValues, bool aDataLabels, System.Windows.Media.Brush aFill = null)
        {
            try
            {
                ChartValues<ObservableValue> aVs = new ChartValues<ObservableValue>();

                if (aValues != null && aValues.Count > 0)
                {
                    // As in the object line overload, one element that cannot become an
                    // ObservableValue makes the whole call return false, with nothing added.
                    foreach (dynamic aV in aValues)
                    {
                        aVs.Add(new ObservableValue(aV));
                    }
                }

                return AddSeriesColumn(aName, aVs, aDataLabels, aFill);
            }
            catch (Exception e)
            {
                LogRegistry.Control.Error(Lang.Get(11352), e);
                return false;
            }
        }
    }
}
