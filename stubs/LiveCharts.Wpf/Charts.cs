// Stand-in for LiveCharts.Wpf (the chart controls that XAML reaches by
// clr-namespace:LiveCharts.Wpf;assembly=LiveCharts.Wpf), which no registry here serves. Written from
// its callers in parts 017, 028 and 030: a chart is a Control that holds its series (each with its
// title, values and look) and its axes, legend and animation settings, and draws its series
// plainly (lines, columns and points on a cartesian chart, slices on a pie chart).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Globalization;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using LiveCharts.Defaults;
using LiveCharts.Definitions.Series;
using LiveCharts.Events;

namespace LiveCharts.Wpf
{
    public abstract class Chart : Control
    {
        private SeriesCollection series;

        protected Chart()
        {
            ChartLegend = new UserControl();
        }

        public SeriesCollection Series
        {
            get { return series; }
            set
            {
                if (series != null) series.CollectionChanged -= OnSeriesChanged;
                series = value;
                if (series != null) series.CollectionChanged += OnSeriesChanged;
                Redraw();
            }
        }

        public LegendLocation LegendLocation { get; set; }
        public Thickness LegendMargin { get; set; }
        public Thickness LegendItemMargin { get; set; }
        public UserControl ChartLegend { get; set; }
        public UserControl DataTooltip { get; set; }
        public TimeSpan AnimationsSpeed { get; set; } = TimeSpan.FromMilliseconds(300);
        public double ZoomingSpeed { get; set; } = 0.8;
        public bool DisableAnimations { get; set; }

        /// <summary>Raised after the chart has taken a change of its series or values.</summary>
        public event UpdaterTickHandler UpdaterTick;

        private void OnSeriesChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (e.NewItems != null) foreach (Series s in e.NewItems.OfType<Series>()) s.Owner = this;
            Redraw();
        }

        internal void Redraw()
        {
            InvalidateVisual();
            UpdaterTick?.Invoke(this);
        }

        internal IEnumerable<Series> VisibleSeries
        {
            get { return (series ?? new SeriesCollection()).OfType<Series>().Where(s => s.Visibility == Visibility.Visible); }
        }

        protected override void OnRender(DrawingContext dc)
        {
            base.OnRender(dc);
            dc.DrawRectangle(Brushes.Transparent, null, new Rect(RenderSize));
            if (ActualWidth > 0 && ActualHeight > 0) Draw(dc, new Rect(RenderSize));
        }

        protected abstract void Draw(DrawingContext dc, Rect area);

        internal static Brush PaletteBrush(int index)
        {
            var colors = new[] { Colors.SteelBlue, Colors.IndianRed, Colors.SeaGreen, Colors.Goldenrod, Colors.MediumPurple, Colors.Teal, Colors.Chocolate, Colors.SlateGray };
            return new SolidColorBrush(colors[index % colors.Length]);
        }
    }

    public class CartesianChart : Chart
    {
        public CartesianChart()
        {
            AxisX = new AxesCollection();
            AxisY = new AxesCollection();
        }

        public AxesCollection AxisX { get; set; }
        public AxesCollection AxisY { get; set; }

        protected override void Draw(DrawingContext dc, Rect area)
        {
            var all = VisibleSeries.ToList();
            var values = all.SelectMany(s => s.Numbers()).ToList();
            if (values.Count == 0) return;
            Axis y = AxisY.FirstOrDefault();
            double min = y != null && !double.IsNaN(y.MinValue) ? y.MinValue : Math.Min(0, values.Min());
            double max = y != null && !double.IsNaN(y.MaxValue) ? y.MaxValue : Math.Max(values.Max(), min + 1);
            int count = all.Max(s => s.Numbers().Count);
            double step = area.Width / Math.Max(count, 1);
            Func<double, double> toY = v => area.Bottom - (v - min) / (max - min) * area.Height;
            int index = 0;
            foreach (var s in all)
            {
                var brush = s.Stroke ?? s.Fill ?? PaletteBrush(index++);
                var numbers = s.Numbers();
                if (s is ColumnSeries)
                {
                    for (int i = 0; i < numbers.Count; i++)
                    {
                        double top = toY(numbers[i]), zero = toY(Math.Max(min, 0));
                        dc.DrawRectangle(s.Fill ?? brush, null, new Rect(area.Left + i * step + step * 0.2, Math.Min(top, zero), step * 0.6, Math.Abs(zero - top)));
                    }
                    continue;
                }
                var pen = new Pen(brush, s.StrokeThickness);
                for (int i = 0; i < numbers.Count; i++)
                {
                    var p = new Point(area.Left + i * step + step / 2, toY(numbers[i]));
                    if (i > 0 && !(s is ScatterSeries))
                    {
                        var prev = new Point(area.Left + (i - 1) * step + step / 2, toY(numbers[i - 1]));
                        if (s is StepLineSeries) { dc.DrawLine(pen, prev, new Point(p.X, prev.Y)); dc.DrawLine(pen, new Point(p.X, prev.Y), p); }
                        else dc.DrawLine(pen, prev, p);
                    }
                    dc.DrawEllipse(brush, null, p, 3, 3);
                    if (s.DataLabels) DrawLabel(dc, s, i, numbers, p);
                }
            }
        }

        private void DrawLabel(DrawingContext dc, Series s, int i, IList<double> numbers, Point at)
        {
            string text = s.Label(i, numbers);
            var ft = new FormattedText(text, CultureInfo.CurrentCulture, FlowDirection.LeftToRight, new Typeface(FontFamily, FontStyle, FontWeight, FontStretch), s.FontSize, s.Foreground ?? Brushes.Black, 1.0);
            dc.DrawText(ft, new Point(at.X - ft.Width / 2, at.Y - ft.Height - 2));
        }
    }

    public class PieChart : Chart
    {
        /// <summary>The share of the radius left empty in the middle (0 gives a pie, 0.6 a doughnut).</summary>
        public double InnerRadiusRatio { get; set; }

        protected override void Draw(DrawingContext dc, Rect area)
        {
            var all = VisibleSeries.ToList();
            var totals = all.Select(s => s.Numbers().Sum()).ToList();
            double total = totals.Sum();
            if (total <= 0) return;
            var center = new Point(area.Left + area.Width / 2, area.Top + area.Height / 2);
            double radius = Math.Min(area.Width, area.Height) / 2 - 4;
            double angle = -Math.PI / 2;
            for (int i = 0; i < all.Count; i++)
            {
                double sweep = totals[i] / total * 2 * Math.PI;
                if (sweep <= 0) continue;
                var geometry = new StreamGeometry();
                using (var g = geometry.Open())
                {
                    g.BeginFigure(center, true, true);
                    g.LineTo(At(center, radius, angle), true, false);
                    g.ArcTo(At(center, radius, angle + sweep), new Size(radius, radius), 0, sweep > Math.PI, SweepDirection.Clockwise, true, false);
                }
                dc.DrawGeometry(all[i].Fill ?? PaletteBrush(i), all[i].StrokeThickness > 0 ? new Pen(Brushes.White, all[i].StrokeThickness) : null, geometry);
                angle += sweep;
            }
            if (InnerRadiusRatio > 0) dc.DrawEllipse(Background ?? Brushes.White, null, center, radius * InnerRadiusRatio, radius * InnerRadiusRatio);
        }

        private static Point At(Point c, double r, double a)
        {
            return new Point(c.X + r * Math.Cos(a), c.Y + r * Math.Sin(a));
        }
    }

    /// <summary>One series: its title, values and look.</summary>
    public abstract class Series : Control, ISeriesView
    {
        private IList values;

        protected Series()
        {
            Foreground = null;
        }

        public string Title { get; set; }

        /// <summary>The values: numbers or ObservableValue; a change is drawn by the chart.</summary>
        public IList Values
        {
            get { return values; }
            set
            {
                if (values is INotifyCollectionChanged old) old.CollectionChanged -= OnValuesChanged;
                values = value;
                if (values is INotifyCollectionChanged now) now.CollectionChanged += OnValuesChanged;
                Owner?.Redraw();
            }
        }

        public bool DataLabels { get; set; }
        public Func<ChartPoint, string> LabelPoint { get; set; }
        public Brush Fill { get; set; }
        public Brush Stroke { get; set; }
        /// <summary>The width of the series' line (of a slice's border on a pie chart).</summary>
        public double StrokeThickness { get; set; } = 2;
        public int ScalesYAt { get; set; }
        public Geometry PointGeometry { get; set; }
        public DataTemplate DataLabelsTemplate { get; set; }

        internal Chart Owner { get; set; }

        private void OnValuesChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            Owner?.Redraw();
        }

        internal IList<double> Numbers()
        {
            var result = new List<double>();
            if (values == null) return result;
            foreach (var v in values)
            {
                if (v is ObservableValue ov) result.Add(ov.Value);
                else if (v is IConvertible c) result.Add(c.ToDouble(CultureInfo.InvariantCulture));
            }
            return result;
        }

        internal string Label(int index, IList<double> numbers)
        {
            double sum = numbers.Sum();
            var point = new ChartPoint(index, numbers[index], sum == 0 ? 0 : numbers[index] / sum, this);
            return LabelPoint != null ? LabelPoint(point) : numbers[index].ToString(CultureInfo.CurrentCulture);
        }
    }

    public class LineSeries : Series { }
    public class ColumnSeries : Series { }
    public class StackedAreaSeries : Series
    {
        /// <summary>0 draws straight segments between points, 1 the fullest curve.</summary>
        public double LineSmoothness { get; set; }
    }
    public class StepLineSeries : Series { }

    public class ScatterSeries : Series
    {
        public double MaxPointShapeDiameter { get; set; } = 15;
    }

    public class PieSeries : Series
    {
        public PieLabelPosition LabelPosition { get; set; }
    }

    /// <summary>Builds the default templates the series use.</summary>
    public static class DefaultXamlReader
    {
        /// <summary>A data label: the point's formatted text, centred, with the given margin.</summary>
        public static DataTemplate DataLabelTemplate(Thickness margin)
        {
            var text = new FrameworkElementFactory(typeof(TextBlock));
            text.SetBinding(TextBlock.TextProperty, new System.Windows.Data.Binding("FormattedText"));
            text.SetValue(FrameworkElement.HorizontalAlignmentProperty, HorizontalAlignment.Center);
            text.SetValue(FrameworkElement.VerticalAlignmentProperty, VerticalAlignment.Center);
            text.SetValue(FrameworkElement.MarginProperty, margin);
            return new DataTemplate { VisualTree = text };
        }
    }

    public class AxesCollection : ObservableCollection<Axis>
    {
    }

    /// <summary>An axis: title, labels and their format, range and separator step.</summary>
    public class Axis : Control
    {
        public Axis()
        {
            Separator = new Separator();
        }

        public string Title { get; set; }
        public IList<string> Labels { get; set; }
        public Func<double, string> LabelFormatter { get; set; }
        public Separator Separator { get; set; }
        public double LabelsRotation { get; set; }
        public bool ShowLabels { get; set; } = true;
        public double MaxValue { get; set; } = double.NaN;
        public double MinValue { get; set; } = double.NaN;
        public bool DisableAnimations { get; set; }
        public AxisPosition Position { get; set; }
    }

    /// <summary>The grid lines of an axis: one every Step labels.</summary>
    public class Separator : FrameworkElement
    {
        public double Step { get; set; } = double.NaN;
    }

    /// <summary>Point shapes for series.</summary>
    public static class DefaultGeometries
    {
        public static readonly Geometry Circle = Geometry.Parse("M 0,0 A 180,180 180 1 1 1,1 Z");
        public static readonly Geometry Square = Geometry.Parse("M 1,1 h -2 v -2 h 2 z");
        public static readonly Geometry Diamond = Geometry.Parse("M 1,0 L 2,1  1,2  0,1 z");
        public static readonly Geometry Triangle = Geometry.Parse("M 0,1 l 1,1 h -2 Z");
    }
}
