/*
 * A WPF control that draws stacked area series on a LiveCharts CartesianChart named MyChart, with
 * axes MyAxisX and MyAxisY. Callers first set the title, legend, axes and animation options, then
 * add named series. Every chart change runs inside an InvokeOnCheck delegate, and most members
 * catch exceptions and log them through LogRegistry.Control instead of throwing. The mapSeries
 * dictionary indexes the added series by title: AddSeries checks it for duplicates, GetSeries
 * reads it, and ClearSeries empties it along with the chart. The typed AddSeries overloads wrap
 * each number in an ObservableValue and then hand off to the ChartValues overload.
 */
using LiveCharts;
using LiveCharts.Defaults;
using LiveCharts.Wpf;
using Logging;
using Paging;
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Media;

namespace Prilarix.Control
{
	/// <summary>
	/// JwChartStackedArea.xaml 的交互逻辑
	/// </summary>
	public partial class JwChartStackedArea
	{
		/// <summary>
		/// Maps each series title to the StackedAreaSeries object that was added to MyChart for it.
		/// Series removed directly through GetChart stay in this map.
		/// </summary>
		private Dictionary<string, Series> mapSeries;

		public JwChartStackedArea()
		{
			mapSeries = new Dictionary<string, Series>();

			this.InitializeComponent();
			
			// Runs after InitializeComponent, because the named XAML elements such as MyChart are
			// only assigned during that call.
			this.Init();
		}

		private void Init()
		{
			try
			{
				// Default legend sits at the bottom with 5-unit margins. The SetLegendLocation
				// overloads can change this later.
				this.MyChart.LegendLocation = LegendLocation.Bottom;
				this.MyChart.LegendMargin = new Thickness(5);
				this.MyChart.LegendItemMargin = new Thickness(5);

			}
			catch (Exception ex)
			{
				LogRegistry.Control.Error("JwChartStackedAreaInit.Error", ex);
			}
		}
		//====================================================================================
		public void SetTitle(string aTitle)
		{
			try
			{
				this.InvokeOnCheck(() =>
				{
					this.MyTitle.Content = aTitle;

					// A null or empty title collapses the label, so it takes no layout space.
					if (string.IsNullOrEmpty(aTitle))
					{
						this.MyTitle.Visibility = Visibility.Collapsed;
					}
					else
					{
						this.MyTitle.Visibility = Visibility.Visible;
					}
				});
			}
			catch (Exception ex)
			{
				LogRegistry.Control.Error("SetTitle.Error", ex);
			}
		}
		/// <summary>
		/// Unlike the single-argument overload below, this one also replaces the legend margin.
		/// </summary>
		public void SetLegendLocation(LegendLocation aLocation, Thickness aLegendMargin)
		{
			try
			{
				this.InvokeOnCheck(() =>
				{
					this.MyChart.LegendLocation = aLocation;
					this.MyChart.LegendMargin = aLegendMargin;
				});
			}
			catch (Exception ex)
			{
				LogRegistry.Control.Error("SetLegendLocation.Error", ex);
			}
		}
		public void SetLegendLocation(LegendLocation aLocation)
		{
			try
			{
				this.InvokeOnCheck(() =>
				{
					this.MyChart.LegendLocation = aLocation;
				});
			}
			catch (Exception ex)
			{
				LogRegistry.Control.Error("SetLegendLocation.Error", ex);
			}
		}
		public void SetLegendShow(bool aShow)
		{
			try
			{
				this.InvokeOnCheck(() =>
				{
					if (aShow)
					{
						this.MyChart.ChartLegend.Visibility = Visibility.Visible;
					}
					else
					{
						// Collapsed rather than Hidden, so the chart can use the space the legend
						// occupied.
						this.MyChart.ChartLegend.Visibility = Visibility.Collapsed;
					}
				});
			}
			catch (Exception ex)
			{
				LogRegistry.Control.Error("SetLegendShow.Error", ex);
			}
		}
        /// <summary>
        /// Gives raw access to the chart. Changes made through it skip the try/log wrappers and are
        /// not reflected in mapSeries.
        /// </summary>
        public LiveCharts.Wpf.CartesianChart GetChart()
        {
            return MyChart;
        }
		public void SetAnimationsSpeed(TimeSpan aSpeed)
		{
			try
			{
				this.InvokeOnCheck(() =>
				{
					this.MyChart.AnimationsSpeed = aSpeed;
				});
			}
			catch (Exception ex)
			{
				LogRegistry.Control.Error("SetAnimationsSpeed.Error", ex);
			}
		}
		public void SetZoomingSpeed(double aSpeed)
		{
			try
			{
				this.InvokeOnCheck(() =>
				{
					this.MyChart.ZoomingSpeed = aSpeed;
				});
			}
			catch (Exception ex)
			{
				LogRegistry.Control.Error("SetZoomingSpeed.Error", ex);
			}
		}
		public void SetAnimationsEnable(bool aEnable)
		{
			try
			{
				this.InvokeOnCheck(() =>
				{
					// The chart and both axes are toggled together, so they always share the same
					// animation state.
					if (aEnable)
					{
						this.MyChart.DisableAnimations = false;
						this.MyAxisX.DisableAnimations = false;
						this.MyAxisY.DisableAnimations = false;
					}
					else
					{
						this.MyChart.DisableAnimations = true;
						this.MyAxisX.DisableAnimations = true;
						this.MyAxisY.DisableAnimations = true;
					}
				});
			}
			catch (Exception ex)
			{
				LogRegistry.Control.Error("SetAnimationsEnable.Error", ex);
			}
		}
		//====================================================================================
		public void SetToolTip(object aContent)
		{
			try
			{
				this.InvokeOnCheck(() =>
				{
					this.MyChart.ToolTip = aContent;
				});
			}
			catch (Exception ex)
			{
				LogRegistry.Control.Error("SetToolTip.Error", ex);
			}
		}
		public void SetAxisX_LabelsRotation(double aLabelsRotation)
		{
			try
			{
				this.InvokeOnCheck(() =>
				{
					this.MyAxisX.LabelsRotation = aLabelsRotation;
				});
			}
			catch (Exception ex)
			{
				LogRegistry.Control.Error("SetAxisX_LabelsRotation.Error", ex);
			}
		}
		public void SetAxisY(string aTitle, Func<double, string> aLabelFormatter = null)
		{
			try
			{
				this.InvokeOnCheck(() =>
				{
					this.MyAxisY.Title = aTitle;
					// With the default null argument, any formatter set earlier is replaced by
					// null.
					this.MyAxisY.LabelFormatter = aLabelFormatter;
				});
			}
			catch (Exception ex)
			{
				LogRegistry.Control.Error("SetAxisY.Error", ex);
			}
		}
		public void SetAxisX_Labels(List<string> aLabels, int aMaxNum = 15)
		{
			try
			{
				this.InvokeOnCheck(() =>
				{
					this.MyAxisX.Labels = aLabels;
					// The label list replaces any earlier one. The separator step is the result of
					// PageCalculator.CountPages over the labels and aMaxNum (default 15).
					this.MyAxisX.Separator.Step  = PageCalculator.CountPages(aLabels, aMaxNum);
				});
			}
			catch (Exception ex)
			{
				LogRegistry.Control.Error("SetAxisX_Labels.Error", ex);
			}
		}
		public void SetAxisX_Title(string aTitle)
		{
			try
			{
				this.InvokeOnCheck(() =>
				{
					this.MyAxisX.Title = aTitle;
				});
			}
			catch (Exception ex)
			{
				LogRegistry.Control.Error("SetAxisX_Labels.Error", ex);
			}
		}
		/// <summary>
		/// The title is set before the labels. Each call has its own try block, so a failure while
		/// setting labels leaves the new title in place.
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
				this.InvokeOnCheck(() =>
				{
					this.MyAxisX.ShowLabels = aShow;
				});
			}
			catch (Exception ex)
			{
				LogRegistry.Control.Error("SetAxisX_LabelsShow.Error", ex);
			}
		}
		public void SetAxisY_LabelsShow(bool aShow)
		{
			try
			{
				this.InvokeOnCheck(() =>
				{
					this.MyAxisY.ShowLabels = aShow;
				});
			}
			catch (Exception ex)
			{
				LogRegistry.Control.Error("SetAxisY_MaxValue.Error", ex);
			}
		}
		public void SetAxisY_MaxValue(double aMaxValue)
		{
			try
			{
				this.InvokeOnCheck(() =>
				{
					this.MyAxisY.MaxValue = aMaxValue;
				});
			}
			catch (Exception ex)
			{
				LogRegistry.Control.Error("SetAxisY_MaxValue.Error", ex);
			}
		}
		public void SetAxisY_MinValue(double aMinValue)
		{
			try
			{
				this.InvokeOnCheck(() =>
				{
					this.MyAxisY.MinValue = aMinValue;
				});
			}
			catch (Exception ex)
			{
				LogRegistry.Control.Error("SetAxisY_MinValue.Error", ex);
			}
		}
		//====================================================================================
		public void ClearSeries()
		{
			try
			{
				this.InvokeOnCheck(() =>
				{
					// Series stays null until the first successful AddSeries creates the
					// collection.
					if (MyChart.Series != null)
					{
						MyChart.Series.Clear();
					}
				});

				// The name map is cleared outside the delegate, after the chart clear has been
				// requested.
				mapSeries.Clear();
			}
			catch (Exception ex)
			{
				LogRegistry.Control.Error("ClearSeries.Error", ex);
			}
		}
		public Series GetSeries(string aName)
		{
			// Returns null for an unknown name. There is no try here, so a null name makes the
			// Dictionary throw ArgumentNullException to the caller.
			if (mapSeries.TryGetValue(aName, out var entity) == false)
			{
				return null;
			}

			return entity;
		}
		//====================================================================================
		public bool AddSeries(string aName, ChartValues<ObservableValue> aValues, bool aDataLabels, Brush aFill = null)
		{
			try
			{
				// A null or empty name, or a name already in the map, returns false without
				// touching the chart. Names are matched case-sensitively by the default string
				// comparer.
				if (string.IsNullOrEmpty(aName) == true)
				{
					return false;
				}

				if (mapSeries.ContainsKey(aName) == true)
				{
					return false;
				}

				// True is returned once the delegate call comes back. The map entry itself is
				// written inside the delegate.
				this.InvokeOnCheck(() =>
				{
					// Every series gets the same styling: font size 10, normal weight,
					// LineSmoothness 1, and a fixed foreground brush parsed from a hex color
					// string.
					var tmp = new StackedAreaSeries
					{
						Title = aName,
						Values = aValues,
						DataLabels = aDataLabels,
						FontSize = 10,
						FontWeight = FontWeights.Normal,
						LineSmoothness = 1,
						Foreground = (Brush)new BrushConverter().ConvertFromString("#111"),
					};

					// When no fill is given, the series keeps its default fill.
					if (aFill != null)
					{
						tmp.Fill = aFill;
					}

					if (this.MyChart.Series == null)
					{
						this.MyChart.Series = new SeriesCollection();
					}
					this.MyChart.Series.Add(tmp);

					// Recording the series here lets GetSeries find it and makes later adds with
					// the same title return false.
					mapSeries[aName] = tmp;
				});

				return true;
			}
			catch (Exception ex)
			{
				LogRegistry.Control.Error("AddSeries.Error", ex);
				return false;
			}
		}
		public bool AddSeries(string aName, List<int> aValues, bool aDataLabels, Brush aFill = null)
		{
			try
			{
				// A null or empty list still produces a series with no points, because the core
				// overload receives an empty collection. For example, {3, 5} becomes two
				// ObservableValue points, 3.0 and 5.0.
				var tmp = new ChartValues<ObservableValue>();
				if (aValues != null && aValues.Count > 0)
				{
					foreach (var item in aValues)
					{
						tmp.Add(new ObservableValue(item));
					}
				}
				return AddSeries(aName, tmp, aDataLabels, aFill);
			}
			catch (Exception ex)
			{
				LogRegistry.Control.Error("AddSeries.Error", ex);
				return false;
			}
		}
		public bool AddSeries(string aName, List<long> aValues, bool aDataLabels, Brush aFill = null)
		{
			try
			{
				// Each long is converted to double for ObservableValue, so values beyond double
				// precision lose their low digits.
				var tmp = new ChartValues<ObservableValue>();
				if (aValues != null && aValues.Count > 0)
				{
					foreach (var item in aValues)
					{
						tmp.Add(new ObservableValue(item));
					}
				}
				return AddSeries(aName, tmp, aDataLabels, aFill);
			}
			catch (Exception ex)
			{
				LogRegistry.Control.Error("AddSeries.Error", ex);
				return false;
			}
		}
		public bool AddSeries(string aName, List<double> aValues, bool aDataLabels, Brush aFill = null)
		{
			try
			{
				var tmp = new ChartValues<ObservableValue>();
				if (aValues != null && aValues.Count > 0)
				{
					foreach (var item in aValues)
					{
						tmp.Add(new ObservableValue(item));
					}
				}
				return AddSeries(aName, tmp, aDataLabels, aFill);
			}
			catch (Exception ex)
			{
				LogRegistry.Control.Error("AddSeries.Error", ex);
				return false;
			}
		}
		/// <summary>
		/// Each dynamic item is bound to the ObservableValue constructor at runtime. An item that
		/// cannot convert to double, such as a string, throws here; the exception is logged, false
		/// is returned, and no series is added.
		/// </summary>
		public bool AddSeries(string aName, List<dynamic> aValues, bool aDataLabels, Brush aFill = null)
		{
			try
			{
				var tmp = new ChartValues<ObservableValue>();
				if (aValues != null && aValues.Count > 0)
				{
					foreach (var item in aValues)
					{
						tmp.Add(new ObservableValue(item));
					}
				}
				return this.AddSeries(aName, tmp, aDataLabels, aFill);
			}
			catch (Exception ex)
			{
				LogRegistry.Control.Error("AddSeries.Error", ex);
				return false;
			}
		}
	}
}
