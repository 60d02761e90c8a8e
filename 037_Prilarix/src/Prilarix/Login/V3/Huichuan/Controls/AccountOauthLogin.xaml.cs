/*
 * A WPF login panel that signs an account in with name, password and an image captcha, then hands
 * the outcome to the hosting login window. On load or refresh a captcha image is fetched on the
 * thread pool, and its key is kept in the captcha box's Tag. A login click checks the input and
 * packs the captcha key and code into the request's Tag. It then starts two background threads
 * that share queryKey: a poller that asks for an access token under that key, and a confirm thread
 * that submits the credentials with the same key as state. Once the poller gets a token it loads
 * sub-accounts, runs the request's callback and closes the window. Worker threads reach the
 * controls only through the dispatcher.
 */
using App.Huichuan.Login;
using DispatchHelpers;
using Prilarix.Common;
using Prilarix.Login.V3.Ali.Api;
using Prilarix.Login.V3.Huichuan.Model;
using Prilarix.Login.V3.Windows;
using Logging;
using System;
using System.Collections.Concurrent;
using System.Linq;
using System.Threading;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using TokenAccess;

namespace Prilarix.Login.V3.Huichuan.Controls
{
    /// <summary>
    /// AccountOauthLogin.xaml 的交互逻辑
    /// </summary>
    public partial class AccountOauthLogin : System.Windows.Controls.UserControl
    {
        /// <summary>
        /// hch登陆信息
        /// </summary>
        MLoginAccountRequest loginInfo = null;
        /// <summary>
        /// Rebuilt on each login click from a fixed prefix plus a short hash of the account name.
        /// Both worker threads read this field and must see the same value, and it is also the key
        /// into the thread dictionary below.
        /// </summary>
        string queryKey = string.Empty;
        /// <summary>
        /// <queryKey,线程>
        /// </summary>
        ConcurrentDictionary<string, Thread> ConcurrentDictionary_Thread = new ConcurrentDictionary<string, Thread>();

        /// <summary>
        /// Handlers are wired after InitializeComponent has created the controls, and SetLoginInf
        /// runs last so the boxes exist when they are filled.
        /// </summary>
        public AccountOauthLogin(MLoginAccountRequest loginInfo)
        {
            InitializeComponent();
            this.TextBox_Password.KeyDown += TextBox_Password_KeyDown;
            this.TextBox_Password.PasswordChanged += TextBox_Password_PasswordChanged;
            this.Button_Login.Click += Button_Login_Click;
            this.Button_Refresh.Click += Button_Refresh_Click;
            this.TextBox_AccountName.TextChanged += TextBox_AccountName_TextChanged;
            this.Loaded += OauthLogin_Loaded;
            SetLoginInf(loginInfo);
        }

        /// <summary>
        /// Leaves loginInfo null, so a login click only shows an error until SetLoginInf supplies a
        /// request.
        /// </summary>
        public AccountOauthLogin()
        {
            InitializeComponent();
            this.TextBox_Password.KeyDown += TextBox_Password_KeyDown;
            this.TextBox_Password.PasswordChanged += TextBox_Password_PasswordChanged;
            this.Button_Login.Click += Button_Login_Click;
            this.Button_Refresh.Click += Button_Refresh_Click;
            this.TextBox_AccountName.TextChanged += TextBox_AccountName_TextChanged;
            this.Loaded += OauthLogin_Loaded;
        }

        private void OauthLogin_Loaded(object sender, RoutedEventArgs e)
        {
            // The captcha fetch blocks on the network, so it runs on a pool thread; GetVcode
            // marshals its own UI changes.
            ThreadPool.QueueUserWorkItem(GetVcode);
        }



        private void Button_Refresh_Click(object sender, RoutedEventArgs e)
        {
            ThreadPool.QueueUserWorkItem(GetVcode);
        }


        private void TextBox_AccountName_TextChanged(object sender, TextChangedEventArgs e)
        {
            // Any edit clears a stale error message.
            this.SetError("");
        }

        /// <summary>
        /// 设置登录信息
        /// </summary>
        /// <param name="req"></param>
        public void SetLoginInf(MLoginAccountRequest req)
        {
            this.loginInfo = req;
            // loginInfo is assigned even when null, so a later login click reports the same error
            // instead of using an old request.
            if (req == null)
            {
                this.SetError("提供的登录参数为null");
                return;
            }
            this.TextBox_AccountName.Text = this.loginInfo.LoginName;
            this.TextBox_Password.Password = this.loginInfo.LoginPassword;
            this.TextBox_vcode.Text = "";
            // The account box is disabled only when the request forbids changing it; otherwise its
            // enabled state is left untouched.
            if (!this.loginInfo.CanChangeAccount)
            {
                this.TextBox_AccountName.IsEnabled = this.loginInfo.CanChangeAccount;
            }
        }


        private void TextBox_Password_KeyDown(object sender, System.Windows.Input.KeyEventArgs e)
        {
            // Ignoring key repeats means a held Enter triggers one login attempt, not many.
            if (e.IsRepeat) return;
            if (e.Key == Key.Return)
            {
                // The event args are passed as null; the click handler never reads them.
                Button_Login_Click(sender, null);
            }
        }

        private void TextBox_Password_PasswordChanged(object sender, RoutedEventArgs e)
        {
            // Tag gets a hint string while the password is empty and an empty string once anything
            // is typed.
            this.TextBox_Password.Tag = this.TextBox_Password.SecurePassword.Length == 0 ? "请输入密码" : string.Empty;
            this.SetError("");
        }

        private void Button_Login_Click(object sender, RoutedEventArgs e)
        {
            this.SetError("");
            if (loginInfo == null)
            {
                this.SetError("提供的登录参数为null");
                return;
            }
            // The checks run in order: account, password, captcha text, captcha length, captcha
            // key. The first failure focuses its box, shows an error and returns without touching
            // loginInfo.
            string accountName = this.TextBox_AccountName.Text.Trim();
            if (string.IsNullOrEmpty(accountName))
            {
                this.TextBox_AccountName.Focus();
                this.SetError("帐号不能为空");
                return;
            }
            if (string.IsNullOrEmpty(this.TextBox_Password.Password))
            {
                this.TextBox_Password.Focus();
                this.SetError("密码不能为空");
                return;
            }
            var vcode = this.TextBox_vcode.Text.Trim();
            if (string.IsNullOrEmpty(vcode))
            {
                this.TextBox_vcode.Focus();
                this.SetError("图片验证码不能为空");
                return;
            }
            // A code of "12345" passes, while "123456" (six characters) is rejected.
            if (vcode.Length > 5)//不大于五位
            {
                this.TextBox_vcode.Focus();
                this.SetError("图片验证码长度不合法");
                return;
            }
            // The Tag holds the captcha key set by SetImage. It is null after a failed fetch or
            // after a previous login consumed it.
            if (this.TextBox_vcode.Tag == null || string.IsNullOrEmpty(this.TextBox_vcode.Tag.ToString()))
            {
                this.TextBox_vcode.Focus();
                this.SetError("获取图片验证码失败，请重试");
                return;
            }

            loginInfo.LoginName = accountName;
            loginInfo.LoginPassword = this.TextBox_Password.Password;
            // Tag slots are [0] the captcha key and [1], [2] the trimmed code; LogonThreadRun
            // reads [0] and [2].
            loginInfo.Tag = new string[] { this.TextBox_vcode.Tag.ToString(), vcode, this.TextBox_vcode.Text.Trim() };
            // Clearing the key makes each captcha usable for one attempt; a new one must be
            // fetched before the next click passes the key check.
            this.TextBox_vcode.Tag = null;
            // The same account name always gives the same key, so repeat attempts poll under one
            // state value.
            queryKey = "HCH_LogonButton_Click" + TokenCodecs.ShortHash(accountName);
            // A poller starts only when none is running under this key. A finished poller's
            // entry is replaced, so a repeat click for the same account starts no second live poller.
            if (!ConcurrentDictionary_Thread.TryGetValue(this.queryKey, out var existingThread) || !existingThread.IsAlive)
            {
                //开启轮询线程
                ConcurrentDictionary_Thread[this.queryKey] = new Thread(QueryThreadRun);
                ConcurrentDictionary_Thread[this.queryKey].IsBackground = true;
                ConcurrentDictionary_Thread[this.queryKey].Start(loginInfo);
            }
            // Stays disabled until the finally block of LogonThreadRun re-enables it.
            this.Button_Login.IsEnabled = false;
            // Both threads receive the same loginInfo object, so the poller sees the name and
            // password set above.
            new Thread(LogonThreadRun) { IsBackground = true }.Start(loginInfo);

        }

        /// <summary>
        /// 登陆授权验证 线程
        /// </summary>
        /// <param name="c"></param>
        private void LogonThreadRun(object c)
        {
            try
            {
                //等待线程开启
                Thread.Sleep(1000);
                MLoginAccountRequest requestAuthorization = c as MLoginAccountRequest;
                string[] tagString = requestAuthorization.Tag as string[];
                // state is the current queryKey, which links this confirmation to the token that
                // QueryThreadRun requests under the same key.
                var confirmAuthorizationResult = HuichuanAuthClient.ConfirmAuthorization(new ConfirmAuthorizationRequest() { captchakey = tagString[0], checkCode = tagString[2], password = requestAuthorization.LoginPassword, client_id = "YOUR_CLIENT_ID", redirect_uri = HuichuanAuthClient.BaseUrl, state = queryKey, username = requestAuthorization.LoginName });

                // On a failed confirmation the used captcha is replaced, the error is shown and
                // logged, and the poller for this key is removed and aborted.
                if (confirmAuthorizationResult.Succeeded == false)
                {
                    // Called directly, so this worker thread waits for the new captcha before
                    // setting the error text.
                    GetVcode(null);
                    if (string.IsNullOrEmpty(confirmAuthorizationResult.error_description))
                        confirmAuthorizationResult.error_description = "验证登录失败,ret == false";
                    this.SetError(confirmAuthorizationResult.error_description);
                    Loggers.PrimaryLog.Error("【AccountOauthLogin.LogonThreadRun】confirmAuthorizationResult=>" + Prilarix.Common.MyJson.SerializeObject(confirmAuthorizationResult, ""));
                    if (ConcurrentDictionary_Thread.TryRemove(queryKey, out var value))
                    {
                        value.Abort();
                    }
                    return;
                }
                else
                {
                    // On success this thread waits for the poller to end, which keeps the login
                    // button disabled until polling is over.
                    ConcurrentDictionary_Thread[this.queryKey].Join();
                }
            }
            catch (Exception ex)
            {
                Loggers.PrimaryLog.Error("【AccountOauthLogin.LogonThreadRun】", ex);
                this.SetError("发生异常");
                return;
            }
            finally
            {
                // Runs on every exit path, including the early returns, so the login button always
                // comes back.
                UiThreadInvoker.InvokeOnDispatcher(new Action(() =>
                {
                    this.Button_Login.IsEnabled = true;
                }), null, true, System.Windows.Threading.DispatcherPriority.Normal);
            }
        }


        /// <summary>
        /// 轮询线程
        /// </summary>
        /// <param name="c"></param>
        private void QueryThreadRun(object c)
        {
            try
            {
                // A null result or empty token ends the poller silently; the confirm thread's Join
                // then returns.
                var result = HuichuanAuthClient.RequestToken(this.queryKey);
                if (result == null || string.IsNullOrEmpty(result.AccessToken))
                {
                    return;
                }
                MLoginAccountResponse accT = null;

                // The access token is used to fetch the account's sub-accounts.
                var childrenAccountsResult = Prilarix.Login.V3.Ali.Api.Feed.Account.GetChildrenAccountByAccountId.Post(result.AccessToken);
                // Only a Success header builds a response; any other status, or a missing header,
                // shows an error and returns.
                if (childrenAccountsResult?.header?.status == ResultStatus.Success)
                {
                    // Each child item carries the same access token as the parent.
                    // ChildrenAccounts is null when the body or its list is missing.
                    accT = new MLoginAccountResponse()
                    {
                        AccRole = ELogonAccountRole.Agent,
                        AccountId = MyConvert.ToLong(result.AppId, 0L),
                        AccountName = loginInfo.LoginName,
                        LoginName = loginInfo.LoginName,
                        LoginPassword = loginInfo.LoginPassword,
                        ChildrenAccounts = childrenAccountsResult?.body?.childrenAccounts?.Select(x => new ChildrenAccountItem
                        {
                            AccountId = x.Id,
                            AccountName = x.name,
                            CompanyName = x.companyName,
                            AccessToken = result.AccessToken,
                        })?.ToList(),
                        AccessToken = result.AccessToken
                    };
                }
                else
                {
                    // If the sub-account call fails, an error is shown and the window stays open.
                    SetError("获取子账户失败");
                    return;
                }

                // The callback is optional. A null callback, or a null result from it, counts as
                // success below.
                var cbResult = loginInfo.LoginedCallback?.Invoke(accT);
                // A non-success status shows its code and description, and the window stays open.
                if (cbResult != null && cbResult.status != ELoginStatus.Sucessed)
                {
                    SetError($"登录失败，代码={cbResult.code}，描述={cbResult.Description}");
                    return;
                }
                // Window lookup and closing must run on the UI thread, so they are dispatched.
                UiThreadInvoker.InvokeOnDispatcher(new Action(() =>
                {
                    var win = Window.GetWindow(this) as DefaultLoginWindow;
                    // If the panel is not hosted in a DefaultLoginWindow, nothing is closed.
                    if (win == null) return;
                    LoginResult<MLoginAccountResponse> res;
                    // The callback's code, description and status are copied into the result, with
                    // the built account as its body.
                    if (cbResult != null)
                    {
                        res = new LoginResult<MLoginAccountResponse>();
                        res.code = cbResult.code;
                        res.Description = cbResult.Description;
                        res.body = accT;
                        res.status = cbResult.status;
                    }
                    else
                    {
                        res = new LoginResult<MLoginAccountResponse>();
                        res.status = ELoginStatus.Sucessed;
                        res.body = accT;
                    }
                    win.ToClose<MLoginAccountResponse>(res);
                }), null, true, System.Windows.Threading.DispatcherPriority.Normal);
            }
            catch (Exception ex)
            {
                // Exceptions here are only logged; the user sees no error text.
                Loggers.PrimaryLog.Error("【AccountOauthLogin.QueryThreadRun】", ex);
            }
        }


        /// <summary>
        /// 设置错误信息
        /// </summary>
        /// <param name="c"></param>
        private void SetError(string c)
        {
            // Worker threads can call this because the label write is dispatched to the UI thread.
            UiThreadInvoker.InvokeOnDispatcher(new Action(() =>
            {
                this.Label_Error.Content = c;
            }), null, true, System.Windows.Threading.DispatcherPriority.Normal);
        }

        /// <summary>
        /// 获取验证码
        /// </summary>
        /// <param name="c"></param>
        private void GetVcode(object c)
        {
            try
            {
                SetError("");
                // Dispatcher.Invoke blocks until the UI thread has cleared the old key and
                // disabled the buttons, so no login can start while the fetch is running.
                this.Dispatcher.Invoke(() =>
                {
                    this.TextBox_vcode.Tag = null;
                    this.Button_Login.IsEnabled = false;
                    this.Button_WebLogin.IsEnabled = false;
                    this.Button_Refresh.IsEnabled = false;
                });

                // The result carries the image bytes and the captcha key that the confirm request
                // later sends back.
                var res = HuichuanAuthClient.GetCaptchaImage();
                // A null result clears both the image and the key, so the login click fails its
                // key check until a refresh succeeds.
                if (res == null)
                {
                    SetError("获取图片验证码失败");
                    SetImage(null, null);
                    return;
                }
                SetImage(res.Image, res.CaptchaKey);
            }
            catch (Exception ex)
            {
                SetError("获取图片验证码异常");
                Loggers.PrimaryLog.Error("【response=ApiRequestHelper.GetGatewayCaptchaImage】", ex);
            }
            finally
            {
                // The buttons are re-enabled whether the fetch succeeded, returned null or threw.
                this.Dispatcher.Invoke(() =>
                {
                    this.Button_Login.IsEnabled = true;
                    this.Button_WebLogin.IsEnabled = true;
                    this.Button_Refresh.IsEnabled = true;
                });
            }
        }


        /// <summary>
        /// 设置验证码
        /// </summary>
        private void SetImage(byte[] c, string o)
        {
            try
            {
                this.Dispatcher.Invoke(() =>
                {
                    // The key is stored even when no image bytes arrive.
                    this.TextBox_vcode.Tag = o;
                    if (c != null)
                    {
                        System.Windows.Media.ImageSourceConverter imgsc = new System.Windows.Media.ImageSourceConverter();
                        // ImageSourceConverter decodes the raw bytes into an image source for
                        // display.
                        this.Image_VCode.ImageSource = (System.Windows.Media.ImageSource)imgsc.ConvertFrom(c);
                    }
                    else
                    {
                        this.Image_VCode.ImageSource = null;
                    }
                });
            }
            catch (Exception ex)
            {
                // Conversion or dispatch errors are only logged, leaving the previous image in
                // place.
                Loggers.PrimaryLog.Error("【UserControl_OauthLogin.SetImage】", ex);
            }
        }


    }
}
