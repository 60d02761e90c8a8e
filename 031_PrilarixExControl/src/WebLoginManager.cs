/*
 * Opens a web login URL in the browser and, at the same time, shows a modal dialog asking the user
 * to confirm the account was authorized. ConfirmAuthShow queues the browser launch on a pool
 * thread and then blocks on a JwWindowPopup that hosts ConfirmAuth. It returns true only when the
 * confirm button set the dialog result. ConfirmAuth picks its artwork and margins from the
 * platform, and its two buttons set DialogResult on whatever window hosts it.
 */
using System;
using System.Windows;
using Prilarix.Common;
using System.Timers;
using Prilarix.Data.V3;
using Prilarix.Control;
using System.Windows.Controls;
using System.Diagnostics;
using static QuaveNor.Ellanix.Account;
using System.Windows.Media.Imaging;

namespace Prilarix.ExControl
{
    public class WebLoginManager
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static bool ConfirmAuthShow(string webLoginSkipUrl, EPlatform plat = EPlatform.Baidu, Window window = null)
        {
            // The launch runs on a pool thread so the ShowDialog call below can open right away.
            // If the launch fails, the message box is raised through InvokeHelper, the error is
            // logged, and the dialog stays open.
            System.Threading.ThreadPool.QueueUserWorkItem((obj) =>
            {
                try
                {
                    //这里主要是暂停一下，让认证窗口显示出来，防止谷歌强制跳转到首页
                    System.Threading.Thread.Sleep(500);
                    Process.Start(webLoginSkipUrl);
                }
                catch (Exception ex)
                {
                    InvokeHelper.Invoke(() => JwMessageBox.Show("浏览器没有打开，请自行打开复制网址，网址已经复制到竞价窗口"));
                    _Log.Error("网址可以正常浏览器打开", ex);
                }
            });

            var confirmView = new ConfirmAuth(plat);
            // Owner falls back to the application's main window when no window is passed, and the
            // popup is centred on that owner.
            var popup = new JwWindowPopup()
            {
                Width = 360,
                Height = 460,
                ShowButtonBar = false,
                Content = confirmView,
                Owner = window != null ? window : Application.Current.MainWindow,
                WindowStartupLocation = WindowStartupLocation.CenterOwner,
                Title = "认证账户",
            };
            // ShowDialog blocks until the window closes. Comparing with true turns false and null
            // into false, so any close other than the confirm button returns false.
            return popup.ShowDialog() == true;
        }
    }
    /// <summary>
    /// ConfirmAuth.xaml 的交互逻辑
    /// </summary>
    public partial class ConfirmAuth : UserControl
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public ConfirmAuth(EPlatform plat = EPlatform.Baidu)
        {
            InitializeComponent();
            // An unknown platform (None) gets the 神马 (Velsalix) artwork and layout.
            if (plat == EPlatform.None)
            {
                plat = EPlatform.Velsalix;
            }
            // For platforms other than 百度 (Baidu), the image comes from a resource named "Bitmap" plus the
            // lowercased enum name. FindResource throws if that key is absent.
            if (plat != EPlatform.Baidu)
            {
                this.Image_ShouQuan.Source = this.FindResource("Bitmap" + plat.ToString().ToLower()) as BitmapImage;
                this.Grid_Default.Margin = new Thickness(0, 45, 0, 0);
                this.Image_ShouQuan.Margin = new Thickness(0, 0, 0, 24);
            }

            // Both buttons set DialogResult on the hosting window, which ConfirmAuthShow returns,
            // and then close it. If the control is not inside a window, GetWindow gives null and
            // the click does nothing.
            this.Button_Confirm.Click += (c, e) =>
            {
                var dWindow = Window.GetWindow(this);
                if (dWindow == null)
                {
                    return;
                }
                dWindow.DialogResult = true;
                dWindow.Close();
            };
            this.Button_Cancel.Click += (c, e) =>
            {
                var dWindow = Window.GetWindow(this);
                if (dWindow == null)
                {
                    return;
                }
                dWindow.DialogResult = false;
                dWindow.Close();
            };

        }
    }
}
