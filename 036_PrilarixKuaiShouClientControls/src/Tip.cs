/*
 * Shows a text message in a dialog with an OK button, and for question dialogs a visible Cancel
 * button too. OK sets DialogResult to true for question dialogs and otherwise just closes the host
 * window.
 */
using Prilarix.Control;
using System.Windows;
using System.Windows.Controls;

namespace Prilarix.KuaiShou.Client.Controls
{
    /// <summary>
    /// Tip.xaml 的交互逻辑
    /// </summary>
    public partial class Tip : UserControl
    {
        private bool IsQuestionDialog = false;
        /// <summary>
        /// No OK handler is attached here, so this constructor's OK button does nothing.
        /// </summary>
        public Tip()
        {
            InitializeComponent();
        }
        public Tip(string tip, bool isQuestionDialog = false)
        {
            InitializeComponent();
            IsQuestionDialog = isQuestionDialog;
            if (isQuestionDialog)
            {
                Button_Cancel.Visibility = Visibility.Visible;
            }
            Lable_Tip.Content = tip;
            Button_Ok.Click += Button_Ok_Click;
        }

        private void Button_Ok_Click(object sender, RoutedEventArgs e)
        {
            if (IsQuestionDialog)
            {
                // WPF allows DialogResult to be set only on a window opened with ShowDialog.
                // Setting it also closes that window.
                Window.GetWindow(this).DialogResult = true;
            }
            else
            {
                Window.GetWindow(this).Close();
            }

        }
    }
}
