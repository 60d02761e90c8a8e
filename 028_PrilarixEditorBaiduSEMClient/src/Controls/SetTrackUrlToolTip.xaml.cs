/*
 * Help tooltip control with one button that opens, through Process.Start, the target held in the
 * localized text under TxtSetTrackUrlToolTip12.
 */
namespace Prilarix.Editor.BaiduSEM.Client.Controls
{
    using System;
    using System.Windows;
    using System.Windows.Controls;

    /// <summary>
    /// SetTrackUrlToolTip.xaml 的交互逻辑
    /// </summary>
    public partial class SetTrackUrlToolTip : UserControl
    {
        public SetTrackUrlToolTip()
        {
            InitializeComponent();
            // Runs after InitializeComponent because Button_Web only exists once the XAML has been
            // loaded; any wiring failure is logged and not thrown.
            this.InitEvent();
        }

        private void InitEvent()
        {
            try
            {
                this.Button_Web.Click += this.Button_Web_Click;
            }
            catch (Exception ex)
            {
                LogHelper.Error(Lang.GetText(Lang.Error2076), ex);
            }
        }
        private void Button_Web_Click(object sender, RoutedEventArgs e)
        {
            System.Diagnostics.Process.Start(Lang.GetText(Lang.TxtSetTrackUrlToolTip12));
        }
    }
}
