/*
 * Hosts a WPF login form for an account name and password. It fills the fields from an
 * MLoginAccountRequest and checks the input on the UI thread when the button is clicked or Return
 * is pressed, then runs the remote GetAccountInfo call on a thread-pool worker. The worker either
 * turns the first failure code into a message key shown in Label_Error, or builds an
 * MLoginAccountResponse. That response goes to the request's LoginedCallback, and the final
 * LoginResult goes to the hosting DefaultLoginWindow through ToClose. The isLogin flag and the
 * disabled button keep a second request from being queued while one is running.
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
using Prilarix.Login.V3.Common;
using DispatchHelpers;

namespace Prilarix.Login.V3.Baidu.Controls
{
    public partial class AccountLogin : UserControl
    {
        /// <summary>
        /// Set on the UI thread before the worker is queued and cleared in Authorize's finally
        /// block; while it is true, Login returns without starting another request.
        /// </summary>
        private bool isLogin = false;
        /// <summary>
        /// Never null after initControl; Login overwrites its name and password with what was typed
        /// just before each attempt.
        /// </summary>
        private MLoginAccountRequest loginInfo;


        public AccountLogin(MLoginAccountRequest loginInfo)
        {
            InitializeComponent();
            initControl(loginInfo);
        }

        /// <summary>
        /// Public and callable again, but every call subscribes the event handlers once more, so
        /// after two calls each click invokes Login twice.
        /// </summary>
        public void initControl(MLoginAccountRequest loginInfo)
        { 
            this.loginInfo = loginInfo;
            if(this.loginInfo == null)
            {
                // A missing request is replaced by an empty one so that later code can read its
                // members without null checks.
                this.loginInfo = new MLoginAccountRequest();
            }
            this.TextBox_AccountName.Text = this.loginInfo.LoginName;
            this.TextBox_Password.Password = this.loginInfo.LoginPassword;
            // Only ever disables the account box; when CanChangeAccount is true, IsEnabled is left
            // unchanged.
            if(!this.loginInfo.CanChangeAccount)
            {
                this.TextBox_AccountName.IsEnabled = this.loginInfo.CanChangeAccount;
            }
            this.Button_Login.Click += new RoutedEventHandler(Login);
            this.TextBox_Password.KeyDown += new KeyEventHandler(Password_KeyDown);
            // Any edit to the account name clears the previous error message.
            this.TextBox_AccountName.TextChanged += (c, o) => { DisplayError(); };
            this.TextBox_Password.PasswordChanged += delegate 
            {
                // Tag holds the key string while the box is empty and an empty string otherwise;
                // SecurePassword.Length gives the length without reading the plain password.
                TextBox_Password.Tag = TextBox_Password.SecurePassword.Length == 0 ? "defalut_password_tip" : string.Empty;
                DisplayError(); 
            };
        }

        private void Password_KeyDown(object c, KeyEventArgs o)
        {
            // Holding Return down raises repeated KeyDown events; only the first one starts a
            // login.
            if (o.IsRepeat)
            {
                return;
            }
            if (o.Key == Key.Return)
            {
                // Login never reads its event args, so null is passed.
                Login(c, null);
            }
        }

        /// <summary>
        /// Checks run in a fixed order (token, name, password), and the first problem found shows
        /// its message and stops; the in-flight check comes last, so a validation message can still
        /// appear while a request is running.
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

            // The password is taken as typed, without the trimming applied to the account name.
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
            // Authorize reads the loginInfo field rather than this state argument; both refer to
            // the same object.
            ThreadPool.QueueUserWorkItem(new WaitCallback(Authorize), loginInfo);
        }

        /// <summary>
        /// Runs on a thread-pool thread, so every UI change goes through the dispatcher, either
        /// through DisplayError or through InvokeOnDispatcher.
        /// </summary>
        private void Authorize(object c)
        {
            try
            {
                long UserId = 0;

                var loginResult = GetAccountInfo.Post(loginInfo.LoginName, loginInfo.LoginPassword, loginInfo.AccessToken);

                if (loginResult.body?.data != null)
                {
                    if (loginResult.body?.data.Length > 0)
                    {
                        // UserId stays 0 when the body or its data array is missing or empty, so a
                        // successful response without data still goes on with AccountId 0.
                        UserId = loginResult.body?.data[0].userId ?? 0;
                    }
                }
                // Only the first failure code is examined, and account errors are tested before
                // token errors; a code accepted by both IsAccountError and IsTokenError shows
                // login_msg_logininfoerror.
                if (loginResult.header == null || loginResult.header.status != Prilarix.Login.V3.Baidu.Api.ResultStatus.Success)
                {
                    if (loginResult.header.failures == null || loginResult.header.failures.Length == 0 )
                    {
                        DisplayError("login_msg_logfail");//登录失败，请稍候重试。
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
                        DisplayError( "login_msg_logerror" + loginResult.header.failures[0].code.ToString() + ")");//登录发生错误（错误号:
                    }
                    
                    return;
                }

                MLoginAccountResponse resAcc = new MLoginAccountResponse
                {
                    AccountId = UserId,
                    AccountName = loginInfo.LoginName,
                    LoginName = loginInfo.LoginName,
                    LoginPassword = loginInfo.LoginPassword,
                };

                // The callback runs on the worker thread; with no callback, cbResult is null and
                // the login counts as successful.
                LoginResult cbResult = loginInfo.LoginedCallback?.Invoke(resAcc);
                // A callback that rejects the account leaves the window open with its error shown.
                if (cbResult != null && cbResult.status != ELoginStatus.Sucessed)
                {
                    DisplayError(string.Format("login_tips_othermodule", cbResult.code, cbResult.Description));//其它模块错误。错误码:{0} 错误描述:{1}
                    return;
                }
                UiThreadInvoker.InvokeOnDispatcher(() =>
                {
                    // When the control is not hosted in a window, the result is dropped and
                    // nothing is closed.
                    var c3 = (DefaultLoginWindow)Window.GetWindow(this);
                    if (null == c3)
                    {
                        return;
                    }

                    LoginResult<MLoginAccountResponse> resLogin;
                    // By this point any non-null cbResult has status Sucessed, so its code and
                    // Description travel with the account data.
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
            catch (Exception ex)
            {

                Logging.Loggers.TertiaryLog.Error("debug_exception", ex);//调试异常
                DisplayError("login_msg_parseerror");//解析数据包错误，请重试
            }
            finally
            {
                // Runs on every path, including the early returns above, so the form is ready for
                // another attempt.
                isLogin = false;
                UiThreadInvoker.InvokeOnDispatcher(() => { Button_Login.IsEnabled = true; },
                    this, true, DispatcherPriority.Normal);
            }
        }

        /// <summary>
        /// Safe to call from any thread through the dispatcher; the default empty message clears
        /// the label.
        /// </summary>
        private void DisplayError(string msg = "")
        {
            UiThreadInvoker.InvokeOnDispatcher(() => { Label_Error.Content = msg; },
                        this, false, DispatcherPriority.Normal);
        }
    }
}
