/*
 * Hosts the Baidu SEM editor's main window. The constructor prepares the data and login managers,
 * starts the V3 data layer, and runs the V4 login unless the app was started under SolroLor. It
 * then installs MainControl and shows the window. If startup or login fails, it closes the window
 * instead. Auth-failure notices are forwarded into AuthFailManager, and each change in its count
 * toggles MainControl's auth-fail button. Any close of the window ends in ShellManager.ToExit.
 */
using System;
using System.Data.Common;
using System.Windows;
using System.Windows.Markup;
using System.Windows.Threading;
using System.Windows.Media.Media3D;
using System.Windows.Media.Animation;
using System.Windows.Controls;
using System.IO;
using Prilarix.Control;
using Prilarix.Control.Shell;
using Prilarix.Common;
using Prilarix.Data;
using QuaveNor.Baidu;
using Prilarix.Editor.BaiduSEM.Client.Controls;
using Prilarix.Data.V3;
using QuaveNor.v3;
using Prilarix.Data.V3.Ellanix;
using Prilarix.Login.V4;
using QuaveNor.Ellanix.V4;
using Prilarix.ExControl;
using Config = Prilarix.Data.V3.Config;
using EPlatform = Prilarix.Common.EPlatform;
using ProductType = Prilarix.Common.EProduct;

namespace Prilarix.Editor.BaiduSEM.Client
{
    /// <summary>
    /// MainWindow.xaml 的交互逻辑
    /// </summary>
    public partial class MainWindow : JwWindowMain
    {
        // The window's log (InitV3), the client's log4net logger as its LogHelper's.
        private static readonly log4net.ILog sLog = log4net.LogManager.GetLogger("BaiduSEMEditor");

        [System.Diagnostics.CodeAnalysis.SuppressMessage("Critical Code Smell", "S3928:Parameter names used into ArgumentException constructors should match an existing one ", Justification = "<挂起>")]
        public MainWindow()
        {
            // InitializeComponent must run first, because the later steps use ContentControl_Main
            // and Grid_Main from the XAML.
            InitializeComponent();

            this.Loaded += MainWindow_Loaded;
            this.Closing += MainWindow_Closing;

            // The order is init, then V3 start, then login, then content. A failure at any step
            // closes the window and returns before the later steps and before the auth-fail
            // subscriptions below.
            Init2();
            if (!InitV3())
            {
                this.Close();
                return;
            }
            if (!this.EllaNixLoginV4_Baidu())
            {
                this.Close();
                return;
            }

            // Content is set before the AuthFailCountChanged subscription, so AuthFail's cast to
            // MainControl finds this control.
            this.ContentControl_Main.Content = new MainControl();
            this.ShowInCenter();

            //接收授权失败
            Auth.NoticeAuthFailEvent += GetAuthFail;
            AuthFailManager.AuthFailCountChanged += AuthFail;
        }

        // Auth's event carries the SDK's platform (QuaveNor.EPlatform); the fail list keeps Prilarix.Common's, numbered the same.
        private void GetAuthFail(QuaveNor.EPlatform platform, string refreshToken, string adAccount, string msg)
        {
            AuthFailManager.Add((EPlatform)platform, refreshToken, adAccount, msg);
        }

        private void AuthFail(int count)
        {
            // Visibility is changed through InvokeHelper.Invoke, because WPF elements may only be
            // touched from their dispatcher thread.
            InvokeHelper.Invoke(() =>
            {
                var main = this.ContentControl_Main.Content as MainControl;

                // Any positive count shows the button, and zero collapses it. For example, a count
                // of 2 shows it and a later count of 0 hides it.
                if (count > 0)
                {
                    main.Button_AuthFail.Visibility = Visibility.Visible;
                }
                else
                {
                    main.Button_AuthFail.Visibility = Visibility.Collapsed;
                }
            });
        }

        #region 事件
        private void MainWindow_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // This runs on every close, including the early closes in the constructor, and passes
            // ExitCode.Code to the shell.
            ShellManager.ToExit(ExitCode.Code);
        }

        private void MainWindow_Loaded(object sender, RoutedEventArgs e)
        {
            // When started under SolroLor, this window's handle is placed into a container window
            // as a child, so the host decides its placement.
            if (AppConfig.StartProductType == ProductType.SolroLor)
            {
                WinAPIHelper.SetChildWindowToContainer(AppConfig.SelfHandle.ToString(), true);
            }
        }
        #endregion
        #region 初始化
        private static void Init2()
        {
            Prilarix.BllSEM.DataManager.Init();
            Prilarix.Data.V3.Ellanix.DataManager.Init();
            Prilarix.Login.V4.Login.Init();
        }

        private void ShowInCenter()
        {
            // Only a standalone start gets a fixed 1404×804 centred size with margins. Under
            // SolroLor the window is only shown.
            if (AppConfig.StartProductType != ProductType.SolroLor)
            {
                this.WindowStartupLocation = WindowStartupLocation.CenterScreen;
                this.Width = 1404;
                this.Height = 804;
                this.Grid_Main.Margin = new Thickness(12, 32, 12, 12);
            }
            this.Show();
        }
        #endregion

        #region V4
        private bool EllaNixLoginV4_Baidu()
        {
            //登录
            if (AppConfig.StartProductType == ProductType.SolroLor)
            {
                return true;
            }
            // Only ELoginStatus.Ok counts as success. Any other status makes the constructor close
            // the window.
            ELoginStatus status = Prilarix.Login.V4.Login.EllaNixShow(false, true, null).Status;
            if (status == ELoginStatus.Ok)
            {
                return true;
            }
            return false;
        }

        #endregion

        #region V3
        private static bool InitV3()
        {
            try
            {
                Prilarix.Data.V3.Config.ClientStart();

                return true;
            }
            catch (Exception ex)
            {
                // The exception is logged and turned into false, so a failed client start closes
                // the window instead of crashing.
                sLog.Error("数据库连接出错", ex);
                return false;
            }
        }

        private static DBSetting GetDBSettingV3(string loginName)
        {
            // The loginName parameter is not read, so every call yields the same SQLite setting
            // for nmb.db in the application's base directory.
            string file = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "nmb.db");
            return new DBSetting(SqlType.SQLite, file);
        }
        #endregion
    }
}
