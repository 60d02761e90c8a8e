/*
 * Notice popup with one acknowledge button: cancel is collapsed, and submit, labelled "知道了",
 * simply closes the window.
 */
using Prilarix.Control;
using System.Windows;

namespace Prilarix.HuiChuan.Client.Controls
{
    /// <summary>
    /// MatchIdeaTip.xaml的交互逻辑
    /// </summary>
    public partial class MatchIdeaTip : JwWindowPopup
    {
        public MatchIdeaTip()
        {
            InitializeComponent();
            Init();
        }

        private void Init()
        {
            this.ShowMenuBar = true;
            this.ShowTitleBar = true;
            this.ShowButtonBar = true;
            // With cancel collapsed, submit is the only way out through the button bar.
            this.ButtonCancel.Visibility = Visibility.Collapsed;
            this.ButtonSubmit.Click += ButtonSubmit_Click;
            this.ButtonSubmit.Content = "知道了";
        }

        /// <summary>
        /// The click handler does nothing but close; no value is returned.
        /// </summary>
        private void ButtonSubmit_Click(object sender, RoutedEventArgs e)
        {
            Close();
        }
    }
}
