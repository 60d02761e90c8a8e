/*
 * A WPF control that logs an agent account in with a name, a password and an image verification
 * code. On construction it binds the request values, attaches its handlers and queues LoginLoad on
 * the thread pool. LoginLoad opens a session into cAuthCookies and then downloads a verification
 * image on it. A login click validates the three inputs and starts LoginThreadJob on a background
 * thread. That job exchanges the credentials for a token, fetches the child accounts, lets the
 * caller's callback accept or reject the result, and closes the host window. Work runs off the UI
 * thread, so every control update goes through UiThreadInvoker.
 */
using System;
using System.Linq;
using System.Net;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Threading;
using DispatchHelpers;
using Logging;
using LoginWebClient;
using TokenAccess;

namespace Prilarix.Login.V3.Velsalix.Controls
{
    /// <summary>
    /// AccountLoginAgent.xaml 的交互逻辑
    /// </summary>
    public partial class AccountLoginAgent
    {
        /// <summary>
        /// Set just before the login thread starts and cleared in LoginThreadJob's finally block,
        /// so only one login job runs per click sequence.
        /// </summary>
        private bool blIsclick = false;

        /// <summary>
        /// Never null after BindLoingInfo, and Button_Login_Click overwrites its name, password and
        /// code before each login.
        /// </summary>
        MLoginAccountRequest loginResquest = null;

        /// <summary>
        /// InitializeSession replaces this on every reload, and both the image download and the
        /// credential post send it, so a code is only valid with the session it was downloaded on.
        /// </summary>
        CookieContainer cAuthCookies;

        public AccountLoginAgent(MLoginAccountRequest loginInfo)
        {
            this.InitializeComponent();
            BindLoingInfo(loginInfo);
        }

        private void BindLoingInfo(MLoginAccountRequest l)
        {
            loginResquest = l;
            if (loginResquest == null)
            {
                loginResquest = new MLoginAccountRequest();
            }
            this.TextBox_AccountName.Text = loginResquest.LoginName;
            this.TextBox_Password.Password = loginResquest.LoginPassword;
            // This only ever disables the box; when changes are allowed, the box keeps its default
            // enabled state.
            if (!loginResquest.CanChangeAccount)
            {
                this.TextBox_AccountName.IsEnabled = loginResquest.CanChangeAccount;
            }

            this.TextBox_Password.KeyDown += TextBox_Password_KeyDown;
            this.TextBox_Password.PasswordChanged += TextBox_Password_PasswordChanged;

            this.Button_Login.Click += Button_Login_Click;
            this.TextBox_vcode.KeyDown += TextBox_vcode_KeyDown;
            this.Image_VCode.MouseDown += Image_VCode_MouseDown;
            this.Button_Refresh.Click += Button_Refresh_Click;
            this.TextBox_AccountName.TextChanged += TextBox_AccountName_TextChanged;

            // The session and image are loaded off the UI thread; LoginLoad disables the buttons
            // until that finishes.
            System.Threading.ThreadPool.QueueUserWorkItem(LoginLoad);
        }


        private void Button_Login_Click(object sender, RoutedEventArgs e)
        {
            ShowErrorInfo("");
            loginResquest.LoginName = this.TextBox_AccountName.Text.Trim();
            if (string.IsNullOrEmpty(loginResquest.LoginName))
            {
                this.TextBox_AccountName.Focus();
                ShowErrorInfo("请输入登录账户名");
                return;
            }
            loginResquest.LoginPassword = this.TextBox_Password.Password;
            if (string.IsNullOrEmpty(this.TextBox_Password.Password))
            {

                this.TextBox_Password.Focus();
                ShowErrorInfo("请输入登录账户密码");
                return;
            }
            // Tag carries the verification code, which LoginThreadJob later reads back through
            // ToString.
            loginResquest.Tag = this.TextBox_vcode.Text.Trim();
            if (string.IsNullOrEmpty(this.TextBox_vcode.Text.Trim()))
            {
                this.TextBox_vcode.Focus();
                ShowErrorInfo("请输入验证码");
                return;
            }

            // The guard comes after validation, so input messages still appear while a login is
            // already running, but a second Enter or click starts no second thread.
            if (blIsclick)
                return;
            blIsclick = true;
            SetLoginState(true);
            // The thread receives loginResquest as its argument, but LoginThreadJob reads the
            // field instead of its parameter.
            new System.Threading.Thread(LoginThreadJob) { IsBackground = true }.Start(loginResquest);
        }


        private void Image_VCode_MouseDown(object sender, MouseButtonEventArgs e)
        {
            // Clicking the image reruns LoginLoad, so it gets a new session and new cookies as
            // well as a new image.
            System.Threading.ThreadPool.QueueUserWorkItem(ImageVCodeShow);
        }
        private void Button_Refresh_Click(object sender, RoutedEventArgs e)
        {
            Image_VCode_MouseDown(sender, null);
        }
        private void TextBox_AccountName_TextChanged(object sender, TextChangedEventArgs e)
        {
            ShowErrorInfo("");
        }
        private void TextBox_vcode_KeyDown(object sender, KeyEventArgs e)
        {
            ShowErrorInfo("");
            if (e.IsRepeat || (!this.TextBox_vcode.IsFocused))
                return;
            if (e.Key == Key.Return)
            {
                // Fewer than four characters only keeps focus. For example, "ab1" does nothing,
                // while "ab12" triggers a login.
                if (this.TextBox_vcode.Text.Trim().Length < 4)
                {
                    this.TextBox_vcode.Focus();
                }
                else
                {
                    this.TextBox_vcode.Focus();
                    Button_Login_Click(Button_Login, null);
                }
            }
        }
        private void TextBox_Password_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.IsRepeat)
                return;
            if (e.Key == Key.Return)
            {
                // Here the sender is the password box rather than the button, which is harmless
                // because Button_Login_Click ignores its arguments.
                Button_Login_Click(sender, null);
            }
        }

        private void TextBox_Password_PasswordChanged(object sender, RoutedEventArgs e)
        {
            // SecurePassword.Length gives the character count, so an empty box gets the hint text
            // in Tag and a filled one gets an empty string.
            this.TextBox_Password.Tag = (TextBox_Password.SecurePassword.Length == 0) ? "请输入账户密码" : string.Empty;

            ShowErrorInfo("");
        }

        void LoginThreadJob(object j)
        {
            try
            {
                string tansurl = "https://api.e.360.cn/base/tokenauth?accountItemIdentify=" + TokenCodecs.ShortHash(loginResquest.LoginName);
                var tokenInfo = LoginHelper.LoginWithCredentials(tansurl, loginResquest.LoginName, loginResquest.LoginPassword, loginResquest.Tag.ToString(), this.cAuthCookies);
                // Success needs a non-null reply with error 0 and a non-empty token. Error 1 means
                // bad credentials, -1 means a code is required, -2 means a wrong code, and
                // anything else gets the generic message.
                if (tokenInfo == null || tokenInfo.error != 0 || string.IsNullOrEmpty(tokenInfo.token))
                {
                    string strMsg = "登录失败,请检查网络或重试";
                    if (tokenInfo?.error == 1)
                    {
                        strMsg = "登录失败,账户名或密码错误";
                    }
                    else if (tokenInfo?.error == -1)
                    {
                        strMsg = "登录失败,请输入图形验证码";
                    }
                    else if (tokenInfo?.error == -2)
                    {
                        strMsg = "登录失败,验证码错误";
                    }
                    ShowErrorInfo(strMsg);
                    //重新设定验证码
                    VCodeGet();
                    return;
                }

                // The token from the credential step is the only input for fetching child
                // accounts.
                var accountResult = Prilarix.Login.V3.Ali.Api.SEM.Account.GetChildrenAccountbyAccountId.Post(tokenInfo.token);
                if (accountResult.header == null || accountResult.header.status != 0)
                {
                    ShowErrorInfo("登录失败,获取推广账户信息失败");
                    //重新设定验证码
                    VCodeGet();
                    return;
                }

                // Every child account carries the same token. ChildrenAccounts is null when the
                // body or its list is missing.
                MLoginAccountResponse accountResponse = new MLoginAccountResponse
                {
                    AccRole = ELogonAccountRole.Agent,
                    AccountName = loginResquest.LoginName,
                    LoginName = loginResquest.LoginName,
                    LoginPassword = loginResquest.LoginPassword,
                    ChildrenAccounts = accountResult.body?.childrenAccounts?.Select(c => new ChildrenAccountItem
                    {
                        AccountId = c.id,
                        AccountName = c.name,
                        AccessToken = tokenInfo.token,
                    }).ToList(),
                };


                // A null callback or a null result counts as success. Only a returned status other
                // than Sucessed keeps the window open with that code and description shown.
                var resultVm = loginResquest?.LoginedCallback?.Invoke(accountResponse);
                if (resultVm != null)
                {
                    if (resultVm.status != ELoginStatus.Sucessed)
                    {
                        ShowErrorInfo(resultVm.code.ToString() + " " + resultVm.Description);
                        return;
                    }
                }

                UiThreadInvoker.InvokeOnDispatcher(() =>
                {
                    // The cast assumes the host is a DefaultLoginWindow. GetWindow returns null
                    // when the control is not in a window, and then nothing closes.
                    var window = (Windows.DefaultLoginWindow)Window.GetWindow(this);
                    if (window == null)
                    {
                        return;
                    }

                    LoginResult<MLoginAccountResponse> loginResult;
                    if (resultVm != null)
                    {
                        loginResult = new LoginResult<MLoginAccountResponse>
                        {
                            code = resultVm.code,
                            Description = resultVm.Description,
                            body = accountResponse,
                            status = resultVm.status
                        };
                    }
                    else
                    {
                        // With no callback result, a plain success result wrapping the account
                        // response is built.
                        loginResult = new LoginResult<MLoginAccountResponse>
                        {
                            status = ELoginStatus.Sucessed,
                            body = accountResponse,
                        };
                    }

                    window.ToClose(loginResult);
                }, null, true, DispatcherPriority.Normal);
            }
            catch (Exception ex)
            {
                Loggers.QuaternaryLog.Error("登录失败", ex);
                ShowErrorInfo("登录失败，请重试");
            }
            finally
            {
                blIsclick = false;
                SetLoginState(false);
            }
        }

        /// <summary>
        /// Runs on a pool thread. It re-enables all three buttons whatever the session or image
        /// outcome. SetLoginState never touches the refresh button, so this method alone controls
        /// it.
        /// </summary>
        void LoginLoad(object c)
        {
            UiThreadInvoker.InvokeOnDispatcher(() =>
            {
                Button_Login.IsEnabled = false; Button_WebLogin.IsEnabled = false; Button_Refresh.IsEnabled = false;
            }, this, true, DispatcherPriority.Normal);
            if (LoginHelper.InitializeSession(out cAuthCookies))
            {
                VCodeGet();
            }
            else
            {
                ShowErrorInfo("网络无法连接,请稍后重试");
            }
            UiThreadInvoker.InvokeOnDispatcher(() =>
            {
                Button_Login.IsEnabled = true; Button_WebLogin.IsEnabled = true; Button_Refresh.IsEnabled = true;
            }, this, true, DispatcherPriority.Normal);
        }

        void VCodeGet()
        {
            // On failure the old image stays in place and only the error text changes.
            if (LoginHelper.DownloadResource(cAuthCookies, out byte[] aImage))
            {
                Show_VCodeImage(aImage);
            }
            else
            {
                ShowErrorInfo("网络无法连接,请稍后重试");
            }
        }


        /// <summary>
        /// Shares LoginLoad's whole session reset, not just an image refresh.
        /// </summary>
        void ImageVCodeShow(object c)
        {
            LoginLoad(c);
        }


        void Show_VCodeImage(byte[] aImage)
        {
            UiThreadInvoker.InvokeOnDispatcher(() =>
            {
                // A null byte array clears the image instead of being decoded.
                if (aImage != null)
                {
                    System.Windows.Media.ImageSourceConverter converter = new System.Windows.Media.ImageSourceConverter();
                    // ImageSourceConverter decodes the raw downloaded bytes into a displayable
                    // image.
                    Image_VCode.Source = (System.Windows.Media.ImageSource)converter.ConvertFrom(aImage);
                }
                else
                {
                    Image_VCode.Source = null;
                }
            }, this, true, DispatcherPriority.Normal);
        }

        void SetLoginState(bool islogon)
        {
            // This is the only asynchronous dispatch here, so the finally block's reset is queued
            // rather than waited for.
            UiThreadInvoker.InvokeOnDispatcherAsync(() =>
            {
                if (islogon)
                {
                    Button_Login.Content = "登录中...";
                    Button_Login.IsEnabled = false; Button_WebLogin.IsEnabled = false;
                }
                else
                {
                    Button_Login.Content = "登录";
                    Button_Login.IsEnabled = true; Button_WebLogin.IsEnabled = true;
                }
            }, this, true, DispatcherPriority.Normal);
        }

        void ShowErrorInfo(string msg)
        {

            // Called from both the UI thread and worker threads. The synchronous dispatch means
            // the label is updated before the caller continues.
            UiThreadInvoker.InvokeOnDispatcher(() => { Label_Error.Content = msg; }, this, true, DispatcherPriority.Normal);
        }
    }
}
