/*
 * Opens a fixed external web page in a new process when either of the two buttons is clicked,
 * starting explorer.exe with the page address. RegisterEvent runs after InitializeComponent
 * because it attaches to the named buttons that the XAML creates. If the process fails to start,
 * the error is logged and swallowed, so a click never throws into the UI.
 */
using System;
using System.Windows.Controls;

namespace Prilarix.Editor.BaiduSEM.Client.Controls.Modules
{
    public partial class MiniProgramTipUrl : UserControl, System.Windows.Markup.IComponentConnector
    {
        public MiniProgramTipUrl()
        {
            this.InitializeComponent();
            this.RegisterEvent();
        }

        private void RegisterEvent()
        {
            this.Button_OpenWeb.Click += this.OnButtonOpenWebClick;
            Button_More.Click += this.OnButtonMoreClick;
        }

        private void OnButtonMoreClick(object sender, System.Windows.RoutedEventArgs e)
        {
            try
            {
                System.Diagnostics.Process.Start("explorer.exe", "http://help.example/help/show/44773ba5-1163-481a-86d7-a8e59c2210b6/miniProgram");
            }
            catch (Exception ex)
            {
                LogHelper.Logger.Error("打开更多停走导致限速问题", ex);
            }
        }

        private void OnButtonOpenWebClick(object sender, System.Windows.RoutedEventArgs e)
        {
            try
            {
                System.Diagnostics.Process.Start("explorer.exe", "https://mp.weixin.qq.com");
            }
            catch (Exception ex)
            {
                LogHelper.Logger.Error("打开微信公众号后台", ex);
            }
        }
    }
}
