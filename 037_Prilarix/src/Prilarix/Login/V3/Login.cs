/*
 * Gives the rest of the program static entry points for signing in: one set for the program's own
 * Ellanix account and one modal dialog per advertising-platform account. Each platform method
 * wraps a platform-specific login control in a DefaultLoginWindow, shows it modally and reads back
 * the window's LoginResult. Anything missing or of the wrong type comes back as a Cancel result.
 * The Ellanix methods first try User.AutoLogon and open the dialog only when that does not settle
 * the outcome. Logon picks a platform method by EPlatform on the UI dispatcher, and the two
 * Confirm methods start a URL and then wait on a small modal confirmation popup.
 */
using Prilarix.Control;
using System;
using System.Diagnostics;
using System.Windows;
using System.Windows.Threading;
using Prilarix.Login.V3.Baidu.Controls;
using Prilarix.Common;
using Prilarix.Login.V3.Kuaishou.Controls;
using Prilarix.Login.V3.Qh360.Controls;
using Prilarix.Login.V3.BelnoDex.Controls;
using Prilarix.Login.V3.Sogou.Controls;
using Prilarix.Login.V3.Toutiao.Controls;
using Prilarix.Login.V3.Windows;
using Prilarix.Login.V3.Ellanix.Controls;
using Prilarix.Login.V3.Welvozo.Controls;
using Boolean = System.Boolean;
using User = Prilarix.Login.V3.Xiaolu.Api.User; // the Ellanix account sign-in (AutoLogon) of this part

namespace Prilarix.Login.V3
{
    /// <summary>
    /// Holds no instance state; every member is static, and results travel back only through return
    /// values or the out parameter of EllaNix.
    /// </summary>
    public class Login
    {
        public const String WEBLOGINSKIPURL = "http://bridge.example/bridge.html";

        /// <summary>
        /// Has an empty body, so calling it before the other members changes nothing in this class.
        /// </summary>
        public static void Init()
        {
        }
        /// <summary>
        /// Lets a caller host the login control itself instead of getting a dialog: true means auto
        /// sign-in succeeded and no control is needed.
        /// </summary>
        public static Boolean EllaNix(out V3.Ellanix.Controls.LoginContainer loginUserControl)
        {
            // The out parameter must be assigned on every path, so it starts as null and stays
            // null on the success return.
            loginUserControl = null;
            // A null AutoLogon result makes the comparison false through the null-conditional, so
            // it is handled like a failed attempt.
            if (User.AutoLogon(null)?.status == ELoginStatus.Sucessed)
            {
                return true;
            }
            // Builds a plain sign-in control with no callback, bind mode or change-user mode, for
            // the caller to place in its own window.
            loginUserControl = new V3.Ellanix.Controls.LoginContainer(null, false, false);
            return false;
        }
        /// <summary>
        /// Reduces the outcome to a bool: true only for a Sucessed status, whether it came from
        /// auto sign-in or from the dialog.
        /// </summary>
        public static Boolean EllaNixShow(Boolean isAutoLogin = false, Window owner = null, Func<MUserInfo, LoginResult> loginCallBack = null, Boolean isBind = false, Boolean isChangeUser = false)
        {
            Boolean result;
            // The do/while(false) runs exactly once; it exists so that break can jump past the
            // dialog when auto sign-in succeeds.
            do
            {
                V3.Windows.DefaultLoginWindow defaultLoginWindow;
                // Auto sign-in is tried only for a plain sign-in; bind or change-user mode always
                // goes straight to the dialog, whatever isAutoLogin says.
                if (!isChangeUser && !isBind && isAutoLogin)
                {
                    LoginResult<MUserInfo> loginResult = User.AutoLogon(loginCallBack);
                    // A non-null result that is not Sucessed, for example a failed attempt, falls
                    // through and opens the dialog instead of being returned.
                    if (loginResult != null)
                    {
                        if (loginResult.status == ELoginStatus.Sucessed)
                        {
                            result = true;
                            break;
                        }
                    }
                }
                // The callback and both mode flags go to the container, so the dialog signs in
                // with the same options the caller passed here.
                defaultLoginWindow = new V3.Windows.DefaultLoginWindow(new V3.Ellanix.Controls.LoginContainer(loginCallBack, isBind, isChangeUser));
                defaultLoginWindow.Owner = owner;
                // Without an owner the dialog is centred on the screen, since CenterOwner has
                // nothing to centre on.
                defaultLoginWindow.WindowStartupLocation = defaultLoginWindow.Owner == null ? WindowStartupLocation.CenterScreen : WindowStartupLocation.CenterOwner;
                defaultLoginWindow.ShowDialog();
                LoginResult<MUserInfo> loginResult2;
                // The window's LoginResult may be null or of another type, for example after the
                // user closes the dialog; both cases are turned into a Cancel result.
                if (defaultLoginWindow.LoginResult is LoginResult<MUserInfo> loginResult3)
                {
                    loginResult2 = loginResult3;
                }
                else
                {
                    loginResult3 = new LoginResult<MUserInfo>();
                    loginResult3.status = ELoginStatus.Cancel;
                    loginResult2 = loginResult3;
                }
                // Any status other than Sucessed, Cancel included, gives false.
                result = loginResult2.status == ELoginStatus.Sucessed;
            }
            while (false);
            return result;
        }
        /// <summary>
        /// Unlike EllaNixShow, this returns any non-null auto result, failed ones included. The
        /// dialog opens only when AutoLogon returns null or auto sign-in is not allowed. Bind or
        /// change-user mode always opens it.
        /// </summary>
        public static LoginResult<MUserInfo> EllaNixShowResult(Boolean isAutoLogin = false, Window owner = null, Func<MUserInfo, LoginResult> loginCallBack = null, Boolean isBind = false, Boolean isChangeUser = false)
        {
            // Same guard as in EllaNixShow: bind or change-user mode skips AutoLogon even when
            // isAutoLogin is true.
            if (!isChangeUser && !isBind && isAutoLogin)
            {
                LoginResult<MUserInfo> loginResult = User.AutoLogon(loginCallBack);
                if (loginResult != null)
                {
                    return loginResult;
                }
            }
            // Unlike EllaNixShow, WindowStartupLocation is not set here, so the dialog opens
            // wherever the window's own default places it.
            V3.Windows.DefaultLoginWindow defaultLoginWindow = new V3.Windows.DefaultLoginWindow(new V3.Ellanix.Controls.LoginContainer(loginCallBack, isBind, isChangeUser));
            defaultLoginWindow.Owner = owner;
            defaultLoginWindow.ShowDialog();
            // A missing or differently typed window result becomes a new result with status
            // Cancel, so callers never get null from the dialog path.
            return defaultLoginWindow.LoginResult is LoginResult<MUserInfo> loginResult2 ? loginResult2 : new LoginResult<MUserInfo>
            {
                status = ELoginStatus.Cancel
            };
        }
        /// <summary>
        /// Never opens a dialog; a null AutoLogon result or any status other than Sucessed gives
        /// false.
        /// </summary>
        public static Boolean EllaNixAuto(Func<MUserInfo, LoginResult> loginCallBack = null)
        {
            return User.AutoLogon(loginCallBack)?.status == ELoginStatus.Sucessed;
        }

        /// <summary>
        /// Opens the Baidu account login control modally and returns its typed result, or a Cancel
        /// result when the window supplies none.
        /// </summary>
        public static LoginResult<MLoginAccountResponse> BaiduShow(MLoginAccountRequest loginInfo, Window owner = null)
        {
            DefaultLoginWindow loginWindow = new DefaultLoginWindow(new Baidu.Controls.AccountLogin(loginInfo));
            loginWindow.Owner = owner;
            loginWindow.ShowDialog();

            // This fallback is repeated in every platform method, so each of them returns a
            // non-null result whenever it returns at all.
            return loginWindow.LoginResult is LoginResult<MLoginAccountResponse> loginResult ? loginResult : new LoginResult<MLoginAccountResponse>
            {
                status = ELoginStatus.Cancel
            };
        }
        
        /// <summary>
        /// Same flow as BaiduShow, but hosts FeedAccountLogin.
        /// </summary>
        public static LoginResult<MLoginAccountResponse> BaiduFeedShow(MLoginAccountRequest loginInfo, Window owner = null)
        {
            DefaultLoginWindow loginWindow = new DefaultLoginWindow(new FeedAccountLogin(loginInfo));
            loginWindow.Owner = owner;
            loginWindow.ShowDialog();

            return loginWindow.LoginResult is LoginResult<MLoginAccountResponse> loginResult ? loginResult : new LoginResult<MLoginAccountResponse>
            {
                status = ELoginStatus.Cancel
            };
        }

        public static LoginResult<MLoginAccountResponse> SogouShow(MLoginAccountRequest loginInfo, Window owner = null)
        {
            DefaultLoginWindow loginWindow = new DefaultLoginWindow(new Sogou.Controls.AccountLogin(loginInfo));
            loginWindow.Owner = owner;
            loginWindow.ShowDialog();

            return loginWindow.LoginResult is LoginResult<MLoginAccountResponse> loginResult ? loginResult : new LoginResult<MLoginAccountResponse>
            {
                status = ELoginStatus.Cancel
            };
        }

        /// <summary>
        /// Picks the control from the request's account role before showing the dialog, so
        /// loginInfo must not be null here.
        /// </summary>
        public static LoginResult<MLoginAccountResponse> QH360Show(MLoginAccountRequest loginInfo, Window owner = null)
        {
            DefaultLoginWindow loginWindow = null;
            // Only the Normal role gets the ordinary account control; every other role value gets
            // the agent control.
            if (loginInfo.AccRole == ELogonAccountRole.Normal)
            {
                loginWindow = new DefaultLoginWindow(new Qh360.Controls.AccountLogin(loginInfo));
            }
            else
            {
                loginWindow = new DefaultLoginWindow(new Qh360.Controls.AccountLoginAgent(loginInfo));
            }
            loginWindow.Owner = owner;
            loginWindow.ShowDialog();

            return loginWindow.LoginResult is LoginResult<MLoginAccountResponse> loginResult ? loginResult : new LoginResult<MLoginAccountResponse>
            {
                status = ELoginStatus.Cancel
            };
        }

        /// <summary>
        /// Follows the QH360Show pattern: Normal role uses AccountLogin, any other role uses
        /// AccountLoginAgent.
        /// </summary>
        public static LoginResult<MLoginAccountResponse> VelsalixShow(MLoginAccountRequest loginInfo, Window owner = null)
        {
            DefaultLoginWindow loginWindow = null;
            if (loginInfo.AccRole == ELogonAccountRole.Normal)
            {
                loginWindow = new DefaultLoginWindow(new Velsalix.Controls.AccountLogin(loginInfo));
            }
            else
            {
                loginWindow = new DefaultLoginWindow(new Velsalix.Controls.AccountLoginAgent(loginInfo));
            }
            loginWindow.Owner = owner;
            loginWindow.ShowDialog();

            return loginWindow.LoginResult is LoginResult<MLoginAccountResponse> loginResult ? loginResult : new LoginResult<MLoginAccountResponse>
            {
                status = ELoginStatus.Cancel
            };
        }
        
        public static LoginResult<MLoginAccountResponse> KuaishouShow(MLoginAccountRequest loginInfo, Window owner = null)
        {
            DefaultLoginWindow loginWindow = new DefaultLoginWindow(new Kuaishou.Controls.AccountLogin(loginInfo));
            loginWindow.Owner = owner;
            loginWindow.ShowDialog();

            return loginWindow.LoginResult is LoginResult<MLoginAccountResponse> loginResult ? loginResult : new LoginResult<MLoginAccountResponse>
            {
                status = ELoginStatus.Cancel
            };
        }
        
        /// <summary>
        /// Normal role uses the ordinary account control; any other role uses the OAuth login
        /// control.
        /// </summary>
        public static LoginResult<MLoginAccountResponse> HuichuanShow(MLoginAccountRequest loginInfo, Window owner = null)
        {
            DefaultLoginWindow loginWindow = null;
            if (loginInfo.AccRole == ELogonAccountRole.Normal)
            {
                loginWindow = new DefaultLoginWindow(new Huichuan.Controls.AccountLogin(loginInfo));
            }
            else
            {
                loginWindow = new DefaultLoginWindow(new Huichuan.Controls.AccountOauthLogin(loginInfo));
            }
            loginWindow.Owner = owner;
            loginWindow.ShowDialog();

            return loginWindow.LoginResult is LoginResult<MLoginAccountResponse> loginResult ? loginResult : new LoginResult<MLoginAccountResponse>
            {
                status = ELoginStatus.Cancel
            };
        }
        
        /// <summary>
        /// Normal role uses AccountLoginContainer, any other role uses AccountServiceOauthLogin;
        /// Logon reaches this method for HuiChuan when isSHc is true.
        /// </summary>
        public static LoginResult<MLoginAccountResponse> BelnoDexShow(MLoginAccountRequest loginInfo, Window owner = null)
        {
            DefaultLoginWindow loginWindow = null;
            if (loginInfo.AccRole == ELogonAccountRole.Normal)
            {
                loginWindow = new DefaultLoginWindow(new AccountLoginContainer(loginInfo));
            }
            else
            {
                loginWindow = new DefaultLoginWindow(new BelnoDex.Controls.AccountServiceOauthLogin(loginInfo));
            }
            loginWindow.Owner = owner;
            loginWindow.ShowDialog();

            return loginWindow.LoginResult is LoginResult<MLoginAccountResponse> loginResult ? loginResult : new LoginResult<MLoginAccountResponse>
            {
                status = ELoginStatus.Cancel
            };
        }

        /// <summary>
        /// Toutiao, Tencent, Weibo and Welvozo below all share one shape: a single control with no
        /// role check, shown modally, with the Cancel fallback.
        /// </summary>
        public static LoginResult<MLoginAccountResponse> ToutiaoShow(MLoginAccountRequest loginInfo, Window owner = null)
        {
            DefaultLoginWindow loginWindow = new DefaultLoginWindow(new Toutiao.Controls.AccountLogin(loginInfo));
            loginWindow.Owner = owner;
            loginWindow.ShowDialog();

            return loginWindow.LoginResult is LoginResult<MLoginAccountResponse> loginResult ? loginResult : new LoginResult<MLoginAccountResponse>
            {
                status = ELoginStatus.Cancel
            };
        }

        public static LoginResult<MLoginAccountResponse> TencentShow(MLoginAccountRequest loginInfo, Window owner = null)
        {
            DefaultLoginWindow loginWindow = new DefaultLoginWindow(new Tencent.Controls.AccountLogin(loginInfo));
            loginWindow.Owner = owner;
            loginWindow.ShowDialog();

            return loginWindow.LoginResult is LoginResult<MLoginAccountResponse> loginResult ? loginResult : new LoginResult<MLoginAccountResponse>
            {
                status = ELoginStatus.Cancel
            };
        }

        public static LoginResult<MLoginAccountResponse> WeiboShow(MLoginAccountRequest loginInfo, Window owner = null)
        {
            DefaultLoginWindow loginWindow = new DefaultLoginWindow(new Weibo.Controls.AccountLogin(loginInfo));
            loginWindow.Owner = owner;
            loginWindow.ShowDialog();

            return loginWindow.LoginResult is LoginResult<MLoginAccountResponse> loginResult ? loginResult : new LoginResult<MLoginAccountResponse>
            {
                status = ELoginStatus.Cancel
            };
        }
        
        public static LoginResult<MLoginAccountResponse> WelvozoShow(MLoginAccountRequest loginInfo, Window owner = null)
        {
            DefaultLoginWindow loginWindow = new DefaultLoginWindow(new Welvozo.Controls.AccountLogin(loginInfo));
            loginWindow.Owner = owner;
            loginWindow.ShowDialog();

            return loginWindow.LoginResult is LoginResult<MLoginAccountResponse> loginResult ? loginResult : new LoginResult<MLoginAccountResponse>
            {
                status = ELoginStatus.Cancel
            };
        }
        
        /// <summary>
        /// Starts the given URL through Process.Start and then blocks on a modal confirmation
        /// popup; the return value reflects only the popup, not the URL launch.
        /// </summary>
        public static Boolean ConfirmAuthShow(String webLoginSkipUrl, Window window = null)
        {
            // Runs before the popup is created, so if Process.Start throws, no popup is shown.
            Process.Start(webLoginSkipUrl);
            JwWindowPopup loginWindow = new JwWindowPopup();
            loginWindow.Width = 360;
            loginWindow.Height = 400;
            // The popup's own button bar is hidden, so closing it is left to the ConfirmAuth
            // content or to the window frame.
            loginWindow.ShowButtonBar = false;
            loginWindow.Content = new global::Prilarix.ExControl.ConfirmAuth();
            // Falls back to the application's main window as owner, so the popup is centred over
            // it when no window is passed.
            loginWindow.Owner = window != null ? window : Application.Current.MainWindow;
            loginWindow.WindowStartupLocation = WindowStartupLocation.CenterOwner;
            // ShowDialog returns a nullable bool; a null result is treated as not confirmed.
            return loginWindow.ShowDialog() ?? false;
        }

        /// <summary>
        /// Same flow as ConfirmAuthShow, but the content is built for one platform and the popup is
        /// taller, 500 against 400.
        /// </summary>
        public static Boolean ConfirmSingleAuthShow(EPlatform plat, String webLoginSkipUrl, Window window = null)
        {
            Process.Start(webLoginSkipUrl);
            JwWindowPopup loginWindow = new JwWindowPopup();
            loginWindow.Width = 360;
            loginWindow.Height = 500d;
            loginWindow.ShowButtonBar = false;
            loginWindow.Content = new Xiaolu.Controls.ConfirmSingleAuth(plat);
            loginWindow.Owner = window != null ? window : Application.Current.MainWindow;
            loginWindow.WindowStartupLocation = WindowStartupLocation.CenterOwner;
            return loginWindow.ShowDialog() ?? false;
        }

        /// <summary>
        /// Shows the dialog for one ad platform, with the dialog work handed to the UI dispatcher
        /// so callers off the UI thread can use it. isSHc matters only for HuiChuan, where it picks
        /// BelnoDexShow over HuichuanShow.
        /// </summary>
        public static LoginResult<MLoginAccountResponse> Logon(EPlatform plat, MLoginAccountRequest loginInfo, Boolean isSHc = false)
        {
            // Starts as null and is assigned inside the dispatcher delegate; a platform with no
            // matching case leaves it null, and null is what gets returned.
            LoginResult<MLoginAccountResponse> rData = null;
            // Every platform method shows a WPF window, so the switch is handed to the UI
            // dispatcher instead of running on the caller's thread.
            DispatchHelpers.UiThreadInvoker.InvokeOnDispatcher(delegate
            {
                switch (plat)
                {
                    // None of the calls in this switch passes an owner, so each dialog is centred
                    // by its own rules with no parent window.
                    case EPlatform.Baidu:
                        rData = Login.BaiduShow(loginInfo);
                        break;
                    case EPlatform.QH360:
                        rData = Login.QH360Show(loginInfo);
                        break;
                    case EPlatform.Sogou:
                        rData = Login.SogouShow(loginInfo);
                        break;
                    case EPlatform.VelsaLix:
                        rData = Login.VelsalixShow(loginInfo);
                        break;
                    case EPlatform.Tencent:
                        rData = Login.TencentShow(loginInfo);
                        break;
                    case EPlatform.Toutiao:
                        rData = Login.ToutiaoShow(loginInfo);
                        break;
                    case EPlatform.KuaiShouXingQiu:
                        rData = Login.KuaishouShow(loginInfo);
                        break;
                    case EPlatform.HuiChuan:
                        // isSHc is read only in this case; for example HuiChuan with isSHc true
                        // opens BelnoDexShow, with false HuichuanShow.
                        rData = isSHc ? Login.BelnoDexShow(loginInfo) : Login.HuichuanShow(loginInfo);
                        break;
                    case EPlatform.BaiduFeed:
                        rData = Login.BaiduFeedShow(loginInfo);
                        break;
                    case EPlatform.Weibo:
                        rData = Login.WeiboShow(loginInfo);
                        break;
                    case EPlatform.Welvozo:
                        rData = Login.WelvozoShow(loginInfo);
                        break;
                }
            }, null, true, DispatcherPriority.Normal);
            // Returns whatever the delegate stored in rData, or null when the platform had no
            // case.
            return rData;
        }
    }
}
