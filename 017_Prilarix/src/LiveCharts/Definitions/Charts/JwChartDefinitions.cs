/*
 * Declares the view contracts for cartesian and pie charts, date, logarithmic and window axes,
 * axis separators, chart points and series, in three namespaces. Each interface adds settings or
 * drawing calls on top of a base view contract. The drawing calls get the chart core as an
 * argument on each call. Separator calls also get the axis, its orientation and the axis index.
 */
using System;
using System.Collections.Generic;

namespace LiveCharts.Definitions.Charts {
	public interface ICartesianChart : IChartView {
		VisualElementsCollection VisualElements { get; set; }
	}

	/// <summary>
	/// A date axis joins the window-axis contract to a start date and a period unit. Period takes
	/// one of the PeriodUnits members, Milliseconds through Days.
	/// </summary>
	public interface IDateAxisView : IWindowAxisView, IAxisView {
		DateTime InitialDateTime { get; set; }
		LiveCharts.Helpers.PeriodUnits Period { get; set; }
	}

	public interface ILogarithmicAxisView : IAxisView {
		double Base { get; set; }
	}

	public interface IPieChart : IChartView {
		double InnerRadiusRatio { get; set; }
		double StartingRotationAngle { get; set; }
		double HoverPushOut { get; set; }
	}

	/// <summary>
	/// Place and Move take the same arguments: the chart, the axis, its direction, the axis index
	/// and three offsets (toLabel, toLine, tab). Remove and FadeOutAndRemove need only the chart,
	/// while FadeIn also takes the axis. UpdateLabel returns the label evaluation for a text on a
	/// given axis and source orientation.
	/// </summary>
	public interface ISeparatorElementView {
		SeparatorElementCore Model { get; }
		LiveCharts.Dtos.LabelEvaluation LabelModel { get; }
		LiveCharts.Dtos.LabelEvaluation UpdateLabel(string text, AxisCore axis, AxisOrientation source);
		void Clear(IChartView chart);
		void Place(LiveCharts.Charts.ChartCore chart, AxisCore axis, AxisOrientation direction, int axisIndex, double toLabel, double toLine, double tab);
		void Remove(LiveCharts.Charts.ChartCore chart);
		void Move(LiveCharts.Charts.ChartCore chart, AxisCore axis, AxisOrientation direction, int axisIndex, double toLabel, double toLine, double tab);
		void FadeIn(AxisCore axis, LiveCharts.Charts.ChartCore chart);
		void FadeOutAndRemove(LiveCharts.Charts.ChartCore chart);
	}

	/// <summary>
	/// IDateAxisView inherits this, so a date axis also accepts a selected window.
	/// </summary>
	public interface IWindowAxisView : IAxisView {
		void SetSelectedWindow(IAxisWindow window);
	}
}

namespace LiveCharts.Definitions.Points {
	public interface IBezierPointView : IChartPointView {
		LiveCharts.Dtos.BezierData Data { get; set; }
	}

	/// <summary>
	/// DrawOrMove receives the previously drawn point alongside the current one, its index and the
	/// chart. An implementation therefore has the prior point at hand when it places the current
	/// one.
	/// </summary>
	public interface IChartPointView {
		bool IsNew { get; }
		LiveCharts.Dtos.CoreRectangle ValidArea { get; }
		void DrawOrMove(ChartPoint previousDrawn, ChartPoint current, int index, LiveCharts.Charts.ChartCore chart);
		void RemoveFromView(LiveCharts.Charts.ChartCore chart);
		void OnHover(ChartPoint point);
		void OnHoverLeave(ChartPoint point);
	}

	public interface IHeatPointView : IChartPointView {
		LiveCharts.Dtos.CoreColor ColorComponents { get; set; }
		double Width { get; set; }
		double Height { get; set; }
	}

	public interface IRectanglePointView : IChartPointView {
		LiveCharts.Dtos.CoreRectangle Data { get; set; }
		double ZeroReference { get; set; }
	}

	public interface IScatterPointView : IChartPointView {
		double Diameter { get; set; }
	}

	public interface IStepPointView : IChartPointView {
		double DeltaX { get; set; }
		double DeltaY { get; set; }
	}
}

namespace LiveCharts.Definitions.Series {
	public interface IAreaPoint {
		double GetPointDiameter();
	}

	public interface IFinancialSeriesView : ISeriesView {
		double MaxColumnWidth { get; set; }
	}

	public interface IHeatSeriesView : ISeriesView {
		IList<LiveCharts.Dtos.CoreGradientStop> Stops { get; }
		bool DrawsHeatRange { get; }
	}

	/// <summary>
	/// StartSegment and EndSegment each take a point index and a location, one marking where a line
	/// segment begins and the other where it ends.
	/// </summary>
	public interface ILineSeriesView : ISeriesView {
		double LineSmoothness { get; set; }
		double AreaLimit { get; set; }
		void StartSegment(int atIndex, LiveCharts.Dtos.CorePoint location);
		void EndSegment(int atIndex, LiveCharts.Dtos.CorePoint location);
	}

	public interface IPieSeries {
		ISeriesView View { get; }
	}

	public interface IPieSeriesView : ISeriesView {
		double PushOut { get; set; }
	}

	public interface IScatterSeriesView : ISeriesView {
		double MaxPointShapeDiameter { get; set; }
		double MinPointShapeDiameter { get; set; }
	}

	/// <summary>
	/// Both the stacked column and the stacked row views take this contract, so StackMode (Values
	/// or Percentage) is set the same way on either.
	/// </summary>
	public interface IStackModelableSeriesView {
		StackMode StackMode { get; set; }
	}

	public interface IStackedColumnSeriesView : IGroupedStackedSeriesView, ISeriesView, IStackModelableSeriesView {
		double MaxColumnWidth { get; set; }
		double ColumnPadding { get; set; }
	}

	public interface IStackedRowSeriesView : IGroupedStackedSeriesView, ISeriesView, IStackModelableSeriesView {
		double MaxRowHeight { get; set; }
		double RowPadding { get; set; }
	}
}
