/*
 * Main view of the trial flow. Its two link buttons each open a web page through Process.Start,
 * and a failed launch is logged and swallowed, so the click then has no visible effect.
 * ApplyForATrial wires up this view's trial button and error label.
 */
using System;
using System.Windows;
using System.Windows.Controls;

namespace Prilarix.KuaiShou.Client.Controls
{
    /// <summary>
    /// ApplyMain.xaml 的交互逻辑
    /// </summary>
    public partial class ApplyMain : UserControl
    {
        public ApplyMain()
        {
            InitializeComponent();
            JwButton_Contact.Click += JwButton_Contact_Click;
            JwButton_More.Click += JwButton_More_Click;
        }
        private void JwButton_More_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                System.Diagnostics.Process.Start("http://help.vendor-site.example/");
            }
            catch (Exception ex)
            {
                LogHelper.Log.Error("打开网站失败，", ex);
            }
        }
        private void JwButton_Contact_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                System.Diagnostics.Process.Start("http://www.vendor-site.example/tools/apps/54.html");
            }
            catch (Exception ex)
            {
                LogHelper.Log.Error("打开网站失败，", ex);
            }
        }

       
    }
}
