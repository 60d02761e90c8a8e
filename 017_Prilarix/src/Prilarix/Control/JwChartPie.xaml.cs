/*
 * Wraps a LiveCharts PieChart named MyChart in a WPF user control and keeps a name-keyed record of
 * the pie series added to it. Public setters run their chart changes inside a delegate passed to
 * InvokeHelper, catch any exception, log it through LogRegistry.Control.Error and return normally;
 * AddSeries reports the failure by returning false. Each AddSeries overload wraps its value into a
 * ChartValues collection and ends in one full overload, which builds the PieSeries and records it
 * in m_Series for GetSeries and ClearSeries. The inner radius ratio is kept in m_radius and
 * reapplied on every chart UpdaterTick as well as when it is set.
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
    /// <summary>
    /// JwChartPie.xaml 的交互逻辑
    /// </summary>
    public partial class JwChartPie : UserControl
    {
        /// <summary>
        /// Maps each series title to the PieSeries that AddSeries created for it. Only AddSeries
        /// writes here, and it rejects names already present, so titles are unique. GetSeries reads
        /// it and ClearSeries empties it.
        /// </summary>
        Dictionary<string, Series> m_Series = new Dictionary<string, Series>();
        /// <summary>
        /// Last value given to SetInnerRadius, stored as given. It stays 0 until that call, and
        /// SetInnerRadiusToMainThread copies it into MyChart.InnerRadiusRatio on every updater
        /// tick.
        /// </summary>
        double m_radius = 0;

        public JwChartPie()
        {
            InitializeComponent();
            // Init must come after InitializeComponent, because MyChart is a named XAML element
            // whose field is only assigned while the XAML loads.
            Init();
        }

        private void Init()
        {
            try
            {
                MyChart.LegendLocation = LegendLocation.Right;
                MyChart.LegendMargin = new Thickness(5);
                MyChart.LegendItemMargin = new Thickness(5);

                // Subscribed once here and never removed, so every UpdaterTick of the chart writes
                // m_radius back into InnerRadiusRatio.
                MyChart.UpdaterTick += MyChart_UpdaterTick;
            }
            catch (Exception ex)
            {
                LogRegistry.Control.Error("JwChartPie", ex);
            }
        }


        private void MyChart_UpdaterTick(object sender)
        {
            SetInnerRadiusToMainThread();
        }

        /// <summary>
        /// 设置内轮比率到主线程.
        /// </summary>
        private void SetInnerRadiusToMainThread()
        {
            try
            {
                // Assigns directly without InvokeHelper. Its two callers reach it from the chart's
                // UpdaterTick handler or from the BeginInvokeOnCheck delegate in SetInnerRadius.
                MyChart.InnerRadiusRatio = m_radius;
            }
            catch (Exception ex)
            {
                LogRegistry.Control.Error("JwChartPie.SetInnerRadiusToMainThread", ex);
                return;
            }
        }

        public void SetTitle(string aTitle)
        {
            try
            {
                InvokeHelper.InvokeOnCheck(this, () =>
                {
                    MyTitle.Content = aTitle;
                    // Null or empty titles collapse the label so it takes no layout space; any
                    // other text makes it visible again.
                    if (string.IsNullOrEmpty(aTitle))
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
                LogRegistry.Control.Error("JwChartPie.SetTitle", ex);
                return;
            }
        }

        public void SetLegendLocation(LegendLocation aLocation, Thickness aLegendMargin)
        {
            try
            {
                InvokeHelper.InvokeOnCheck(this, () =>
                {
                    // This overload sets both the side and the margin, while the single-argument
                    // overload below changes only the side and keeps the current margin.
                    MyChart.LegendLocation = aLocation;
                    MyChart.LegendMargin = aLegendMargin;

                });
            }
            catch (Exception ex)
            {
                LogRegistry.Control.Error("JwChartPie.SetLegendLocation", ex);
                return;
            }
        }

        public void SetLegendLocation(LegendLocation aLocation)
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
                LogRegistry.Control.Error("JwChartPie.SetLegendLocation", ex);
                return;
            }
        }

        public void SetLegendShow(bool aShow)
        {
            try
            {
                InvokeHelper.InvokeOnCheck(this, () =>
                {
                    // Shows or collapses the chart's own legend element. Collapsed removes it from
                    // layout rather than only hiding it.
                    if (aShow)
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
                LogRegistry.Control.Error("JwChartPie.SetLegendLocation", ex);
                return;
            }
        }

        /// <summary>
        /// 设置内轮比率.
        /// </summary>
        /// <param name="aRadius">Can't be equal or greater than 1 and can't be less than 0.3</param>
        public void SetInnerRadius(double aRadius)
        {
            try
            {
                // Stored before dispatching, so an updater tick that fires before the queued
                // delegate runs already applies the new value.
                m_radius = aRadius;
                // Unlike the other setters, this one queues the work with BeginInvokeOnCheck.
                InvokeHelper.BeginInvokeOnCheck(this, () =>
                {
                    SetInnerRadiusToMainThread();
                });
            }
            catch (Exception ex)
            {
                LogRegistry.Control.Error("JwChartPie.SetInnerRadius", ex);
                return;
            }
        }


        /// <summary>
        /// 获取饼图
        /// </summary>
        /// <returns></returns>
        public PieChart GetChart()
        {
            // Gives callers direct access to the inner chart. Series added through it bypass
            // m_Series, so GetSeries won't find them and AddSeries won't see their names as
            // duplicates.
            return MyChart;
        }

        public void SetAnimationsSpeed(TimeSpan aSpeed)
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
                LogRegistry.Control.Error("JwChartPie.SetAnimationsSpeed", ex);
                return;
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
                LogRegistry.Control.Error("JwChartPie.SetZoomingSpeed", ex);
                return;
            }
        }

        public void SetAnimationsEnable(bool aEnable)
        {
            try
            {
                InvokeHelper.InvokeOnCheck(this, () =>
                {
                    // The flag is inverted for the chart: aEnable true sets DisableAnimations to
                    // false, so animations play.
                    if (aEnable)
                    {
                        MyChart.DisableAnimations = false;
                    }
                    else
                    {
                        MyChart.DisableAnimations = true;
                    }
                });
            }
            catch (Exception ex)
            {
                LogRegistry.Control.Error("JwChartPie.SetAnimationsEnable", ex);
                return;
            }
        }

        /// <summary>
        /// 设置鼠标移动到线上的时候显示的tip.
        /// </summary>
        /// <param name="aContent">Tip的内容</param>
        public void SetToolTip(object aContent)
        {
            try
            {
                InvokeHelper.InvokeOnCheck(this, () =>
                {
                    // Sets the WPF ToolTip of the whole chart control, which is separate from the
                    // per-point DataTooltip set below.
                    MyChart.ToolTip = aContent;
                });
            }
            catch (Exception ex)
            {
                LogRegistry.Control.Error("JwChartPie.SetToolTip", ex);
                return;
            }
        }

        /// <summary>
        /// 当数据变动的时候显示的Tip.
        /// </summary>
        /// <param name="aContent"></param>
        public void SetDataTooltip(UserControl aContent)
        {
            try
            {
                InvokeHelper.InvokeOnCheck(this, () =>
                {
                    // Replaces the chart's data tooltip with the given UserControl.
                    MyChart.DataTooltip = aContent;
                });
            }
            catch (Exception ex)
            {
                LogRegistry.Control.Error("JwChartPie.SetDataTooltip", ex);
                return;
            }
        }


        public void ClearSeries()
        {
            try
            {
                InvokeHelper.InvokeOnCheck(this, () =>
                {
                    // MyChart.Series can still be null when no series was ever added, because
                    // AddSeries creates the collection lazily.
                    if (MyChart.Series != null)
                    {
                        MyChart.Series.Clear();
                    }
                });
                // Emptying the dictionary makes every earlier name usable again in AddSeries.
                m_Series.Clear();
            }
            catch (Exception ex)
            {
                LogRegistry.Control.Error("JwChartPie.ClearSeries", ex);
                return;
            }
        }

        /// <summary>
        /// 通过名称拿线.
        /// </summary>
        /// <param name="aName"></param>
        /// <returns></returns>
        public Series GetSeries(string aName)
        {
            Series value;
            // Unknown names return null. A null name is passed to Dictionary.TryGetValue, which
            // throws ArgumentNullException, and this method has no catch.
            if (m_Series.TryGetValue(aName, out value))
            {
                return value;
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// 添加一个元素.
        /// </summary>
        /// <param name="aName">线的名称</param>
        /// <param name="aValues">所有值</param>
        /// <param name="aDataLabels">是否带标签显示</param>
        /// <param name="aFill">填充颜色 比如可以 new SolidColorBrush(Colors.Red){ Opacity = 1 }</param>
        public bool AddSeries(string aName, ChartValues<ObservableValue> aValues, bool aDataLabels, PieLabelPosition aLabelPosition, Func<ChartPoint, string> aLabelPointFun, System.Windows.Media.Brush aFill = null)
        {
            try
            {
                // Null or empty names and names already in m_Series return false without logging
                // and without touching the chart.
                if (string.IsNullOrEmpty(aName))
                {
                    return false;
                }

                if (m_Series.ContainsKey(aName))
                {
                    return false;
                }

                InvokeHelper.InvokeOnCheck(this, () =>
                {
                    // Slices get no outline stroke, 10-point normal-weight labels and a fixed
                    // opaque label colour parsed from an ARGB hex string.
                    var pieSeries = new PieSeries
                    {
                        Title = aName,
                        Values = aValues,
                        StrokeThickness = 0,
                        DataLabels = aDataLabels,
                        FontSize = 10,
                        FontWeight = System.Windows.FontWeights.Normal,
                        Foreground = (System.Windows.Media.Brush)new System.Windows.Media.BrushConverter().ConvertFromString("#FF2D2D2D")
                    };
                    // Without aFill the Fill property is left unset, so the chart applies its own
                    // default colouring.
                    if (aFill != null)
                    {
                        pieSeries.Fill = aFill;
                    }

                    pieSeries.LabelPosition = aLabelPosition;
                    // A null formatter leaves the series' default LabelPoint in place.
                    if (aLabelPointFun != null)
                    {
                        pieSeries.LabelPoint = aLabelPointFun;
                    }

                    // Creates the collection on first use, which is why ClearSeries has to check
                    // for null.
                    if (MyChart.Series == null)
                    {
                        MyChart.Series = new SeriesCollection();
                    }
                    MyChart.Series.Add(pieSeries);
                    // The duplicate check above has already run, so this assignment adds a new
                    // entry rather than replacing one.
                    m_Series[aName] = pieSeries;
                });

                // Returns true once InvokeOnCheck returns without throwing. Any exception caught
                // below is logged and gives false.
                return true;
            }
            catch (Exception ex)
            {
                LogRegistry.Control.Error("JwChartPie.AddSeries", ex);
                return false;
            }
        }

        public bool AddSeries(string aName, ChartValues<ObservableValue> aValues, bool aDataLabels = false, System.Windows.Media.Brush aFill = null)
        {
            // Short overload: labels sit inside the slice and the default label formatter is kept.
            return AddSeries(aName, aValues, aDataLabels, PieLabelPosition.InsideSlice, null, aFill);
        }

        /// <summary>
        /// 添加一个元素.
        /// </summary>
        /// <param name="aName">线的名称</param>
        /// <param name="aValues">值</param>
        /// <param name="aDataLabels">是否带标签显示</param>
        /// <param name="aFill">填充颜色 比如可以 new SolidColorBrush(Colors.Red){ Opacity = 1 }</param>
        public bool AddSeries(string aName, int aValues, bool aDataLabels, PieLabelPosition aLabelPosition, Func<ChartPoint, string> aLabelPointFun = null, System.Windows.Media.Brush aFill = null)
        {
            try
            {
                // A single number becomes a one-value collection, giving one slice of that size.
                // For example, adding "A" with 30 and "B" with 70 yields slices of 30% and 70% of
                // the pie.
                var chartValues = new ChartValues<ObservableValue>();
                // The int is converted implicitly to the double that ObservableValue stores.
                chartValues.Add(new ObservableValue(aValues));
                return AddSeries(aName, chartValues, aDataLabels, aLabelPosition, aLabelPointFun, aFill);
            }
            catch (Exception ex)
            {
                LogRegistry.Control.Error("JwChartPie.AddSeries", ex);
                return false;
            }
        }

        public bool AddSeries(string aName, int aValues, bool aDataLabels = false, System.Windows.Media.Brush aFill = null)
        {
            try
            {
                var chartValues = new ChartValues<ObservableValue>();
                chartValues.Add(new ObservableValue(aValues));
                // Routes through the short collection overload, which in turn calls the full one
                // with InsideSlice labels and no formatter.
                return AddSeries(aName, chartValues, aDataLabels, aFill);
            }
            catch (Exception ex)
            {
                LogRegistry.Control.Error("JwChartPie.AddSeries", ex);
                return false;
            }
        }

        /// <summary>
        /// 添加一个元素.
        /// </summary>
        /// <param name="aName">线的名称</param>
        /// <param name="aValues">值</param>
        /// <param name="aDataLabels">是否带标签显示</param>
        /// <param name="aFill">填充颜色 比如可以 new SolidColorBrush(Colors.Red){ Opacity = 1 }</param>
        public bool AddSeries(string aName, long aValues, bool aDataLabels, PieLabelPosition aLabelPosition, Func<ChartPoint, string> aLabelPointFun = null, System.Windows.Media.Brush aFill = null)
        {
            try
            {
                var chartValues = new ChartValues<ObservableValue>();
                // The long is converted to double, so values beyond 2^53 lose their lowest digits.
                chartValues.Add(new ObservableValue(aValues));
                return AddSeries(aName, chartValues, aDataLabels, aLabelPosition, aLabelPointFun, aFill);
            }
            catch (Exception ex)
            {
                LogRegistry.Control.Error("JwChartPie.AddSeries", ex);
                return false;
            }
        }

        public bool AddSeries(string aName, long aValues, bool aDataLabels = false, System.Windows.Media.Brush aFill = null)
        {
            try
            {
                var chartValues = new ChartValues<ObservableValue>();
                chartValues.Add(new ObservableValue(aValues));
                // Same route as the int short overload: collection short overload first, then the
                // full overload with default label settings.
                return AddSeries(aName, chartValues, aDataLabels, aFill);
            }
            catch (Exception ex)
            {
                LogRegistry.Control.Error("JwChartPie.AddSeries", ex);
                return false;
            }
        }

        /// <summary>
        /// 添加一个元素.
        /// </summary>
        /// <param name="aName">线的名称</param>
        /// <param name="aValues">值</param>
        /// <param name="aDataLabels">是否带标签显示</param>
        /// <param name="aFill">填充颜色 比如可以 new SolidColorBrush(Colors.Red){ Opacity = 1 }</param>
        public bool AddSeries(string aName, double aValues, bool aDataLabels, PieLabelPosition aLabelPosition, Func<ChartPoint, string> aLabelPointFun = null, System.Windows.Media.Brush aFill = null)
        {
            try
            {
                var chartValues = new ChartValues<ObservableValue>();
                // The double is stored as given, so fractional values such as 12.5 produce
                // proportionally sized slices.
                chartValues.Add(new ObservableValue(aValues));
                return AddSeries(aName, chartValues, aDataLabels, aLabelPosition, aLabelPointFun, aFill);
            }
            catch (Exception ex)
            {
                LogRegistry.Control.Error("JwChartPie.AddSeries", ex);
                return false;
            }
        }

        public bool AddSeries(string aName, double aValues, bool aDataLabels = false, System.Windows.Media.Brush aFill = null)
        {
            try
            {
                var chartValues = new ChartValues<ObservableValue>();
                chartValues.Add(new ObservableValue(aValues));
                // Delegates to the short collection overload and keeps its default label position
                // and formatter.
                return AddSeries(aName, chartValues, aDataLabels, aFill);
            }
            catch (Exception ex)
            {
                LogRegistry.Control.Error("JwChartPie.AddSeries", ex);
                return false;
            }
        }
    }
}
