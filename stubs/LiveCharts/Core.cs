// Stand-in for the LiveCharts core library (LiveCharts, LiveCharts.Defaults and the types that the
// declarations of part 017 name), which no registry here serves. Written from its callers: chart
// values are observable collections of numbers or ObservableValue, a series collection holds the
// series of a chart, and a chart point carries the value and series that a label function formats.
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using LiveCharts.Definitions.Series;

namespace LiveCharts
{
    /// <summary>The values of one series; a change is seen by the chart that shows them.</summary>
    public class ChartValues<T> : ObservableCollection<T>
    {
    }

    /// <summary>The series of a chart.</summary>
    public class SeriesCollection : ObservableCollection<ISeriesView>
    {
    }

    /// <summary>One value of a series as a label or tooltip sees it.</summary>
    public class ChartPoint
    {
        public ChartPoint(double x, double y, double participation, ISeriesView seriesView)
        {
            X = x; Y = y; Participation = participation; SeriesView = seriesView;
        }

        /// <summary>The index of the value in its series.</summary>
        public double X { get; }

        /// <summary>The value.</summary>
        public double Y { get; }

        /// <summary>The value's share of its series' total (for pie slices).</summary>
        public double Participation { get; }

        public ISeriesView SeriesView { get; }
    }

    // Named by the declarations of part 017 (JWChartInterface.cs, JwChartDefinitions.cs); nothing
    // else in the project uses them.
    public class PointTracker { }
    public class AxisCore { }
    public class SeparatorElementCore { }
    public interface IAxisWindow { }
    public class VisualElementsCollection { }
    public class SeriesViewModel { }
    public class TooltipData { }
}

namespace LiveCharts.Defaults
{
    /// <summary>A single value that tells its chart when it changes.</summary>
    public class ObservableValue : INotifyPropertyChanged
    {
        private double value;

        public ObservableValue() { }

        public ObservableValue(double value) { this.value = value; }

        public double Value
        {
            get { return value; }
            set
            {
                this.value = value;
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(Value)));
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;
    }
}

namespace LiveCharts.Definitions.Series
{
    /// <summary>A series as the core sees it: its title.</summary>
    public interface ISeriesView
    {
        string Title { get; set; }
    }

    public interface IGroupedStackedSeriesView { }
}

namespace LiveCharts.Definitions.Charts
{
    public interface IChartView { }
    public interface IAxisView { }
}

namespace LiveCharts.Events
{
    public class RangeChangedEventArgs : EventArgs { }
    public class PreviewRangeChangedEventArgs : EventArgs { }
}

namespace LiveCharts.Charts
{
    public class ChartCore { }
}

namespace LiveCharts.Dtos
{
    public class LabelEvaluation { }
    public class BezierData { }
    public class CoreRectangle { }
    public class CoreColor { }
    public class CoreGradientStop { }
    public class CorePoint { }
}
