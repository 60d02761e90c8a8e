/*
 * Static entry points that show a login dialog, either for the default account flow or for one ad
 * platform, and report whether login succeeded. Each Show method wraps a platform-specific control
 * in a DefaultLoginWindow and sets its owner. It then blocks in ShowDialog until the window closes
 * and returns the window's LoginStatus. XiaoLu and XiaoLuShow can first try SDK.User.AutoLogon so
 * that a saved session skips the dialog. CheckTokenValid turns a stored LoginInfo into its
 * platform's request model and sends it to the matching Show method.
 */
namespace Prilarix.Login
{
    using Prilarix.Login.Baidu.Model;
    using Prilarix.Login.Baidu.Controls;
    using Prilarix.Login.Torrovik.Controls;
    using Prilarix.Login.Torrovik.Model;
    using Prilarix.Login.Velsalix.Controls;
    using Prilarix.Login.Velsalix.Model;
    using Prilarix.Login.Sogou.Controls;
    using Prilarix.Login.Sogou.Model;
    using Prilarix.Login.Windows;
    using Prilarix.Login.Ellanix.Controls;
    using QuaveNor;
    using Prilarix.Login.Kuaishou.Model;
    using Prilarix.Login.Kuaishou.Controls;
    using System.Windows;
    using System.Windows.Controls;
    using static QuaveNor.AccountInvalidManager;

    public class Login
    {
        public static void Init()
        {

        }

        /// <summary>
        /// Tries automatic logon without showing any UI. On success it returns true with a null
        /// control; otherwise it returns false and hands back a new LoginContainer for the caller
        /// to host itself.
        /// </summary>
        public static bool XiaoLu(out LoginContainer loginUserControl)
        {
            loginUserControl = null;

            if (SDK.User.AutoLogon())
            {
                return true;
            }

            loginUserControl = new LoginContainer();

            return false;
        }
        /// <summary>
        /// 切换用户
        /// </summary>
        public static bool XiaoLuShow(bool isAutoLogin = false, Window owner = null)
        {
            // Auto logon is tried only when asked for; by default the dialog always opens, which
            // suits switching to a different user.
            if (isAutoLogin)
            {
                if (SDK.User.AutoLogon())
                {
                    return true;
                }
            }

            DefaultLoginWindow loginWindow = new DefaultLoginWindow(new LoginContainer());
            loginWindow.Owner = owner;
            // ShowDialog blocks until the window closes, so LoginStatus is read only after the
            // user finishes or cancels.
            loginWindow.ShowDialog();
            return loginWindow.LoginStatus;

        }
        public static bool BaiduShow(Prilarix.Login.Baidu.Model.MAccountLoginInfo loginInfo, Window owner = null)
        {
            DefaultLoginWindow loginWindow = new DefaultLoginWindow(new Prilarix.Login.Baidu.Controls.AccountLogin(loginInfo));
            loginWindow.Owner = owner;
            loginWindow.ShowDialog();
            return loginWindow.LoginStatus;

        }

        public static bool SogouShow(Prilarix.Login.Sogou.Model.MAccountLoginInfo loginInfo, Window owner = null)
        {
            DefaultLoginWindow loginWindow = new DefaultLoginWindow(new Prilarix.Login.Sogou.Controls.AccountLogin(loginInfo));
            loginWindow.Owner = owner;
            loginWindow.ShowDialog();
            return loginWindow.LoginStatus;
        }

        public static bool QH360Show(Prilarix.Login.Torrovik.Model.MAccountLoginInfo loginInfo, Window owner = null)
        {
            DefaultLoginWindow loginWindow;
            // Default-role accounts get the plain AccountLogin control; every other role value
            // gets AccountLoginAgent.
            if (loginInfo.AccRole == Torrovik.Model.EAccRole.Default)
            {
                loginWindow = new DefaultLoginWindow(new Prilarix.Login.Torrovik.Controls.AccountLogin(loginInfo));
            }
            else
            {
                loginWindow = new DefaultLoginWindow(new Prilarix.Login.Torrovik.Controls.AccountLoginAgent(loginInfo));
            }
            loginWindow.Owner = owner;
            loginWindow.ShowDialog();
            return loginWindow.LoginStatus;
        }
        public static bool VelsalixShow(Prilarix.Login.Velsalix.Model.MAccountLoginInfo loginInfo, Window owner = null)    
        {
            DefaultLoginWindow loginWindow;
            // Same role split as QH360Show, using the Velsalix model and controls.
            if (loginInfo.AccRole == Velsalix.Model.EAccRole.Default)
            {
                loginWindow = new DefaultLoginWindow(new Prilarix.Login.Velsalix.Controls.AccountLogin(loginInfo));
            }
            else
            {
                loginWindow = new DefaultLoginWindow(new Prilarix.Login.Velsalix.Controls.AccountLoginAgent(loginInfo));
            }
            loginWindow.Owner = owner;
            loginWindow.ShowDialog();
            return loginWindow.LoginStatus;
        }

        public static bool KuaishouShow(Prilarix.Login.Kuaishou.Model.MAccountLoginReq loginInfo, Window owner = null)
        {
            DefaultLoginWindow loginWindow = new DefaultLoginWindow(new Prilarix.Login.Kuaishou.Controls.AccountLogin(loginInfo));
            loginWindow.Owner = owner;
            loginWindow.ShowDialog();
            return loginWindow.LoginStatus;
        }

        /// <summary>
        /// Rebuilds a platform-specific login request from a stored LoginInfo and shows that
        /// platform's dialog; the result is whether the user logged in again. Plat is cast to
        /// EPlatform, so any value without a case falls to default and returns false without
        /// showing UI.
        /// </summary>
        private static bool CheckTokenValid(LoginInfo loginInfo)
        {
            switch ((EPlatform)loginInfo.Plat)
            {
                // Both Baidu values share one path; EPlatform carries the original value on, and
                // this is the only case that passes the stored Token.
                case EPlatform.Baidu:
                case EPlatform.Baidu_2:
                    Prilarix.Login.Baidu.Model.MAccountLoginInfo baiduLogin = new Prilarix.Login.Baidu.Model.MAccountLoginInfo()
                    {
                        AccountName = loginInfo.UserName,
                        AccountPassword = loginInfo.Password,
                        CanChangeAccount = true,
                        Token = loginInfo.Token,
                        EPlatform = loginInfo.Plat
                    };
                    var isSuccess = BaiduShow(baiduLogin);
                    return isSuccess;
                case EPlatform.QH360:
                    Prilarix.Login.Torrovik.Model.MAccountLoginInfo _360Login = new Prilarix.Login.Torrovik.Model.MAccountLoginInfo()
                    {
                        AccountName = loginInfo.UserName,
                        AccountPassword = loginInfo.Password,
                        CanChangeAccount = true,
                        AccRole = (Torrovik.Model.EAccRole)loginInfo.AccRole,
                        IsReLogin = true
                    };
                    var isSuccess2 = QH360Show(_360Login);  
                    return isSuccess2;
                case EPlatform.Sogou:
                    // Sogou gets only the name, the password and CanChangeAccount; no role, token
                    // or re-login flag is copied.
                    Prilarix.Login.Sogou.Model.MAccountLoginInfo sogouLogin = new Prilarix.Login.Sogou.Model.MAccountLoginInfo()
                    {
                        AccountName = loginInfo.UserName,
                        AccountPassword = loginInfo.Password,
                        CanChangeAccount = true,

                    };
                    var isSuccess3 = SogouShow(sogouLogin);
                    return isSuccess3;

                case EPlatform.VelsaLix:
                    Prilarix.Login.Velsalix.Model.MAccountLoginInfo smLogin = new Prilarix.Login.Velsalix.Model.MAccountLoginInfo()
                    {
                        AccountName = loginInfo.UserName,
                        AccountPassword = loginInfo.Password,
                        CanChangeAccount = true,
                        AccRole = (Velsalix.Model.EAccRole)loginInfo.AccRole,
                        IsReLogin = true
                    };
                    var isSuccess5 = VelsalixShow(smLogin);
                    return isSuccess5;
                case EPlatform.KuaishouSem:
                    // Kuaishou receives no user name, password or token from loginInfo, only the
                    // OAuth host and the cast role.
                    MAccountLoginReq ksLogin = new MAccountLoginReq()
                    {
                        OauthHost = _oauth2Host,
                        AccRole = (Kuaishou.Model.EAccRole)loginInfo.AccRole,
                    };
                    var isSuccess6 = KuaishouShow(ksLogin);
                    return isSuccess6;
                default:
                    return false;
            }
        }

        #region 快手验证token
        /// <summary>
        /// OAuth host handed to the Kuaishou login request in CheckTokenValid.
        /// </summary>
        private static string _oauth2Host = "https://oauth.example";
        #endregion
    }
}
