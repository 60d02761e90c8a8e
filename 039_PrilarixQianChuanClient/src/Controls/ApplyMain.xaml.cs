/*
 * Backs the main view of the trial popup. Its contact and "more" buttons each hand a URI to the
 * operating system shell through Process.Start, and any failure is logged instead of being thrown.
 */
using Prilarix.ExControl;
using System;
using System.Windows;
using System.Windows.Controls;

namespace Prilarix.QianChuan.Client.Controls
{
    /// <summary>
    /// ApplyMain.xaml 的交互逻辑
    /// </summary>
    public partial class ApplyMain : System.Windows.Controls.UserControl
    {
        public ApplyMain()
        {
            InitializeComponent();
            // Handlers are attached after InitializeComponent, because the buttons are created
            // there.
            this.JwButton_Contact.Click += OnClickContact;
            this.JwButton_More.Click += OnClickConfig;
        }

        /// <summary>
        /// 点击了"更多"按钮
        /// </summary>
        private void OnClickConfig(object sender,RoutedEventArgs e)
        {
            try
            {
                // Process.Start opens a URI through its registered protocol handler; if the launch
                // throws, the catch logs it and the popup stays open.
                System.Diagnostics.Process.Start("ucenter://ucenter/switch_console");
            }
            catch (Exception exp)
            {
                LogHelper.mLog.Error("ApplyMain.OnClickConfig()出现异常", exp);
            }
        }

        /// <summary>
        /// 点击了"技术客服"按钮
        /// </summary>
        private void OnClickContact(object sender, RoutedEventArgs e)
        {
            try
            {
                // 开启微信客户端
                System.Diagnostics.Process.Start("weixin://");
            }
            catch (Exception exp)
            {
                LogHelper.mLog.Error("ApplyMain.OnClickContact()出现异常", exp);
            }
        }
    }
}
