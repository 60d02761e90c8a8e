// Written from its callers (the clients' side drawers: task list, batch add, smart create): a panel that
// slides in at one edge of its host over an optional mask, and tells when it opens and closes.
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;
using System.Windows.Media;

namespace Prilarix.Control
{
    /// <summary>
    /// 抽屉：IsOpen 打开/关闭；关闭前引发 Closing（可取消），关闭后引发 Closed
    /// </summary>
    public class JwDrawer : ContentControl
    {
        public static readonly RoutedEvent OpeningEvent = EventManager.RegisterRoutedEvent(nameof(Opening), RoutingStrategy.Bubble, typeof(RoutedEventHandler), typeof(JwDrawer));
        public static readonly RoutedEvent OpenedEvent = EventManager.RegisterRoutedEvent(nameof(Opened), RoutingStrategy.Bubble, typeof(RoutedEventHandler), typeof(JwDrawer));
        public static readonly RoutedEvent ClosingEvent = EventManager.RegisterRoutedEvent(nameof(Closing), RoutingStrategy.Bubble, typeof(CancelEventHandler), typeof(JwDrawer));
        public static readonly RoutedEvent ClosedEvent = EventManager.RegisterRoutedEvent(nameof(Closed), RoutingStrategy.Bubble, typeof(RoutedEventHandler), typeof(JwDrawer));

        public event RoutedEventHandler Opening { add { AddHandler(OpeningEvent, value); } remove { RemoveHandler(OpeningEvent, value); } }
        public event RoutedEventHandler Opened { add { AddHandler(OpenedEvent, value); } remove { RemoveHandler(OpenedEvent, value); } }
        public event CancelEventHandler Closing { add { AddHandler(ClosingEvent, value); } remove { RemoveHandler(ClosingEvent, value); } }
        public event RoutedEventHandler Closed { add { AddHandler(ClosedEvent, value); } remove { RemoveHandler(ClosedEvent, value); } }

        public static readonly DependencyProperty IsOpenProperty = DependencyProperty.Register(nameof(IsOpen), typeof(bool), typeof(JwDrawer), new PropertyMetadata(false, OnIsOpenChanged));
        public static readonly DependencyProperty ShowMaskProperty = DependencyProperty.Register(nameof(ShowMask), typeof(bool), typeof(JwDrawer), new PropertyMetadata(true));
        public static readonly DependencyProperty MaskCanCloseProperty = DependencyProperty.Register(nameof(MaskCanClose), typeof(bool), typeof(JwDrawer), new PropertyMetadata(true));
        public static readonly DependencyProperty DockProperty = DependencyProperty.Register(nameof(Dock), typeof(Dock), typeof(JwDrawer), new PropertyMetadata(Dock.Right));
        public static readonly DependencyProperty ShowModeProperty = DependencyProperty.Register(nameof(ShowMode), typeof(JwDrawerShowMode), typeof(JwDrawer), new PropertyMetadata(JwDrawerShowMode.Cover));

        public bool IsOpen { get { return (bool)GetValue(IsOpenProperty); } set { SetValue(IsOpenProperty, value); } }
        public bool ShowMask { get { return (bool)GetValue(ShowMaskProperty); } set { SetValue(ShowMaskProperty, value); } }
        public bool MaskCanClose { get { return (bool)GetValue(MaskCanCloseProperty); } set { SetValue(MaskCanCloseProperty, value); } }
        public Dock Dock { get { return (Dock)GetValue(DockProperty); } set { SetValue(DockProperty, value); } }
        public JwDrawerShowMode ShowMode { get { return (JwDrawerShowMode)GetValue(ShowModeProperty); } set { SetValue(ShowModeProperty, value); } }

        private bool _reverting;

        public JwDrawer()
        {
            Visibility = Visibility.Collapsed;
            // Mask over the whole host, and the content against the docked edge.
            var mask = new FrameworkElementFactory(typeof(Border));
            mask.SetValue(Border.BackgroundProperty, new SolidColorBrush(Color.FromArgb(0x66, 0, 0, 0)));
            mask.SetBinding(VisibilityProperty, new Binding(nameof(ShowMask)) { RelativeSource = RelativeSource.TemplatedParent, Converter = new BooleanToVisibilityConverter() });
            mask.AddHandler(MouseLeftButtonDownEvent, new MouseButtonEventHandler(Mask_MouseLeftButtonDown));
            var panel = new FrameworkElementFactory(typeof(ContentPresenter));
            panel.SetBinding(HorizontalAlignmentProperty, new Binding(nameof(Dock)) { RelativeSource = RelativeSource.TemplatedParent, Converter = new DockAlignment(), ConverterParameter = true });
            panel.SetBinding(VerticalAlignmentProperty, new Binding(nameof(Dock)) { RelativeSource = RelativeSource.TemplatedParent, Converter = new DockAlignment(), ConverterParameter = false });
            var host = new FrameworkElementFactory(typeof(Grid));
            host.AppendChild(mask);
            host.AppendChild(panel);
            Template = new ControlTemplate(typeof(JwDrawer)) { VisualTree = host };
        }

        /// <summary>
        /// Dock -> the content's alignment on one axis (parameter true: horizontal).
        /// </summary>
        private class DockAlignment : IValueConverter
        {
            public object Convert(object value, System.Type targetType, object parameter, System.Globalization.CultureInfo culture)
            {
                var dock = (Dock)value;
                if ((bool)parameter)
                {
                    return dock == Dock.Left ? HorizontalAlignment.Left : dock == Dock.Right ? HorizontalAlignment.Right : HorizontalAlignment.Stretch;
                }
                return dock == Dock.Top ? VerticalAlignment.Top : dock == Dock.Bottom ? VerticalAlignment.Bottom : VerticalAlignment.Stretch;
            }

            public object ConvertBack(object value, System.Type targetType, object parameter, System.Globalization.CultureInfo culture)
            {
                throw new System.NotSupportedException();
            }
        }

        private void Mask_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            if (MaskCanClose)
            {
                Close();
            }
        }

        /// <summary>
        /// 关闭抽屉（Closing 可取消）
        /// </summary>
        public void Close()
        {
            IsOpen = false;
        }

        private static void OnIsOpenChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var drawer = (JwDrawer)d;
            if (drawer._reverting)
            {
                return;
            }
            if ((bool)e.NewValue)
            {
                drawer.RaiseEvent(new RoutedEventArgs(OpeningEvent, drawer));
                drawer.Visibility = Visibility.Visible;
                drawer.RaiseEvent(new RoutedEventArgs(OpenedEvent, drawer));
                return;
            }
            var closing = new CancelRoutedEventArgs(ClosingEvent, drawer);
            drawer.RaiseEvent(closing);
            if (closing.Cancel)
            {
                drawer._reverting = true;
                drawer.IsOpen = true;
                drawer._reverting = false;
                return;
            }
            drawer.Visibility = Visibility.Collapsed;
            drawer.RaiseEvent(new RoutedEventArgs(ClosedEvent, drawer));
        }
    }
}
