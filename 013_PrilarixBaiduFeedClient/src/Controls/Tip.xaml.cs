/*
 * Shows a message text with an OK button that closes the window hosting the control.
 */
using Prilarix.Common;
using System.Windows;
using System.Windows.Controls;

namespace Prilarix.Baidu.Feed.Client.Controls
{
    /// <summary>
    /// Tip.xaml 的交互逻辑
    /// </summary>
    public partial class Tip : UserControl
    {
        public Tip()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 提示语
        /// </summary>
        public Tip(string tip)
        {
            InitializeComponent();
            Lable_Tip.Content = tip;
            // Clicking OK closes whichever window contains this control, found at click time.
            Button_Ok.Click += (a, b) => { Window.GetWindow(this).Close(); };
        }
    }
}
