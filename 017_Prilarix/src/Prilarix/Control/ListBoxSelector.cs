using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using System.Windows.Media;

namespace Prilarix.Control
{
    /// <summary>
    /// Drag selection on a ListBox (JwTreeView turns it on): with the left button held down from
    /// an empty spot of the list, every item whose row the dragged rectangle touches is selected,
    /// the others unselected. A list in Single mode keeps its own click selection.
    /// </summary>
    public static class ListBoxSelector
    {
        public static readonly DependencyProperty EnabledProperty =
            DependencyProperty.RegisterAttached("Enabled", typeof(bool), typeof(ListBoxSelector), new PropertyMetadata(false, OnEnabledChanged));

        private static readonly DependencyProperty StartProperty =
            DependencyProperty.RegisterAttached("Start", typeof(Point?), typeof(ListBoxSelector), new PropertyMetadata(null));

        public static bool GetEnabled(DependencyObject obj)
        {
            return (bool)obj.GetValue(EnabledProperty);
        }

        public static void SetEnabled(DependencyObject obj, bool value)
        {
            obj.SetValue(EnabledProperty, value);
        }

        private static void OnEnabledChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            if (d is not ListBox list)
            {
                return;
            }
            list.PreviewMouseLeftButtonDown -= List_MouseDown;
            list.PreviewMouseMove -= List_MouseMove;
            list.PreviewMouseLeftButtonUp -= List_MouseUp;
            if ((bool)e.NewValue)
            {
                list.PreviewMouseLeftButtonDown += List_MouseDown;
                list.PreviewMouseMove += List_MouseMove;
                list.PreviewMouseLeftButtonUp += List_MouseUp;
            }
        }

        private static void List_MouseDown(object sender, MouseButtonEventArgs e)
        {
            var list = (ListBox)sender;
            // A press on an item or on a scroll bar is the list's own; only an empty spot starts a drag.
            var source = e.OriginalSource as DependencyObject;
            if (list.SelectionMode == SelectionMode.Single || source == null
                || ItemsControl.ContainerFromElement(list, source) != null || FindParent<ScrollBar>(source) != null)
            {
                return;
            }
            list.SetValue(StartProperty, e.GetPosition(list));
        }

        private static void List_MouseMove(object sender, MouseEventArgs e)
        {
            var list = (ListBox)sender;
            var start = (Point?)list.GetValue(StartProperty);
            if (start == null)
            {
                return;
            }
            if (e.LeftButton != MouseButtonState.Pressed)
            {
                list.ClearValue(StartProperty);
                return;
            }
            if (!list.IsMouseCaptured)
            {
                list.CaptureMouse();
            }
            var area = new Rect(start.Value, e.GetPosition(list));
            for (int i = 0; i < list.Items.Count; i++)
            {
                if (list.ItemContainerGenerator.ContainerFromIndex(i) is ListBoxItem item && item.IsVisible)
                {
                    var bounds = item.TransformToAncestor(list).TransformBounds(new Rect(item.RenderSize));
                    item.IsSelected = bounds.IntersectsWith(area);
                }
            }
        }

        private static void List_MouseUp(object sender, MouseButtonEventArgs e)
        {
            var list = (ListBox)sender;
            if (list.GetValue(StartProperty) != null)
            {
                list.ClearValue(StartProperty);
                if (list.IsMouseCaptured)
                {
                    list.ReleaseMouseCapture();
                }
            }
        }

        private static T FindParent<T>(DependencyObject child) where T : DependencyObject
        {
            while (child != null && child is not T)
            {
                child = child is Visual ? VisualTreeHelper.GetParent(child) : LogicalTreeHelper.GetParent(child);
            }
            return child as T;
        }
    }
}
