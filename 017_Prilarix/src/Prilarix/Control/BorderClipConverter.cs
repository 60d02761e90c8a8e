/*
 * Builds a clipping geometry that follows a rounded border's outline from its width, height and
 * CornerRadius, so content past the border's edge is hidden. Convert walks the outline clockwise,
 * joining the straight edges with quarter arcs at each corner, then freezes the result. Wrong
 * input counts or types return UnsetValue, and ConvertBack throws.
 */
using System;
using System.Windows;
using System.Windows.Data;
using System.Windows.Media;

namespace Prilarix.Control
{
	/// <summary>
	/// 用以裁剪地图区域中元素边框出框的部分，保持出框的部分不可见，确保只在地图可视区域内可见
	/// </summary>
	public class BorderClipConverter : IMultiValueConverter
	{
		#region 实现IMultiValueConverter接口
		public object Convert(object[] values, Type targetType, object parameter, System.Globalization.CultureInfo culture)
		{
			// The three values must arrive in this order: width, height, then CornerRadius.
			if (values.Length == 3)
			{
				if (values[0] is double)
				{
					double w = (double)values[0];
					if (values[1] is double)
					{
						double h = (double)values[1];
						if (values[2] is CornerRadius)
						{
							CornerRadius cornerRadius = (CornerRadius)values[2];

							// A zero or negative size returns an empty geometry, so nothing inside
							// the clip is shown.
							if (w < double.Epsilon || h < double.Epsilon)
							{
								return System.Windows.Media.Geometry.Empty;
							}

							// 绘制边框形状
							PathGeometry geometry = new PathGeometry();
							PathFigureCollection figures = new PathFigureCollection();
							// With width 100, height 50 and every radius 10, the outline starts at
							// (10,0), runs to (90,0), arcs to (100,10), goes down to (100,40),
							// arcs to (90,50), runs left to (10,50), arcs to (0,40), goes up to
							// (0,10) and arcs back to (10,0). It ends where it began even though
							// the figure is not marked closed. Each segment is created with its
							// stroke flag set to false.
							figures.Add(new PathFigure(new Point(cornerRadius.TopLeft, 0), new PathSegment[]
															    {
															        new LineSegment(new Point(w - cornerRadius.TopRight, 0), false),
															        new ArcSegment(new Point(w, cornerRadius.TopRight), new Size(cornerRadius.TopRight, cornerRadius.TopRight), 90, false, SweepDirection.Clockwise, false),
															        new LineSegment(new Point(w, h - cornerRadius.BottomRight), false),
															        new ArcSegment(new Point(w - cornerRadius.BottomRight, h), new Size(cornerRadius.BottomRight, cornerRadius.BottomRight), 90, false, SweepDirection.Clockwise, false),
															        new LineSegment(new Point(cornerRadius.BottomLeft, h), false),
															        new ArcSegment(new Point(0, h - cornerRadius.BottomLeft), new Size(cornerRadius.BottomLeft, cornerRadius.BottomLeft), 90, false, SweepDirection.Clockwise, false),
															        new LineSegment(new Point(0, cornerRadius.TopLeft), false),
															        new ArcSegment(new Point(cornerRadius.TopLeft, 0), new Size(cornerRadius.TopLeft, cornerRadius.TopLeft), 90, false, SweepDirection.Clockwise, false),
														},
							false));
							geometry.Figures = figures;

							// 确保Freeze，以减少CPU消耗
							PathGeometry myPathGeometry = geometry;
							// Freezing makes the geometry read-only, so WPF does not need to watch
							// it for changes and other threads can share it.
							myPathGeometry.Freeze();

							return myPathGeometry;
						}
					}
				}
			}

			return DependencyProperty.UnsetValue;
		}

		public object[] ConvertBack(object value, Type[] targetTypes, object parameter, System.Globalization.CultureInfo culture)
		{
			throw new NotSupportedException();
		}
		#endregion
	}
}
