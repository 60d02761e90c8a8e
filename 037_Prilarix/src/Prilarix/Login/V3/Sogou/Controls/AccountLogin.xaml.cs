/*
 * Code-behind for a login form: it fills the name and password boxes from an MLoginAccountRequest,
 * checks the input, and on a click runs the account-info call on a thread-pool thread. If the call
 * fails, TryReGotoken may open an OAuth dialog whose result replaces the failed one. Failures that
 * remain are mapped from the first failure code to messages. A success builds an
 * MLoginAccountResponse, hands it to the request's LoginedCallback, and closes the host
 * DefaultLoginWindow with a LoginResult. Control updates from the worker go through
 * UiThreadInvoker.InvokeOnDispatcher.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Threading;
using System.Windows.Input;
using Prilarix.Login.V3.Sogou.Api;
using static Prilarix.Login.V3.Sogou.Api.Account;
using System.Windows.Threading;
using Logging;
using DispatchHelpers;
using Prilarix.Login.V3.Windows;
using Prilarix.Login.V3.Common;

namespace Prilarix.Login.V3.Sogou.Controls
{
    /// <summary>
    /// AccountLogin.xaml 的交互逻辑
    /// </summary>
    public partial class AccountLogin : UserControl
    {
        /// <summary>
        /// Set when a worker starts and cleared in its finally block; a click while it is set does
        /// nothing.
        /// </summary>
        bool IsLogining = false;

        /// <summary>
        /// Holds the host's request, or a new one if the host passed null. Each click overwrites
        /// its LoginName and LoginPassword, and its LoginedCallback receives the response.
        /// </summary>
        MLoginAccountRequest loginRequest;
        public AccountLogin(MLoginAccountRequest loginInfo)
        {
            InitializeComponent();
            DataContext(loginInfo);
        }

        /// <summary>
        /// Runs once from the constructor, after InitializeComponent has created the controls it
        /// fills and attaches handlers to.
        /// </summary>
        void DataContext(MLoginAccountRequest loginInfo)
        {
            this.loginRequest = loginInfo;
            if (loginRequest == null)
            {
                loginRequest = new MLoginAccountRequest();
            }
            TextBox_AccountName.Text = loginRequest.LoginName;
            TextBox_Password.Password = loginRequest.LoginPassword;
            // The name box is only disabled here and never re-enabled, so a request with
            // CanChangeAccount false locks the account name.
            if (!loginRequest.CanChangeAccount)
            {
                TextBox_AccountName.IsEnabled = loginRequest.CanChangeAccount;
            }
            TextBox_Password.KeyDown += TextBox_Password_KeyDown;
            TextBox_Password.PasswordChanged += TextBox_Password_PasswordChanged;

            Button_Login.Click += Button_Login_Click;

            TextBox_AccountName.TextChanged += TextBox_AccountName_TextChanged;
        }

        /// <summary>
        /// Editing either box clears a stale error message.
        /// </summary>
        private void TextBox_AccountName_TextChanged(object sender, TextChangedEventArgs e)
        {
            ShowError("");
        }

        #region "登录事件"
        /// <summary>
        /// Enter triggers the same path as the Login button. Held-key repeats are skipped so one
        /// press starts at most one attempt. Passing null is harmless because the click handler
        /// never reads its event args.
        /// </summary>
        private void TextBox_Password_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.IsRepeat)
                return;
            if (e.Key == Key.Return)
                Button_Login_Click(sender, null);
        }

        /// <summary>
        /// Tag holds a prompt while the box is empty and is cleared once any character exists.
        /// </summary>
        void TextBox_Password_PasswordChanged(object sender, RoutedEventArgs e)
        {
            if (TextBox_Password.SecurePassword.Length == 0)
                TextBox_Password.Tag = "请输入密码";
            else
                TextBox_Password.Tag = string.Empty;
            ShowError("");
        }

        private void Button_Login_Click(object sender, RoutedEventArgs e)
        {
            //清除错误提示
            ShowError("");
            // The name is trimmed but the password is taken exactly as typed, so leading or
            // trailing spaces count in it.
            loginRequest.LoginName = TextBox_AccountName.Text.Trim();
            //验证输入
            if (string.IsNullOrEmpty(loginRequest.LoginName))
            {
                TextBox_AccountName.Focus();
                ShowError("请输入账户");
                return;
            }
            loginRequest.LoginPassword = TextBox_Password.Password.ToString();
            if (string.IsNullOrEmpty(loginRequest.LoginPassword))
            {
                TextBox_Password.Focus();
                ShowError("请输入密码");
                return;
            }

            // Checked after validation, so a blank field still gets its message even while a login
            // is running.
            if (IsLogining)
                return;
            IsLogining = true;
            Button_Login.IsEnabled = false;
            // The network call and the callback run off the UI thread, so every control access
            // below goes through the dispatcher.
            ThreadPool.QueueUserWorkItem((c) =>
            {
                try
                {
                    //登录搜狗账号
                    Result<GetAccountInfo.Data> presult = GetAccountInfo.Post(loginRequest.LoginName, loginRequest.LoginPassword);
                    if (presult.status != Prilarix.Login.V3.Sogou.Api.ResultStatus.Success)
                    {
                        // TryReGotoken returns the same result unless the failure code is the
                        // not-authorized one, in which case the OAuth dialog's result takes its
                        // place and is checked again.
                        presult = TryReGotoken(presult);
                        if (presult.status != Prilarix.Login.V3.Sogou.Api.ResultStatus.Success)
                        {
                            // With no failure entries the code is -1, and that value goes through
                            // the same checks as a real code.
                            long ggrCode = presult.failures != null && presult.failures.Length > 0 ? presult.failures[0].code : -1;
                            if (AccountInvalidManager.IsAccountError(2, ggrCode))
                            {
                                ShowError("登录失败，账户名称不存在");
                            }
                            else if (AccountInvalidManager.IsTokenError(2, ggrCode))
                            {
                                ShowError("账号和密码不匹配，请重新输入");
                            }
                            else if (AccountInvalidManager.IsSgNotAuth(ggrCode))
                            {
                                ShowError("登录失败，账户尚未授权给本账户授权专家");
                            }
                            else
                            {
                                ShowError("登录失败，账户有问题" + ggrCode.ToString() + "，请联系授权专家");
                            }
                            return;
                        }
                    }
                    // A successful status can still lack data, and that case gets its own message
                    // before accountid is read below.
                    if (presult.Data == null || presult.Data.accountInfoType == null)
                    {
                        ShowError("登录失败，账户有问题，请联系授权专家");
                        return;
                    }
                    // AccountId becomes 0 when accountid is null, and AccountName reuses the login
                    // name.
                    var loginResponse = new MLoginAccountResponse
                    {
                        LoginName = loginRequest.LoginName,
                        LoginPassword = loginRequest.LoginPassword,
                        AccountId = presult.Data.accountInfoType.accountid.GetValueOrDefault(),
                        AccountName = loginRequest.LoginName,
                    };

                    // navResult is null when no callback is set. A non-success status from the
                    // callback stops here and shows its code and description.
                    var navResult = loginRequest.LoginedCallback?.Invoke(loginResponse);
                    if (navResult != null && navResult.status != ELoginStatus.Sucessed)
                    {
                        ShowError($"{navResult.code}-{navResult.Description}");
                        return;
                    }
                    // Finding and closing the window must happen on the UI thread. If the control
                    // is no longer hosted in a window, nothing closes.
                    UiThreadInvoker.InvokeOnDispatcher(() =>
                    {
                        var window = (DefaultLoginWindow)Window.GetWindow(this);
                        if (window == null)
                            return;

                        // The callback's code, description and status are copied into the result.
                        // Without a callback the result is a plain success.
                        if (navResult != null)
                        {
                            var result = new LoginResult<MLoginAccountResponse>();
                            result.code = navResult.code;
                            result.Description = navResult.Description;
                            result.body = loginResponse;
                            result.status = navResult.status;
                            window.ToClose(result);
                        }
                        else
                        {
                            var result = new LoginResult<MLoginAccountResponse>();
                            result.status = ELoginStatus.Sucessed;
                            result.body= loginResponse;
                            window.ToClose(result);
                        }
                    }, null, true, DispatcherPriority.Normal);
                }
                catch (Exception exp)
                {
                    // An exception from the call or the callback is logged and shown as a generic
                    // message.
                    Loggers.QuinaryLog.Error("登录失败", exp);
                    ShowError("登录失败,账户有问题，请联系授权专家");
                    return;
                }
                finally
                {
                    // Runs on every exit, including the early returns, so the flag and the button
                    // are restored after each attempt.
                    IsLogining = false;
                    UiThreadInvoker.InvokeOnDispatcher(() =>
                    {
                        Button_Login.IsEnabled = true;
                    }, this, true, DispatcherPriority.Normal);

                }
            });
        }
        #endregion

        /// <summary>
        /// Only the not-authorized code opens the OAuth dialog, and an empty failure list is
        /// checked as code 0. The dialog runs modally on the UI thread, and its OAuthResult
        /// replaces c for the caller.
        /// </summary>
        Result<GetAccountInfo.Data> TryReGotoken(Result<GetAccountInfo.Data> c)
        {
            if (AccountInvalidManager.IsSgNotAuth(c.failures == null || c.failures.Length == 0 ? 0 : c.failures[0].code))
            {
                UiThreadInvoker.InvokeOnDispatcher(() =>
                {
                    //需要认证了
                    var window1 = new SogouOauth(loginRequest);
                    window1.ShowDialog();
                    c = window1.OAuthResult;
                }, this, true, DispatcherPriority.Normal);
            }
            return c;
        }

        /// <summary>
        /// Sends each message to the UI thread, so the worker can call it; an empty string clears
        /// the label.
        /// </summary>
        void ShowError(string msg)
        {
            UiThreadInvoker.InvokeOnDispatcher(() =>
            {
                Label_Error.Content = msg;
            }, this, true, DispatcherPriority.Normal);
        }
    }
}
