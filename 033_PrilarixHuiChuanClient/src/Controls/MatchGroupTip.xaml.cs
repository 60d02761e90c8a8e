/*
 * Notice popup with a single acknowledge button: the cancel button is hidden, and the submit
 * button, labelled "知道了", only closes the window.
 */
using Prilarix.Control;
using System.Windows;

namespace Prilarix.HuiChuan.Client.Controls
{
    /// <summary>
    /// MatchGroupTip.xaml的交互逻辑
    /// </summary>
    public partial class MatchGroupTip : JwWindowPopup
    {
        public MatchGroupTip()
        {
            InitializeComponent();
            Init();
        }

        private void Init()
        {
            this.ShowMenuBar = true;
            this.ShowTitleBar = true;
            this.ShowButtonBar = true;
            // Hiding cancel leaves submit as the only button in the bar.
            this.ButtonCancel.Visibility = Visibility.Collapsed;
            this.ButtonSubmit.Click += ButtonSubmit_Click;
            this.ButtonSubmit.Content = "知道了";
        }

        /// <summary>
        /// Closing is the only action here; nothing is passed back to the caller.
        /// </summary>
        private void ButtonSubmit_Click(object sender, RoutedEventArgs e)
        {
            Close();
        }
    }
}
