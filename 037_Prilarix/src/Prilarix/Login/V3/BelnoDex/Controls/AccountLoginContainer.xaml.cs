/*
 * Switches between two login panels declared in the XAML, the OAuth-service panel and the account
 * panel, so that only one is visible at a time. Each panel's switch button is wired to show the
 * other panel, and both panels get the same login request object. The current panel is tracked in
 * lastLayer, and the panel being left is pushed onto stack on each ordinary switch.
 */
using Prilarix.Login.V3.Common;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;

namespace Prilarix.Login.V3.BelnoDex.Controls
{
    /// <summary>
    /// AccountLoginContainer.xaml 的交互逻辑
    /// </summary>
    public partial class AccountLoginContainer : UserControl
    {
        Stack<UserControl> stack;
        UserControl lastLayer;
        private MLoginAccountRequest loginInf;
        public AccountLoginContainer(MLoginAccountRequest loginInfo)
        {
            stack = new Stack<UserControl>();
            // Init must run after InitializeComponent because the named child panels exist only
            // once the XAML has loaded, and loginInf is assigned first so SetLoginInf receives it.
            InitializeComponent();
            this.loginInf = loginInfo;
            Init();
        }
        private void Init()
        {
            // The OAuth-service panel is taken as the starting layer, so the first switch hides
            // it.
            lastLayer = this.AccountServiceOauthLogin;
            this.AccountServiceOauthLogin.Button_TokenLogin.Click += Button_ToAccountLogin_Click;
            this.AccountLogin.Button_ServiceLogin.Click += Button_ToServiceLogin_Click;
            this.AccountServiceOauthLogin.SetLoginInf(loginInf);
            this.AccountLogin.SetLoginInf(loginInf);
        }

        ///  登录方式选择相关事件start
        private void Button_ToServiceLogin_Click(object sender, RoutedEventArgs e)
        {
            ShowLayer(this.AccountServiceOauthLogin);
        }

        private void Button_ToAccountLogin_Click(object sender, RoutedEventArgs e)
        {
            ShowLayer(this.AccountLogin);
        }

        /// <summary>
        /// With isRollback false, the layer being left is pushed before the null check, so a null
        /// layer still records a push but changes no visibility; otherwise the old layer collapses
        /// and the new one becomes lastLayer.
        /// </summary>
        private void ShowLayer(UserControl layer, bool isRollback = false)
        {
            if (!isRollback)
            {
                this.stack.Push(lastLayer);
            }
            if (layer == null) return;
            lastLayer.Visibility = Visibility.Collapsed;
            layer.Visibility = Visibility.Visible;
            lastLayer = layer;
        }
        /// <summary>
        /// 登录方式选择相关事件end
        /// </summary>
    }
}
