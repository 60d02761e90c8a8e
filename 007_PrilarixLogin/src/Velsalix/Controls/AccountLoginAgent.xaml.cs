/*
 * A WPF login panel that takes an account name, password and captcha text, then sends them to the
 * login API on a background thread. While it is built, a thread-pool job fills a shared cookie
 * container and downloads the captcha image with it. The login thread posts the form with that
 * same container. On success it loads the child accounts for the returned token, stores them
 * through User.SetAccountToken and closes the host window. On failure it shows a message and loads
 * a new captcha. UI changes from worker threads go through DispatcherHelper.
 */
using System;
using System.Threading;
using System.Windows;
using System.Windows.Input;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Threading;
using Prilarix.Data;
using Prilarix.Login.Interface;
using Prilarix.Login.Velsalix.Model;
using QuaveNor.Model;
using QuaveNor;
using App.Dispatch;
using App.Logging;
using App.Registry;
using User = Prilarix.Data.User;
using MAccountTokenItem = QuaveNor.Ellanix.Model.MAccountTokenItem;

namespace Prilarix.Login.Velsalix.Controls
{
    /// <summary>
    /// AccountLoginAgent.xaml 的交互逻辑
    /// </summary>
    public partial class AccountLoginAgent : UserControl
    {
        /// <summary>
        /// Set by LoadingVerifyCode each time a captcha is fetched, then reused by LoadUIElement
        /// and by the login post, so both run on the same cookie set.
        /// </summary>
        private System.Net.CookieContainer _container;
        /// <summary>
        /// Guards against a second login thread; it is set on the UI thread in Button_Login_Click
        /// and cleared in the finally block of Logon.
        /// </summary>
        private bool _bThreadWorking = false;

        private MAccountLoginInfo _LoginInfo;
        public AccountLoginAgent(MAccountLoginInfo loginInfo)
        {
            InitializeComponent();
            Init(loginInfo);
        }

        /// <summary>
        /// A null loginInfo is replaced by a default one whose CanChangeAccount is true, so the
        /// account box then stays editable.
        /// </summary>
        private void Init(MAccountLoginInfo c)
        {
            _LoginInfo = c;
            if (_LoginInfo == null) { _LoginInfo = new MAccountLoginInfo(); }
            this.TextBox_AccountName.Text = _LoginInfo.AccountName;
            this.TextBox_Password.Password = _LoginInfo.AccountPassword;
            if (!_LoginInfo.CanChangeAccount)
            {
                this.TextBox_AccountName.IsEnabled = _LoginInfo.CanChangeAccount;
            }
            TextBox_Password.KeyDown += new KeyEventHandler(TextBox_Password_KeyDown);
            TextBox_Password.PasswordChanged += new RoutedEventHandler(TextBox_Password_PasswordChanged);
            Button_Login.Click += new RoutedEventHandler(Button_Login_Click);
            TextBox_vcode.KeyDown += new KeyEventHandler(TextBox_vcode_KeyDown);
            Label_Vcode.MouseDown += new MouseButtonEventHandler(Label_Vcode_MouseDown);
            Button_Refresh.Click += new RoutedEventHandler(Button_Refresh_Click);
            this.TextBox_AccountName.TextChanged += new TextChangedEventHandler(TextBox_AccountName_TextChanged);
            // The captcha is fetched off the UI thread so building the control does not wait on
            // the network.
            System.Threading.ThreadPool.QueueUserWorkItem(o => LoadingVerifyCode());
        }

        /// <summary>
        /// Checks run in order: name, then password, then captcha. The first empty field gets focus
        /// and its prompt, and no thread starts.
        /// </summary>
        void Button_Login_Click(object sender, RoutedEventArgs e)
        {
            InforMessage("");
            _LoginInfo.AccountName = TextBox_AccountName.Text.Trim();
            if (string.IsNullOrEmpty(_LoginInfo.AccountName))
            {
                TextBox_AccountName.Focus();
                InforMessage("请输入用户名");
                return;
            }
            _LoginInfo.AccountPassword = TextBox_Password.Password;
            if (string.IsNullOrEmpty(TextBox_Password.Password))
            {
                TextBox_Password.Focus();
                InforMessage("请输入密码");
                return;
            }
            _LoginInfo.SetVerificationCode(TextBox_vcode.Text.Trim());
            if (string.IsNullOrEmpty(_LoginInfo.GetVerificationCode()))
            {
                TextBox_vcode.Focus();
                InforMessage("请输入验证码");
                return;
            }

            // A click while a login is running still copies the fields into _LoginInfo but returns
            // here without starting a thread.
            if (_bThreadWorking) { return; }
            _bThreadWorking = true;
            ActiveStatus(true);
            // The thread is a background thread, so it does not keep the process alive. Logon
            // reads _LoginInfo rather than its argument.
            Thread td = new Thread(Logon) { IsBackground = true };
            td.Start(this._LoginInfo);
        }

        void Label_Vcode_MouseDown(object sender, MouseButtonEventArgs e)
        {
            ThreadPool.QueueUserWorkItem(o => LoadingVerifyCode());
        }

        void Button_Refresh_Click(object sender, RoutedEventArgs e)
        {
            // Passing null event args is fine because Label_Vcode_MouseDown does not read them.
            Label_Vcode_MouseDown(sender, null);
        }

        void TextBox_AccountName_TextChanged(object sender, TextChangedEventArgs e)
        {
            this.InforMessage("");
        }

        void TextBox_vcode_KeyDown(object sender, KeyEventArgs e)
        {
            this.InforMessage("");
            if (e.IsRepeat || !TextBox_vcode.IsFocused) { return; }
            if (e.Key == Key.Return)
            {
                // "ab12 " trims to 4 characters and submits. "ab1" only keeps focus in the box.
                if (TextBox_vcode.Text.Trim().Length < 4)
                {
                    TextBox_vcode.Focus();
                }
                else
                {
                    TextBox_vcode.Focus();
                    Button_Login_Click(this.Button_Login, null);

                }
            }
        }

        void TextBox_Password_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.IsRepeat) { return; }
            if (e.Key == Key.Return)
            {
                Button_Login_Click(sender, null);
            }
        }

        void TextBox_Password_PasswordChanged(object sender, RoutedEventArgs e)
        {
            // Tag holds the prompt text while the password is empty and is cleared as soon as one
            // character is typed.
            TextBox_Password.Tag = TextBox_Password.SecurePassword.Length == 0 ? "请输入密码" : string.Empty;
            InforMessage("");
        }

        #region 方法

        // 登录
        private void Logon(object c)
        {
            // Returns early on each failure. The finally block still resets the busy flag and the
            // buttons on every exit, including success.
            try
            {
                // The client query value is derived from the account name by
                // CodecRegistry.HashFragment.
                string api = Config.API + "/pu/login.aspx?client=" + CodecRegistry.HashFragment(_LoginInfo.AccountName);
                MLoginApiAccessToken json = LoginClient.PostLoginForm(api, _LoginInfo.AccountName, _LoginInfo.AccountPassword, _LoginInfo.GetVerificationCode(), this._container);
                // A response with error 0 but an empty token is still treated as a failure.
                if (json == null || json.error != 0 || string.IsNullOrEmpty(json.token))
                {
                    string msg = "登录失败";
                    if (json != null)
                    {
                        // Error codes 1, -1 and -2 get their own messages. Any other code, or a
                        // null response, keeps the generic failure text.
                        if (json.error == 1) { msg = "验证码错误"; }
                        else if (json.error == -1) { msg = "空用户名或空密码"; }
                        else if (json.error == -2) { msg = "用户名或密码错误"; }
                    }
                    InforMessage(msg);
                    // A failed attempt loads a new captcha image with the current cookie
                    // container.
                    LoadUIElement();
                    return;
                }
                else
                {
                    ReturnArray<CustomerItem> r = Account.GetChildAccounts(json.token);
                    if (r.Status == EStatus.Success)
                    {
                        System.Collections.Generic.List<MAccountTokenItem> ta = new System.Collections.Generic.List<MAccountTokenItem>();
                        foreach (CustomerItem ts in r.Datas)
                        {
                            // Each child account keeps its own access token. Its parent id and
                            // name come from the login response, and PlatId is fixed at 3.
                            ta.Add(new MAccountTokenItem()
                            {
                                AccId = ts.uid,
                                AccName = ts.userName,
                                AToken = ts.accessToken,
                                PlatId = 3,
                                ParId = json.userId,
                                ParName = json.userName
                            });
                        }
                        // Only reached when the child-account call succeeds. Otherwise no tokens
                        // are stored and the window stays open.
                        User.SetAccountToken(ta);
                    }
                    else
                    {
                        InforMessage("获取失败");
                        LoadUIElement();
                        return;
                    }
                }
                // Closing is waited on synchronously. This assumes the hosting window implements
                // IWindow.
                DispatcherHelper.InvokeSync(() =>
                {
                    (Window.GetWindow(this) as IWindow).ToClose(true);

                }, this, true, DispatcherPriority.Normal);
                return;
            }
            catch (Exception ex)
            {
                LogRegistry.TertiaryLog.Error("获取Token失败", ex);
                InforMessage("登录失败");
            }
            finally
            {
                _bThreadWorking = false;
                ActiveStatus(false);
            }
        }

        //获取验证码
        private void LoadingVerifyCode()
        {
            // All three buttons are disabled while cookies and the image load, so a login cannot
            // start against a half-built container.
            DispatcherHelper.InvokeSync(() =>
            {
                Button_Login.IsEnabled = false;
                Button_WebLogin.IsEnabled = false;
                Button_Refresh.IsEnabled = false;
            }, this, true, DispatcherPriority.Normal);
            // A new container replaces the old one here. If this fails, no image download is tried
            // and the buttons are still re-enabled below.
            if (LoginClient.AcquireCookies(out _container))
            {
                LoadUIElement();
            }
            else
            {
                InforMessage("验证码获取失败");
            }
            DispatcherHelper.InvokeSync(() =>
            {
                Button_Login.IsEnabled = true;
                Button_WebLogin.IsEnabled = true;
                Button_Refresh.IsEnabled = true;
            }, this, true, DispatcherPriority.Normal);
        }

        private void LoadUIElement()
        {
            byte[] c;
            // Sends the current container's cookies with the image request. A null container comes
            // from a failed or unfinished cookie fetch.
            if (LoginClient.DownloadWithCookies(this._container, out c))
            {
                ShowVerifyCode(c);
            }
            else
            {
                InforMessage("验证码获取失败");
            }
        }

        //显示验证码
        private void ShowVerifyCode(byte[] aImage)
        {
            DispatcherHelper.InvokeSync(() =>
            {
                // A null image clears the brush instead of leaving an old captcha visible.
                if (aImage != null)
                {
                    ImageSourceConverter c = new ImageSourceConverter();
                    this.CaptchaImageBrush.ImageSource = c.ConvertFrom(aImage) as ImageSource;
                }
                else { this.CaptchaImageBrush.ImageSource = null; }
            }, this, true, DispatcherPriority.Normal);
        }

        private void ActiveStatus(bool islogon)
        {
            // Unlike the other UI helpers, this posts asynchronously, so the finally block in
            // Logon does not wait for the button reset.
            DispatcherHelper.InvokeAsync(() =>
            {
                if (islogon)
                {
                    this.Button_Login.Content = "登录中...";
                    this.Button_Login.IsEnabled = false;
                    this.Button_WebLogin.IsEnabled = false;
                }
                else
                {
                    this.Button_Login.Content = "登 录";
                    this.Button_Login.IsEnabled = true;
                    this.Button_WebLogin.IsEnabled = true;
                }
            }, this, true, DispatcherPriority.Normal);
        }

        private void InforMessage(string msg)
        {
            // Runs synchronously, so the message is on screen before the calling thread goes on.
            DispatcherHelper.InvokeSync(() =>
            {
                Label_Error.Content = msg;
            }, this, true, DispatcherPriority.Normal);
        }
        #endregion
    }
}
