// Stand-in for the Weibo ad platform's account login panel that Login.WeiboShow opens; the panel is in no
// file. Ad-platform sign-in is not rebuilt here: the panel says the login is not available and its one
// button closes the window with no result, so WeiboShow answers Cancel. Nothing goes out over the network.
using System.Windows;
using System.Windows.Controls;
using Prilarix.Login.V3.Windows;

namespace Prilarix.Login.V3.Weibo.Controls
{
    public class AccountLogin : UserControl
    {
        public AccountLogin(MLoginAccountRequest loginInfo)
        {
            var close = new Button { Content = "关闭", Width = 80, Margin = new Thickness(0, 12, 0, 0) };
            close.Click += (s, e) => ((DefaultLoginWindow)Window.GetWindow(this))?.ToClose<object>(null);
            var panel = new StackPanel { Margin = new Thickness(24) };
            panel.Children.Add(new TextBlock { Text = "微博账户登录不可用", TextWrapping = TextWrapping.Wrap });
            panel.Children.Add(close);
            Content = panel;
        }
    }
}
