/*
 * A ScrollViewer subclass that handles mouse-wheel input itself. While any popup is registered in
 * IsDropDownOpenChildren, the wheel is swallowed and each of those popups is flagged. Otherwise
 * the wheel scrolls vertically, or horizontally while Shift is held. When AutoScrollParent is
 * true, a preview handler checks whether this viewer already sits at the edge in the wheel's
 * direction and, if so, raises a new wheel event on the nearest enclosing ScrollViewer.
 * OnApplyTemplate caches the template's scroll bar parts and redoes the parent lookup, so that
 * lookup happens once the viewer is in a visual tree.
 */
namespace Prilarix.Control
{
    using System.Collections.Generic;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Controls.Primitives;
    using System.Windows.Input;

    public class JwScrollViewer : ScrollViewer
    {
        public static readonly DependencyProperty VerticalMarginProperty = DependencyProperty.Register("VerticalMargin", typeof(Thickness), typeof(JwScrollViewer), new PropertyMetadata(new Thickness(0, 3, 2, 3)));
        public static readonly DependencyProperty HorizontalMarginProperty = DependencyProperty.Register("HorizontalMargin", typeof(Thickness), typeof(JwScrollViewer), new PropertyMetadata(new Thickness(3, 0, 3, 2)));
        public static readonly DependencyProperty ViewportRateProperty = DependencyProperty.Register("ViewportRate", typeof(double), typeof(JwScrollViewer), new PropertyMetadata(0.2));
        public static readonly DependencyProperty AutoHideProperty = DependencyProperty.Register("AutoHide", typeof(bool), typeof(JwScrollViewer), new PropertyMetadata(false));
        /// <summary>
        /// The change callback casts the target to JwScrollViewer, so setting this on any other
        /// element type stops at the null check. The callback does not run for the default value
        /// true, which is why OnApplyTemplate also calls it.
        /// </summary>
        public static readonly DependencyProperty AutoScrollParentProperty = DependencyProperty.RegisterAttached("AutoScrollParent", typeof(bool), typeof(JwScrollViewer), new PropertyMetadata(true, (a, b) => AutoScrollParent_Loaded(a as JwScrollViewer, (bool)b.NewValue)));

        public Thickness VerticalMargin
        {
            get => (Thickness)GetValue(VerticalMarginProperty);
            set => SetValue(VerticalMarginProperty, value);
        }

        public Thickness HorizontalMargin
        {
            get => (Thickness)GetValue(HorizontalMarginProperty);
            set => SetValue(HorizontalMarginProperty, value);
        }

        public double ViewportRate
        {
            get => (double)GetValue(ViewportRateProperty);
            set => SetValue(ViewportRateProperty, value);
        }

        public bool AutoHide
        {
            get => (bool)GetValue(AutoHideProperty);
            set => SetValue(AutoHideProperty, value);
        }

        public bool AutoScrollParent
        {
            get => (bool)GetValue(AutoScrollParentProperty);
            set => SetValue(AutoScrollParentProperty, value);
        }

        private ScrollBar _vScrollBar;

        private ScrollBar _hScrollBar;

        private ScrollViewer _parentScrollViewer;

        /// <summary>
        /// Popups tracked here block normal wheel scrolling in OnMouseWheel for as long as the set
        /// is non-empty. Because it is a HashSet, adding the same popup twice still counts it once.
        /// </summary>
        public HashSet<IFollowScrollPopup> IsDropDownOpenChildren;

        static JwScrollViewer()
        {
            DefaultStyleKeyProperty.OverrideMetadata(typeof(JwScrollViewer), new FrameworkPropertyMetadata(typeof(JwScrollViewer)));
        }

        public JwScrollViewer()
        {
            IsDropDownOpenChildren = new HashSet<IFollowScrollPopup>();
            ScrollChanged += OnScrollChanged;
            SizeChanged += OnSizeChanged;
        }

        public override void OnApplyTemplate()
        {
            base.OnApplyTemplate();

            if (_vScrollBar != null)
            {
                _vScrollBar = null;
            }
            if (_hScrollBar != null)
            {
                _hScrollBar = null;
            }
            // FindName returns null when the template has no part with this name, and the as-cast
            // yields null when the part is not a ScrollBar.
            _vScrollBar = Template.FindName("PART_VerticalScrollBar", this) as ScrollBar;
            _hScrollBar = Template.FindName("PART_HorizontalScrollBar", this) as ScrollBar;

            // This hooks the wheel handler for the default AutoScrollParent value, which the
            // change callback never sees, and finds the parent ScrollViewer now that the template
            // is applied.
            AutoScrollParent_Loaded(this, AutoScrollParent);
        }

        private void OnScrollChanged(object sender, ScrollChangedEventArgs e)
        {
            RefreshScrollState();
        }

        private void OnSizeChanged(object sender, SizeChangedEventArgs e)
        {
            RefreshScrollState();
        }

        internal void RefreshScrollState()
        {
        }

        private static void AutoScrollParent_Loaded(JwScrollViewer fThis, bool value)
        {
            if (fThis == null)
            {
                return;
            }

            // Removing first keeps repeated calls, from each template application or property
            // change, from stacking duplicate handlers. Removing a handler that was never added
            // does nothing.
            fThis.PreviewMouseWheel -= OnAutoScrollParentPreviewMouseWheel;
            if (value)
            {
                fThis.PreviewMouseWheel += OnAutoScrollParentPreviewMouseWheel;
            }

            // Try Get direct ScrollViewer
            var scrollViewer = VisualHelper.GetParentSkipTemplate<ScrollViewer>(fThis);
            // When no parent is found, any earlier _parentScrollViewer is kept, not cleared.
            if (scrollViewer == null)
            {
                return;
            }

            fThis._parentScrollViewer = scrollViewer;
        }

        private static void OnAutoScrollParentPreviewMouseWheel(object sender, MouseWheelEventArgs e)
        {
            // Easy handle
            var fThis = sender as JwScrollViewer;
            if (fThis == null)
            {
                return;
            }
            // A negative Delta scrolls down or right. For example, with VerticalOffset 300,
            // ScrollableHeight 300 and Delta -120, the viewer is at the bottom, so the event is
            // forwarded. With VerticalOffset 150, nothing is forwarded and the event reaches
            // OnMouseWheel as usual.
            if ((System.Windows.Forms.Control.ModifierKeys & System.Windows.Forms.Keys.Shift) == System.Windows.Forms.Keys.Shift
                ? ((fThis.HorizontalOffset >= fThis.ScrollableWidth && e.Delta < 0)
                    || (fThis.HorizontalOffset <= 0 && e.Delta > 0))
                : ((fThis.VerticalOffset >= fThis.ScrollableHeight && e.Delta < 0)
                    || (fThis.VerticalOffset <= 0 && e.Delta > 0)))
            {
                if (fThis._parentScrollViewer != null)
                {
                    // The original event is not marked handled here, so this viewer's OnMouseWheel
                    // still runs afterwards and marks it handled.
                    fThis._parentScrollViewer.RaiseEvent(
                        new MouseWheelEventArgs(e.MouseDevice, e.Timestamp, e.Delta) { RoutedEvent = MouseWheelEvent, Source = sender, });
                }
            }
        }

        protected override void OnMouseWheel(MouseWheelEventArgs e)
        {
            // An event that arrives already handled is treated like an open popup: the popups are
            // flagged and no scrolling happens.
            if (IsDropDownOpenChildren.Count > 0 || e.Handled)
            {
                // focus on children
                foreach (var childPopup in IsDropDownOpenChildren)
                {
                    childPopup.MouseWheelParentHandled = true;
                }
                e.Handled = true;
                return;
            }
            // ScrollInfo can be null before the content provides an IScrollInfo. In that case
            // nothing scrolls, but the event is still marked handled.
            if (ScrollInfo != null)
            {
                if (e.Delta < 0)
                {
                    if ((System.Windows.Forms.Control.ModifierKeys & System.Windows.Forms.Keys.Shift) == System.Windows.Forms.Keys.Shift)
                    {
                        ScrollInfo.MouseWheelRight();
                    }
                    else
                    {
                        ScrollInfo.MouseWheelDown();
                    }
                }
                else
                {
                    if ((System.Windows.Forms.Control.ModifierKeys & System.Windows.Forms.Keys.Shift) == System.Windows.Forms.Keys.Shift)
                    {
                        ScrollInfo.MouseWheelLeft();
                    }
                    else
                    {
                        ScrollInfo.MouseWheelUp();
                    }
                }
            }
            // Marking the event handled stops it bubbling to ancestor ScrollViewers, so a parent
            // scrolls only through the forwarding in the preview handler.
            e.Handled = true;
        }
    }
}
