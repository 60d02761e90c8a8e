/*
 * Main window that picks one of two setups from Config.WindowsMode. Standalone mode centres the
 * window, applies the JwWindowMainStandalone style and binds the system close, maximize, minimize
 * and restore commands to this window. Every other mode applies the JwWindowMainPlatform style and
 * parks a zero-height window at -2000,-2000, kept out of the taskbar. In that mode
 * DoEventHelper.DoEvent is called on load and on each visibility change. TitleControl is a
 * bindable slot registered with a null default.
 */
using System.Windows.Shell;
using System.Windows;
using System.Windows.Input;

namespace Prilarix.Control
{
    public class JwWindowMain : JwWindowBase
    {
        public static readonly DependencyProperty TitleControlProperty;
        public FrameworkElement TitleControl
        {
            get
            {
                return (FrameworkElement)GetValue(TitleControlProperty);
            }
            set
            {
                SetValue(TitleControlProperty, value);
            }
        }
        public JwWindowMain()
        {
            DefaultStyleKey = typeof(JwWindowMain); switch (Config.WindowsMode)
            {
                case EWindowMode.Standalone:
                    {
                        WindowStartupLocation = WindowStartupLocation.CenterScreen;
                        Style = ResourceHelper.GetStyle("JwWindowMainStandalone");
                        // These bindings are added only in standalone mode, so in other modes the
                        // system window commands have no handler on this window.
                        CommandBindings.Add(new CommandBinding(SystemCommands.CloseWindowCommand, OnCloseWindow));
                        CommandBindings.Add(new CommandBinding(SystemCommands.MaximizeWindowCommand, OnMaximizeWindow, CanResizeWindow));
                        CommandBindings.Add(new CommandBinding(SystemCommands.MinimizeWindowCommand, OnMinimizeWindow, CanMinimizeWindow));
                        CommandBindings.Add(new CommandBinding(SystemCommands.RestoreWindowCommand, OnRestoreWindow, CanResizeWindow));
                        break;
                    }
                case EWindowMode.Platform:
                // Unknown modes fall through to the platform setup, so any value other than
                // Standalone gets the hidden window that stays out of the taskbar.
                default:
                    {
                        Left = -2000;
                        Top = -2000;
                        Height = 0; Style = ResourceHelper.GetStyle("JwWindowMainPlatform"); ShowInTaskbar = false;
                        // IsVisibleChanged fires both when the window becomes visible and when it
                        // is hidden, so the handler runs on each change in either direction.
                        IsVisibleChanged += new DependencyPropertyChangedEventHandler(OnIsVisibleChanged);
                        Loaded += new RoutedEventHandler(OnLoaded);
                        break;
                    }
            }
        }
        private void OnLoaded(object sender, RoutedEventArgs e)
        {
            DoEventHelper.DoEvent();
        }
        private void OnIsVisibleChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            DoEventHelper.DoEvent();
        }
        private void CanMinimizeWindow(object sender, CanExecuteRoutedEventArgs e)
        {
            // Minimize is allowed for CanMinimize, CanResize and CanResizeWithGrip; only NoResize
            // blocks it.
            e.CanExecute = ResizeMode != ResizeMode.NoResize;
        }
        private void OnCloseWindow(object sender, ExecutedRoutedEventArgs e)
        {
            SystemCommands.CloseWindow(this);
        }
        private void OnMaximizeWindow(object sender, ExecutedRoutedEventArgs e)
        {
            SystemCommands.MaximizeWindow(this);
        }
        private void OnMinimizeWindow(object sender, ExecutedRoutedEventArgs e)
        {
            SystemCommands.MinimizeWindow(this);
        }
        private void OnRestoreWindow(object sender, ExecutedRoutedEventArgs e)
        {
            SystemCommands.RestoreWindow(this);
        }
        private void CanResizeWindow(object sender, CanExecuteRoutedEventArgs e)
        {
            // Maximize and restore need full resizing, so with ResizeMode.CanMinimize the window
            // can be minimized but not maximized or restored.
            e.CanExecute = ResizeMode == ResizeMode.CanResize || ResizeMode == ResizeMode.CanResizeWithGrip;
        }
        static JwWindowMain()
        {
            TitleControlProperty = DependencyProperty.Register("TitleControl", typeof(object), typeof(JwWindowMain), new PropertyMetadata(null));
        }
    }
}
