/*
 * A WPF login panel collects an account name, password and captcha code, then signs in on
 * background threads. Captcha images are fetched off the UI thread, and their key is kept in
 * TextBox_vcode.Tag until a login click packs it into _User.Tag. doLogin gets a state id and
 * starts a token thread (tryLogin) for it, and wait then submits the credentials for that same
 * state id. If the submission succeeds, wait joins the token thread; if it fails, wait aborts that
 * thread. On success, tryLogin builds the account response, runs the account's LoginedCallback and
 * closes the hosting DefaultLoginWindow, with every UI change marshalled to the dispatcher.
 */
namespace Prilarix.Login.V3.BelnoDex.Controls
{
    using DispatchHelpers;
    using Prilarix.Common;
    using Prilarix.Login.V3.Ali.Api;
    using Prilarix.Login.V3.Windows;
    using Logging;
    using System;
    using System.Collections.Concurrent;
    using System.Linq;
    using System.Threading;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Input;
    using System.Windows.Media;
    using System.Windows.Media.Imaging;
    using WebAuthClient;

    /// <summary>
    ///     AccountServiceOauthLogin.xaml 的交互逻辑
    /// </summary>
    public partial class AccountServiceOauthLogin : UserControl
    {
        /// <summary>
        /// Account being logged in, set by SetLoginInf; the login click writes the name, password
        /// and captcha data into it, and the worker threads read it.
        /// </summary>
        private MLoginAccountRequest _User;
        /// <summary>
        /// Written by doLogin and read by wait and tryLogin on other threads, so all three work
        /// against the latest state id.
        /// </summary>
        private string _StateId = String.Empty;
        /// <summary>
        /// Maps each state id to its token thread, so wait can Join it on success or remove and
        /// abort it on failure.
        /// </summary>
        private ConcurrentDictionary<string, Thread> _Threads = new ConcurrentDictionary<string, Thread>();
        public AccountServiceOauthLogin(MLoginAccountRequest loginInfo)
        {
            InitializeComponent();

            //登陆按钮不能为回车键按钮，会存在BUG
            this.TextBox_Password.KeyDown += this._InputControl_KeyDown;
            this.TextBox_Password.PasswordChanged += this._TextBox_Password_TextChanged;
            this.Button_Login.Click += this._Button_Login_Click;
            this.Button_Refresh.Click += this._Button_Refresh_Click;
            this.TextBox_AccountName.TextChanged += this._TextBox_AccountName_TextChanged;
            this.Loaded += AccountServiceOauthLogin_Loaded;
            this.SetLoginInf(loginInfo);
        }

        /// <summary>
        /// Leaves _User null until SetLoginInf is called, so a login click only shows an error
        /// until then.
        /// </summary>
        public AccountServiceOauthLogin()
        {
            InitializeComponent();

            //登陆按钮不能为回车键按钮，会存在BUG
            this.TextBox_Password.KeyDown += this._InputControl_KeyDown;
            this.TextBox_Password.PasswordChanged += this._TextBox_Password_TextChanged;
            this.Button_Login.Click += this._Button_Login_Click;
            this.Button_Refresh.Click += this._Button_Refresh_Click;
            this.TextBox_AccountName.TextChanged += this._TextBox_AccountName_TextChanged;
            this.Loaded += AccountServiceOauthLogin_Loaded;
        }

        private void AccountServiceOauthLogin_Loaded(object sender, RoutedEventArgs e)
        {
            // The captcha is fetched on a pool thread; loadImage marshals its own UI updates.
            ThreadPool.QueueUserWorkItem(this.loadImage);
        }

        private void _Button_Refresh_Click(object sender, RoutedEventArgs e)
        {
            ThreadPool.QueueUserWorkItem(this.loadImage);
        }

        private void _TextBox_AccountName_TextChanged(object sender, TextChangedEventArgs e)
        {
            this.SetErrorMessage("");
        }

        /// <summary>
        /// A null request stores null and shows a prompt without touching the layout; the Agent
        /// role gets a 40 top margin and hides the token-login button, while other roles get 65 and
        /// show it.
        /// </summary>
        public void SetLoginInf(MLoginAccountRequest req)
        {
            _User = req;
            if (req == null)
            {
                this.SetErrorMessage("请选择登陆账号");
                return;
            }
            this.Grid_Default.Margin = _User.AccRole == ELogonAccountRole.Agent ? new Thickness(0, 40, 0, 0) : new Thickness(0, 65, 0, 0);
            this.Image_Shouquan.Source = this.FindResource(_User.AccRole == ELogonAccountRole.Agent ? "ShoquanNormalImage" : "ShoquanAgentImage") as BitmapImage;
            this.Button_TokenLogin.Visibility = _User.AccRole == ELogonAccountRole.Agent ? Visibility.Collapsed : Visibility.Visible;
            Attacheds.ExTextBox.SetDefaultText(
                this.TextBox_AccountName,
                _User.AccRole == ELogonAccountRole.Agent ? "请输入供应商账号" : "请输入账户名/手机号码/邮箱"
            );

            this.TextBox_AccountName.Text = _User.LoginName;
            this.TextBox_Password.Password = _User.LoginPassword;
            // Only the code box is cleared; any captcha key already in its Tag stays.
            this.TextBox_vcode.Text = "";
            
            // This only ever disables the box, so a later request with CanChangeAccount true does
            // not re-enable it.
            if (!_User.CanChangeAccount)
            {
                this.TextBox_AccountName.IsEnabled = _User.CanChangeAccount;
            }

        }

        private void _InputControl_KeyDown(object sender, KeyEventArgs e)
        {
            // Ignoring auto-repeat means holding Enter submits once.
            if (e.IsRepeat) return;
            if (e.Key == Key.Enter)
                this._Button_Login_Click(sender, null);
        }


        private void _TextBox_Password_TextChanged(object sender, RoutedEventArgs e)
        {
            // Tag carries the placeholder text, set only while the box is empty.
            this.TextBox_Password.Tag = this.TextBox_Password.SecurePassword.Length == 0 ? "请输入密码" : String.Empty;
            this.SetErrorMessage("");
        }

        /// <summary>
        /// Fields are checked in order, and the first failure focuses its field, shows a message
        /// and stops. For example, a code of "123456" trims to 6 characters and fails the length
        /// check of at most 5.
        /// </summary>
        private void _Button_Login_Click(object sender, RoutedEventArgs e)
        {
            this.SetErrorMessage("");

            if (_User == null)
            {
                this.SetErrorMessage("请选择登陆账号");
                return;
            }
            string userName = this.TextBox_AccountName.Text.Trim();
            if (String.IsNullOrEmpty(userName))
            {
                this.TextBox_AccountName.Focus();
                this.SetErrorMessage("账户不能为空");
                return;
            }

            if (String.IsNullOrEmpty(this.TextBox_Password.Password))
            {
                this.TextBox_Password.Focus();
                this.SetErrorMessage("密码不能为空");
                return;
            }
            string vcode = this.TextBox_vcode.Text.Trim();
            if (String.IsNullOrEmpty(vcode))
            {
                this.TextBox_vcode.Focus();
                this.SetErrorMessage("验证码不能为空");
                return;
            }
            if (vcode.Length > 5)
            {
                this.TextBox_vcode.Focus();
                this.SetErrorMessage("验证码长度不正确");
                return;
            }
            // The Tag holds the captcha key from setImage, and loadImage clears it while a new
            // image loads, so clicking mid-refresh fails here.
            if ((this.TextBox_vcode.Tag == null || String.IsNullOrEmpty(this.TextBox_vcode.Tag.ToString())))
            {
                this.TextBox_vcode.Focus();
                this.SetErrorMessage("验证码位置异常");
                return;
            }
            _User.LoginName = userName;
            _User.LoginPassword = this.TextBox_Password.Password;
            // Index 0 is the captcha key and index 1 is the typed code; wait reads only these two.
            _User.Tag = new string[] { this.TextBox_vcode.Tag.ToString(), vcode, this.TextBox_vcode.Text.Trim() };
            // Clearing consumes the key, so a second click before a new image arrives fails the
            // Tag check.
            this.TextBox_vcode.Tag = null;
            ThreadPool.QueueUserWorkItem(this.doLogin);
        }

        /// <summary>
        /// Runs on a pool thread. If no state id is obtained, it shows the server's code and
        /// description, or a generic message when there is no head, and then stops.
        /// </summary>
        private void doLogin(object state)
        {
            var getStateIdReq = QuaveNor.Ellanix.Auth.GetState(new QuaveNor.Ellanix.Auth.MStateIdRequest
            {
                AccountRole = (int)_User.AccRole,
                Plat = (QuaveNor.EPlatform)EPlatform.Windows,
                Source = 1,
            });

            if (getStateIdReq.status != QuaveNor.Ellanix.ResutStatus.Success)
            {
                this.SetErrorMessage(getStateIdReq.head != null ? $"{getStateIdReq.head.s}：{getStateIdReq.head.des}" : "验证失败请重试！");
                return;
            }
            this._StateId = getStateIdReq.body.StateId;

            // Only one token thread is started per state id.
            if (!this._Threads.ContainsKey(_StateId))
            {
                this._Threads[_StateId] = new Thread(this.tryLogin)
                {
                    IsBackground = true,
                };
                this._Threads[_StateId].Start(_User);
            }
            //UI按钮无法操作
            UiThreadInvoker.InvokeOnDispatcher(() => this.Button_Login.IsEnabled = false, null, true, System.Windows.Threading.DispatcherPriority.Normal);

            // wait gets the same _User instance that the token thread received.
            new Thread(new ParameterizedThreadStart(wait)) { IsBackground = true }.Start(this._User);
        }

        /// <summary>
        /// Sleeps one second after the token thread starts, then submits name, password, captcha
        /// key and code under _StateId. Whatever happens, the finally block re-enables the login
        /// button.
        /// </summary>
        private void wait(object state)
        {

            try
            {
                Thread.Sleep(1000);
                var argument = state as MLoginAccountRequest;

                // If Tag is not a string array, tag is null and the index below throws into the
                // catch, which shows the generic retry message.
                string[] tag = argument.Tag as string[];

                var result = QuaveNor.Ellanix.Auth.HuiChuanAuth(new QuaveNor.Ellanix.Auth.MHuiChuanAuthRequest
                {
                    StateId = this._StateId,
                    ImageKey = tag[0],
                    Password = argument.LoginPassword,
                    ImageCode = tag[1],
                    UserName = argument.LoginName,
                });


                if (result.status != QuaveNor.Ellanix.ResutStatus.Success)
                {
                    // A failed attempt always loads a fresh captcha, since the previous key was
                    // consumed.
                    ThreadPool.QueueUserWorkItem(this.loadImage);

                    // Without a head a generic failure is shown; an empty des gets its own
                    // message; otherwise the server's text is shown.
                    if (result.head == null)
                    {
                        this.SetErrorMessage("登陆失败！");
                    }
                    else if (string.IsNullOrEmpty(result.head.des))
                    {
                        this.SetErrorMessage("登陆失败：返回错误消息！");
                    }
                    else
                        this.SetErrorMessage(result.head.des);
                    Loggers.PrimaryLog.Error($"账户出错{MyJson.SerializeObject(result)}");

                    // The token thread for this state id is removed and aborted; its catch only
                    // logs.
                    if (this._Threads.TryRemove(_StateId, out var thread))
                        thread.Abort();
                    return;
                }
                // Blocks this worker, not the UI, so the button stays disabled until tryLogin
                // finishes.
                this._Threads[_StateId].Join();
            }
            catch (Exception ex)
            {
                Loggers.PrimaryLog.Error($"JWAPI请求异常：", ex);

                this.SetErrorMessage("验证失败请重试！");
            }
            finally
            {
                UiThreadInvoker.InvokeOnDispatcher(() => this.Button_Login.IsEnabled = true, null, true, System.Windows.Threading.DispatcherPriority.Normal);

            }
        }

        /// <summary>
        /// Looks up the token for _StateId and returns silently if it is missing or empty. Role 1
        /// becomes a Normal account; any other role is treated as Agent and needs a successful
        /// child-account query. Exceptions are only logged.
        /// </summary>
        private void tryLogin(object state)
        {
            try
            {
                MAuthAccountResponse tokenResult = AuthRequests.GetAuthAccount(this._StateId);
                if (tokenResult == null || string.IsNullOrEmpty(tokenResult.AccessToken))
                {
                    return;
                }
                MLoginAccountResponse resAcc = null;
                // Normal accounts take AccountId and LoginName from the token response rather than
                // from the typed name.
                if (tokenResult.AccRole == 1)
                {
                    resAcc = new MLoginAccountResponse
                    {
                        AccRole = ELogonAccountRole.Normal,
                        AccountId = tokenResult.AccountId,
                        AccountName = tokenResult.AccountName,
                        LoginName = tokenResult.AccountName,
                        LoginPassword = this._User.LoginPassword,
                        AccessToken = tokenResult.AccessToken,
                    };

                }
                else
                {
                    var tokenAccDetailsResult = Prilarix.Login.V3.Ali.Api.Feed.Account.GetChildrenAccountByAccountId.Post(tokenResult.AccessToken);//子账号信息
                    if (tokenAccDetailsResult?.header?.status == ResultStatus.Success)
                    {
                        // The Agent uses ParentId as its id, and every child account shares the
                        // parent's access token.
                        resAcc = new MLoginAccountResponse
                        {
                            AccRole = ELogonAccountRole.Agent,
                            AccountId = tokenResult.ParentId,
                            AccountName = _User.LoginName,
                            LoginName = _User.LoginName,
                            LoginPassword = this._User.LoginPassword,
                            AccessToken = tokenResult.AccessToken,
                            ChildrenAccounts = tokenAccDetailsResult?.body?.childrenAccounts?.Select(c => new ChildrenAccountItem
                            {
                                AccountId = c.Id,
                                AccountName = c.name,
                                CompanyName = c.companyName,
                                AccessToken = tokenResult.AccessToken,
                            }).ToList()
                        };
                    }
                    else
                    {
                        // If the sub-account query fails, an error is shown and the window stays open.
                        this.SetErrorMessage("获取子账户失败");
                        return;
                    }
                }

                //检验登陆完成
                LoginResult cbResult = this._User.LoginedCallback?.Invoke(resAcc);

                // Only a non-null, non-success result stops the login, and its code and
                // description are shown.
                if (cbResult != null && cbResult.status != ELoginStatus.Sucessed)
                {
                    this.SetErrorMessage($"登陆失败{cbResult.code}：{cbResult.Description}");
                    return;
                }
                // Closing happens on the dispatcher; if the control is not hosted in a
                // DefaultLoginWindow, nothing is closed.
                UiThreadInvoker.InvokeOnDispatcher(() =>
                {
                    var accWindow = System.Windows.Window.GetWindow(this) as DefaultLoginWindow;
                    if (accWindow == null)
                        return;
                    // The callback's status and messages are kept when present; otherwise a plain
                    // success result wraps resAcc.
                    var res = cbResult != null ? new LoginResult<MLoginAccountResponse>
                    {
                        code = cbResult.code,
                        Description = cbResult.Description,
                        body = resAcc,
                        status = cbResult.status
                    } : new LoginResult<MLoginAccountResponse>
                    {
                        status = ELoginStatus.Sucessed,
                        body = resAcc
                    };
                    accWindow.ToClose<MLoginAccountResponse>(res);
                }, null, true, System.Windows.Threading.DispatcherPriority.Normal);

            }
            catch (Exception ex)
            {
                Loggers.PrimaryLog.Error($"登陆异常", ex);
            }
        }

        /// <summary>
        /// Runs on a pool thread. It first clears the captcha key and disables the three buttons
        /// synchronously, then fetches the image, and the finally block re-enables all three
        /// buttons even after a failure.
        /// </summary>
        private void loadImage(object state)
        {
            try
            {
                this.Dispatcher.Invoke(() =>
                {
                    this.TextBox_vcode.Tag = null;
                    this.Button_Login.IsEnabled = false;
                    this.Button_TokenLogin.IsEnabled = false;
                    this.Button_Refresh.IsEnabled = false;
                });

                // Despite its name, this holds the captcha response carrying Image and CaptchaKey.
                var getStateIdReq = AuthRequests.GetCaptchaImage();

                if (getStateIdReq == null)
                {
                    this.SetErrorMessage("请求图片出错");
                    // A missing response clears both the image and the key, so login stays blocked
                    // until a refresh succeeds.
                    this.setImage(null, null);
                    return;
                }
                this.setImage(getStateIdReq.Image, getStateIdReq.CaptchaKey);
                return;

            }
            catch (Exception ex)
            {
                this.SetErrorMessage("请求图片出错");
                Loggers.PrimaryLog.Error("获取验证码异常", ex);
                return;
            }
            finally
            {
                this.Dispatcher.Invoke(() =>
                {
                    this.Button_Login.IsEnabled = true;
                    this.Button_TokenLogin.IsEnabled = true;
                    this.Button_Refresh.IsEnabled = true;
                });
            }
        }

        /// <summary>
        /// Safe to call from any thread because the label is updated through the dispatcher.
        /// </summary>
        private void SetErrorMessage(string msg)
        {
            UiThreadInvoker.InvokeOnDispatcher(() =>
            {
                this.Label_Error.Content = msg;
            }, null, true, System.Windows.Threading.DispatcherPriority.Normal);
        }


        /// <summary>
        /// The key is stored before the image bytes are decoded, so it remains set if decoding
        /// fails. Errors raised inside Invoke come back here and are only logged.
        /// </summary>
        private void setImage(byte[] img, string imageKey)
        {
            try
            {
                this.Dispatcher.Invoke(() =>
                {
                    this.TextBox_vcode.Tag = imageKey;
                    if (img != null)
                    {
                        var s = new ImageSourceConverter();
                        this.Image_VCode.ImageSource = (ImageSource)s.ConvertFrom(img);
                    }
                    else
                    {
                        this.Image_VCode.ImageSource = null;

                    }
                });
            }
            catch (Exception ex)
            {
                Loggers.PrimaryLog.Error("转换图片异常", ex);
            }
        }
    }
}
