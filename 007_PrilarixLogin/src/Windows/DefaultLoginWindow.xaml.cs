/*
 * Hosts a login control in a window and records whether login succeeded before closing or hiding,
 * so callers can read LoginStatus afterwards.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using Prilarix.Login.Interface;

namespace Prilarix.Login.Windows
{
    /// <summary>
    /// DefaultLoginWindow.xaml 的交互逻辑
    /// </summary>
    public partial class DefaultLoginWindow : Window, IWindow
    {
        public DefaultLoginWindow()
        {
            InitializeComponent();


            Button_Close.Click += new RoutedEventHandler(Button_Close_Click);
        }
        /// <summary>
        /// Places the given control as the Border_LoginContent child; the parameterless constructor
        /// leaves that area as the markup defines it.
        /// </summary>
        public DefaultLoginWindow(UserControl defaultControl)
        {
            InitializeComponent();

            Border_LoginContent.Child = defaultControl;

            Button_Close.Click += new RoutedEventHandler(Button_Close_Click);
        }

        private void Button_Close_Click(object sender, RoutedEventArgs e)
        {
            // Closing with the window's own button counts as a failed login.
            this.ToClose(false);
        }

        #region IWindow情报
        public bool LoginStatus { set; get; }
        /// <summary>
        /// 关闭 aLoginResult:是否登录OK
        /// </summary>
        public void ToClose(bool aLoginResult)
        {
            this.LoginStatus = aLoginResult;

            this.Close();
        }
        /// <summary>
        /// 隐藏 aLoginResult：是否登录OK
        /// </summary>
        public void ToHide(bool aLoginResult)
        {
            // Unlike ToClose, the window stays alive and can be shown again.
            this.LoginStatus = aLoginResult;

            this.Hide();
        }
        #endregion
    }
}
