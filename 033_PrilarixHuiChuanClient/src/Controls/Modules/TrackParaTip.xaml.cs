/*
 * Shows a tip popup with its standard cancel and submit buttons hidden. Its one button opens the
 * address in KeyUtils.Url_busifee through Process.Start.
 */
using Prilarix.Control;
using System.Diagnostics;
using System.Windows.Controls;

namespace Prilarix.HuiChuan.Client.Controls.Modules
{
    /// <summary>
    /// TrackParaTip.xaml 的交互逻辑
    /// </summary>
    public partial class TrackParaTip : JwWindowPopup
    {
        public TrackParaTip()
        {
            InitializeComponent();
            Button_Trail.Click += Button_Trail_Click;
            // Both standard buttons are collapsed, which leaves Button_Trail as the only action
            // this class wires up.
            this.ButtonCancel.Visibility = System.Windows.Visibility.Collapsed;
            this.ButtonSubmit.Visibility = System.Windows.Visibility.Collapsed;
        }

        private void Button_Trail_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            Trail();
        }

        private void Trail()
        {
            Process.Start(KeyUtils.Url_busifee);
        }
    }
}
