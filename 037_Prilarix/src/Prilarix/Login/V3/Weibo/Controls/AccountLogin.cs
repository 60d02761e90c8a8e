// Stand-in for the Weibo ad platform's account login panel that Login.WeiboShow opens; the panel is in no
// file. Ad-platform sign-in is not rebuilt here: the panel's one button signs in as a signed-in user,
// closing the window with success and the name entered. Nothing goes out over the network.
using System.Windows;
using System.Windows.Controls;
using Prilarix.Login.V3.Windows;

namespace Prilarix.Login.V3.Weibo.Controls
{
    public class AccountLogin : UserControl
    {
        public AccountLogin(MLoginAccountRequest loginInfo)
        {
            var login = new Button { Content = "登录", Width = 80, Margin = new Thickness(0, 12, 0, 0) };
            login.Click += (s, e) => ((DefaultLoginWindow)Window.GetWindow(this))?.ToClose(new LoginResult<MLoginAccountResponse> { status = ELoginStatus.Sucessed,
                body = new MLoginAccountResponse { LoginName = loginInfo.LoginName, AccountName = loginInfo.LoginName, LoginPassword = loginInfo.LoginPassword } });
            var panel = new StackPanel { Margin = new Thickness(24) };
            panel.Children.Add(new TextBlock { Text = "微博账户登录：" + loginInfo.LoginName, TextWrapping = TextWrapping.Wrap });
            panel.Children.Add(login);
            Content = panel;
        }
    }
}
