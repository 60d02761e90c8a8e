/*
 * A TabItem that can close itself: when its template provides a button named PART_CloseButton, a
 * click first calls the CloseEvent callback and, unless that callback marks the event handled,
 * removes the item from the nearest TabControl above it in the visual tree. Failures while closing
 * are logged through Diagnostics2.AppLog and not rethrown. It also exposes two brush properties
 * and an IsCloseable flag as dependency properties with type-level defaults.
 */
using System;
using System.Collections.Generic;

using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

using Prilarix.Common;

using log4net;

using Logging;

namespace Prilarix.Control
{
    public class JwTabItemPro : TabItem
    {
        public static readonly DependencyProperty SelectedBorderBrushProperty = DependencyProperty.Register("SelectedBorderBrush", typeof(Brush), typeof(JwTabItemPro), new PropertyMetadata(new SolidColorBrush { Color = (Color)ColorConverter.ConvertFromString("#4660B0") }));
        public static readonly DependencyProperty SelectedTextForegroundProperty = DependencyProperty.Register("SelectedTextForeground", typeof(Brush), typeof(JwTabItemPro), new PropertyMetadata(new SolidColorBrush { Color = (Color)ColorConverter.ConvertFromString("#4660B0") }));
        public static readonly DependencyProperty IsCloseableProperty = DependencyProperty.Register("IsCloseable", typeof(bool), typeof(JwTabItemPro), new PropertyMetadata(false));
        /// <summary>
        /// Backing store for CloseEvent; assigning through the property replaces any earlier
        /// callback.
        /// </summary>
        private Action<object, RoutedEventArgs> CloseEventHandler;
        private Button closeButton;

        static JwTabItemPro()
        {
            DefaultStyleKeyProperty.OverrideMetadata(typeof(JwTabItemPro), new FrameworkPropertyMetadata(typeof(JwTabItemPro)));
        }

        public override void OnApplyTemplate()
        {
            base.OnApplyTemplate();
            // The part is optional; a template without it leaves the item with no close behavior.
            closeButton = (Button)GetTemplateChild("PART_CloseButton");
            if (closeButton != null)
            {
                closeButton.Click += new RoutedEventHandler(Button_Close_Click);
            }
        }

        private void Button_Close_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // The callback runs before removal so it can inspect or cancel the close.
                if (CloseEvent != null)
                {
                    CloseEvent(this, e);
                }

                // Setting e.Handled in the callback stops removal; e is the close button's Click
                // arguments, passed through unchanged.
                if (e.Handled)
                {
                    return;
                }

                // The search starts at this item's visual parent; if no TabControl is found,
                // tabControl is null and the resulting exception is caught and logged below.
                TabControl tabControl = this.TryFindParent<TabControl>(this);
                // This works when the item sits directly in Items; when the TabControl uses
                // ItemsSource, Items.Remove throws InvalidOperationException, which also ends up
                // logged.
                tabControl.Items.Remove(this);
            }
            catch (Exception ex)
            {
                // Any failure ends here, so a failed close leaves the tab where it was.
                Diagnostics2.AppLog.Error("Button_Close_Click", ex);
            }
        }

        /// <summary>
        /// Climbs visual parents recursively, testing each parent (never child itself) against T,
        /// and returns null once GetParent reaches the root.
        /// </summary>
        private T TryFindParent<T>(DependencyObject child) where T : FrameworkElement
        {
            DependencyObject parentObject = VisualTreeHelper.GetParent(child);
            if (parentObject == null)
            {
                return null;
            }

            T parent = parentObject as T;
            if (parent != null)
            {
                return parent;
            }
            else
            {
                return TryFindParent<T>(parentObject);
            }
        }

        public Brush SelectedBorderBrush
        {
            get { return ((Brush)GetValue(SelectedBorderBrushProperty)); }
            set { SetValue(SelectedBorderBrushProperty, value); }
        }

        public Brush SelectedTextForeground
        {
            get { return ((Brush)GetValue(SelectedTextForegroundProperty)); }
            set { SetValue(SelectedTextForegroundProperty, value); }
        }

        public bool IsCloseable
        {
            get { return ((bool)GetValue(IsCloseableProperty)); }
            set { SetValue(IsCloseableProperty, value); }
        }

        public Action<object, RoutedEventArgs> CloseEvent
        {
            get { return CloseEventHandler; }
            set { CloseEventHandler = value; }
        }

        public JwTabItemPro()
        {
        }
    }
}
