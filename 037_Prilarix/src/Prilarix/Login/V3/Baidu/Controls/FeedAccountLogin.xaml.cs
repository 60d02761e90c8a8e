/*
 * Provides the same WPF login form as the account-only control, but it signs in through
 * GetAccountFeed first. Input is checked on the UI thread when the button is clicked or Return is
 * pressed. The remote calls then run on a thread-pool worker, guarded by the isLogin flag and the
 * disabled button. If the feed call fails with either of two specific codes, the worker repeats
 * the sign-in with GetAccountInfo and takes the user id from that call. A positive user id leads
 * to the LoginedCallback and then to DefaultLoginWindow.ToClose with the result; in the other
 * paths a message key is shown in Label_Error.
 */
using System;
using System.Web;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Threading;
using System.Windows.Media.Animation;
using System.Windows.Threading;

using Prilarix.Login.V3.Windows;
using Prilarix.Login.V3.Baidu.Api;
using static Prilarix.Login.V3.Baidu.Api.Account;
using static Prilarix.Login.V3.Baidu.Api.AccountFeed;
using Prilarix.Login.V3.Common;
using DispatchHelpers;

namespace Prilarix.Login.V3.Baidu.Controls
{
    public partial class FeedAccountLogin : UserControl
    {
        /// <summary>
        /// Raised on the UI thread before the worker is queued and lowered in Authorize's finally
        /// block, so that clicks during a request are ignored.
        /// </summary>
        private bool isLogin = false;
        /// <summary>
        /// Never null after initControl; holds the name and password typed in for the latest
        /// attempt along with the access token passed in.
        /// </summary>
        private MLoginAccountRequest loginInfo;


        public FeedAccountLogin(MLoginAccountRequest loginInfo)
        {
            InitializeComponent();
            initControl(loginInfo);
        }

        /// <summary>
        /// Each call adds the event handlers again, so calling it a second time makes every click
        /// run Login twice.
        /// </summary>
        public void initControl(MLoginAccountRequest loginInfo)
        { 
            this.loginInfo = loginInfo;
            if(this.loginInfo == null)
            {
                this.loginInfo = new MLoginAccountRequest();
            }
            this.TextBox_AccountName.Text = this.loginInfo.LoginName;
            this.TextBox_Password.Password = this.loginInfo.LoginPassword;
            // A false CanChangeAccount disables the account box; a true one leaves its IsEnabled
            // unchanged.
            if(!this.loginInfo.CanChangeAccount)
            {
                this.TextBox_AccountName.IsEnabled = this.loginInfo.CanChangeAccount;
            }
            this.Button_Login.Click += new RoutedEventHandler(Login);
            this.TextBox_Password.KeyDown += new KeyEventHandler(Password_KeyDown);
            // Typing in the account box clears any shown error.
            this.TextBox_AccountName.TextChanged += (c, o) => { DisplayError(); };
            this.TextBox_Password.PasswordChanged += delegate 
            {
                // Tag carries the key string only while the password box is empty; the length is
                // read from SecurePassword, so the plain text is not read.
                TextBox_Password.Tag = TextBox_Password.SecurePassword.Length == 0 ? "defalut_password_tip" : string.Empty;
                DisplayError(); 
            };
        }


        private void Password_KeyDown(object c, KeyEventArgs o)
        {
            // Auto-repeat from a held key is ignored, so Return held down starts at most one
            // login.
            if (o.IsRepeat)
            {
                return;
            }
            if (o.Key == Key.Return)
            {
                // Event args are unused by Login, hence null.
                Login(c, null);
            }
        }

        /// <summary>
        /// Stops at the first missing item (token, then name, then password) with its message; the
        /// isLogin check follows these, so validation still runs while a request is in flight.
        /// </summary>
        private void Login(object c, RoutedEventArgs o)
        {
            DisplayError();
            if (string.IsNullOrEmpty(loginInfo.AccessToken))
            {
                DisplayError("login_tips_data_broken");// 数据不完整
                return;
            }

            loginInfo.LoginName = TextBox_AccountName.Text.Trim();
            if (string.IsNullOrEmpty(loginInfo.LoginName))
            {
                TextBox_AccountName.Focus();
                DisplayError("login_tips_accountempty");;//登录用户名为空
                return;
            }

            // Unlike the account name, the password is not trimmed.
            loginInfo.LoginPassword = TextBox_Password.Password;
            if (string.IsNullOrEmpty(loginInfo.LoginPassword))
            {
                TextBox_Password.Focus();
                DisplayError("login_tips_passwordempty");//登录密码为空
                return;
            }
            if (isLogin)
            {
                return;
            }
            isLogin = true;
            Button_Login.IsEnabled = false;
            // The queued state argument is the same object Authorize reads through the loginInfo
            // field.
            ThreadPool.QueueUserWorkItem(new WaitCallback(Authorize), loginInfo);
        }

        /// <summary>
        /// Runs on a pool thread; UI updates go through DisplayError or InvokeOnDispatcher.
        /// </summary>
        private void Authorize(object c)
        {
            try
            {
                long UserId = 0;
                var loginResult = GetAccountFeed.Post(loginInfo.LoginName, loginInfo.LoginPassword, loginInfo.AccessToken);

                // UserId stays 0 unless the feed response carries at least one data entry.
                if (loginResult.body?.data != null && loginResult.body?.data.Length > 0)
                {
                    UserId = loginResult.body?.data[0].userId ?? 0;
                }
                // The first failure code picks the handling: two specific codes trigger a second
                // request, other codes are sorted into account error, token error, or a generic
                // message built by appending the code.
                if (loginResult.header == null || loginResult.header.status != Prilarix.Login.V3.Baidu.Api.ResultStatus.Success)
                {
                    if (loginResult.header.failures == null || loginResult.header.failures.Length == 0)
                    {
                        DisplayError("login_msg_logfail");//登录失败，请稍候重试。
                    }
                    else if (loginResult.header.failures[0].code == 912401802 || loginResult.header.failures[0].code == 912401801)
                    {
                        // Only failure codes 912401802 and 912401801 lead to this second request,
                        // sent with the same name, password and token; every other code is
                        // reported straight from the feed result.
                        var loginResultAccount = GetAccountInfo.Post(loginInfo.LoginName, loginInfo.LoginPassword, loginInfo.AccessToken);

                        // A user id from this call replaces whatever the feed call produced.
                        if (loginResultAccount.body?.data != null && loginResultAccount.body?.data.Length > 0)
                        {
                            UserId = loginResultAccount.body?.data[0].userId ?? 0;
                        }
                        // When this second call succeeds, no message is shown and control falls
                        // through to the UserId check below.
                        if (loginResultAccount.header == null || loginResultAccount.header.status != Prilarix.Login.V3.Baidu.Api.ResultStatus.Success)
                        {
                            if (loginResultAccount.header.failures == null || loginResultAccount.header.failures.Length == 0)
                            {
                                DisplayError("login_msg_logfail");//登录失败，请稍候重试。
                            }
                            else if (AccountInvalidManager.IsAccountError(0, loginResultAccount.header.failures[0].code))
                            {
                                DisplayError("login_msg_logininfoerror");//登录信息不正确，请确认。
                            }
                            else if (AccountInvalidManager.IsTokenError(0, loginResultAccount.header.failures[0].code))
                            {
                                DisplayError("login_msg_logfail_login");//登录失败，请重新登录。
                            }
                            else
                            {
                                // The code is appended to the message key followed by a closing
                                // parenthesis.
                                DisplayError("login_msg_logerror" + loginResultAccount.header.failures[0].code.ToString() + ")");//登录发生错误（错误号:
                            }
                        }
                    }
                    else if (AccountInvalidManager.IsAccountError(0, loginResult.header.failures[0].code))
                    {
                        DisplayError("login_msg_logininfoerror");//登录信息不正确，请确认。
                    }
                    else if (AccountInvalidManager.IsTokenError(0, loginResult.header.failures[0].code))
                    {
                        DisplayError("login_msg_logfail_login");//登录失败，请重新登录。
                    }
                    else
                    {
                        DisplayError("login_msg_logerror" + loginResult.header.failures[0].code.ToString() + ")");//登录发生错误（错误号:
                    }
                }


                // Completion depends only on UserId being positive, not on which branch ran above;
                // a successful retry reaches it, and a success without a user id ends here with no
                // message shown.
                if (UserId > 0)
                {
                    MLoginAccountResponse resAcc = new MLoginAccountResponse
                    {
                        AccountId = UserId,
                        AccountName = loginInfo.LoginName,
                        LoginName = loginInfo.LoginName,
                        LoginPassword = loginInfo.LoginPassword,
                    };

                    // Invoked on the worker thread; a null result from a missing callback is
                    // treated as success.
                    LoginResult cbResult = loginInfo.LoginedCallback?.Invoke(resAcc);
                    if (cbResult != null && cbResult.status != ELoginStatus.Sucessed)
                    {
                        DisplayError(string.Format("login_tips_othermodule", cbResult.code, cbResult.Description));//其它模块错误。错误码:{0} 错误描述:{1}
                        return;
                    }
                    UiThreadInvoker.InvokeOnDispatcher(() =>
                    {
                        // If the control is not inside a window, nothing is closed and the result
                        // is discarded.
                        var c3 = (DefaultLoginWindow)Window.GetWindow(this);
                        if (null == c3)
                        {
                            return;
                        }

                        LoginResult<MLoginAccountResponse> resLogin;
                        // Any non-null cbResult reaching here has status Sucessed, so its code and
                        // Description are passed on with the account.
                        if (cbResult != null)
                        {
                            resLogin = new LoginResult<MLoginAccountResponse>()
                            {
                                code = cbResult.code,
                                Description = cbResult.Description,
                                body = resAcc,
                                status = cbResult.status,
                            };
                        }
                        else
                        {
                            resLogin = new LoginResult<MLoginAccountResponse>()
                            {
                                status = ELoginStatus.Sucessed,
                                body = resAcc,
                            };
                        }

                        c3.ToClose(resLogin);
                    }, null, true, DispatcherPriority.Normal);
                }
            }
            catch (Exception ex)
            {
                Logging.Loggers.TertiaryLog.Error("debug_exception", ex);//调试异常
                DisplayError("login_msg_parseerror");//解析数据包错误，请重试
            }
            finally
            {
                // Runs after every path, including the early returns, so another attempt can be
                // made.
                isLogin = false;
                UiThreadInvoker.InvokeOnDispatcher(() => { Button_Login.IsEnabled = true; },
                    this, true, DispatcherPriority.Normal);
            }
        }

        /// <summary>
        /// Marshals the label update to the UI thread; calling it with no argument clears the
        /// message.
        /// </summary>
        private void DisplayError(string msg = "")
        {
            UiThreadInvoker.InvokeOnDispatcher(() => { Label_Error.Content = msg; },
                        this, false, DispatcherPriority.Normal);
        }
    }
}
