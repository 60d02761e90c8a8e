/*
 * Defines attached properties that scroll bar styles can read. Two SolidColorBrush values hold the
 * thumb's normal and mouse-over colours, both black by default. Two Thickness values hold margins
 * for the vertical and horizontal edges, zero by default. No property has a change callback, so a
 * value takes effect only where something reads it.
 */
using System.Windows;
using System.Windows.Media;

namespace Prilarix.Control
{
	public class JwAttachScrollBar
	{
		/// <summary>
		/// The property type is SolidColorBrush, so SetValue rejects gradient or other Brush types
		/// instead of storing them.
		/// </summary>
		public static readonly DependencyProperty ThumbBackgroundProperty =
			DependencyProperty.RegisterAttached("ThumbBackground", typeof(SolidColorBrush), typeof(JwAttachScrollBar),
				new PropertyMetadata(Brushes.Black));
		public static SolidColorBrush GetThumbBackground(DependencyObject obj)
		{
			return (SolidColorBrush)obj.GetValue(ThumbBackgroundProperty);
		}

		public static void SetThumbBackground(DependencyObject obj, SolidColorBrush value)
		{
			obj.SetValue(ThumbBackgroundProperty, value);
		}



		/// <summary>
		/// It has the same black default as ThumbBackground, so the two differ only once one of
		/// them is set.
		/// </summary>
		public static readonly DependencyProperty ThumbMouseOverProperty =
			DependencyProperty.RegisterAttached("ThumbMouseOver", typeof(SolidColorBrush), typeof(JwAttachScrollBar),
				new PropertyMetadata(Brushes.Black));

		public static SolidColorBrush GetThumbMouseOver(DependencyObject obj)
		{
			return (SolidColorBrush)obj.GetValue(ThumbMouseOverProperty);
		}

		public static void SetThumbMouseOver(DependencyObject obj, SolidColorBrush value)
		{
			obj.SetValue(ThumbMouseOverProperty, value);
		}


		/// <summary>
		/// 垂直边缘的Margin
		/// </summary>
		public static readonly DependencyProperty VerticalMarginProperty = DependencyProperty.RegisterAttached(
			"VerticalMargin", typeof(Thickness), typeof(JwAttachScrollBar),
			new PropertyMetadata(new Thickness(0)));

		/// <summary>
		/// Unboxing to Thickness works on an unset object because GetValue returns the Thickness(0)
		/// default rather than null.
		/// </summary>
		public static Thickness GetVerticalMargin(DependencyObject obj)
		{
			return (Thickness)obj.GetValue(VerticalMarginProperty);
		}
		public static void SetVerticalMargin(DependencyObject obj, Thickness value)
		{
			obj.SetValue(VerticalMarginProperty, value);
		}




		/// <summary>
		/// 水平边缘的Margin
		/// </summary>
		public static readonly DependencyProperty HorizontalMarginProperty = DependencyProperty.RegisterAttached(
			"HorizontalMargin", typeof(Thickness), typeof(JwAttachScrollBar),
			new PropertyMetadata(new Thickness(0)));
		/// <summary>
		/// Like VerticalMargin, an unset object yields Thickness(0), so callers need no null check.
		/// </summary>
		public static Thickness GetHorizontalMargin(DependencyObject obj)
		{
			return (Thickness)obj.GetValue(HorizontalMarginProperty);
		}

		public static void SetHorizontalMargin(DependencyObject obj, Thickness value)
		{
			obj.SetValue(HorizontalMarginProperty, value);
		}

	}
}
