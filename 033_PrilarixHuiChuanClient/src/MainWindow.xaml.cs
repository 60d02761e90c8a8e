// The main window of the HuiChuan client, which came without one: the plainest window its callers imply
// (App's StartupUri, MainWindow.CdnServer in UploadManager, MainWindow.logger in ControlHelper), in the
// form of the other clients' (036): it starts the data module, then shows MainControl, whose startup queue
// initialises the data managers and login (MainControl.InitDataAndLogin; a second Init would hook every
// data handler twice).
using System;
using System.ComponentModel;
using System.Windows;
using log4net;
using Prilarix.Control;
using Prilarix.HuiChuan.Client.Controls;

namespace Prilarix.HuiChuan.Client
{
    /// <summary>
    /// MainWindow.xaml 的交互逻辑
    /// </summary>
    public partial class MainWindow : JwWindowMain
    {
        public static readonly ILog logger = LogManager.GetLogger(typeof(MainWindow));

        /// <summary>
        /// The image host whose addresses need no conversion before an upload (the host that
        /// UploadTemplateManager.ConvertImages passes through unchanged).
        /// </summary>
        public const string CdnServer = "static.imagehost.example";

        public MainWindow()
        {
            this.InitializeComponent();
            base.Closing += this.MainWindow_Closing;
            // The data module comes first; without it the window closes.
            if (!StartDataModule())
            {
                base.Close();
                return;
            }
            this.ContentControl_Main.Content = new MainControl();
            base.WindowStartupLocation = WindowStartupLocation.CenterScreen;
            base.Width = 1404.0;
            base.Height = 804.0;
            this.Grid_Main.Margin = new Thickness(12.0, 32.0, 12.0, 12.0);
        }

        private void MainWindow_Closing(object sender, CancelEventArgs e)
        {
            Application.Current.Shutdown();
        }

        private static bool StartDataModule()
        {
            try
            {
                Prilarix.Data.V3.Config.ClientStart();
                return true;
            }
            catch (Exception ex)
            {
                logger.Error("启动数据模块出错!", ex);
                return false;
            }
        }
    }
}
