/*
 * Main shell window that starts the data layer, gates entry behind login and hosts MainControl.
 * The constructor wires Loaded and Closing and starts the data config. If login fails it closes;
 * otherwise it installs MainControl, sizes the window and subscribes to authorization failures.
 * Each failure the Ellanix auth library reports goes to AuthFailManager, whose count changes
 * toggle MainControl's auth-fail button. When started as the Template product, login is skipped,
 * the window keeps its XAML size, and the host is notified once loading completes.
 */
using Prilarix.Common;
using Prilarix.Control;
using Prilarix.Control.Shell;
using Prilarix.Data.V3;
using Prilarix.ExControl;
using Prilarix.Login.V4;
using Prilarix.QianChuan.Client.Controls;
using Prilarix.QianChuan.Client.Services;
using Prilarix.QianChuan.Helper;
using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Threading;
using ProductType = Prilarix.Common.EProduct;

namespace Prilarix.QianChuan.Client
{
    /// <summary>
    /// MainWindow.xaml 的交互逻辑
    /// </summary>
    public partial class MainWindow : JwWindowMain
    {
        public MainWindow()
        {
            InitializeComponent();
            Loaded += MainWindow_Loaded;
            Closing += MainWindow_Closing;
            DBInit();
            if (!CheckLogin())
            {
                Close();
            }
            else
            {
                // MainControl is installed before the auth subscriptions below, because the count
                // handler casts ContentControl_Main.Content to MainControl.
                ContentControl_Main.Content = new MainControl();
                UIAdjust();
                ButtonPositionAdjust();
                QuaveNor.Ellanix.V4.Auth.NoticeAuthFailEvent += Ellanix_NoticeAuthFailEvent;
                AuthFailManager.AuthFailCountChanged += AuthFailManager_AuthFailCountChanged;
            }
        }

        private void AuthFailManager_AuthFailCountChanged(int count)
        {
            InvokeHelper.Invoke(delegate
            {
                MainControl mainControl = this.ContentControl_Main.Content as MainControl;
                // Any positive count shows the button, and zero hides it again.
                if (count > 0)
                {
                    mainControl.Button_AuthFail.Visibility = Visibility.Visible;
                    return;
                }
                mainControl.Button_AuthFail.Visibility = Visibility.Collapsed;
            }, null, true, DispatcherPriority.Normal);
        }

        private void Ellanix_NoticeAuthFailEvent(QuaveNor.EPlatform platform, string userName, string error, string accessToken)
        {
            AuthFailManager.Add((EPlatform)platform, userName, error, accessToken);
        }

        private void MainWindow_Loaded(object sender, RoutedEventArgs e)
        {
            if (AppConfig.StartProductType == ProductType.Template)
            {
                // Reports this window's handle with a true flag to the host through
                // Ipc.HostNotifier.
                Ipc.HostNotifier.NotifyAppLoadComplete(AppConfig.SelfHandle.ToString(), true);
            }
        }

        private void MainWindow_Closing(object sender, CancelEventArgs e)
        {
            // Every close, including the user closing the main window, hands shutdown to
            // ShellManager with ExitCode.Rest.
            ShellManager.ToExit(ExitCode.Rest, "");
        }

        private static void ButtonPositionAdjust()
        {
        }

        private void UIAdjust()
        {
            if (AppConfig.StartProductType != ProductType.Template)
            {
                // Outside Template mode the window opens centered at 1404 by 804, with a 32-pixel
                // top margin on the grid.
                base.WindowStartupLocation = WindowStartupLocation.CenterScreen;
                base.Width = 1404.0;
                base.Height = 804.0;
                this.Grid_Main.Margin = new Thickness(12.0, 32.0, 12.0, 12.0);
            }
        }

        private bool CheckLogin()
        {
            bool result;
            try
            {
                // Template mode counts as logged in without showing the login dialog, and any
                // exception from the login call counts as a failed login.
                if (AppConfig.StartProductType == ProductType.Template)
                {
                    result = true;
                }
                else if (Prilarix.Login.V4.Login.EllaNixShow(false, true, null).Status == ELoginStatus.Success)
                {
                    result = true;
                }
                else
                {
                    result = false;
                }
            }
            catch (Exception ex)
            {
                LogHelper.Log.Error("MainWindow.UIAdjust()", ex);
                result = false;
            }
            return result;
        }

        /// <summary>
        /// Returns whether the data layer started and logs any failure; the constructor goes on to
        /// the login check either way.
        /// </summary>
        private static bool DBInit()
        {
            try
            {
                Prilarix.Data.V3.Config.ClientStart();
                return true;
            }
            catch (Exception ex)
            {
                LogHelper.Log.Error("MainWindow.DBInit()", ex);
            }
            return false;
        }
    }
}
