/*
 * A WPF login panel that signs a user in with name, password and verification code, or through a
 * browser. When it opens, and whenever the user clicks the image or refresh button, a pool thread
 * starts a session whose cookies go into xmcookies and downloads the code image with them. The
 * login button then sends the entered fields with those same cookies on a background thread. A
 * successful token is passed to the request's LoginedCallback, and the window is closed with the
 * result. Worker threads reach the controls only through UiThreadInvoker.
 */
using System;
using System.Threading;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Threading;
using Prilarix.Login.V3.Velsalix.Model;
using Prilarix.Login.V3.Windows;
using System.Net;
using Prilarix.Common;
using Prilarix.Login.V3.Velsalix;
using DispatchHelpers;
using Logging;
using LoginWebClient;

namespace Prilarix.Login.V3.Velsalix.Controls
{
    public partial class AccountLogin : System.Windows.Controls.UserControl
    {
        /// <summary>
        /// Blocks a second credential login while one is running. It is set on the UI thread after
        /// validation passes, and cleared in the worker's finally block on every outcome, including
        /// a rejected callback.
        /// </summary>
        bool _islogged = false;

        /// <summary>
        /// The request whose fields are overwritten with the typed values on each attempt. Its
        /// LoginedCallback decides whether a returned token is accepted.
        /// </summary>
        MLoginAccountRequest _account;
        /// <summary>
        /// Written by UpdateVCode on a pool thread and read by the image download and the
        /// credential login. Both must run after a session has been initialised into it.
        /// </summary>
        private CookieContainer xmcookies;

        public AccountLogin(MLoginAccountRequest loginInfo)
        {
            // Must run first, because init reads and wires the named controls that
            // InitializeComponent creates.
            this.InitializeComponent();

            this.init(loginInfo);
        }

        private void init(MLoginAccountRequest c)
        {
            this._account = c;

            // A null request becomes a default one, so later code never has to check _account for
            // null.
            if (this._account == null)
            {
                this._account = new MLoginAccountRequest();
            }
            this.TextBox_AccountName.Text = this._account.LoginName;
            this.TextBox_Password.Password = this._account.LoginPassword;
            // The name box is only ever disabled here, and only when the request forbids changing
            // the account.
            if (!this._account.CanChangeAccount)
            {
                this.TextBox_AccountName.IsEnabled = this._account.CanChangeAccount;
            }

            this.TextBox_Password.KeyDown += TextBox_Password_KeyDown;
            this.TextBox_Password.PasswordChanged += TextBox_Password_PasswordChanged;
            this.Button_Login.Click += Button_Login_Click;
            this.Button_WebLogin.Click += Button_WebLogin_Click;
            this.TextBox_vcode.KeyDown += TextBox_vcode_KeyDown;
            this.Image_VCode.MouseDown += Image_VCode_MouseDown;
            this.Button_Refresh.Click += Button_Refresh_Click;
            this.TextBox_AccountName.TextChanged += TextBox_AccountName_TextChanged;

            // Session setup and the image download block, so they run off the UI thread.
            ThreadPool.QueueUserWorkItem((c1) =>
            {
                UpdateVCode();
            });
        }

        private void Button_Login_Click(object sender, RoutedEventArgs e)
        {
            // Clears any earlier error first, so only the message from this attempt is shown.
            this.ShowError("");
            this._account.LoginName = this.TextBox_AccountName.Text.Trim();
            if (string.IsNullOrEmpty(this._account.LoginName))
            {
                this.TextBox_AccountName.Focus();
                this.ShowError("账号不能为空");
                return;
            }

            this._account.LoginPassword = this.TextBox_Password.Password;
            if (string.IsNullOrEmpty(this.TextBox_Password.Password))
            {
                this.TextBox_Password.Focus();
                this.ShowError("密码不能为空");
                return;
            }

            this._account.Tag = this.TextBox_vcode.Text.Trim();
            if (string.IsNullOrEmpty(this.TextBox_vcode.Text.Trim()))
            {
                this.TextBox_vcode.Focus();
                this.ShowError("验证码不能为空");
                return;
            }

            // Checked only after all three fields are valid, so a blocked repeat click still
            // clears the error and copies the fields into _account.
            if (this._islogged)
            {
                return;
            }

            this._islogged = true;

            this.SetLoginButton(true);

            var t = new Thread((c1) =>
            {
                try
                {
                    // A new session id of "web-" plus a lower-cased guid is sent for each attempt.
                    // It goes with the cookies that were used to fetch the current code image.
                    var resToken = LoginHelper.LoginWithCredentials("web-" + MyGuid.NewGuid().ToLower(), this._account.LoginName, this._account.LoginPassword, this._account.Tag.ToString(), this.xmcookies);

                    // A null response, a nonzero error or an empty token all count as failure. The
                    // known codes 1, -1, -2 and 808 each pick their own message, and any other
                    // code keeps the default. For example, error 808 shows the verification-code
                    // message.
                    if (resToken == null || resToken.error != 0 || string.IsNullOrEmpty(resToken.token))
                    {
                        string message = "授权错误！";
                        if (resToken?.error == 1)
                            message = "未知错误！";
                        else if (resToken?.error == -1)
                            message = "账号密码错误！";
                        else if (resToken?.error == -2)
                            message = "授权异常！";
                        else if (resToken?.error == 808)
                            message = "验证码错误！";

                        this.ShowError(message);
                        // The image is downloaded again with the existing cookies. No new session
                        // is started.
                        this.LoadVCodeImage();
                        return;
                    }

                    var resAcc = new MLoginAccountResponse()
                    {
                        AccountId = resToken.userId,
                        AccountName = resToken.userName,
                        LoginName = resToken.userName,
                        LoginPassword = this._account.LoginPassword,
                        AccessToken = resToken.token
                    };

                    // With no callback, cbResult stays null and the login counts as successful. A
                    // callback that returns a non-success status leaves the window open and shows
                    // its code and description.
                    var cbResult = this._account.LoginedCallback?.Invoke(resAcc);
                    if (cbResult != null && cbResult.status != ELoginStatus.Sucessed)
                    {
                        this.ShowError($"登录失败！[{cbResult.code}:{cbResult.Description}]");
                        return;
                    }


                    // The window lookup and closing must run on the UI thread. If the control is
                    // not hosted in a window, nothing is closed.
                    UiThreadInvoker.InvokeOnDispatcher(() =>
                    {
                        DefaultLoginWindow w = (DefaultLoginWindow)Window.GetWindow(this);
                        if (w == null)
                        {
                            return;
                        }
                        LoginResult<MLoginAccountResponse> credentials;
                        // When the callback answered, its code, description and status are copied
                        // into the result. Otherwise only a success status and the account are
                        // set.
                        if (cbResult != null)
                        {
                            credentials = new LoginResult<MLoginAccountResponse>();
                            credentials.code = cbResult.code;
                            credentials.Description = cbResult.Description;
                            credentials.body = resAcc;
                            credentials.status = cbResult.status;
                        }
                        else
                        {
                            credentials = new LoginResult<MLoginAccountResponse>();
                            credentials.status = ELoginStatus.Sucessed;
                            credentials.body = resAcc;
                        }

                        w.ToClose(credentials);
                    }, null, true, DispatcherPriority.Normal);
                }
                catch (Exception ex)
                {
                    // Any exception, including one from the callback, is logged and shown as a
                    // network error.
                    Loggers.QuaternaryLog.Error("AccountLogin.Button_Login_Click", ex);
                    this.ShowError("网络异常！");
                }
                finally
                {
                    this._islogged = false;
                    this.SetLoginButton(false);
                }
            });

            t.IsBackground = true;
            t.Start(this._account);
        }

        private void Button_WebLogin_Click(object sender, RoutedEventArgs e)
        {
            // The browser path does not use _islogged. It only disables the buttons while it waits
            // for a token.
            this.SetLoginButton(true);

            ThreadPool.QueueUserWorkItem((c) =>
            {
                try
                {
                    string seesion_id = "web-" + MyGuid.NewGuid().ToLower();

                    LoginHelper.OpenBrowser(seesion_id);

                    // Called right after the browser is opened with the same session id, so the
                    // token is fetched for that session. It blocks the pool thread, not the UI.
                    var resToken = LoginHelper.GetAccessTokenAlternate(seesion_id);

                    if (resToken == null || resToken.error != 0 || string.IsNullOrEmpty(resToken.token))
                    {
                        string message = "授权错误！";
                        if (resToken?.error == 1)
                            message = "未知错误！";
                        else if (resToken?.error == -1)
                            message = "账号密码错误！";
                        else if (resToken?.error == -2)
                            message = "授权异常！";
                        else if (resToken?.error == 808)
                            message = "验证码错误！";

                        this.ShowError(message);
                        this.LoadVCodeImage();
                        return;
                    }

                    // The password copied here is whatever the request already held, since this
                    // path never reads the password box.
                    var resAcc = new MLoginAccountResponse()
                    {
                        AccountId = resToken.userId,
                        AccountName = resToken.userName,
                        LoginName = resToken.userName,
                        LoginPassword = this._account.LoginPassword,
                        AccessToken = resToken.token
                    };

                    var cbResult = this._account.LoginedCallback?.Invoke(resAcc);
                    if (cbResult != null && cbResult.status != ELoginStatus.Sucessed)
                    {
                        this.ShowError($"登录失败！[{cbResult.code}:{cbResult.Description}]");
                        return;
                    }

                    UiThreadInvoker.InvokeOnDispatcher(() =>
                    {
                        DefaultLoginWindow w = (DefaultLoginWindow)Window.GetWindow(this);
                        if (w == null)
                        {
                            return;
                        }
                        LoginResult<MLoginAccountResponse> credentials;
                        if (cbResult != null)
                        {
                            credentials = new LoginResult<MLoginAccountResponse>();
                            credentials.code = cbResult.code;
                            credentials.Description = cbResult.Description;
                            credentials.body = resAcc;
                            credentials.status = cbResult.status;
                        }
                        else
                        {
                            credentials = new LoginResult<MLoginAccountResponse>();
                            credentials.status = ELoginStatus.Sucessed;
                            credentials.body = resAcc;
                        }

                        w.ToClose(credentials);
                    }, null, true, DispatcherPriority.Normal);
                }
                catch (Exception ex)
                {
                    Loggers.QuaternaryLog.Error("AccountLogin.Button_WebLogin_Click", ex);
                    this.ShowError("网络异常！");
                }
                finally
                {
                    this.SetLoginButton(false);
                }
            });
        }

        private void Button_Refresh_Click(object sender, RoutedEventArgs e)
        {
            // Reuses the image click handler, which ignores its event arguments, so null is
            // passed.
            this.Image_VCode_MouseDown(sender, null);
        }

        private void TextBox_AccountName_TextChanged(object sender, TextChangedEventArgs e)
        {
            this.ShowError("");
        }

        private void TextBox_vcode_KeyDown(object sender, KeyEventArgs e)
        {
            this.ShowError("");
            // Ignores held-key repeats and keys that arrive while the box is not focused.
            if (e.IsRepeat || !this.TextBox_vcode.IsFocused)
            {
                return;
            }

            if (e.Key == System.Windows.Input.Key.Return)
            {
                // Enter does not submit when the trimmed code is shorter than four characters. For
                // example, "ab1" has length 3, so focus stays in the box.
                if (this.TextBox_vcode.Text.Trim().Length < 4)
                {
                    this.TextBox_vcode.Focus();
                    return;
                }

                this.TextBox_vcode.Focus();

                // Passes null event arguments, which Button_Login_Click never reads. The same
                // login path then runs as for a click.
                this.Button_Login_Click(this.Button_Login, null);
            }
        }

        private void TextBox_Password_KeyDown(object sender, KeyEventArgs e)
        {
            // A held Enter key produces repeat events, which are ignored so one press gives one
            // login attempt.
            if (e.IsRepeat)
            {
                return;
            }

            if (e.Key == System.Windows.Input.Key.Return)
            {
                this.Button_Login_Click(sender, null);
            }
        }

        private void TextBox_Password_PasswordChanged(object sender, RoutedEventArgs e)
        {
            // The Tag holds placeholder text while the password is empty and an empty string
            // otherwise. Length is read from SecurePassword.
            this.TextBox_Password.Tag = this.TextBox_Password.SecurePassword.Length == 0 ? "密码" : string.Empty;
            this.ShowError("");
        }

        private void Image_VCode_MouseDown(object sender, MouseButtonEventArgs e)
        {
            ThreadPool.QueueUserWorkItem((c) =>
            {
                this.UpdateVCode();
            });
        }

        private void UpdateVCode()
        {
            // All three buttons stay disabled while the session and image are renewed, so no login
            // can start with cookies that are being replaced.
            UiThreadInvoker.InvokeOnDispatcher(() =>
            {
                this.Button_Login.IsEnabled = false;
                this.Button_WebLogin.IsEnabled = false;
                this.Button_Refresh.IsEnabled = false;
            }, this, true, DispatcherPriority.Normal);

            // Replaces xmcookies with a new container before the image is downloaded with it. If
            // this fails, the old image stays and a network error is shown.
            if (LoginHelper.InitializeSession(out xmcookies))
            {
                this.LoadVCodeImage();
            }
            else
            {
                this.ShowError("网络异常！");
            }

            // The buttons are enabled again whether or not the session succeeded.
            UiThreadInvoker.InvokeOnDispatcher(() =>
            {
                this.Button_Login.IsEnabled = true;
                this.Button_WebLogin.IsEnabled = true;
                this.Button_Refresh.IsEnabled = true;
            }, this, true, DispatcherPriority.Normal);
        }

        private void LoadVCodeImage()
        {
            byte[] aImage;

            // A blocking download, so it is called only from worker threads: init, refresh, and
            // the login failure paths.
            if (LoginHelper.DownloadResource(this.xmcookies, out aImage))
            {
                this.LoadVCodeImage(aImage);
            }
            else
            {
                this.ShowError("网络异常！");
            }
        }

        private void LoadVCodeImage(byte[] aImage)
        {
            UiThreadInvoker.InvokeOnDispatcher(() =>
            {
                // Bytes are turned into an ImageSource with ImageSourceConverter. A null array
                // clears the image.
                if (aImage != null)
                {
                    ImageSourceConverter img = new ImageSourceConverter();
                    this.Image_VCode.Source =
                        (System.Windows.Media.ImageSource)img.ConvertFrom(aImage);
                }
                else
                {
                    this.Image_VCode.Source = null;
                }
            }, this, true, DispatcherPriority.Normal);
        }

        private void SetLoginButton(bool islogon)
        {
            // Unlike the other helpers, this uses the async dispatcher call. It does not wait for
            // the button change, so it can be called from the worker's finally block.
            UiThreadInvoker.InvokeOnDispatcherAsync(() =>
            {
                if (islogon)
                {
                    this.Button_Login.Content = "登录中...";
                    this.Button_Login.IsEnabled = false;
                    this.Button_WebLogin.IsEnabled = false;
                }
                else
                {
                    // The ready state enables both login buttons again.
                    this.Button_Login.Content = "登　　录";
                    this.Button_Login.IsEnabled = true;
                    this.Button_WebLogin.IsEnabled = true;
                }
            }, this, true, DispatcherPriority.Normal);
        }

        private void ShowError(string msg)
        {
            // An empty string clears the label. The message goes through the dispatcher, so this
            // can be called from any thread.
            UiThreadInvoker.InvokeOnDispatcher(() =>
            {
                this.Label_Error.Content = msg;
            }, this, true, DispatcherPriority.Normal);
        }
    }
}
