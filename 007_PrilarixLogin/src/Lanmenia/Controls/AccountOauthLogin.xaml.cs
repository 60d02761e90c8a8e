/*
 * Runs a captcha-protected account login form that authorizes in the background and closes its
 * window once an access token arrives. Loading the control or pressing refresh fetches a captcha
 * image on a pool thread and keeps its key in the captcha box's Tag. Pressing login, or Return in
 * the password box, checks the inputs, copies them into the shared login info and creates a fresh
 * state value. It then starts two threads: one asks for an access token for that state, the other
 * confirms the credentials with the same state. A rejected confirmation aborts the token thread,
 * reloads the captcha and shows the error.
 */
namespace Prilarix.Login.Lanmenia.Controls
{
    using System;
    using System.Threading;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Input;
    using System.Windows.Threading;
    using System.Collections.Concurrent;
    using System.Security.Cryptography;
    using Prilarix.Login.Lanmenia.Model;
    using Prilarix.Login.Lanmenia;
    using System.Windows.Media;
    using Prilarix.Common;
    using Prilarix.Login.Interface;
    using AuthClient;
    using ConfirmAuthorizationRequest = Prilarix.Login.V3.BelnoDex.Model.ConfirmAuthorizationRequest;

    /// <summary>
    /// AccountOauthLogin.xaml 的交互逻辑
    /// </summary>
    public partial class AccountOauthLogin : UserControl
    {
        /// <summary>
        /// 登录入力
        /// </summary>
        private MAccountLoginInfo loginParam;

        /// <summary>
        /// 登录授权完成时会返回的的状态值用来验证，其可以防止 跨站请求伪造(CSRF Attack)
        /// </summary>
        private string state;

        /// <summary>
        /// 用来存储异步查询状态的线程
        /// </summary>
        private ConcurrentDictionary<string, Thread> handle;

        /// <summary>
        /// Initializes a new instance of the <see cref="AccountOauthLogin"/> class.
        /// </summary>
        /// <param name="loginInfo">原本的值</param>
        public AccountOauthLogin(MAccountLoginInfo loginInfo)
        {
            // Starts empty; Button_Login_Click replaces it before any background thread reads it.
            this.state = string.Empty;
            // Maps each state value to the token thread started for it, so the verify thread can
            // find that thread to abort or join it.
            this.handle = new ConcurrentDictionary<string, Thread>();
            this.InitializeComponent();
            // Return in the password box takes the same path as the login button, through
            // TextBox_AccountInfo_KeyDown.
            this.TextBox_Password.KeyDown += this.TextBox_AccountInfo_KeyDown;
            this.TextBox_Password.PasswordChanged += this.TextBox_Password_PasswordChanged;
            this.Button_Login.Click += this.Button_Login_Click;
            this.Button_Refresh.Click += this.Button_Refresh_Click;
            this.TextBox_AccountName.TextChanged += this.TextBox_AccountName_TextChanged;
            // The first captcha is requested when the control is loaded, not in the constructor.
            this.Loaded += this.AccountOauthLogin_Loaded;

            // Runs after the handlers are attached, so filling the boxes raises TextChanged and
            // PasswordChanged, which clear the error label and update the password hint.
            this.SetLoginInf(loginInfo);
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="AccountOauthLogin"/> class.
        /// </summary>
        public AccountOauthLogin()
        {
            // Same setup as the other constructor but with no login info: loginParam stays null,
            // so a login attempt stops at the authorization message until SetLoginInf is called.
            this.state = string.Empty;
            this.handle = new ConcurrentDictionary<string, Thread>();
            this.InitializeComponent();
            this.TextBox_Password.KeyDown += this.TextBox_AccountInfo_KeyDown;
            this.TextBox_Password.PasswordChanged += this.TextBox_Password_PasswordChanged;
            this.Button_Login.Click += this.Button_Login_Click;
            this.Button_Refresh.Click += this.Button_Refresh_Click;
            this.TextBox_AccountName.TextChanged += this.TextBox_AccountName_TextChanged;
            this.Loaded += this.AccountOauthLogin_Loaded;
        }

        /// <summary>
        /// 控件加载后拉取验证码
        /// </summary>
        /// <param name="c">事件触发者</param>
        /// <param name="o">没有意义</param>
        private void AccountOauthLogin_Loaded(object c, RoutedEventArgs o)
        {
            // The captcha download runs on a pool thread so the network call does not block the UI
            // thread.
            ThreadPool.QueueUserWorkItem(this.BgGetImageAsync);
        }

        /// <summary>
        /// 刷新验证码
        /// </summary>
        /// <param name="c">事件触发者</param>
        /// <param name="o">没有意义</param>
        private void Button_Refresh_Click(object c, RoutedEventArgs o)
        {
            // Each refresh replaces both the image and its key; BgGetImageAsync drops the previous
            // key before fetching.
            ThreadPool.QueueUserWorkItem(this.BgGetImageAsync);
        }

        /// <summary>
        /// 当用户名输入变更时，执行的时候要清空错误提示
        /// </summary>
        /// <param name="c">时间触发者</param>
        /// <param name="o">没有意义</param>
        private void TextBox_AccountName_TextChanged(object c, TextChangedEventArgs o)
        {
            this.SetErrorMessage(string.Empty);
        }

        /// <summary>
        /// 显示用户信息
        /// </summary>
        /// <param name="req">登录相关请求</param>
        public void SetLoginInf(MAccountLoginInfo req)
        {
            // The reference is stored even when null, so a later login click reports the same
            // authorization message.
            this.loginParam = req;
            if (req == null)
            {
                this.SetErrorMessage("请您授权后再重新登录。");
                return;
            }

            this.TextBox_AccountName.Text = this.loginParam.AccountName;
            this.TextBox_Password.Password = this.loginParam.AccountPassword;
            // The captcha answer is always cleared, since any earlier answer belongs to an older
            // image.
            this.TextBox_vcode.Text = "";
            // The account box is only ever disabled here, never re-enabled, so a later call with
            // CanChangeAccount true leaves an earlier lock in place.
            if (!this.loginParam.CanChangeAccount)
            {
                this.TextBox_AccountName.IsEnabled = this.loginParam.CanChangeAccount;
            }
        }

        /// <summary>
        /// 当输入密码的时候，如果用户敲了回车，则认做是要登录
        /// </summary>
        /// <param name="c">时间触发者</param>
        /// <param name="o">没有意义</param>
        private void TextBox_AccountInfo_KeyDown(object c, KeyEventArgs o)
        {
            // Auto-repeat from a held Return key is ignored, so one press starts at most one
            // login.
            if (o.IsRepeat)
            {
                return;
            }

            if (o.Key == Key.Return)
            {
                // A null event-args value is passed; Button_Login_Click does not read it.
                this.Button_Login_Click(c, null);
            }
        }

        /// <summary>
        /// 密码变更时更新提示文本并清空错误提示
        /// </summary>
        /// <param name="c">事件触发者</param>
        /// <param name="o">没有意义</param>
        private void TextBox_Password_PasswordChanged(object c, RoutedEventArgs o)
        {
            // The Tag holds hint text while the box is empty and an empty string otherwise; e.g.
            // length 0 gives the hint text, length 3 gives an empty string.
            this.TextBox_Password.Tag = this.TextBox_Password.SecurePassword.Length == 0 ? "提示文本" : string.Empty;
            this.SetErrorMessage(string.Empty);
        }

        /// <summary>
        /// 点击登录按钮
        /// </summary>
        /// <param name="c">事件触发者</param>
        /// <param name="o">没有意义</param>
        private void Button_Login_Click(object c, RoutedEventArgs o)
        {
            // Checks run in order and stop at the first failure, focusing the box concerned: login
            // info, token, account name, password, captcha answer, its length, then the captcha
            // key.
            this.SetErrorMessage(string.Empty);
            if (this.loginParam == null)
            {
                this.SetErrorMessage("请您授权后再重新登录。");
                return;
            }

            if (string.IsNullOrEmpty(this.loginParam.Token))
            {
                this.SetErrorMessage("令牌错误：token丢失");
                return;
            }

            var name = this.TextBox_AccountName.Text.Trim();
            if (string.IsNullOrEmpty(name))
            {
                this.TextBox_AccountName.Focus();
                this.SetErrorMessage("手机号/邮箱/律通账号不能为空");
                return;
            }

            if (string.IsNullOrEmpty(this.TextBox_Password.Password))
            {
                this.TextBox_Password.Focus();
                this.SetErrorMessage("请您输入登录密码");
                return;
            }

            var vcode = this.TextBox_vcode.Text.Trim();
            if (string.IsNullOrEmpty(vcode))
            {
                this.TextBox_vcode.Focus();
                this.SetErrorMessage("请输入验证码!");
                return;
            }

            // Answers of up to five characters pass; e.g. "ab12c" passes while the six-character
            // "ab12cd" is rejected.
            if (vcode.Length > 5)
            {
                this.TextBox_vcode.Focus();
                this.SetErrorMessage("请输入5位以下的验证码");
                return;
            }

            // A null or empty Tag means no captcha key is held, either because the fetch failed or
            // because an earlier login click already consumed it.
            if (this.TextBox_vcode.Tag == null || string.IsNullOrEmpty(this.TextBox_vcode.Tag.ToString()))
            {
                this.TextBox_vcode.Focus();
                this.SetErrorMessage("验证码错误：需要重启进程");
                return;
            }

            this.loginParam.imageCodeKey = this.TextBox_vcode.Tag.ToString();
            this.loginParam.AccountName = name;
            this.loginParam.AccountPassword = this.TextBox_Password.Password;
            this.loginParam.imageCode = vcode;
            // The key is consumed here, so a second click without a new captcha stops at the check
            // above until BgGetImageAsync stores a fresh key.
            this.TextBox_vcode.Tag = null;

            // The state joins a fixed prefix from the auth client with 32 hex characters of random
            // data; both threads started below read this same field.
            this.state = $"{HuichuanAuthClient.C_HUI_CHUAN_BLOCK_LEGAL_STRING}:{NewStateNonce()}";
            // A fresh random value makes an existing entry unlikely; if one existed, its thread
            // would be left as is and no new thread started.
            if (!this.handle.ContainsKey(this.state))
            {
                this.handle[this.state] = new Thread(this.BgAccountOauth);
                this.handle[this.state].IsBackground = true;
                this.handle[this.state].Start(this.loginParam);
            }

            // Stays disabled until the finally block of BgLoginVerify re-enables it.
            this.Button_Login.IsEnabled = false;

            // The verify thread runs alongside the token thread rather than after it.
            var checkThread = new Thread(this.BgLoginVerify)
            {
                IsBackground = true,
            };

            checkThread.Start(this.loginParam);
        }

        /// <summary>
        /// 后台线程校验
        /// </summary>
        /// <param name="c">有意义</param>
        private void BgLoginVerify(object c)
        {
            try
            {
                // Waits one second before confirming, giving the token thread, started first, a
                // head start.
                Thread.Sleep(1000);
                var param = c as MAccountLoginInfo;
                // Sends the captcha key and answer, the credentials and the current state, so the
                // server can link this confirmation to the token request for that state.
                var rsp = HuichuanAuthClient.ConfirmAuthorization(new ConfirmAuthorizationRequest()
                {
                    captchakey = param.imageCodeKey,
                    checkCode = param.imageCode,
                    password = param.AccountPassword,
                    client_id = "lanmeniadoc_client",
                    redirect_uri = HuichuanAuthClient.clientIdentifier,
                    state = state,
                    username = param.AccountName,
                });

                // On rejection the captcha is reloaded, because the click consumed its key, and
                // the token thread for this state is aborted.
                if (!rsp.ret)
                {
                    param.isCancle = true;
                    // Called directly on this thread; BgGetImageAsync clears the error label, so
                    // the rejection message is set only after it returns, otherwise it would be
                    // wiped.
                    this.BgGetImageAsync(null);
                    if (string.IsNullOrEmpty(rsp.error_description))
                    {
                        // A blank description is replaced so the user never sees an empty error.
                        rsp.error_description = "未知的登陆授权错误。";
                    }

                    this.SetErrorMessage(rsp.error_description);

                    Diagnostics2.AppLog.Logger.Error($"登陆未通过：{MyJson.SerializeObject(rsp)}");
                    Thread h;

                    /// 终止线程
                    if (handle.TryRemove(state, out h))
                    {
                        // TryRemove lets only the caller that actually removes the entry abort the
                        // thread.
                        h.Abort();
                    }

                    return;
                }

                /// 等待线程中断
                handle[state].Join();
            }
            catch (Exception e)
            {
                // Any failure, including a missing handle entry at the join, is logged and shown
                // to the user.
                Diagnostics2.AppLog.Logger.Error("查询是否登陆授权异常", e);
                this.SetErrorMessage("查询是否授权异常，请您稍后重试。");
            }
            finally
            {
                /// 重新启用登录按钮
                global::App.Dispatch.DispatcherHelper.InvokeSync(new Action(() =>
                {
                    // The finally block runs after success, rejection and exceptions alike.
                    this.Button_Login.IsEnabled = true;
                }), null, true, DispatcherPriority.Normal);
            }
        }

        /// <summary>
        /// 后台线程请求登录
        /// </summary>
        /// <param name="c">没有意义</param>
        private void BgAccountOauth(object c)
        {
            try
            {
                // Asks for an access token bound to the state field; a null response or empty
                // token ends the thread quietly and leaves the window open.
                MHuiChuanTokenOauthRsp rsp = HuichuanAuthClient.RequestAccessToken(this.state);
                if (rsp == null || rsp.AccessToken == null || string.IsNullOrEmpty(rsp.AccessToken))
                {
                    return;
                }

                // On success the hosting window is closed on the UI thread; the cast expects that
                // window to implement IWindow.
                global::App.Dispatch.DispatcherHelper.InvokeSync(new Action(() =>
                {
                    Window wind = Window.GetWindow(this);
                    ((IWindow)wind).ToClose(true);
                }), this, true, DispatcherPriority.Normal);
            }
            catch (Exception e)
            {
                // Failures are only logged; the verify thread still re-enables the login button.
                Diagnostics2.AppLog.Logger.Error($"恒创授权登录获取access_token异常。", e);
            }
        }

        /// <summary>
        /// 后台拉取图片
        /// </summary>
        /// <param name="c">无意义</param>
        private void BgGetImageAsync(object c)
        {
            try
            {
                // Clears the error label before fetching, so the message from the previous attempt
                // disappears.
                this.SetErrorMessage(string.Empty);
                // The old key is dropped and all three buttons are disabled while the fetch runs,
                // so login can't use a stale key and refresh can't stack requests.
                this.Dispatcher.Invoke(new Action(() =>
                {
                    this.TextBox_vcode.Tag = null;
                    this.Button_Login.IsEnabled = false;
                    this.Button_WebLogin.IsEnabled = false;
                    this.Button_Refresh.IsEnabled = false;
                }));

                var rsp = HuichuanAuthClient.GetCaptchaImage();
                // A null response clears both image and key, leaving login blocked at its
                // captcha-key check until a refresh succeeds.
                if (rsp == null)
                {
                    this.SetErrorMessage("恒创网有点卡，随便点一下刷新试试？");
                    this.SetImageAsync(null, null);
                    return;
                }

                // The image bytes and key are applied together in one dispatcher call.
                this.SetImageAsync(rsp.Image, rsp.CaptchaKey);
            }
            catch (Exception e)
            {
                this.SetErrorMessage("拉取图片异常，随便点一下刷新试试？");
                Diagnostics2.AppLog.Logger.Error($"拉取图片异常", e);
            }
            finally
            {
                // Buttons are re-enabled on every path, even when no key was obtained; login is
                // then stopped by its own key check.
                this.Dispatcher.Invoke(new Action(() =>
                {
                    this.Button_Login.IsEnabled = true;
                    this.Button_WebLogin.IsEnabled = true;
                    this.Button_Refresh.IsEnabled = true;
                }));
            }
        }

        /// <summary>
        /// 生成不可预测的随机状态值
        /// </summary>
        /// <returns>随机十六进制字符串</returns>
        private static string NewStateNonce()
        {
            // 16 random bytes from the cryptographic generator become 32 lowercase hex characters;
            // e.g. bytes 0A FF give "0A-FF", then "0AFF", then "0aff".
            var bytes = new byte[16];
            using (var rng = new RNGCryptoServiceProvider())
            {
                rng.GetBytes(bytes);
            }

            return BitConverter.ToString(bytes).Replace("-", string.Empty).ToLowerInvariant();
        }

        /// <summary>
        /// 异步添加错误提示
        /// </summary>
        /// <param name="msg">消息提示</param>
        private void SetErrorMessage(string msg)
        {
            // Marshals to the UI thread, so both background threads and event handlers can call
            // it.
            global::App.Dispatch.DispatcherHelper.InvokeSync(new Action(() => { this.Label_Error.Content = msg; }), null, true, DispatcherPriority.Normal);
        }

        /// <summary>
        /// 异步绘制图片
        /// </summary>
        /// <param name="c">图片</param>
        /// <param name="o">验证码标识</param>
        private void SetImageAsync(byte[] c, string o)
        {
            try
            {
                this.Dispatcher.Invoke(new Action(() =>
                {
                    // The key is stored even when the image is null, so SetImageAsync(null, null)
                    // clears both.
                    this.TextBox_vcode.Tag = o;
                    if (c != null)
                    {
                        // ImageSourceConverter decodes the raw byte array into an image source.
                        ImageSourceConverter converter = new ImageSourceConverter();
                        this.Image_VCode.ImageSource = (ImageSource)converter.ConvertFrom(c);
                    }
                    else
                    {
                        this.Image_VCode.ImageSource = null;
                    }
                }));
            }
            catch (Exception e)
            {
                // Conversion failures are only logged; the key stored before the failure stays in
                // the Tag.
                Diagnostics2.AppLog.Logger.Error($"绘制图片异常", e);
            }
        }
    }
}
