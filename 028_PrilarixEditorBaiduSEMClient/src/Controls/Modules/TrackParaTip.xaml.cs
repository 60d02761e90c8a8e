/*
 * Tip popup whose one action button starts a process for a fixed web address, shows the
 * ApplyForATrial dialog modally over the main window, and then closes itself. The inherited cancel
 * and submit buttons are hidden.
 */
using Prilarix.Control;
using log4net;
using System.Diagnostics;
using System.Windows;
using System.Windows.Controls;

namespace Prilarix.Editor.BaiduSEM.Client.Controls.Modules
{
    /// <summary>
    /// TrackParaTip.xaml 的交互逻辑
    /// </summary>
    public partial class TrackParaTip : JwWindowPopup
    {
        /// <summary>
        /// 构造函数.
        /// </summary>
        public TrackParaTip()
        {
            InitializeComponent();

            this.Button_Trail.Click += (a, b) =>
            {
                this.LogAndGotoBaiDuSYY();
                new ApplyForATrial()
                {
                    Owner=Application.Current.MainWindow
                }.ShowDialog();
                // Close runs only after ShowDialog returns, so this tip stays open while the trial
                // dialog is up.
                this.Close();
            };

            this.ButtonCancel.Visibility = Visibility.Collapsed;
            this.ButtonSubmit.Visibility = Visibility.Collapsed;
        }

        private void LogAndGotoBaiDuSYY()
        {
            Process.Start("http://www.baidu.com");
        }
    }
}
