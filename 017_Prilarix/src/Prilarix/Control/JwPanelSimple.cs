/*
 * A panel that layers every child in the same rectangle and asks for the width of its widest child
 * and the height of its tallest child.
 */
using System;
using System.Windows;
using System.Windows.Controls;

namespace Prilarix.Control
{
    public class JwPanelSimple : System.Windows.Controls.Panel
    {
        protected override System.Windows.Size MeasureOverride(System.Windows.Size constraint)
        {
            Size desiredSize = new Size();
            foreach (UIElement child in InternalChildren)
            {
                if (child != null)
                {
                    child.Measure(constraint);

                    // Width and height are taken from the maxima independently: children of 100x20
                    // and 50x40 give 100x40.
                    desiredSize.Width = Math.Max(desiredSize.Width, child.DesiredSize.Width);

                    desiredSize.Height = Math.Max(desiredSize.Height, child.DesiredSize.Height);
                }
            }
            return desiredSize;
        }

        protected override System.Windows.Size ArrangeOverride(System.Windows.Size arrangeSize)
        {
            foreach (UIElement child in InternalChildren)
            {
                // Every child gets the whole arranged area at the origin, so the children overlap.
                child?.Arrange(new Rect(arrangeSize));
            }
            return arrangeSize;
        }
    }


}
