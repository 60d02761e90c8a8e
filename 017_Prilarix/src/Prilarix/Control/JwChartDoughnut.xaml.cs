/*
 * Wraps a LiveCharts PieChart as a doughnut control in which each slice is a separate PieSeries,
 * added by name and tracked in a dictionary alongside the chart's own SeriesCollection. The
 * constructor sets legend defaults, hooks the chart's UpdaterTick, and stores an inner-radius
 * ratio that every tick writes back to the chart. Most public setters run their change inside
 * InvokeOnCheck and log exceptions instead of throwing them. Every AddSeries overload ends in one
 * core method that rejects empty or duplicate names. ClearSeries empties both the chart and the
 * dictionary, so the same names can be added again.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using LiveCharts;
using LiveCharts.Defaults;
using LiveCharts.Wpf;
using Logging;

namespace Prilarix.Control
{
   
    /// <summary>
    /// 饼图
    /// </summary>
    public partial class JwChartDoughnut : UserControl
    {
        /// <summary>
        /// Maps each slice name to the PieSeries that AddSeries created for it. GetSeries looks
        /// series up here, AddSeries uses it to refuse duplicate names, and ClearSeries empties it
        /// together with the chart.
        /// </summary>
        private Dictionary<string, Series> ysChart = new Dictionary<string, Series>();
        /// <summary>
        /// Inner-radius ratio that every updater tick reapplies to the chart. It stays 0 only until
        /// InitControl stores 0.6.
        /// </summary>
        private double nInnerRadius = 0;

        public JwChartDoughnut()
        {
            InitializeComponent();
            // Must follow InitializeComponent, because InitControl uses MyChart, which the XAML
            // creates.
            InitControl();
        }

        private void InitControl()
        {
            try
            {
                // Default legend layout. SetLegendLocation and SetLegendShow can change it later.
                MyChart.LegendLocation = LegendLocation.Right;
                MyChart.LegendMargin = new Thickness(5);
                MyChart.LegendItemMargin = new Thickness(5);

                // 解决标签重复问题
                MyChart.UpdaterTick += MyChart_UpdaterTick;

                // 改变InnerRadiu，解决更新数据标签时，闪屏问题
                SetInnerRadius(0.6);
            }
            catch (Exception ex)
            {
                // The exception is logged and not rethrown, so the constructor still completes
                // with a partly configured chart.
                LogRegistry.Control.Error(Strings.StringTable.GetText(12746), ex);
            }
        }

        /// <summary>
        /// Runs on each chart update tick. Whatever InnerRadiusRatio the update left behind, the
        /// stored nInnerRadius is written back over it.
        /// </summary>
        private void MyChart_UpdaterTick(object sender)
        {
            ChangeInnerRadius();
        }

        /// <summary>
        /// Builds label text from a string-table format with the point's Y value as the first
        /// argument and the owning series title as the second.
        /// </summary>
        private string ChartPointFormatter(ChartPoint point)
        {
            return string.Format(Strings.StringTable.GetText(12772), point.Y, point.SeriesView.Title);
        }

        /// <summary>
        /// Single place where the stored ratio reaches the chart; both the tick handler and
        /// SetInnerRadius call it.
        /// </summary>
        private void ChangeInnerRadius()
        {
            try
            {
                MyChart.InnerRadiusRatio = nInnerRadius;
            }
            catch (Exception ex)
            {
                LogRegistry.Control.Error(Strings.StringTable.GetText(12794), ex);
            }
        }

        /// <summary>
        /// 设置标题
        /// </summary>
        /// <param name="aTitle"></param>
        public void SetTitle(string aTitle)
        {
            try
            {
                // Content is assigned even when empty. A null or empty title collapses the label
                // so it takes no layout space, and any other text makes it visible again.
                this.InvokeOnCheck(() =>
                {
                    MyTitle.Content = aTitle;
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
                LogRegistry.Control.Error(Strings.StringTable.GetText(12832), ex);
            }
        }

        /// <summary>
        /// 设置LegendLocation属性
        /// </summary>
        public void SetLegendLocation(LegendLocation aLocation, Thickness aLegendMargin)
        {
            try
            {
                // Sets location and outer legend margin together. LegendItemMargin keeps the value
                // InitControl gave it.
                this.InvokeOnCheck(() =>
                {
                    MyChart.LegendLocation = aLocation;
                    MyChart.LegendMargin = aLegendMargin;
                });
            }
            catch (Exception ex)
            {
                LogRegistry.Control.Error(Strings.StringTable.GetText(12852), ex);
            }
        }

        /// <summary>
        /// 设置LegendLocation属性
        /// </summary>
        public void SetLegendLocation(LegendLocation aLocation)
        {
            try
            {
                this.InvokeOnCheck(() =>
                {
                    MyChart.LegendLocation = aLocation;
                });
            }
            catch (Exception ex)
            {
                LogRegistry.Control.Error(Strings.StringTable.GetText(12852), ex);
            }
        }

        /// <summary>
        /// 设置图例是否显示
        /// </summary>
        public void SetLegendShow(bool aShow)
        {
            try
            {
                // Only the legend's visibility changes. Its location and margins are kept for when
                // it is shown again.
                this.InvokeOnCheck(() =>
                {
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
                LogRegistry.Control.Error(Strings.StringTable.GetText(12852), ex);
            }
        }

        /// <summary>
        /// 设置InnerRadius，饼图洞大小
        /// </summary>
        /// <param name="aRadius">0-1</param>
        public void SetInnerRadius(double aRadius)
        {
            // The documented range is 0 to 1, but nothing here checks it.
            try
            {
                // The field is written before the dispatch, so the next updater tick applies the
                // new value even if the BeginInvokeOnCheck call has not run yet.
                nInnerRadius = aRadius;
                InvokeHelper.BeginInvokeOnCheck(this, () =>
                {
                    ChangeInnerRadius();
                });
            }
            catch (Exception ex)
            {
                LogRegistry.Control.Error(Strings.StringTable.GetText(12890), ex);
            }
        }

        /// <summary>
        /// Gives callers the underlying chart. Series added or removed directly on it are not
        /// recorded in ysChart, so GetSeries and the duplicate check will not see them.
        /// </summary>
        public PieChart GetChart()
        {
            return MyChart;
        }

        /// <summary>
        /// 设置动画速度（毫秒）
        /// </summary>
        /// <param name="aSpeed">毫秒</param>
        public void SetAnimationsSpeed(TimeSpan aSpeed)
        {
            try
            {
                this.InvokeOnCheck(() =>
                {
                    MyChart.AnimationsSpeed = aSpeed;
                });
            }
            catch (Exception ex)
            {
                LogRegistry.Control.Error(Strings.StringTable.GetText(12922), ex);
            }
        }

        /// <summary>
        /// 设置缩放速度
        /// </summary>
        /// <param name="aSpeed"></param>
        public void SetZoomingSpeed(double aSpeed)
        {
            try
            {
                this.InvokeOnCheck(() =>
                {
                    // Passes the value straight to the chart's ZoomingSpeed without any range
                    // check.
                    MyChart.ZoomingSpeed = aSpeed;
                });
            }
            catch (Exception ex)
            {
                LogRegistry.Control.Error(Strings.StringTable.GetText(12962), ex);
            }
        }

        /// <summary>
        /// 启用或禁用动画
        /// </summary>
        /// <param name="aEnable"></param>
        public void SetAnimationsEnable(bool aEnable)
        {
            try
            {
                this.InvokeOnCheck(() =>
                {
                    // The flag is inverted into DisableAnimations: true enables animations, false
                    // disables them.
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
                LogRegistry.Control.Error(Strings.StringTable.GetText(12996), ex);
            }
        }

        public void SetToolTip(object aContent)
        {
            try
            {
                this.InvokeOnCheck(() =>
                {
                    // Sets the tooltip of the chart as a whole, while SetDataTooltip sets the
                    // popup shown for individual points.
                    MyChart.ToolTip = aContent;
                });
            }
            catch (Exception ex)
            {
                LogRegistry.Control.Error(Strings.StringTable.GetText(13038), ex);
            }
        }

        /// <summary>
        /// 设置图表点弹出内容
        /// </summary>
        /// <param name="aContent"></param>
        public void SetDataTooltip(UserControl aContent)
        {
            try
            {
                this.InvokeOnCheck(() =>
                {
                    MyChart.DataTooltip = aContent;
                });
            }
            catch (Exception ex)
            {
                LogRegistry.Control.Error(Strings.StringTable.GetText(13062), ex);
            }
        }

        public void ClearSeries()
        {
            try
            {
                this.InvokeOnCheck(() =>
                {
                    // A chart that has never had a series may have a null collection, so the clear
                    // is skipped in that case.
                    if (MyChart.Series != null)
                    {
                        MyChart.Series.Clear();
                    }
                });
                // Cleared after the chart call and outside the delegate. Once this runs, every
                // name is free again for AddSeries.
                ysChart.Clear();
            }
            catch (Exception ex)
            {
                LogRegistry.Control.Error(Strings.StringTable.GetText(13096), ex);
            }
        }

        /// <summary>
        /// 获得Series，如果不存在则返回空
        /// </summary>
        public Series GetSeries(string aName)
        {
            // A null aName makes Dictionary.TryGetValue throw ArgumentNullException, which is not
            // caught here. An unknown name returns null.
            if (ysChart.TryGetValue(aName, out var ser))
            {
                return ser;
            }
            return null;
        }

        /// <summary>
        /// 添加图表Series
        /// </summary>
        public bool AddSeries(string aName, ChartValues<ObservableValue> aValues, bool aDataLabels, PieLabelPosition aLabelPosition, Func<ChartPoint, string> aLabelPointFun, Brush aFill = null)
        {
            try
            {
                // Null or empty names are refused because the name is both the dictionary key and
                // the legend title.
                if (string.IsNullOrEmpty(aName))
                {
                    return false;
                }

                // A duplicate name returns false and leaves the existing slice untouched. Nothing
                // is updated or replaced.
                if (ysChart.ContainsKey(aName))
                {
                    return false;
                }

                this.InvokeOnCheck(() =>
                {
                    PieSeries col = new PieSeries();
                    col.Title = aName;
                    col.Values = aValues;
                    // Zero stroke draws slices with no border between them.
                    col.StrokeThickness = 0;//设置边框宽度
                    col.DataLabels = aDataLabels;  //是否显示百分比
                    col.FontSize = 10;  //百分比字体大小
                    col.FontWeight = FontWeights.Normal;  //百分比字体粗细
                    // The white label brush is parsed from its hex string again on every call.
                    col.Foreground = (SolidColorBrush)new BrushConverter().ConvertFromString("#ffffffff");//百分比字体颜色
                    // A null fill leaves the slice colour to the chart's default palette.
                    if (aFill != null)
                    {
                        col.Fill = aFill;
                    }

                    col.LabelPosition = aLabelPosition;
                    // Without a custom formatter, the series keeps the library's default label
                    // text.
                    if (aLabelPointFun != null)
                    {
                        col.LabelPoint = aLabelPointFun;
                    }

                    // The collection is created lazily when the first slice is added.
                    if (MyChart.Series == null)
                    {
                        MyChart.Series = new SeriesCollection();
                    }
                    MyChart.Series.Add(col);

                    //添加到列表
                    ysChart[aName] = col;
                });

                // True means validation passed and InvokeOnCheck returned without an exception.
                return true;
            }
            catch (Exception ex)
            {
                LogRegistry.Control.Error(Strings.StringTable.GetText(13122), ex);
                return false;
            }
        }

        /// <summary>
        /// 添加图表Series
        /// </summary>
        public bool AddSeries(string aName, ChartValues<ObservableValue> aValues, bool aDataLabels = false, Brush aFill = null)
        {
            // Shorter form of the core method: labels go inside the slice and there is no custom
            // label formatter.
            return AddSeries(aName, aValues, aDataLabels, PieLabelPosition.InsideSlice, null, aFill);
        }

        /// <summary>
        /// 添加图表Series
        /// </summary>
        public bool AddSeries(string aName, int aValues, bool aDataLabels, PieLabelPosition aLabelPosition, Func<ChartPoint, string> aLabelPointFun = null, Brush aFill = null)
        {
            try
            {
                // Wraps one number into a one-point series. For example, AddSeries("A", 5, true,
                // PieLabelPosition.OutsideSlice) gives slice "A" with a single point Y = 5. A
                // doughnut with three categories therefore needs three AddSeries calls.
                ChartValues<ObservableValue> ysValues = new ChartValues<ObservableValue>();
                ysValues.Add(new ObservableValue(aValues));
                return AddSeries(aName, ysValues, aDataLabels, aLabelPosition, aLabelPointFun, aFill);
            }
            catch (Exception ex)
            {
                // Catches exceptions thrown while building the values. Failures inside the core
                // AddSeries are already logged there and return false.
                LogRegistry.Control.Error(Strings.StringTable.GetText(13122), ex);
                return false;
            }
        }

        /// <summary>
        /// 添加图表Series
        /// </summary>
        public bool AddSeries(string aName, int aValues, bool aDataLabels = false, Brush aFill = null)
        {
            try
            {
                ChartValues<ObservableValue> ysValues = new ChartValues<ObservableValue>();
                ysValues.Add(new ObservableValue(aValues));
                // Goes through the ChartValues short overload, so the label position again ends up
                // as InsideSlice.
                return AddSeries(aName, ysValues, aDataLabels, aFill);
            }
            catch (Exception ex)
            {
                LogRegistry.Control.Error(Strings.StringTable.GetText(13122), ex);
                return false;
            }
        }

        /// <summary>
        /// 添加图表Series
        /// </summary>
        public bool AddSeries(string aName, long aValues, bool aDataLabels, PieLabelPosition aLabelPosition, Func<ChartPoint, string> aLabelPointFun = null, Brush aFill = null)
        {
            try
            {
                ChartValues<ObservableValue> ysValues = new ChartValues<ObservableValue>();
                // The long is converted to double for ObservableValue. Values above 2^53 can lose
                // their lowest digits.
                ysValues.Add(new ObservableValue(aValues));
                return AddSeries(aName, ysValues, aDataLabels, aLabelPosition, aLabelPointFun, aFill);
            }
            catch (Exception ex)
            {
                LogRegistry.Control.Error(Strings.StringTable.GetText(13122), ex);
                return false;
            }
        }

        /// <summary>
        /// 添加图表Series
        /// </summary>
        public bool AddSeries(string aName, long aValues, bool aDataLabels = false, Brush aFill = null)
        {
            try
            {
                ChartValues<ObservableValue> ysValues = new ChartValues<ObservableValue>();
                ysValues.Add(new ObservableValue(aValues));
                // Same wrapping as the int form. The long value is stored as a double, with the
                // same precision limit.
                return AddSeries(aName, ysValues, aDataLabels, aFill);
            }
            catch (Exception ex)
            {
                LogRegistry.Control.Error(Strings.StringTable.GetText(13122), ex);
                return false;
            }
        }

        /// <summary>
        /// 添加图表Series
        /// </summary>
        public bool AddSeries(string aName, double aValues, bool aDataLabels, PieLabelPosition aLabelPosition, Func<ChartPoint, string> aLabelPointFun = null, Brush aFill = null)
        {
            try
            {
                ChartValues<ObservableValue> ysValues = new ChartValues<ObservableValue>();
                // The double is stored as given. NaN or infinity is not filtered out before it
                // reaches the chart.
                ysValues.Add(new ObservableValue(aValues));
                return AddSeries(aName, ysValues, aDataLabels, aLabelPosition, aLabelPointFun, aFill);
            }
            catch (Exception ex)
            {
                LogRegistry.Control.Error(Strings.StringTable.GetText(13122), ex);
                return false;
            }
        }

        /// <summary>
        /// 添加图表Series
        /// </summary>
        public bool AddSeries(string aName, double aValues, bool aDataLabels = false, Brush aFill = null)
        {
            try
            {
                ChartValues<ObservableValue> ysValues = new ChartValues<ObservableValue>();
                ysValues.Add(new ObservableValue(aValues));
                // Ends in the ChartValues short overload, using InsideSlice labels and no custom
                // formatter.
                return AddSeries(aName, ysValues, aDataLabels, aFill);
            }
            catch (Exception ex)
            {
                LogRegistry.Control.Error(Strings.StringTable.GetText(13122), ex);
                return false;
            }
        }
    }
}
