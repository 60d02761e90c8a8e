/*
 * Tooltip control with one behaviour: the constructor wires the web button through Init, and a
 * click hands a fixed web address to Process.Start.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using Prilarix.Common;
using Prilarix.HuiChuan.Client.Common;

namespace Prilarix.HuiChuan.Client.Controls.Modules
{
    /// <summary>
    /// SetTrackUrlToolTip.xaml 的交互逻辑
    /// </summary>
    public partial class SetTrackUrlToolTip : UserControl
    {
        public SetTrackUrlToolTip()
        {
            InitializeComponent();
            this.Init();
        }
        /// <summary>
        /// 初始化
        /// </summary>
        void Init()
        {
            try
            {
                // The handler attachment is wrapped so that a failure is logged instead of
                // escaping the constructor.
                this.Button_Web.Click += Button_Web_Click;
            }
            catch (Exception ex)
            {
                LogHelper.Error(UITagResource.Class_TrackUrlSet_Init_Exception, ex);
            }
        }

        private void Button_Web_Click(object sender, RoutedEventArgs e)
        {
            System.Diagnostics.Process.Start("https://forum.example/t/tracking-url");
        }
    }
}
