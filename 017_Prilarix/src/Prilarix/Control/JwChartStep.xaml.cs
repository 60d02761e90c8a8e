/*
 * Wraps a LiveCharts CartesianChart (MyChart, with axes MyAxisX and MyAxisY) in a WPF user control
 * that draws named step-line series and exposes setters for the title, legend, axes, animation and
 * tooltip. Each setter passes its change as a lambda to InvokeHelper.InvokeOnCheck, and any
 * exception that reaches its catch is logged to LogRegistry.Control rather than rethrown. Series
 * are created through the AddSeries overloads, which convert raw lists into ObservableValue points
 * and funnel into one core overload. That overload keeps mSeriesMap and MyChart.Series in step, so
 * GetSeries can look a series up by title and ClearSeries empties both.
 */
using LiveCharts;
using LiveCharts.Defaults;
using LiveCharts.Wpf;
using Logging;
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace Prilarix.Control
{
    public partial class JwChartStep : UserControl
    {
        /// <summary>
        /// Maps each series title to the StepLineSeries object added to MyChart.Series, so titles
        /// stay unique (AddSeries rejects a repeat) and GetSeries can find a series without
        /// scanning the chart.
        /// </summary>
        private Dictionary<string, LiveCharts.Wpf.Series> mSeriesMap = new Dictionary<string, LiveCharts.Wpf.Series>();

        public JwChartStep()
        {
            // Must run before InitSetting, because MyChart and the other XAML-named elements are
            // only assigned by InitializeComponent and would be null before it.
            InitializeComponent();

            InitSetting();
        }

        /// <summary>
        /// Sets the default legend layout: legend at the bottom with a 5-unit margin around the
        /// legend and around each legend item; SetLegendLocation and SetLegendShow can change it
        /// later.
        /// </summary>
        private void InitSetting()
        {
            try
            {
                MyChart.LegendLocation = LiveCharts.LegendLocation.Bottom;
                MyChart.LegendMargin = new Thickness(5);
                MyChart.LegendItemMargin = new Thickness(5);
            }
            catch (Exception ex)
            {
                LogRegistry.Control.Error("曲线图初始化：", ex);
            }
        }

        public void SetTitle(string aTitle)
        {
            try
            {
                InvokeHelper.InvokeOnCheck(this, () =>
                {
                    MyTitle.Content = aTitle;
                    // A null or empty title collapses the label so it takes no layout space,
                    // instead of leaving an empty row above the chart.
                    if (String.IsNullOrEmpty(aTitle))
                    {
                        MyTitle.Visibility = Visibility.Collapsed;
                    }
                    else
                    {
                        MyTitle.Visibility = Visibility.Visible;
                    }
                });
            }
            catch (Exception ex)
            {
                LogRegistry.Control.Error("设置曲线图title：", ex);
            }
        }

        /// <summary>
        /// Replaces both the legend position and the legend margin; the single-argument overload
        /// below changes only the position and keeps the current margin.
        /// </summary>
        public void SetLegendLocation(LiveCharts.LegendLocation aLocation, Thickness aLegendMargin)
        {
            try
            {
                InvokeHelper.InvokeOnCheck(this, () =>
                {
                    MyChart.LegendLocation = aLocation;
                    MyChart.LegendMargin = aLegendMargin;
                });
            }
            catch (Exception ex)
            {
                LogRegistry.Control.Error("设置曲线图图例位置信息：", ex);
            }
        }
        public void SetLegendLocation(LiveCharts.LegendLocation aLocation)
        {
            try
            {
                InvokeHelper.InvokeOnCheck(this, () =>
                {
                    MyChart.LegendLocation = aLocation;
                });
            }
            catch (Exception ex)
            {
                LogRegistry.Control.Error("设置曲线图图例位置信息：", ex);
            }
        }
        public void SetLegendShow(bool aShow)
        {
            try
            {
                InvokeHelper.InvokeOnCheck(this, () =>
                {
                    // Only the legend's visibility changes; its location and margins are kept, so
                    // showing it again restores the previous layout.
                    if (aShow == true)
                    {
                        MyChart.ChartLegend.Visibility = Visibility.Visible;
                    }
                    else
                    {
                        MyChart.ChartLegend.Visibility = Visibility.Collapsed;
                    }
                });
            }
            catch (Exception ex)
            {
                LogRegistry.Control.Error("设置曲线图图例位置信息：", ex);
            }
        }

        /// <summary>
        /// Hands out the inner chart directly, without the InvokeOnCheck wrapping the setters use,
        /// so callers can reach LiveCharts settings this control does not expose.
        /// </summary>
        public CartesianChart GetChart()
        {
            return MyChart;
        }

        public void SetAnimationsSpeed(System.TimeSpan aSpeed)
        {
            try
            {
                InvokeHelper.InvokeOnCheck(this, () =>
                {
                    MyChart.AnimationsSpeed = aSpeed;
                });
            }
            catch (Exception ex)
            {
                LogRegistry.Control.Error("设置曲线图动画播放速度：", ex);
            }
        }

        public void SetZoomingSpeed(double aSpeed)
        {
            try
            {
                InvokeHelper.InvokeOnCheck(this, () =>
                {
                    MyChart.ZoomingSpeed = aSpeed;
                });
            }
            catch (Exception ex)
            {
                LogRegistry.Control.Error("设置曲线图缩放速度：", ex);
            }
        }

        public void SetAnimationsEnable(bool aEnable)
        {
            try
            {
                InvokeHelper.InvokeOnCheck(this, () =>
                {
                    // The chart and both axes are switched together, so animation is turned on or
                    // off as a whole rather than left partly animated.
                    if (aEnable == true)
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
            catch (Exception ex)
            {
                LogRegistry.Control.Error("设置曲线图动画可显示状态", ex);
            }
        }

        /// <summary>
        /// 设置浮动信息提示
        /// </summary>
        /// <param name="aContent">需要显示的内容，可以是UIElement</param>
        public void SetToolTip(object aContent)
        {
            try
            {
                InvokeHelper.InvokeOnCheck(this, () =>
                {
                    // Any object can be the tooltip content, including a UIElement, because
                    // FrameworkElement.ToolTip is typed as object.
                    MyChart.ToolTip = aContent;
                });
            }
            catch (Exception ex)
            {
                LogRegistry.Control.Error("设置浮动信息提示", ex);
            }
        }

        /// <summary>
        /// 设置坐标轴标签的旋转角度，以角度为单位。
        /// </summary>
        public void SetAxisX_LabelsRotation(double aLabelsRotation)
        {
            try
            {
                InvokeHelper.InvokeOnCheck(this, () =>
                {
                    MyAxisX.LabelsRotation = aLabelsRotation;
                });
            }
            catch (Exception ex)
            {
                LogRegistry.Control.Error("设置坐标轴标签的旋转角度", ex);
            }
        }

        /// <summary>
        /// 设置Y轴相关属性
        /// </summary>
        public void SetAxisY(string aTitle, Func<double, string> aLabelFormatter = null)
        {
            try
            {
                InvokeHelper.InvokeOnCheck(this, () =>
                {
                    // Both properties are always assigned, so calling with only a title resets the
                    // label formatter to null even if one was set before.
                    MyAxisY.Title = aTitle;
                    MyAxisY.LabelFormatter = aLabelFormatter;
                });
            }
            catch (Exception ex)
            {
                LogRegistry.Control.Error("设置Y轴相关属性", ex);
            }
        }

        public void SetAxisX_Labels(List<string> aLabels, int aMaxNum = 15)
        {
            try
            {
                InvokeHelper.InvokeOnCheck(this, () =>
                {
                    // The labels list is assigned as given, and the separator step is taken from
                    // Paging.PageCalculator.CountPages using the label list and aMaxNum, so that
                    // at most about aMaxNum labels are shown and the rest are skipped by the step.
                    MyAxisX.Labels = aLabels;
                    MyAxisX.Separator.Step = Paging.PageCalculator.CountPages(aLabels, aMaxNum);
                });
            }
            catch (Exception ex)
            {
                LogRegistry.Control.Error("设置X轴相关属性", ex);
            }
        }

        public void SetAxisX_Title(string aTitle)
        {
            try
            {
                InvokeHelper.InvokeOnCheck(this, () =>
                {
                    MyAxisX.Title = aTitle;
                });
            }
            catch (Exception ex)
            {
                LogRegistry.Control.Error("设置X轴相关属性", ex);
            }
        }

        /// <summary>
        /// 设置X轴相关属性
        /// </summary>
        /// <param name="aMaxNum">最多显示几个标签，多出的自动使用Step隔开</param>
        public void SetAxisX(string aTitle, List<string> aLabels, int aMaxNum = 15)
        {
            // Title and labels are set by separate calls with their own try blocks, so a failure
            // while setting labels is logged without undoing the title already set.
            SetAxisX_Title(aTitle);
            SetAxisX_Labels(aLabels, aMaxNum);
        }

        public void SetAxisX_LabelsShow(bool aShow)
        {
            try
            {
                InvokeHelper.InvokeOnCheck(this, () =>
                {
                    MyAxisX.ShowLabels = aShow;
                });
            }
            catch (Exception ex)
            {
                LogRegistry.Control.Error("设置X轴是否显示标签", ex);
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
            catch (Exception ex)
            {
                LogRegistry.Control.Error("设置Y轴是否显示标签", ex);
            }
        }

        /// <summary>
        /// Together with SetAxisY_MinValue this fixes the Y range; each call sets only one bound
        /// and leaves the other as it was.
        /// </summary>
        public void SetAxisY_MaxValue(double aMaxValue)
        {
            try
            {
                InvokeHelper.InvokeOnCheck(this, () =>
                {
                    MyAxisY.MaxValue = aMaxValue;
                });
            }
            catch (Exception ex)
            {
                LogRegistry.Control.Error("设置Y轴最大值", ex);
            }
        }

        public void SetAxisY_MinValue(double aMinValue)
        {
            try
            {
                InvokeHelper.InvokeOnCheck(this, () =>
                {
                    MyAxisY.MinValue = aMinValue;
                });
            }
            catch (Exception ex)
            {
                LogRegistry.Control.Error("设置Y轴最小值", ex);
            }
        }
        /// <summary>
        /// 清空系列
        /// </summary>
        public void ClearSeries()
        {
            try
            {
                InvokeHelper.InvokeOnCheck(this, () =>
                {
                    // The null check covers a chart that has never had a series added, since
                    // AddSeries creates the SeriesCollection only when the first series arrives.
                    if (MyChart.Series != null)
                    {
                        MyChart.Series.Clear();
                    }
                });
                // The map is cleared outside the InvokeOnCheck lambda, on the calling thread, so
                // afterwards every title can be added again.
                mSeriesMap.Clear();
            }
            catch (Exception ex)
            {
                LogRegistry.Control.Error("清理曲线图系列", ex);
            }
        }
        public Series GetSeries(string aName)
        {
            // This lookup has no try block, so a null aName throws ArgumentNullException from
            // Dictionary.TryGetValue out to the caller; an unknown title returns null.
            if (mSeriesMap.TryGetValue(aName, out Series series))
            {
                return series;
            }
            return null;
        }
        /// <summary>
        /// 添加一个曲线系列
        /// </summary>
        public bool AddSeries(string aName, ChartValues<ObservableValue> aValues, bool aDataLabels, Brush aFill = null)
        {
            // Core overload that all the list-based overloads call. Returns false for a null or
            // empty name or a title already in mSeriesMap, and in those cases the chart is left
            // untouched.
            try
            {
                if (string.IsNullOrEmpty(aName))
                {
                    return false;
                }
                if (mSeriesMap.ContainsKey(aName))
                {
                    return false;
                }
                InvokeHelper.InvokeOnCheck(this, () =>
                {
                    // Each series gets a 10-point normal-weight label font and a foreground brush
                    // parsed by BrushConverter from a fixed ARGB hex string, so data labels look
                    // the same on every series.
                    StepLineSeries lineSeries = new StepLineSeries()
                    {
                        Title = aName,
                        Values = aValues,
                        DataLabels = aDataLabels,
                        FontSize = 10,
                        FontWeight = FontWeights.Normal,
                        Foreground = (Brush)new BrushConverter().ConvertFromString("#FFF1F8FF"),
                    };
                    // 设置颜色
                    if (aFill != null)
                    {
                        lineSeries.Fill = aFill;
                    }
                    // Created lazily on first add, which is why ClearSeries also has to allow for
                    // a null Series.
                    if (MyChart.Series == null)
                    {
                        MyChart.Series = new SeriesCollection();
                    }
                    MyChart.Series.Add(lineSeries);
                    // Indexer assignment rather than Add, so a title that somehow already exists
                    // here is overwritten instead of throwing inside the lambda.
                    mSeriesMap[aName] = lineSeries;
                });
                // Returns true once the InvokeOnCheck call returns; a false result comes only from
                // the name checks or from an exception that reaches the catch.
                return true;
            }
            catch (Exception ex)
            {
                LogRegistry.Control.Error("向曲线图添加系列", ex);
                return false;
            }
        }
        /// <summary>
        /// 添加一个曲线系列
        /// </summary>
        public bool AddSeries(string aName, List<int> aValues, bool aDataLabels, Brush aFill = null)
        {
            try
            {
                // A null or empty list still produces an empty series under aName. For example,
                // {3, 5} becomes two points with values 3.0 and 5.0.
                ChartValues<ObservableValue> points = new ChartValues<ObservableValue>();
                if (aValues != null && aValues.Count > 0)
                {
                    foreach (var item in aValues)
                    {
                        points.Add(new ObservableValue(item));
                    }
                }
                return AddSeries(aName, points, aDataLabels, aFill);
            }
            catch (Exception ex)
            {
                LogRegistry.Control.Error("向曲线图添加系列", ex);
                return false;
            }
        }
        /// <summary>
        /// 添加一个曲线系列
        /// </summary>
        public bool AddSeries(string aName, List<long> aValues, bool aDataLabels, Brush aFill = null)
        {
            try
            {
                ChartValues<ObservableValue> points = new ChartValues<ObservableValue>();
                if (aValues != null && aValues.Count > 0)
                {
                    foreach (var item in aValues)
                    {
                        // Each long is implicitly converted to double, so values above 2^53
                        // (9007199254740992) may be rounded to the nearest representable double.
                        points.Add(new ObservableValue(item));
                    }
                }
                return AddSeries(aName, points, aDataLabels, aFill);
            }
            catch (Exception ex)
            {
                LogRegistry.Control.Error("向曲线图添加系列", ex);
                return false;
            }
        }
        /// <summary>
        /// 添加一个曲线系列
        /// </summary>
        public bool AddSeries(string aName, List<double> aValues, bool aDataLabels, Brush aFill = null)
        {
            try
            {
                ChartValues<ObservableValue> points = new ChartValues<ObservableValue>();
                if (aValues != null && aValues.Count > 0)
                {
                    foreach (var item in aValues)
                    {
                        points.Add(new ObservableValue(item));
                    }
                }
                return AddSeries(aName, points, aDataLabels, aFill);
            }
            catch (Exception ex)
            {
                LogRegistry.Control.Error("向曲线图添加系列", ex);
                return false;
            }
        }
        /// <summary>
        /// 添加一个曲线系列
        /// </summary>
        public bool AddSeries(string aName, List<object> aValues, bool aDataLabels, Brush aFill = null)
        {
            try
            {
                ChartValues<ObservableValue> points = new ChartValues<ObservableValue>();
                if (aValues != null && aValues.Count > 0)
                {
                    foreach (var item in aValues)
                    {
                        // The dynamic cast picks the ObservableValue(double) constructor at run
                        // time, so boxed ints, longs or doubles work, while a non-numeric item
                        // such as a string throws a RuntimeBinderException that the catch logs
                        // before returning false.
                        points.Add(new ObservableValue((dynamic)item));
                    }
                }
                return AddSeries(aName, points, aDataLabels, aFill);
            }
            catch (Exception ex)
            {
                LogRegistry.Control.Error("向曲线图添加系列", ex);
                return false;
            }
        }
    }
}
