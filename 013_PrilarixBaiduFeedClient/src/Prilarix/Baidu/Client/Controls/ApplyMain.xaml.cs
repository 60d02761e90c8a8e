/*
 * Code-behind for the apply page. Its contact and more-info buttons each open a fixed web address
 * through the shell. Any exception from the launch is logged and not raised, so a failed launch
 * leaves the popup open and usable.
 */
using System.Windows.Controls;
using System.Windows;
using log4net;
using System.Reflection;
using System.Diagnostics;
using System;

namespace Prilarix.Baidu.Client.Controls
{
    /// <summary>
    /// ApplyMain.xaml 的交互逻辑
    /// </summary>
    public partial class ApplyMain : UserControl
    {
        private static readonly ILog logger = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        public ApplyMain()
        {
            InitializeComponent();
            this.JwButton_Contact.Click += JwButton_Contact_Click;
            this.JwButton_More.Click += JwButton_More_Click;
        }

        /// <summary>
        /// Process.Start with a URL hands it to the system's default handler. If that fails, for
        /// example because no browser is registered, the exception is caught and logged with an
        /// empty message.
        /// </summary>
        private void JwButton_More_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                Process.Start(@"http://52.cn.x.baidu.com/product/baidufeed");
            }
            catch (Exception exp)
            {
                logger.Error("", exp);
            }
        }

        private void JwButton_Contact_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                Process.Start(@"https://support.x.baidu.com/contact/index?bd_user_id=&bd_user_name=&account_id=&plan_id=&unit_id=");
            }
            catch (Exception exp)
            {
                logger.Error("", exp);
            }
        }
    }
}
