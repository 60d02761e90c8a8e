/*
 * Wraps a LiveCharts CartesianChart in a WPF user control that shows scatter series, with a title
 * label, a legend, two axes and animation settings exposed as separate setter methods. Each setter
 * hands its UI work to InvokeHelper.InvokeOnCheck along with this control. Each setter also
 * catches every exception and logs it through LogRegistry.Control with a resource message, so the
 * exception never reaches the caller. The list-based AddSeries overloads convert their numbers
 * into ChartValues of ObservableValue and forward them to the ChartValues overload, which builds
 * and styles the ScatterSeries. A name-keyed dictionary shared by AddSeries, ClearSeries and
 * GetSeries rejects duplicate names and allows lookup by name.
 */
using LiveCharts;
using LiveCharts.Defaults;
using LiveCharts.Wpf;
using Logging;
using Paging;
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Threading;

namespace Prilarix.Control
{
    /// <summary>
    /// JwChartScatter.xaml 的交互逻辑
    /// </summary>
    public partial class JwChartScatter : UserControl
    {
        /// <summary>
        /// Maps each display name to the series AddSeries created for it, and it is the only
        /// duplicate check, so a name becomes usable again only after ClearSeries empties it.
        /// Series placed on the chart directly through GetChart are not recorded here, so GetSeries
        /// cannot find them and AddSeries cannot see their names.
        /// </summary>
        private Dictionary<string, Series> mLoadedSeries = new Dictionary<string, Series>();

        public JwChartScatter()
        {
            // Must run before InitControl, because MyChart and the other named elements are
            // created by the XAML it loads; without it the legend setup would hit a null reference
            // that is only logged.
            InitializeComponent();

            InitControl();
        }

        /// <summary>
        /// Applies the default legend layout once, at construction; SetLegendLocation can override
        /// it later. If this fails, the failure is logged and the chart keeps the library defaults.
        /// </summary>
        private void InitControl()
        {
            try
            {
                MyChart.LegendLocation = LegendLocation.Bottom; // 设置图例位置
                MyChart.LegendMargin = new Thickness(5); // 设置外边距
                MyChart.LegendItemMargin = new Thickness(5); // 设置图例项之间的内边距
            }
            catch (Exception ex)
            {
                LogRegistry.Control.Error(
                    Prilarix.Control.Resource1.InitControlException, ex);
            }
        }

        /// <summary>
        /// 设置标题
        /// </summary>
        /// <param name="aTitle">标题</param>
        public void SetTitle(string aTitle)
        {
            try
            {
                InvokeHelper.InvokeOnCheck(this, () =>
                {
                    MyTitle.Content = aTitle;

                    // A null or empty title collapses the label so it takes no layout space,
                    // instead of leaving an empty strip above the chart; any other text, even
                    // whitespace alone, makes the label visible again.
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
                LogRegistry.Control.Error(
                   Prilarix.Control.Resource1.SetTitleException, ex);
            }
        }

        /// <summary>
        /// 设置图例配置
        /// </summary>
        /// <param name="aLocation">图例位置</param>
        /// <param name="aLegendMargin">图例外边距</param>
        public void SetLegendLocation(LegendLocation aLocation, Thickness aLegendMargin)
        {
            try
            {
                InvokeHelper.InvokeOnCheck(this, () =>
                {
                    // Both legend values are set in one lambda so position and margin change
                    // together; the single-argument overload below changes only the position and
                    // keeps the current margin.
                    MyChart.LegendLocation = aLocation;
                    MyChart.LegendMargin = aLegendMargin;
                });
            }
            catch (Exception ex)
            {
                LogRegistry.Control.Error(
                   Prilarix.Control.Resource1.SetLegendLocationException, ex);
            }
        }

        /// <summary>
        /// 设置图例配置
        /// </summary>
        /// <param name="aLocation">图例位置</param>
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
                LogRegistry.Control.Error(
                   Prilarix.Control.Resource1.SetLegendLocationException, ex);
            }
        }

        /// <summary>
        /// 设置图例显示状态
        /// </summary>
        /// <param name="aShow">是否显示</param>
        public void SetLegendShow(bool aShow)
        {
            try
            {
                InvokeHelper.InvokeOnCheck(this, () =>
                {
                    if (aShow)
                    {
                        // Only the legend element's visibility changes; the location and margin
                        // set earlier are kept, so showing the legend again restores the same
                        // layout. If ChartLegend is null, the resulting exception is caught and
                        // logged.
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
                LogRegistry.Control.Error(
                   Prilarix.Control.Resource1.SetLegendLocationException, ex);
            }
        }

        /// <summary>
        /// 图表控件
        /// </summary>
        /// <returns>图表控件</returns>
        public CartesianChart GetChart()
        {
            // Returns the live chart instance, not a copy. Series added or removed through it
            // bypass the name dictionary, so AddSeries, GetSeries and ClearSeries do not track
            // them.
            return MyChart;
        }

        /// <summary>
        /// 清除Series
        /// </summary>
        public void ClearSeries()
        {
            try
            {
                InvokeHelper.InvokeOnCheck(this, () =>
                {
                    // Series stays null until the first AddSeries call creates the collection, so
                    // clearing before any series was added does nothing to the chart.
                    if (MyChart.Series != null)
                    {
                        MyChart.Series.Clear();
                    }
                });

                // Emptied so that every name can be passed to AddSeries again. This line sits
                // outside the lambda, so it runs on the calling thread after InvokeOnCheck
                // returns.
                mLoadedSeries.Clear();
            }
            catch (Exception ex)
            {
                LogRegistry.Control.Error(
                   Prilarix.Control.Resource1.ClearSeriesException, ex);
            }
        }

        /// <summary>
        /// 设置动画速度
        /// </summary>
        /// <param name="aSpeed">速度</param>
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
                LogRegistry.Control.Error(
                   Prilarix.Control.Resource1.SetAnimationsSpeedException, ex);
            }
        }

        /// <summary>
        /// 设置图表 Series 绘制更新速度
        /// </summary>
        /// <param name="aSpeed">速度</param>
        public void SetZoomingSpeed(double aSpeed)
        {
            try
            {
                InvokeHelper.InvokeOnCheck(this, () =>
                {
                    // The value is forwarded unchanged with no range check here; a value the chart
                    // rejects only produces a logged exception.
                    MyChart.ZoomingSpeed = aSpeed;
                });
            }
            catch (Exception ex)
            {
                LogRegistry.Control.Error(
                   Prilarix.Control.Resource1.SetZoomingSpeedException, ex);
            }
        }

        /// <summary>
        /// 设置动画开关
        /// </summary>
        /// <param name="aEnable"></param>
        public void SetAnimationsEnable(bool aEnable)
        {
            try
            {
                InvokeHelper.InvokeOnCheck(this, () =>
                {
                    // The chart and both axes are switched together; toggling only the chart would
                    // leave the axis animations in their earlier state.
                    if (aEnable)
                    {
                        MyChart.DisableAnimations = false; // 结果：使用动画显示Y轴，其默认为false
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
                LogRegistry.Control.Error(
                   Prilarix.Control.Resource1.SetAnimationsEnableException, ex);
            }
        }

        /// <summary>
        /// 设置图表工具提示
        /// </summary>
        /// <param name="aContent">内容</param>
        public void SetToolTip(object aContent)
        {
            try
            {
                InvokeHelper.InvokeOnCheck(this, () =>
                {
                    // Any object is accepted and replaces the previous tooltip; passing null
                    // leaves the chart with no tooltip content.
                    MyChart.ToolTip = aContent;
                });
            }
            catch (Exception ex)
            {
                LogRegistry.Control.Error(
                   Prilarix.Control.Resource1.SetToolTipException, ex);
            }
        }

        /// <summary>
        /// 设置 X 轴标签旋转角度
        /// </summary>
        /// <param name="aLabelsRotation">标签旋转角度</param>
        public void SetAxisX_LabelsRotation(double aLabelsRotation)
        {
            try
            {
                InvokeHelper.InvokeOnCheck(this, () =>
                {
                    // Only the X axis labels are rotated, by the angle given in degrees; the Y
                    // axis is left as it is.
                    MyAxisX.LabelsRotation = aLabelsRotation;
                });
            }
            catch (Exception ex)
            {
                LogRegistry.Control.Error(
                   Prilarix.Control.Resource1.SetLabelsRotationException, ex);
            }
        }

        /// <summary>
        /// 设置Y轴
        /// </summary>
        /// <param name="aTitle">Y轴标题</param>
        /// <param name="aLabelFormatter">标签标签格式化回调</param>
        public void SetAxisY(string aTitle, Func<double, string> aLabelFormatter = null)
        {
            try
            {
                InvokeHelper.InvokeOnCheck(this, () =>
                {
                    // Both values are always assigned, so calling without a formatter sets
                    // LabelFormatter to null and discards any formatter from an earlier call.
                    MyAxisY.Title = aTitle;
                    MyAxisY.LabelFormatter = aLabelFormatter;
                });
            }
            catch (Exception ex)
            {
                LogRegistry.Control.Error(
                     Prilarix.Control.Resource1.SetAxisYException, ex);
            }
        }

        /// <summary>
        /// 设置X轴
        /// </summary>
        /// <param name="aLabels">X轴标签</param>
        /// <param name="aMaxNum">X轴内容的最大数量</param>
        public void SetAxisX_Labels(List<string> aLabels, int aMaxNum = 15)
        {
            try
            {
                InvokeHelper.InvokeOnCheck(this, () =>
                {
                    // The caller's list object itself is assigned, not a copy of it.
                    MyAxisX.Labels = aLabels;
                    // Separator.Step sets the interval between drawn labels. Its value comes from
                    // PageCalculator.CountPages for this label list and aMaxNum (15 by default),
                    // which keeps a long label list from crowding the axis.
                    MyAxisX.Separator.Step = PageCalculator.CountPages(aLabels, aMaxNum);
                });
            }
            catch (Exception ex)
            {
                LogRegistry.Control.Error(
                     Prilarix.Control.Resource1.SetAxisXException, ex);
            }
        }

        /// <summary>
        /// 设置X轴
        /// </summary>
        /// <param name="aTitle">X轴标题</param>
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
                LogRegistry.Control.Error(
                     Prilarix.Control.Resource1.SetAxisXException, ex);
            }
        }

        /// <summary>
        /// 设置X轴
        /// </summary>
        /// <param name="aTitle">X轴标题</param>
        /// <param name="aLabels">X轴标签</param>
        /// <param name="aMaxNum">X轴内容的最大数量</param>
        public void SetAxisX(string aTitle, List<string> aLabels, int aMaxNum = 15)
        {
            // Title and labels are set by two separate calls, each with its own try block, so a
            // failure while setting the labels does not undo the title already applied.
            SetAxisX_Title(aTitle);
            SetAxisX_Labels(aLabels, aMaxNum);
        }

        /// <summary>
        /// 设置是否显示X轴标签
        /// </summary>
        /// <param name="aShow">是否显示</param>
        public void SetAxisX_LabelsShow(bool aShow)
        {
            try
            {
                InvokeHelper.InvokeOnCheck(this, () =>
                {
                    // Only the visibility of the label text changes; the Labels list and the
                    // separator step set by SetAxisX_Labels are kept for when labels are shown
                    // again.
                    MyAxisX.ShowLabels = aShow;
                });
            }
            catch (Exception ex)
            {
                LogRegistry.Control.Error(
                     Prilarix.Control.Resource1.SetAxisX_LabelsShowException, ex);
            }
        }

        /// <summary>
        /// 设置是否显示Y轴标签
        /// </summary>
        /// <param name="aShow">是否显示</param>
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
                LogRegistry.Control.Error(
                     Prilarix.Control.Resource1.SetAxisY_LabelsShowException, ex);
            }
        }

        /// <summary>
        /// 设置Y轴标签最大值
        /// </summary>
        /// <param name="aMaxValue">最大值</param>
        public void SetAxisY_MaxValue(double aMaxValue)
        {
            try
            {
                InvokeHelper.InvokeOnCheck(this, () =>
                {
                    // Fixes the top of the Y range instead of letting the chart fit it to the
                    // data; points above this value fall outside the visible area.
                    MyAxisY.MaxValue = aMaxValue;
                });
            }
            catch (Exception ex)
            {
                LogRegistry.Control.Error(
                     Prilarix.Control.Resource1.SetAxisY_MaxValueException, ex);
            }
        }

        /// <summary>
        /// 设置Y轴标签最小值
        /// </summary>
        /// <param name="aMinValue">最小值</param>
        public void SetAxisY_MinValue(double aMinValue)
        {
            try
            {
                InvokeHelper.InvokeOnCheck(this, () =>
                {
                    // Pairs with SetAxisY_MaxValue; nothing here checks that the minimum stays
                    // below the maximum.
                    MyAxisY.MinValue = aMinValue;
                });
            }
            catch (Exception ex)
            {
                LogRegistry.Control.Error(
                     Prilarix.Control.Resource1.SetAxisY_MinValueException, ex);
            }
        }

        /// <summary>
        /// 添加Series
        /// </summary>
        /// <param name="aName">显示名称</param>
        /// <param name="aScatterType">散点类型</param>
        /// <param name="aValues">数据集合</param>
        /// <param name="aDataLabels">在数据点旁边显示值</param>
        /// <param name="aLabelPoint">数据点显示的格式化</param>
        /// <param name="aFill">散点颜色</param>
        /// <returns></returns>
        public bool AddSeries(string aName, JwChartScatterType aScatterType, ChartValues<ObservableValue> aValues, bool aDataLabels, Func<ChartPoint, string> aLabelPoint, Brush aFill = null)
        {
            try
            {
                // Names are the dictionary keys, so a null or empty name is refused with false
                // before anything is built.
                if (string.IsNullOrEmpty(aName))
                {
                    return false;
                }

                // A duplicate name is refused with false and the existing series is left
                // unchanged, so the dictionary never holds two series under one name.
                if (mLoadedSeries.ContainsKey(aName))
                {
                    return false;
                }

                // All work on WPF objects, including creating the series, happens inside this
                // lambda. The method returns true once InvokeOnCheck returns without throwing.
                InvokeHelper.InvokeOnCheck(this, () =>
                {
                    ScatterSeries mScatterSeries = new ScatterSeries();

                    mScatterSeries.Title = aName;                                   // 显示标题            
                    // The ChartValues collection is used directly, not copied, so ObservableValue
                    // items the caller adds to it or changes later update the plotted points.
                    mScatterSeries.Values = aValues;                                // 在X轴添加坐标（List的数据作为X轴坐标显示在下面） 
                    mScatterSeries.DataLabels = aDataLabels;                        // 在数据点上显示 Value，类似于柱状图合计
                    mScatterSeries.FontSize = 10;                                   // 对应 DataLabels 为 true 时显示值的字体大小  
                    mScatterSeries.FontWeight = FontWeights.Normal;                 // 对应 DataLabels 为 true 时显示值的字体样式               
                    // Caps the drawn point shape at 12 units across, the same for every series
                    // this control adds.
                    mScatterSeries.MaxPointShapeDiameter = 12;                      // 统一设置显示的图形大小，默认居中显示
                    // A fixed grey foreground parsed from a hex string; unlike Fill, no parameter
                    // can change it.
                    mScatterSeries.Foreground = (Brush)new BrushConverter().ConvertFromString("#707070");
                    mScatterSeries.LabelPoint = aLabelPoint;                        // 格式化显示数据点
                    mScatterSeries.DataLabelsTemplate = DefaultXamlReader.DataLabelTemplate(new Thickness(0, -20, 0, 0)); // 数据点的模板

                    // When no brush is given, Fill is left untouched and the chart's default
                    // series color applies.
                    if (aFill != null)
                    {
                        mScatterSeries.Fill = aFill; // 设置散点颜色
                    }

                    switch (aScatterType)
                    {
                        case JwChartScatterType.Circle:
                            mScatterSeries.PointGeometry = DefaultGeometries.Circle;
                            break;
                        case JwChartScatterType.Square:
                            mScatterSeries.PointGeometry = DefaultGeometries.Square;
                            break;
                        case JwChartScatterType.Diamond:
                            mScatterSeries.PointGeometry = DefaultGeometries.Diamond;
                            break;
                        case JwChartScatterType.Triangle:
                            mScatterSeries.PointGeometry = DefaultGeometries.Triangle;
                            break;
                        // Enum values other than the four listed fall back to a circle, the same
                        // as Circle.
                        default:
                            mScatterSeries.PointGeometry = DefaultGeometries.Circle;
                            break;
                    }

                    // The collection is created on first use. ClearSeries empties it but keeps the
                    // object, so normally this branch runs only once.
                    if (MyChart.Series == null)
                    {
                        MyChart.Series = new SeriesCollection();
                    }

                    MyChart.Series.Add(mScatterSeries);

                    // Registered only after the chart add, so if Add throws, the name is not
                    // recorded and a later call with the same name can still succeed.
                    mLoadedSeries[aName] = mScatterSeries;
                });

                return true;
            }
            catch (Exception ex)
            {
                LogRegistry.Control.Error(
                    Prilarix.Control.Resource1.AddSeriesException, ex);
                return false;
            }
        }

        /// <summary>
        /// 添加Series
        /// </summary>
        /// <param name="aName">显示名称</param> 
        /// <param name="aScatterType">散点类型</param>
        /// <param name="aValues">数据集合</param>
        /// <param name="aDataLabels">在数据点旁边显示值</param>
        /// <param name="aLabelPoint">数据点显示的格式化</param>   
        /// <param name="aFill">散点颜色</param>
        /// <returns></returns>
        public bool AddSeries(string aName, JwChartScatterType aScatterType, List<int> aValues, bool aDataLabels, Func<ChartPoint, string> aLabelPoint, Brush aFill = null)
        {
            try
            {
                // An empty collection is built first, so a null or empty list still produces a
                // series with no points rather than a failure.
                ChartValues<ObservableValue> mChartValues = new ChartValues<ObservableValue>();

                if (aValues != null && aValues.Count > 0)
                {
                    foreach (var mValue in aValues)
                    {
                        // Each int widens to double for the ObservableValue constructor, so the
                        // values are copied and later changes to aValues do not reach the chart.
                        mChartValues.Add(new ObservableValue(mValue));
                    }
                }

                // The core overload does the name checks, styling and registration, and it catches
                // and logs its own exceptions, so this outer catch only covers the conversion
                // loop.
                return AddSeries(aName, aScatterType, mChartValues, aDataLabels, aLabelPoint, aFill);
            }
            catch (Exception ex)
            {
                LogRegistry.Control.Error(
                    Prilarix.Control.Resource1.AddSeriesException, ex);
                return false;
            }
        }

        /// <summary>
        /// 添加Series
        /// </summary>
        /// <param name="aName">显示名称</param>  
        /// <param name="aScatterType">散点类型</param>
        /// <param name="aValues">数据集合</param>
        /// <param name="aDataLabels">在数据点旁边显示值</param>
        /// <param name="aLabelPoint">数据点显示的格式化</param>     
        /// <param name="aFill">散点颜色</param>
        /// <returns></returns>
        public bool AddSeries(string aName, JwChartScatterType aScatterType, List<long> aValues, bool aDataLabels, Func<ChartPoint, string> aLabelPoint, Brush aFill = null)
        {
            try
            {
                ChartValues<ObservableValue> mChartValues = new ChartValues<ObservableValue>();

                if (aValues != null && aValues.Count > 0)
                {
                    foreach (var mValue in aValues)
                    {
                        // Each long converts to double implicitly, and a value beyond 2^53 in
                        // magnitude rounds to the nearest double: for example, 9007199254740993
                        // plots as 9007199254740992.
                        mChartValues.Add(new ObservableValue(mValue));
                    }
                }

                return AddSeries(aName, aScatterType, mChartValues, aDataLabels, aLabelPoint, aFill);
            }
            catch (Exception ex)
            {
                LogRegistry.Control.Error(
                    Prilarix.Control.Resource1.AddSeriesException, ex);
                return false;
            }
        }

        /// <summary>
        /// 添加Series
        /// </summary>
        /// <param name="aName">显示名称</param>        
        /// <param name="aScatterType">散点类型</param>
        /// <param name="aValues">数据集合</param>
        /// <param name="aDataLabels">在数据点旁边显示值</param>
        /// <param name="aLabelPoint">数据点显示的格式化</param>  
        /// <param name="aFill">散点颜色</param>
        /// <returns></returns>
        public bool AddSeries(string aName, JwChartScatterType aScatterType, List<double> aValues, bool aDataLabels, Func<ChartPoint, string> aLabelPoint, Brush aFill = null)
        {
            try
            {
                ChartValues<ObservableValue> mChartValues = new ChartValues<ObservableValue>();

                if (aValues != null && aValues.Count > 0)
                {
                    foreach (var mValue in aValues)
                    {
                        // Doubles are wrapped as they are; NaN and infinity are not filtered out
                        // here.
                        mChartValues.Add(new ObservableValue(mValue));
                    }
                }

                return AddSeries(aName, aScatterType, mChartValues, aDataLabels, aLabelPoint, aFill);
            }
            catch (Exception ex)
            {
                LogRegistry.Control.Error(
                     Prilarix.Control.Resource1.AddSeriesException, ex);
                return false;
            }
        }

        /// <summary>
        /// 添加Series
        /// </summary>
        /// <param name="aName">显示名称</param>
        /// <param name="aScatterType">散点类型</param>
        /// <param name="aValues">数据集合</param>
        /// <param name="aDataLabels">在数据点旁边显示值</param>
        /// <param name="aLabelPoint">数据点显示的格式化</param>  
        /// <param name="aFill">散点颜色</param>
        /// <returns></returns>
        public bool AddSeries(string aName, JwChartScatterType aScatterType, List<object> aValues, bool aDataLabels, Func<ChartPoint, string> aLabelPoint, Brush aFill = null)
        {
            try
            {
                ChartValues<ObservableValue> mChartValues = new ChartValues<ObservableValue>();

                if (aValues != null && aValues.Count > 0)
                {
                    foreach (var mValue in aValues)
                    {
                        // The dynamic cast picks the ObservableValue constructor at run time from
                        // each element's actual type, so a boxed int, long, float or double works.
                        // A string or null element fails binding, so the whole call is logged,
                        // returns false, and adds no series.
                        mChartValues.Add(new ObservableValue((dynamic)mValue));
                    }
                }

                return AddSeries(aName, aScatterType, mChartValues, aDataLabels, aLabelPoint, aFill);
            }
            catch (Exception ex)
            {
                LogRegistry.Control.Error(
                    Prilarix.Control.Resource1.AddSeriesException, ex);
                return false;
            }
        }

        /// <summary>
        /// 根据名称查找Series
        /// </summary>
        /// <param name="aName">显示名称</param>
        /// <returns></returns>
        public Series GetSeries(string aName)
        {
            // Finds only names recorded by AddSeries. An unknown name returns null, while a null
            // name makes the dictionary throw ArgumentNullException, which this method does not
            // catch.
            if (mLoadedSeries.TryGetValue(aName, out Series mSeries))
            {
                return mSeries;
            }
            return null;
        }
    }
}
