/*
 * Confirmation tip window with its menu, title and button bars shown. The cancel button is hidden,
 * and the submit button, relabelled 确定, only closes the window.
 */
using Prilarix.Control;
using System.Windows;
using System.Windows.Controls;

namespace Prilarix.Baidu.Feed.Client.Controls
{
    /// <summary>
    /// MatchPlanTip.xaml 的交互逻辑
    /// </summary>
    public partial class MatchPlanTip : JwWindowPopup
    {
        public MatchPlanTip()
        {
            InitializeComponent();

            ShowMenuBar = true;
            ShowTitleBar = true;
            ShowButtonBar = true;
            // Hiding cancel leaves submit as the only button-bar action.
            ButtonCancel.Visibility = Visibility.Collapsed;

            ButtonSubmit.Click += ButtonSubmit_Click;
            ButtonSubmit.Content = "确定";
        }

        private void ButtonSubmit_Click(object sender, RoutedEventArgs e)
        {
            this.Close();
        }
    }
}
