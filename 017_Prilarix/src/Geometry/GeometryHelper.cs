/*
 * Static layout and geometry helpers for WPF: splitting an integer into near-equal parts, placing
 * a popup so it stays inside the work area, finding an element's rectangle within its parent's
 * layout slot, the angle between two points, and a triangle's normal. The methods share no state
 * and can be called in any order. The element-based ones read live layout properties, so they give
 * meaningful results only after the elements have been measured and arranged.
 */
namespace Geometry
{
	#region StaticMediaHelper
internal class GeometryHelper
	{
		#region SplitEvenly
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static int[] SplitEvenly( int a, int b )
		{
			// Splits a into b integer parts that sum to a and, for non-negative a, differ by at
			// most one; the leftover units go to the first mod slots. For example, a=10 and b=3
			// give span 3 and mod 1, so the result is {4,3,3}. A negative b throws when the array
			// is created, and b=0 throws DivideByZeroException at the division.
			int[] t = new int[b];
			int span = a / b;
			int mod = a % b;
			for ( int i = 0; i < b; i++ )
			{
				t[i] = span;
			}

			for ( int i = 0; i < mod; i++ )
			{
				t[i]++;
			}
			return t;

		}
		#endregion SplitEvenly

		#region GetPopupLocation
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static System.Windows.Point GetPopupLocation( System.Windows.FrameworkElement a, System.Windows.FrameworkElement b, System.Windows.Thickness c = default( System.Windows.Thickness ) )
		{
			// A null anchor or popup returns (0,0) instead of throwing.
			if ( a == null || b == null )
			{
				return default( System.Windows.Point );
			}

			// Screen coordinates of a's top-left corner; PointToScreen throws if a is not
			// connected to a presentation source, so call this only once a is shown.
			System.Windows.Point tmpPoint = a.PointToScreen( new System.Windows.Point( 0, 0 ) );

			if ( tmpPoint.X < 0 )//防止超出屏幕左侧
			{
				tmpPoint.X = 0;
			}
			if ( tmpPoint.Y < 0 )//防止超出屏幕上侧
			{
				tmpPoint.Y = 0;
			}

			// Largest x at which b (its explicit Width, else ActualWidth) plus c's horizontal
			// margins still fits in the work area width; for example, 1920 - (300 + 10 + 10) =
			// 1600.
			double tmpMaxWidth = System.Windows.SystemParameters.WorkArea.Width - ( ( System.Double.IsNaN( b.Width ) ? b.ActualWidth : b.Width ) + c.Left + c.Right );
			double tmpMaxHeight = System.Windows.SystemParameters.WorkArea.Height - ( ( System.Double.IsNaN( b.Height ) ? b.ActualHeight : b.Height ) + c.Top + c.Bottom );

			// Each axis takes the smaller of the anchor position and that limit. With a at x=1800
			// the popup moves left to x=1600, while y stays at the anchor unless it would also
			// overflow.
			return new System.Windows.Point( tmpMaxWidth > tmpPoint.X ? tmpPoint.X : tmpMaxWidth, tmpMaxHeight > tmpPoint.Y ? tmpPoint.Y : tmpMaxHeight );
		}
		#endregion GetPopupLocation

		#region GetElementBounds
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static System.Windows.Rect GetElementBounds( System.Windows.FrameworkElement a )
		{
			double tmpWidth = a.ActualWidth;
			double tmpHeight = a.ActualHeight;
			// For Image and MediaElement, the size comes from explicit Width/Height when the
			// parent is a Canvas and from RenderSize otherwise, instead of ActualWidth/Height.
			if ( a is System.Windows.Controls.Image || a is System.Windows.Controls.MediaElement )
			{
				if ( a.Parent is System.Windows.Controls.Canvas )
				{
					tmpWidth = System.Double.IsNaN( a.Width ) ? tmpWidth : a.Width;
					tmpHeight = System.Double.IsNaN( a.Height ) ? tmpHeight : a.Height;
				}
				else
				{
					tmpWidth = a.RenderSize.Width;
					tmpHeight = a.RenderSize.Height;
				}
			}
			// A collapsed element is reported with zero size but is still positioned by the
			// alignment rules below.
			double tmpActualWidth = a.Visibility == System.Windows.Visibility.Collapsed ? 0.0 : tmpWidth;
			double tmpActualHeight = a.Visibility == System.Windows.Visibility.Collapsed ? 0.0 : tmpHeight;
			System.Windows.Thickness tmpMargin = a.Margin;
			System.Windows.Rect tmpLayoutSlotInternal = System.Windows.Controls.Primitives.LayoutInformation.GetLayoutSlot( a );//the space that the parent panel has allocated for the Element. 
			double left = 0;
			switch ( a.HorizontalAlignment )
			{
				case System.Windows.HorizontalAlignment.Left:
					left = tmpLayoutSlotInternal.Left + tmpMargin.Left;
					break;
				case System.Windows.HorizontalAlignment.Center:
					// Centers the element between the margin-inset slot edges. For example, a slot
					// of 0..200 with margins of 10 and width 100 gives (10+190)/2 - 50 = 50, and
					// Right alignment would give 190 - 100 = 90.
					left = ( tmpLayoutSlotInternal.Left + tmpMargin.Left + tmpLayoutSlotInternal.Right - tmpMargin.Right ) / 2 - tmpActualWidth / 2;
					break;
				case System.Windows.HorizontalAlignment.Right:
					left = tmpLayoutSlotInternal.Right - tmpMargin.Right - tmpActualWidth;
					break;
				case System.Windows.HorizontalAlignment.Stretch:
					// Stretch is treated like Center but never starts before the inset left edge,
					// so an element wider than its slot is pinned left instead of centered past
					// it.
					left = System.Math.Max( tmpLayoutSlotInternal.Left + tmpMargin.Left, ( tmpLayoutSlotInternal.Left + tmpMargin.Left + tmpLayoutSlotInternal.Right - tmpMargin.Right ) / 2 - tmpActualWidth / 2 );
					break;
			}
			double top = 0;
			switch ( a.VerticalAlignment )
			{
				case System.Windows.VerticalAlignment.Top:
					top = tmpLayoutSlotInternal.Top + tmpMargin.Top;
					break;
				case System.Windows.VerticalAlignment.Center:
					top = ( tmpLayoutSlotInternal.Top + tmpMargin.Top + tmpLayoutSlotInternal.Bottom - tmpMargin.Bottom ) / 2 - tmpActualHeight / 2;
					break;
				case System.Windows.VerticalAlignment.Bottom:
					top = tmpLayoutSlotInternal.Bottom - tmpMargin.Bottom - tmpActualHeight;
					break;
				case System.Windows.VerticalAlignment.Stretch:
					// Same Stretch rule vertically: centered, but never above the inset top edge.
					top = System.Math.Max( tmpLayoutSlotInternal.Top + tmpMargin.Top, ( tmpLayoutSlotInternal.Top + tmpMargin.Top + tmpLayoutSlotInternal.Bottom - tmpMargin.Bottom ) / 2 - tmpActualHeight / 2 );
					break;
			}
			// The rectangle is in the parent's coordinate space, because the layout slot is.
			return new System.Windows.Rect( left, top, tmpActualWidth, tmpActualHeight );
		}
		#endregion GetElementBounds

		#region GetAngleDegrees
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static double GetAngleDegrees( System.Windows.Point v, System.Windows.Point w )
		{
			// Atan2 gives the direction from v to w in (-180, 180] degrees; because WPF's y axis
			// points down, v=(0,0) and w=(0,10) give 90, a point straight below.
			return System.Math.Atan2( w.Y - v.Y, w.X - v.X ) * 180.0 / System.Math.PI;
		}
		#endregion GetAngleDegrees

		#region GetFaceNormal
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static System.Windows.Media.Media3D.Vector3D GetFaceNormal( System.Windows.Media.Media3D.Point3D a, System.Windows.Media.Media3D.Point3D b, System.Windows.Media.Media3D.Point3D c )
		{
			// The cross product of edges a→b and b→c equals (b-a)×(c-a) and is not normalized. Its
			// length is twice the triangle's area, it points by the right-hand rule for the
			// winding a, b, c, and collinear points give a zero vector.
			System.Windows.Media.Media3D.Vector3D tmpV = new System.Windows.Media.Media3D.Vector3D( b.X - a.X, b.Y - a.Y, b.Z - a.Z );
			System.Windows.Media.Media3D.Vector3D tmpW = new System.Windows.Media.Media3D.Vector3D( c.X - b.X, c.Y - b.Y, c.Z - b.Z );
			return System.Windows.Media.Media3D.Vector3D.CrossProduct( tmpV, tmpW );
		}
		#endregion GetFaceNormal
	}
	#endregion StaticMediaHelper
}
