/*
 * A small popup tip that shows its menu, title and button bars and offers just a confirm button,
 * which closes the window.
 */
using Prilarix.Common;
using Prilarix.Control;
using static Prilarix.Data.V3.KuaiShou;
using log4net;
using System.Windows;
using System.Windows.Controls;

namespace Prilarix.KuaiShou.Client.Controls
{
    /// <summary>
    /// MatchIdeaTip.xaml ĽҪ
    /// </summary>
    public partial class MatchIdeaTip : JwWindowPopup
    {
        public MatchIdeaTip()
        {
            InitializeComponent();
            InitPopup();
        }

        #region Extends
        void InitPopup()
        {
            this.ShowMenuBar = true;//ʾ˵
            this.ShowTitleBar = true;
            this.ShowButtonBar = true;//ʾťҪύ͵ȡ

            // Hides cancel so the submit button alone dismisses the tip from the button bar.
            this.ButtonCancel.Visibility = Visibility.Collapsed;
            this.ButtonSubmit.Click += ButtonSubmit_Click;
            this.ButtonSubmit.Content = "ȷ";
        }
        private void ButtonSubmit_Click(object sender, RoutedEventArgs e)
        {
            // Closes without passing any result back.
            this.Close();
        }
        #endregion

    }
}
