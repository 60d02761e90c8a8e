using System.Windows;
using System.Windows.Documents;
using System.Windows.Media;

namespace Prilarix.Control
{
	/// <summary>
	/// The overlay that FrameworkExtensions.IsEnable puts on an element: while the element is not
	/// enabled it covers it with a light veil that takes the mouse, so the element can't be used.
	/// </summary>
	public class JwAdornerEnabled : Adorner
	{
		private static readonly Brush Veil = new SolidColorBrush(Color.FromArgb(0x66, 0xFF, 0xFF, 0xFF));
		private bool isEnable = true;

		public JwAdornerEnabled(UIElement adornedElement) : base(adornedElement)
		{
			IsHitTestVisible = false;
		}

		public void SetEnable(bool enable)
		{
			isEnable = enable;
			IsHitTestVisible = !enable;
			InvalidateVisual();
		}

		protected override void OnRender(DrawingContext drawingContext)
		{
			if (!isEnable)
			{
				drawingContext.DrawRectangle(Veil, null, new Rect(AdornedElement.RenderSize));
			}
		}
	}
}
