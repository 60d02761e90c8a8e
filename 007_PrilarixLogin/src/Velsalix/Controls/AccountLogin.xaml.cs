/*
 * Runs a WPF login panel that collects an account name, password and verification code, loads a
 * captcha image inside a cookie session, and logs in either by posting the form or through a
 * browser login page. The constructor fills the fields from the supplied info, attaches the
 * handlers and queues a pool job that gets cookies and then the first captcha image. The form post
 * reuses that same cookie container, so it depends on a captcha load having run. Network calls run
 * off the UI thread, and every control change is sent through the dispatcher. On success the token
 * is stored with User.SetAccountToken and the host window is closed through IWindow.ToClose.
 */
using System;
using System.Collections.Generic;

using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Threading;

using System.Net;
using System.Threading;
using Prilarix.Login.Interface;
using Prilarix.Common;
using Prilarix.Data;
using Prilarix.Login.Velsalix.Model;
using App.Dispatch;
using App.Logging;
using User = Prilarix.Data.User;
using MAccountTokenItem = QuaveNor.Ellanix.Model.MAccountTokenItem;

namespace Prilarix.Login.Velsalix.Controls
{
    /// <summary>
    /// AccountLogin.xaml 的交互逻辑
    /// </summary>
    public partial class AccountLogin : UserControl
    {
        /// <summary>
        /// Stops a second form login from starting while one is running; it is set on the UI thread
        /// in Button_Login_Click and cleared in RequestLogin's finally block. Web login never reads
        /// it.
        /// </summary>
        private bool isLoggingIn = false;

        /// <summary>
        /// Holds the info given to the constructor, or a new default instance when that was null;
        /// Button_Login_Click writes the typed values back into it before posting.
        /// </summary>
        private MAccountLoginInfo loginInfo;

        /// <summary>
        /// Session cookies from LoginClient.AcquireCookies; the captcha download and the form post
        /// both use this one container. It is null until the first load and is replaced on every
        /// refresh.
        /// </summary>
        private CookieContainer cookies;

        /// <summary>
        /// 构造函数。
        /// </summary>
        /// <param name="loginInfo"></param>
        public AccountLogin( MAccountLoginInfo loginInfo )
        {
            // Must run first, because ShowLoginInfo reads and subscribes to the named XAML
            // controls.
            InitializeComponent();

            this.ShowLoginInfo( loginInfo );
        }

        /// <summary>
        /// 接收参数，显示页面。
        /// </summary>
        /// <param name="info"></param>
        private void ShowLoginInfo( MAccountLoginInfo info )
        {
            this.loginInfo = info;
            // A null argument becomes a default instance, so later code can use loginInfo without
            // null checks.
            if ( this.loginInfo == null ) { this.loginInfo = new MAccountLoginInfo(); }

            this.TextBox_AccountName.Text = this.loginInfo.AccountName;
            this.TextBox_Password.Password = this.loginInfo.AccountPassword;

            // Only ever disables the box; when CanChangeAccount is true, IsEnabled keeps whatever
            // the XAML gave it.
            if ( !this.loginInfo.CanChangeAccount )
            {
                this.TextBox_AccountName.IsEnabled = this.loginInfo.CanChangeAccount;
            }

            // Handlers are attached once per construction; calling this method a second time would
            // subscribe every handler twice.
            this.TextBox_Password.KeyDown += new KeyEventHandler( TextBox_Password_KeyDown );
            this.TextBox_Password.PasswordChanged += new RoutedEventHandler( TextBox_Password_PasswordChanged );
            this.Button_Login.Click += new RoutedEventHandler( Button_Login_Click );
            this.Button_WebLogin.Click += new RoutedEventHandler( Button_WebLogin_Click );

            this.TextBox_vcode.KeyDown += new KeyEventHandler( TextBox_vcode_KeyDown );
            this.Label_Vcode.MouseDown += new MouseButtonEventHandler( Label_Vcode_MouseDown );
            this.Button_Refresh.Click += new RoutedEventHandler( Button_Refresh_Click );
            this.TextBox_AccountName.TextChanged += new TextChangedEventHandler( TextBox_AccountName_TextChanged );

            // AcquireCookies and the image download block, so they run on the thread pool;
            // LoadVerificationCode disables the buttons itself while it works.
            ThreadPool.QueueUserWorkItem( new WaitCallback( LoadVerificationCodeCallback ) );
        }

        /// <summary>
        /// 用户点登录。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Button_Login_Click( object sender, RoutedEventArgs e )
        {
            this.ShowError( "" );

            // Checks run in field order (name, password, code); the first empty one takes focus
            // and shows its message, and nothing is sent. The name and the code are trimmed, but
            // the password is kept exactly as typed.
            this.loginInfo.AccountName = this.TextBox_AccountName.Text.Trim();
            if ( string.IsNullOrEmpty( this.loginInfo.AccountName ) )
            {
                this.TextBox_AccountName.Focus();
                this.ShowError( "请输入账号！" );
                return;
            }

            this.loginInfo.AccountPassword = this.TextBox_Password.Password;
            if ( string.IsNullOrEmpty( this.TextBox_Password.Password ) )
            {
                this.TextBox_Password.Focus();
                this.ShowError( "请输入密码！" );
                return;
            }

            this.loginInfo.SetVerificationCode( this.TextBox_vcode.Text.Trim() );
            if ( string.IsNullOrEmpty( this.loginInfo.GetVerificationCode() ) )
            {
                this.TextBox_vcode.Focus();
                this.ShowError( "请输入验证码！" );
                return;
            }

            // Validation comes before this guard, so a press during a pending request still
            // updates the error text and is then dropped without a message.
            if ( this.isLoggingIn )
            {
                return;
            }

            this.isLoggingIn = true;
            this.SetBusy( true );

            // A background thread does not keep the process alive if the window closes while the
            // request is pending.
            new Thread( new ParameterizedThreadStart( this.RequestLogin ) ) { IsBackground = true }.Start( this.loginInfo );
        }


        /// <summary>
        /// 请求登录。
        /// </summary>
        /// <param name="state"></param>
        private void RequestLogin( object state )
        {
            try
            {
                // Each attempt sends a new tag built from MLogin.JS_SPLIT and a lowercased new
                // GUID, together with the cookies from the latest captcha load.
                MLoginApiAccessToken tokenObj = LoginClient.PostLoginForm( MLogin.JS_SPLIT + MyGuid.NewGuid().ToLower(), this.loginInfo.AccountName, this.loginInfo.AccountPassword, this.loginInfo.GetVerificationCode(), this.cookies );
                // Success needs all three: a result, error 0 and a non-empty token. Example: error
                // 1 fails with the bad-credentials message even if a token came back, and an
                // unlisted code such as 5 keeps the default token-creation message.
                if ( tokenObj == null || tokenObj.error != 0 || string.IsNullOrEmpty( tokenObj.token ) )
                {
                    string msg = "创建token失败。";
                    if ( tokenObj != null )
                    {
                        if ( tokenObj.error == 1 )
                        { msg = "用户名或密码不正确。"; }
                        else if ( tokenObj.error == -1 )
                        { msg = "请求的客户端ID无效。"; }
                        else if ( tokenObj.error == -2 )
                        { msg = "获取账户信息出错。"; }
                        else if ( tokenObj.error == 808 )
                        { msg = "用户已达到登录安全频率！"; }
                    }

                    ShowError( msg );
                    // After each failure a new captcha image is downloaded in the same cookie
                    // session; the typed code stays in the box.
                    RefreshVerificationImage();
                    return;
                }

                // Stores a single token item; the form path also saves the login name and
                // password, which the web path leaves out.
                User.SetAccountToken( new List<MAccountTokenItem>() { new MAccountTokenItem() { AccId = tokenObj.userId, AccName = tokenObj.userName, PlatId = 3, AToken = tokenObj.token, LoginName = this.loginInfo.AccountName, LoginPwd = this.loginInfo.AccountPassword } } );

                // Closing touches WPF objects, so it runs on the dispatcher. If the host window
                // does not implement IWindow, the cast throws and the catch below shows the
                // timeout message.
                DispatcherHelper.InvokeSync( delegate ()
                {
                    ( (IWindow)System.Windows.Window.GetWindow( this ) ).ToClose( true );
                }, this, true, DispatcherPriority.Normal );
            }
            catch ( Exception ex )
            {
                LogRegistry.TertiaryLog.Error( "请求登录异常！", ex );
                // Every exception, whether from the network, the token store or the cast, is
                // logged and shown to the user as the same timeout message.
                ShowError( "请求超时，请稍后重试！" );
            }
            finally
            {
                // Runs on every path, including the early return after a failed login, so the
                // login button always becomes usable again.
                this.isLoggingIn = false;
                SetBusy( false );
            }
        }

        /// <summary>
        /// 使用网页登录。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Button_WebLogin_Click( object sender, RoutedEventArgs e )
        {
            // Unlike the form path, this does not set isLoggingIn; SetBusy is the only thing that
            // blocks a second click, by disabling both login buttons.
            this.SetBusy( true );

            ThreadPool.QueueUserWorkItem( new WaitCallback( RequestWebLogin ) );
        }

        /// <summary>
        /// 请求网页登录。
        /// </summary>
        /// <param name="state"></param>
        private void RequestWebLogin( object state )
        {
            try
            {
                // The same tag goes to OpenLoginPage and to FetchAccessToken, which ties the two
                // calls together.
                string tagId = MLogin.JS_SPLIT + MyGuid.NewGuid().ToLower();
                LoginClient.OpenLoginPage( tagId );

                MLoginApiAccessToken tokenObj = LoginClient.FetchAccessToken( tagId );
                if ( tokenObj == null || tokenObj.error != 0 || string.IsNullOrEmpty( tokenObj.token ) )
                {
                    string msg = "创建token失败。";
                    if ( tokenObj != null )
                    {
                        if ( tokenObj.error == 1 )
                        { msg = "用户名或密码不正确。"; }
                        else if ( tokenObj.error == -1 )
                        { msg = "请求的客户端ID无效。"; }
                        else if ( tokenObj.error == -2 )
                        { msg = "获取账户信息出错。"; }
                        else if ( tokenObj.error == 808 )
                        { msg = "用户已达到登录安全频率！"; }
                    }

                    ShowError( msg );
                    // The form's captcha is refreshed here too, so both failure paths leave the
                    // panel in the same state.
                    RefreshVerificationImage();
                    return;
                }

                // Only the identity and token returned by the server are saved; no login name or
                // password is stored.
                User.SetAccountToken( new List<MAccountTokenItem>() { new MAccountTokenItem() { AccId = tokenObj.userId, AccName = tokenObj.userName, PlatId = 3, AToken = tokenObj.token } } );

                DispatcherHelper.InvokeSync( delegate ()
                {
                    ( (IWindow)System.Windows.Window.GetWindow( this ) ).ToClose( true );
                }, this, true, DispatcherPriority.Normal );
            }
            catch ( Exception ex )
            {
                LogRegistry.TertiaryLog.Error( "临时账户验证异常！", ex );
                ShowError( "请求超时，请稍后重试！" );
            }
            finally
            {
                // Only clears the busy look; isLoggingIn was never set on this path.
                this.SetBusy( false );
            }
        }

        /// <summary>
        /// 点击刷新。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Button_Refresh_Click( object sender, RoutedEventArgs e )
        {
            // Reuses the label handler and passes null event arguments, which is fine because that
            // handler never reads them.
            this.Label_Vcode_MouseDown( sender, null );
        }

        /// <summary>
        /// 点击标签也刷新验证码。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Label_Vcode_MouseDown( object sender, MouseButtonEventArgs e )
        {
            // A refresh gets new cookies as well as a new image, so it starts a new session rather
            // than only redrawing the picture.
            ThreadPool.QueueUserWorkItem( new WaitCallback( RefreshVerificationCodeCallback ) );
        }

        /// <summary>
        /// 获取文本更改之后清空提示信息。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TextBox_AccountName_TextChanged( object sender, TextChangedEventArgs e )
        {
            this.ShowError( "" );
        }

        /// <summary>
        /// 按回车提交事件。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TextBox_vcode_KeyDown( object sender, KeyEventArgs e )
        {
            this.ShowError( "" );

            //按键重复，按键没有发生在文本框中，退出；
            if ( e.IsRepeat || this.TextBox_vcode.IsFocused == false ) { return; }

            if ( e.Key == Key.Return )
            {
                // Enter here submits only when the trimmed code has at least four characters, a
                // stricter rule than the click handler's non-empty check. Example: "ab1" keeps
                // focus and sends nothing.
                if ( this.TextBox_vcode.Text.Trim().Length < 4 ) { this.TextBox_vcode.Focus(); return; }

                this.TextBox_vcode.Focus();
                // Passing null is fine because Button_Login_Click never reads its event arguments.
                this.Button_Login_Click( this.Button_Login, null );
            }
        }

        /// <summary>
        /// 密码输入框按回车提交事件。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TextBox_Password_KeyDown( object sender, KeyEventArgs e )
        {
            //按键重复，退出；
            if ( e.IsRepeat ) { return; }

            if ( e.Key == Key.Return )
            {
                // Enter in the password box submits without the four-character check on the code;
                // Button_Login_Click still rejects an empty code.
                this.Button_Login_Click( sender, null );
            }
        }

        /// <summary>
        /// 密码更改：
        /// 1、根据数量来显示或隐藏提示；（wpf的问题）
        /// 2、清除错误提示信息。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TextBox_Password_PasswordChanged( object sender, RoutedEventArgs e )
        {
            // The hint text is kept in Tag and is set only while the box is empty; the length
            // comes from SecurePassword, which avoids reading the plain-text Password.
            this.TextBox_Password.Tag = ( this.TextBox_Password.SecurePassword.Length == 0 ) ? "请输入密码" : string.Empty;
            this.ShowError( "" );
        }


        /// <summary>
        /// 加载验证码。
        /// </summary>
        /// <param name="state"></param>
        private void LoadVerificationCodeCallback( object state )
        {
            this.LoadVerificationCode();
        }

        /// <summary>
        /// 点击刷新验证码。
        /// </summary>
        /// <param name="state"></param>
        private void RefreshVerificationCodeCallback( object state )
        {
            // Does the same work as the first load: new cookies, then a new image.
            this.LoadVerificationCode();
        }

        /// <summary>
        /// 请求验证码，并显示到界面上。
        /// </summary>
        private void LoadVerificationCode()
        {
            // Buttons stay disabled for the whole load, so no login can be posted while the cookie
            // container is being replaced.
            DispatcherHelper.InvokeSync( delegate ()
            {
                this.Button_Login.IsEnabled = false;
                this.Button_WebLogin.IsEnabled = false;
                this.Button_Refresh.IsEnabled = false;
            }, this, true, DispatcherPriority.Normal );

            // The out argument overwrites the field on every call, whatever the result; on failure
            // no image is downloaded and the timeout message is shown.
            if ( LoginClient.AcquireCookies( out this.cookies ) )
            {
                this.RefreshVerificationImage();
            }
            else
            {
                this.ShowError( "网络超时，请稍后重试！" );
            }

            // Buttons are re-enabled after either outcome, so the user can try a refresh again.
            DispatcherHelper.InvokeSync( delegate ()
            {
                this.Button_Login.IsEnabled = true;
                this.Button_WebLogin.IsEnabled = true;
                this.Button_Refresh.IsEnabled = true;
            }, this, true, DispatcherPriority.Normal );
        }

        /// <summary>
        /// 下载验证码图片并显示。
        /// </summary>
        private void RefreshVerificationImage()
        {
            byte[] img;
            // Only called from worker threads (the captcha load and both login paths); the display
            // itself goes through ShowVerificationImage or ShowError.
            if ( LoginClient.DownloadWithCookies( this.cookies, out img ) )
            {
                this.ShowVerificationImage( img );
                return;
            }

            this.ShowError( "网络超时，请稍后重试！" );
        }

        /// <summary>
        /// 显示验证码图片。
        /// </summary>
        /// <param name="image"></param>
        private void ShowVerificationImage( byte[] image )
        {
            // The anonymous object carries the image bytes and this control into the dispatcher
            // delegate.
            var captchaImageState = new
            {
                aImage = image,
                Owner = this
            };

            DispatcherHelper.InvokeSync( delegate ()
            {
                // A null image clears the picture instead of leaving the old captcha showing.
                if ( captchaImageState.aImage != null )
                {
                    ImageSourceConverter imageConverter = new ImageSourceConverter();
                    // ImageSourceConverter decodes the raw downloaded bytes into an ImageSource.
                    captchaImageState.Owner.CaptchaImage.ImageSource = (ImageSource)imageConverter.ConvertFrom( captchaImageState.aImage );
                }
                else
                {
                    captchaImageState.Owner.CaptchaImage.ImageSource = null;
                }
            }, this, true, DispatcherPriority.Normal );
        }

        /// <summary>
        /// 处于等待状态，按钮不可用。
        /// </summary>
        /// <param name="busy"></param>
        private void SetBusy( bool busy )
        {
            var loginBusyState = new
            {
                islogon = busy,
                Owner = this
            };

            // Unlike ShowError and ShowVerificationImage, this is asynchronous: the call returns
            // before the buttons change, so the finally blocks only queue the reset.
            DispatcherHelper.InvokeAsync( delegate ()
            {
                if ( loginBusyState.islogon )
                {
                    loginBusyState.Owner.Button_Login.Content = "验证中...";
                    loginBusyState.Owner.Button_Login.IsEnabled = false;
                    loginBusyState.Owner.Button_WebLogin.IsEnabled = false;
                }
                else
                {
                    loginBusyState.Owner.Button_Login.Content = "登     录";
                    loginBusyState.Owner.Button_Login.IsEnabled = true;
                    loginBusyState.Owner.Button_WebLogin.IsEnabled = true;
                }
            }, this, true, DispatcherPriority.Normal );
        }

        /// <summary>
        /// 更新错误标签内容。
        /// </summary>
        /// <param name="message"></param>
        private void ShowError( string message )
        {
            var errorMessageState = new
            {
                Owner = this,
                msg = message
            };

            // Synchronous, so the label is updated before the caller goes on; it is called from
            // both the UI thread and worker threads.
            DispatcherHelper.InvokeSync( delegate ()
            {
                errorMessageState.Owner.Label_Error.Content = errorMessageState.msg;
            }, this, true, DispatcherPriority.Normal );
        }
    }
}
