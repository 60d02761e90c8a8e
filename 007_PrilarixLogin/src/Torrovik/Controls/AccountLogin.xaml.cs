namespace Prilarix.Login.Torrovik.Controls
{
    using System;
    using System.Collections.Generic;
    using System.Diagnostics;
    using System.Net;
    using System.Net.Sockets;
    using System.Text.RegularExpressions;
    using System.Threading;
    using System.Web;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Input;
    using System.Windows.Media;
    using System.Windows.Media.Effects;
    using System.Windows.Threading;

    using App.Dispatch;
    using App.Logging;
    using Prilarix.Common;
    using Prilarix.Data;
    using Prilarix.Login.Interface;
    using Prilarix.Login.Torrovik.Model;
    using Qh360Login;
    using StringLookup;
    using User = Prilarix.Data.User;
    using MAccountTokenItem = QuaveNor.Ellanix.Model.MAccountTokenItem;

    using SDK = QuaveNor;

    /// <summary>
    /// AccountLogin.xaml 的交互逻辑
    /// </summary>
    public partial class AccountLogin : UserControl
    {
        private bool onWebLogin = false;
        private bool islogin = false;
        private bool isGVCode = false;

        /// <summary>
        /// 登陆用到的MAccountLoginInfo对象
        /// </summary>
        private MAccountLoginInfo accountLoginInfo;
        // qh360跳转用到的token
        private string token = string.Empty;
        // qh360跳转登录的code值
        private string qcode = string.Empty;
        // qh360 访问登录的 session用到的cookie
        private System.Net.CookieContainer cookie = new System.Net.CookieContainer();
        // 当前token的qcode获取完成信号
        private readonly ManualResetEvent qcodeReady = new ManualResetEvent(false);

        /// <summary>
        /// Initializes a new instance of the AccountLogin class.
        /// </summary>
        public AccountLogin(MAccountLoginInfo loginInfo)
        {
            this.InitializeComponent();
            this.SetLoginInfo(loginInfo);
        }

        //赋值登陆实体
        private void SetLoginInfo(MAccountLoginInfo c)
        {
            this.accountLoginInfo = c;
            // A null argument is replaced by an empty object so the property reads below and later
            // writes do not fail.
            if (this.accountLoginInfo == null)
            {
                this.accountLoginInfo = new MAccountLoginInfo();
            }
            this.TextBox_AccountName.Text = this.accountLoginInfo.AccountName;
            this.TextBox_Password.Password = this.accountLoginInfo.AccountPassword;
            // The field is only ever disabled here, never re-enabled.
            if (!this.accountLoginInfo.CanChangeAccount)
            {
                this.TextBox_AccountName.IsEnabled = this.accountLoginInfo.CanChangeAccount;
            }
            // SetLoginInfo runs once, from the constructor, so each handler is attached once.
            this.TextBox_Password.KeyDown += new KeyEventHandler(this.TextBox_Password_KeyDown);
            this.TextBox_Password.PasswordChanged += new RoutedEventHandler(this.TextBox_Password_PasswordChanged);
            this.Button_Login.Click += new RoutedEventHandler(this.Button_Login_Click);
            this.Button_WebLogin.Click += new RoutedEventHandler(this.Button_WebLogin_Click);
            this.TextBox_vcode.KeyDown += new KeyEventHandler(this.TextBox_vcode_KeyDown);
            this.Label_Vcode.MouseDown += new MouseButtonEventHandler(this.Label_Vcode_MouseDown);
            this.Button_Refresh.Click += new RoutedEventHandler(this.Button_Refresh_Click);
            this.TextBox_AccountName.TextChanged += new TextChangedEventHandler(this.TextBox_AccountName_TextChanged);
            //开始时首先获取token和验证码
            this.GetToken(true);

        }

        //获取token和验证码
        private void GetToken(bool isGetVcode = true)
        {
            // The token is a fixed prefix plus a lowercase GUID and is replaced on every call, so
            // any token requested earlier stops being the one that later steps read from this
            // field.
            this.token = StringLookup.StringTable.fkGpkvPKIG(2514) + MyGuid.NewGuid().ToLower();
            // Captcha and qcode fetches run on separate pool threads, so they may finish in either
            // order.
            if (isGetVcode) ThreadPool.QueueUserWorkItem(new WaitCallback(GetVcode));
            this.qcodeReady.Reset();
            ThreadPool.QueueUserWorkItem(new WaitCallback(GetQCode), this.token);
        }

        #region 登陆按钮
        private void Button_Login_Click(object sender, RoutedEventArgs e)
        {
            this.SetErrorMessage("");
            // The name is trimmed but the password is used exactly as typed.
            this.accountLoginInfo.AccountName = this.TextBox_AccountName.Text.Trim();
            if (string.IsNullOrEmpty(this.accountLoginInfo.AccountName))
            {
                this.TextBox_AccountName.Focus();
                this.SetErrorMessage(StringLookup.StringTable.fkGpkvPKIG(2644));
                return;
            }
            this.accountLoginInfo.AccountPassword = this.TextBox_Password.Password;
            if (string.IsNullOrEmpty(this.TextBox_Password.Password))
            {
                this.TextBox_Password.Focus();
                this.SetErrorMessage(StringLookup.StringTable.fkGpkvPKIG(2662));
                return;
            }
            // The typed captcha is kept as the session token and sent as the captcha argument of
            // the login post.
            this.accountLoginInfo.SetSessionToken(this.TextBox_vcode.Text.Trim());
            if (string.IsNullOrEmpty(this.accountLoginInfo.GetSessionToken()))
            {
                this.TextBox_vcode.Focus();
                this.SetErrorMessage("请输人验证码");
                return;
            }
            // This is checked after validation so that empty fields still show their messages. The
            // flag blocks a second login thread until LoginReal's finally clears it.
            if (this.islogin)
            {
                return;
            }
            this.islogin = true;
            this.logoningWait(true);
            // A background thread does not keep the process alive if the window closes mid-login.
            new Thread(new ParameterizedThreadStart(this.LoginReal)) { IsBackground = true }.Start(this.accountLoginInfo);
        }

        private void LoginReal(object o)
        {
            try
            {
                // A running GetQCode keeps its token, so a new token and qcode are requested only
                // when none is in progress. Passing false keeps the captcha the user has already
                // typed.
                if (!this.onWebLogin)
                {
                    this.GetToken(false);
                    this.qcodeReady.WaitOne();
                }
                // False makes GetQCode read name and password from the text boxes. BrowserToLogin
                // sets it true so they stay empty.
                this.isGVCode = false;

                //登陆验证
                string htmlBody = LoginClient.PostLoginForm(this.accountLoginInfo.AccountName, this.accountLoginInfo.AccountPassword, this.accountLoginInfo.GetSessionToken(), this.token, this.qcode, this.cookie);

                // On success no message is set and the panel does not close itself. The 2 s wait
                // keeps the buttons disabled until the finally block restores them.
                Regex r360 = new Regex("(?<type>360)网页登陆成功", RegexOptions.IgnoreCase | RegexOptions.Singleline | RegexOptions.IgnorePatternWhitespace);
                if (r360.Match(htmlBody).Success)
                {
                    Thread.Sleep(2000);
                    return;
                }
                // A script redirect whose URL contains quc_code means a second form post is
                // needed. Its reply is checked for the same success text.
                Regex rOPEN = new Regex("<script>window.location='(?<OPENURL>.*quc_code.*)';</script>", RegexOptions.IgnoreCase | RegexOptions.Singleline);
                if (rOPEN.Match(htmlBody).Success) //跳到第3方网站
                {
                    htmlBody = LoginClient.PostDecodedForm(this.token, this.cookie);
                    r360 = new Regex("(?<type>360)网页登陆成功", RegexOptions.IgnoreCase | RegexOptions.Singleline | RegexOptions.IgnorePatternWhitespace);
                    if (r360.Match(htmlBody).Success)
                    {
                        Thread.Sleep(2000);
                        return;
                    }
                }

                // 用户名不存在
                Regex r4 = new Regex("4 : 用户名不存在");
                if (r4.Match(htmlBody).Success)
                {
                    Regex ir1 = new Regex(@"input.+type=""hidden"".+name=""dj"".+value=""(?<dj>.+)"".*/>", RegexOptions.IgnoreCase | RegexOptions.Singleline | RegexOptions.IgnorePatternWhitespace);
                    if (ir1.Match(htmlBody).Success)
                    {
                        this.SetErrorMessage(StringLookup.StringTable.fkGpkvPKIG(6496));
                        // Both failure cases fetch a new captcha so the next attempt starts with a
                        // fresh code.
                        ThreadPool.QueueUserWorkItem(new WaitCallback(GetVcode));
                        return;
                    }
                    Regex errorMsg = new Regex(@"link3.*\n.*<dt>(?<msg>.*)</dt>", RegexOptions.IgnoreCase | RegexOptions.Singleline | RegexOptions.IgnorePatternWhitespace);
                    if (errorMsg.Match(htmlBody).Success)
                    {
                        this.SetErrorMessage(StringLookup.StringTable.fkGpkvPKIG(6558));
                        ThreadPool.QueueUserWorkItem(new WaitCallback(GetVcode));
                        return;
                    }
                }

                this.SetErrorMessage(StringLookup.StringTable.fkGpkvPKIG(6578));
                return;
            }
            catch (Exception e)
            {
                LogRegistry.QuinaryLog.Error("登陆失败：", e);
                this.SetErrorMessage(StringLookup.StringTable.fkGpkvPKIG(2864));
            }
            finally
            {
                this.islogin = false;
                this.logoningWait(false);
            }
        }
        #endregion

        //获取qcode
        private void GetQCode(object o)
        {
            try
            {
                // While set, LoginReal and BrowserToLogin reuse the current token instead of
                // generating a new one. It is cleared in the finally block on every path.
                this.onWebLogin = true;
                LoginClient.FetchPage(this.token, out this.qcode);
                this.qcodeReady.Set();

                LoginPayload noticeInfo = LoginClient.WAVI0C9lU0(this.token);
                string loginName = string.Empty;
                string password = string.Empty;
                if (!this.isGVCode)
                {
                    // Controls can only be read on the UI thread, so this pool thread waits for
                    // the dispatcher to copy the values.
                    DispatcherHelper.InvokeSync(new Action(delegate
                    {
                        loginName = this.TextBox_AccountName.Text.Trim();//登陆账号
                        password = this.TextBox_Password.Password;//登陆密码
                    }), this, true, DispatcherPriority.Normal);
                }
                if (noticeInfo == null)
                {
                    this.SetErrorMessage(StringLookup.StringTable.fkGpkvPKIG(6610));
                    LogRegistry.QuinaryLog.Error("扫码登陆通知接口获取失败，未获取到数据");
                    return;
                }
                // The reply is accepted only with version 0 and a non-empty token. Otherwise the
                // version number is shown inside the message, which ends with ")".
                if (noticeInfo.GetVersion() != 0 || string.IsNullOrEmpty(noticeInfo.GetToken()))
                {
                    this.SetErrorMessage(StringLookup.StringTable.fkGpkvPKIG(6696) + noticeInfo.GetVersion().ToString() + ")");
                    LogRegistry.QuinaryLog.Error(StringLookup.StringTable.fkGpkvPKIG(6714) + noticeInfo.GetVersion().ToString() + ")");
                    return;
                }
                SDK.Return<SDK.Model.AccountInfo> info = SDK.Account.Info(SDK.EPlatform.Qh360, loginName, password, noticeInfo.GetToken());
                if (info.Status != SDK.EStatus.OK)
                {
                    if (info.Data == null)
                    {
                        this.SetErrorMessage(StringLookup.StringTable.fkGpkvPKIG(2678));
                    }
                    else
                    {
                        this.SetErrorMessage(StringLookup.StringTable.fkGpkvPKIG(6772) + info.Code.ToString() + ")");
                        LogRegistry.QuinaryLog.Error(StringLookup.StringTable.fkGpkvPKIG(6794) + info.Code.ToString() + ")");
                    }
                }
                else
                {

                    // The stored names and password come from accountLoginInfo, not from the
                    // values read above. In the browser path they are the ones passed to the
                    // constructor. PlatId is always 1 here.
                    User.SetAccountToken(new List<MAccountTokenItem>() { 
                            new MAccountTokenItem() { AccId = info.Data.AccountId.Value, AccName = this.accountLoginInfo.AccountName, PlatId = 1, LoginName = this.accountLoginInfo.AccountName, LoginPwd = this.accountLoginInfo.AccountPassword } 
                        });

                    //关闭窗口
                    DispatcherHelper.InvokeSync(new Action(delegate
                    {
                        ((IWindow)Window.GetWindow(this)).ToClose(true);
                    }), this, true, DispatcherPriority.Normal);
                }
            }
            catch (Exception e)
            {
                // Any failure here, including closing a host window that is not an IWindow, is
                // only logged. No message is shown to the user.
                LogRegistry.QuinaryLog.Error("扫码登陆异常", e);
            }
            finally
            {
                this.qcodeReady.Set();
                this.onWebLogin = false;
            }
        }

        private void Label_Vcode_MouseDown(object sender, MouseButtonEventArgs e)
        {
            ThreadPool.QueueUserWorkItem(new WaitCallback(GetVcode));
        }

        //跳转到浏览器登陆网页获取
        private void Button_WebLogin_Click(object sender, RoutedEventArgs e)
        {
            // Moved off the UI thread because BrowserToLogin may request a new token.
            ThreadPool.QueueUserWorkItem(new WaitCallback(BrowserToLogin));
        }

        #region THREAD METHOD
        //获取验证码
        private void GetVcode(object o)
        {
            try
            {
                // The same CookieContainer is passed to the captcha download and the login posts.
                GetVerificationCode(LoginClient.DownloadBytes(this.cookie));
            }
            catch (Exception e)
            {
                this.SetErrorMessage("获取验证码异常，转人工处理");
                LogRegistry.QuinaryLog.Error("获取验证码异常", e);
            }
        }

        //用浏览器跳转，qh360登陆
        private void BrowserToLogin(object o)
        {
            try
            {
                if (!this.onWebLogin)
                {
                    this.GetToken(false);
                }
                // True makes GetQCode pass empty name and password to the account lookup.
                this.isGVCode = true;
                // Process.Start with a URL opens it in the default browser.
                Process.Start(LoginClient.BuildUrl(this.token));
            }
            catch (Exception e)
            {
                LogRegistry.QuinaryLog.Error("浏览器登陆异常", e);
            }
        }
        #endregion

        private void Button_Refresh_Click(object sender, RoutedEventArgs e)
        {
            // The null event args are ignored by Label_Vcode_MouseDown.
            Label_Vcode_MouseDown(sender, null);
        }

        #region 用户控件验证码密码修改事件
        private void TextBox_AccountName_TextChanged(object sender, TextChangedEventArgs e)
        {
            this.SetErrorMessage("");
        }

        /// <summary>
        /// Handles the KeyDown event of the TextBox_vcode control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="KeyEventArgs"/> instance containing the event data.</param>
        private void TextBox_vcode_KeyDown(object sender, KeyEventArgs e)
        {
            this.SetErrorMessage("");
            // Auto-repeat and keys reaching the box while it is not focused are ignored.
            if (e.IsRepeat || !this.TextBox_vcode.IsFocused)
            {
                return;
            }

            //注册事件   
            if (e.Key == Key.Return)
            {
                // Enter with fewer than 4 trimmed characters does nothing. The null event args are
                // never read by Button_Login_Click.
                if (this.TextBox_vcode.Text.Trim().Length < 4)
                {
                    this.TextBox_vcode.Focus();
                    return;
                }
                this.TextBox_vcode.Focus();
                this.Button_Login_Click(this.Button_Login, null);
            }
        }
        #endregion

        #region 用户控件验证码密码修改事件
        private void TextBox_Password_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.IsRepeat)
            {
                return;
            }
            if (e.Key == Key.Return)
            {
                this.Button_Login_Click(sender, null);
            }
        }

        /// <summary>
        /// 密码框内容改变时修改Tag聚焦时显示密码提示
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="RoutedEventArgs"/> instance containing the event data.</param>
        private void TextBox_Password_PasswordChanged(object sender, RoutedEventArgs e)
        {
            // Tag holds the hint text only while the box is empty.
            this.TextBox_Password.Tag = this.TextBox_Password.SecurePassword.Length == 0 ? "请输入密码" : string.Empty;
            this.SetErrorMessage("");
        }
        #endregion

        /// <summary>
        /// 设置验证码图片
        /// </summary>
        private void GetVerificationCode(byte[] aImage)
        {
            try
            {
                DispatcherHelper.InvokeSync(new Action(delegate
                {
                    // Null bytes clear the captcha image instead of leaving the old one.
                    if (aImage != null)
                    {
                        ImageSourceConverter c = new ImageSourceConverter();
                        this.CaptchaImage.ImageSource = (ImageSource)c.ConvertFrom(aImage);
                    }
                    else
                    {
                        this.CaptchaImage.ImageSource = null;
                    }
                }), this, true, DispatcherPriority.Normal);
            }
            catch(Exception e)
            {
                LogRegistry.QuinaryLog.Error("更换验证码",e);
            }
        }

        /// <summary>
        /// 登陆等待
        /// </summary>
        /// <param name="islogon">if set to <c>true</c> [islogon].</param>
        public void logoningWait(bool islogon)
        {
            // Async because it is called from the worker's finally block, which does not need to
            // wait for the UI.
            DispatcherHelper.InvokeAsync(new Action(delegate
            {
                if (islogon)
                {
                    this.Button_Login.Content = "登陆中，请稍等";
                    this.Button_Login.IsEnabled = false;
                    this.Button_WebLogin.IsEnabled = false;
                }
                else
                {
                    this.Button_Login.Content = "登陆";
                    this.Button_Login.IsEnabled = true;
                    this.Button_WebLogin.IsEnabled = true;
                }
            }), this, true, DispatcherPriority.Normal);
        }

        /// <summary>
        /// 显示错误信息
        /// </summary>
        /// <param name="message">错误消息</param>
        private void SetErrorMessage(string message)
        {
            DispatcherHelper.InvokeSync(new Action(delegate
            {
                this.Label_Error.Content = message;
            }), this, true, DispatcherPriority.Normal);
        }
    }
}
