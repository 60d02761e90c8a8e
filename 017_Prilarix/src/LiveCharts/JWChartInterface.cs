/*
 * Declares the chart library's shared enums, delegates and small interfaces, spread over several
 * namespaces including its WPF layer. IChartValues builds on INoisyCollection. That collection is
 * an IList that raises property and collection change notices, plus its own event carrying the old
 * and new items.
 */
using System;
using System.ComponentModel;

namespace LiveCharts {
	/// <summary>
	/// The attribute only marks the interface obsolete, so code that uses it still compiles, with a
	/// warning that points to INotifyPropertyChanged.
	/// </summary>
	[Obsolete("Use INotifyPropertyChangedInstead")]
	public interface IObservableChartPoint {
		event Action PointChanged;
	}

	/// <summary>
	/// Every method takes the series view it serves, GetTracker included.
	/// </summary>
	public interface IChartValues : Helpers.INoisyCollection {
		void Initialize(LiveCharts.Definitions.Series.ISeriesView seriesView);
		System.Collections.Generic.IEnumerable<ChartPoint> GetPoints(LiveCharts.Definitions.Series.ISeriesView seriesView);
		void InitializeStep(LiveCharts.Definitions.Series.ISeriesView seriesView);
		void CollectGarbage(LiveCharts.Definitions.Series.ISeriesView seriesView);
		PointTracker GetTracker(LiveCharts.Definitions.Series.ISeriesView view);
	}

	/// <summary>
	/// Compares a point with the one before it and returns a bool.
	/// </summary>
	public delegate bool FinancialDelegate(ChartPoint current, ChartPoint prior);

	public enum AxisOrientation {
		None,
		X,
		Y,
	}

	public enum AxisPosition {
		LeftBottom,
		RightTop,
	}

	public enum BarLabelPosition {
		Top,
		/// <summary>
		/// Merged keeps its own value, 1, between Top (0) and Parallel (2). It is not an alias of
		/// Parallel, so a stored Merged stays distinct from it.
		/// </summary>
		[Obsolete("Instead use BarLabelPosition.Parallel")]
		Merged,
		Parallel,
		Perpendicular,
	}

	public enum LegendLocation {
		None,
		Top,
		TopRight,
		TopLeft,
		Bottom,
		Left,
		Right,
	}

	/// <summary>
	/// Unset is first (0), so a default value of this enum means unset, and None (1) is a separate,
	/// explicit choice. ZoomingOptions has no such member, so it defaults to None.
	/// </summary>
	public enum PanningOptions {
		Unset,
		None,
		X,
		Y,
		Xy,
	}

	public enum PieLabelPosition {
		InsideSlice,
		OutsideSlice,
	}

	public enum ScrollMode {
		None,
		X,
		Y,
		XY,
	}

	public enum SeparationState {
		Remove,
		Keep,
		InitialAdd,
	}

	public enum SeriesOrientation {
		All,
		Horizontal,
		Vertical,
	}

	public enum StackMode {
		Values,
		Percentage,
	}

	public enum TooltipSelectionMode {
		Auto,
		OnlySender,
		SharedXValues,
		SharedYValues,
		SharedXInSeries,
		SharedYInSeries,
	}

	public enum UpdaterState {
		Running,
		Paused,
	}

	public enum ZoomingOptions {
		None,
		X,
		Y,
		Xy,
	}
}

namespace LiveCharts.Configurations {
	/// <summary>
	/// T is contravariant, so an evaluator written for a base type can serve values of a derived
	/// type. Evaluate receives the key, the value and the ChartPoint together.
	/// </summary>
	public interface IPointEvaluator<in T> {
		void Evaluate(int key, T value, ChartPoint point);
	}
}

namespace LiveCharts.Events {
	public delegate void DataClickHandler(object sender, ChartPoint chartPoint);

	public delegate void DataHoverHandler(object sender, ChartPoint chartPoint);

	public delegate void PreviewRangeChangedHandler(PreviewRangeChangedEventArgs eventArgs);

	public delegate void RangeChangedHandler(RangeChangedEventArgs eventArgs);

	public delegate void UpdaterTickHandler(object sender);
}

namespace LiveCharts.Helpers {
	/// <summary>
	/// NoisyCollectionChanged passes the old and new items as objects. AddRange and InsertRange
	/// take several items in one call.
	/// </summary>
	public interface INoisyCollection : System.Collections.IList, INotifyPropertyChanged, System.Collections.Specialized.INotifyCollectionChanged {
		event NoisyCollectionCollectionChanged<object> NoisyCollectionChanged;
		void AddRange(System.Collections.Generic.IEnumerable<object> items);
		void InsertRange(int index, System.Collections.Generic.IEnumerable<object> collection);
	}

	/// <summary>
	/// T is contravariant, so a handler taking IEnumerable&lt;object&gt; can stand where a narrower
	/// item type is expected.
	/// </summary>
	public delegate void NoisyCollectionCollectionChanged<in T>(System.Collections.Generic.IEnumerable<T> oldItems, System.Collections.Generic.IEnumerable<T> newItems);

	public enum PeriodUnits {
		Milliseconds,
		Seconds,
		Minutes,
		Hours,
		Days,
	}
}

namespace LiveCharts.Wpf {
	public interface IChartLegend : INotifyPropertyChanged {
		System.Collections.Generic.List<SeriesViewModel> Series { get; set; }
	}

	public interface IChartTooltip : INotifyPropertyChanged {
		TooltipData Data { get; set; }
		/// <summary>
		/// SelectionMode is nullable, so a tooltip can leave it unset, which differs from Auto (0).
		/// </summary>
		TooltipSelectionMode? SelectionMode { get; set; }
	}
}

namespace LiveCharts.Wpf.Components {
	public interface IFondeable {
		System.Windows.Media.Brush PointForeground { get; }
	}
}
