// The short notice this client's DeleteManager shows after a bulk delete (ToastWindow.Show(title,
// text)), which no file held: written from that caller as a small window that does not block,
// shown near the main window and closed by itself after a few seconds.
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;

namespace Prilarix.Editor.SogouSEM.Client.Controls
{
    public static class ToastWindow
    {
        private static readonly TimeSpan ShowTime = TimeSpan.FromSeconds(3);

        public static void Show(string title, string text)
        {
            InvokeHelper.BeginInvoke(delegate
            {
                var window = new Window
                {
                    Title = title,
                    Content = new TextBlock { Text = text, Margin = new Thickness(16), TextWrapping = TextWrapping.Wrap },
                    SizeToContent = SizeToContent.WidthAndHeight,
                    MaxWidth = 400,
                    ResizeMode = ResizeMode.NoResize,
                    ShowInTaskbar = false,
                    Topmost = true,
                    WindowStartupLocation = WindowStartupLocation.CenterScreen
                };
                var owner = Application.Current?.MainWindow;
                if (owner != null && owner.IsVisible)
                {
                    window.Owner = owner;
                    window.WindowStartupLocation = WindowStartupLocation.CenterOwner;
                }
                var timer = new DispatcherTimer { Interval = ShowTime };
                timer.Tick += (s, e) =>
                {
                    timer.Stop();
                    window.Close();
                };
                window.Show();
                timer.Start();
            });
        }
    }
}
