namespace Prilarix.Login.Sogou.Controls
{
    using System;
    using System.Collections.Generic;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Documents;
    using System.Windows.Input;
    using System.Threading;
    using System.Windows.Threading;

    using Prilarix.Common;
    using Prilarix.Login.Sogou.Model;
    using App.Dispatch;
    using App.Logging;
    using User = Prilarix.Data.User;
    using MAccountTokenItem = QuaveNor.Ellanix.Model.MAccountTokenItem;

    /// <summary>
    /// AccountLogin.xaml 的交互逻辑
    /// </summary>
    public partial class AccountLogin : UserControl
    {
        /// <summary>
        /// 正在登录。
        /// </summary>
        private bool isLoging;

        /// <summary>
        /// 账号登录信息。
        /// </summary>
        private MAccountLoginInfo lLoginInfo;

        public AccountLogin(MAccountLoginInfo loginInfo)
        {
            InitializeComponent();
            InitView(loginInfo);
        }

        private void InitView(MAccountLoginInfo loginInfo)
        {
            lLoginInfo = loginInfo;
            if (lLoginInfo == null)
            {
                // A null argument yields empty fields rather than an exception.
                lLoginInfo = new MAccountLoginInfo();
            }

            TextBox_AccountName.Text = lLoginInfo.AccountName;
            TextBox_Password.Password = lLoginInfo.AccountPassword;
            if (!lLoginInfo.CanChangeAccount)
            {
                TextBox_AccountName.IsEnabled = lLoginInfo.CanChangeAccount;
            }

            TextBox_Password.KeyDown += new KeyEventHandler(TextBox_Password_KeyDown);
            TextBox_Password.PasswordChanged += new RoutedEventHandler(TextBox_Password_PasswordChanged);

            Button_Login.Click += new RoutedEventHandler(Button_Login_Click);
            TextBox_AccountName.TextChanged += new TextChangedEventHandler(TextBox_AccountName_TextChanged);
        }

        private void TextBox_AccountName_TextChanged(object sender, TextChangedEventArgs e)
        {
            LoginStateShow("");
        }

        private void TextBox_Password_KeyDown(object sender, KeyEventArgs e)
        {
            // Ignores auto-repeat so holding Enter starts only one attempt.
            if (e.IsRepeat)
            {
                return;
            }

            if (e.Key == Key.Return)
            {
                // Event args are passed as null; the click handler does not read them.
                Button_Login_Click(sender, null);
            }
        }

        private void TextBox_Password_PasswordChanged(object sender, RoutedEventArgs e)
        {
            // Tag holds the placeholder hint, shown only while the password is empty.
            TextBox_Password.Tag = (TextBox_Password.SecurePassword.Length == 0 ? "输入 搜狗密码" : string.Empty);

            LoginStateShow("");
        }

        private void Button_Login_Click(object sender, RoutedEventArgs e)
        {
            LoginStateShow("");
            lLoginInfo.AccountName = TextBox_AccountName.Text.Trim();
            if (string.IsNullOrEmpty(lLoginInfo.AccountName))
            {
                TextBox_AccountName.Focus();
                LoginStateShow("请输入搜狗邮箱");
                return;
            }

            lLoginInfo.AccountPassword = TextBox_Password.Password;
            if (string.IsNullOrEmpty(lLoginInfo.AccountPassword))
            {
                TextBox_Password.Focus();
                LoginStateShow("请输入搜狗密码");
                return;
            }

            // Input is validated before the busy check, so messages still appear while a login is
            // running.
            if (isLoging)
            {
                return;
            }

            // Set on the UI thread and cleared on the worker's finally, so only one login runs at
            // a time.
            isLoging = true;

            this.Button_Login.IsEnabled = false;

            ThreadPool.QueueUserWorkItem(TryLogin, lLoginInfo);
        }

        private void TryLogin(object loginInfo)
        {
            try
            {
                bool isSuccess = true;
                var info = QuaveNor.Account.Info(QuaveNor.EPlatform.Sogou, lLoginInfo.AccountName, lLoginInfo.AccountPassword, string.Empty);
                if (info.Status != QuaveNor.EStatus.Success)
                {
                    isSuccess = false;
                    // Null Data from the first call is read as a network failure, and no
                    // authorization is attempted.
                    if (info.Data == null)
                    {
                        LoginStateShow("网络连接异常");
                    }
                    else if ((info = OAuthIfNotSgLogined(info)).Status != QuaveNor.EStatus.Success)
                    {
                        if (info.Data == null)
                        {
                            LoginStateShow("授权登录失败");
                        }
                        else if (QuaveNor.AccountInvalidManager.IsAccountError(QuaveNor.EPlatform.Sogou, info.Code))
                        {
                            LoginStateShow("账号或口令错误");
                        }
                        else if (QuaveNor.AccountInvalidManager.IsTokenError(QuaveNor.EPlatform.Sogou, info.Code))
                        {
                            LoginStateShow("账号已在别处登录");
                        }
                        else if (QuaveNor.AccountInvalidManager.IsSgNotAuth(info.Code))
                        {
                            LoginStateShow("授权登录失败");
                        }
                        else
                        {
                            LoginStateShow("Code:" + info.Code.ToString() + "，请重试");
                        }
                    }
                    else
                    {
                        isSuccess = true;
                    }
                }
                if (isSuccess)
                {
                    var list = new System.Collections.Generic.List<MAccountTokenItem>()
                                {
                                    new MAccountTokenItem()
                                    {
                                        // If AccountId has no value this throws, and the catch
                                        // shows the data-processing message.
                                        AccId = info.Data.AccountId.Value,
                                        AccName = lLoginInfo.AccountName,
                                        PlatId = (int)QuaveNor.EPlatform.Sogou,
                                        LoginName = lLoginInfo.AccountName,
                                        LoginPwd = lLoginInfo.AccountPassword
                                    }
                                };
                    // The token is stored before the host window is closed.
                    Prilarix.Data.User.SetAccountToken(list);

                    DispatcherHelper.InvokeSync(new Action(() =>
                        {
                            (System.Windows.Window.GetWindow(this) as Prilarix.Login.Interface.IWindow).ToClose(true);
                        }), this, true, DispatcherPriority.Normal);
                }
            }
            catch (Exception e)
            {
                LogRegistry.QuaternaryLog.Error("Prilarix.Login.Uses.AccountLogin.TryLogin:", e);
                LoginStateShow("数据处理异常，请重试");
            }
            finally
            {
                // Runs after a possible ToClose, so the button is re-enabled even on success.
                isLoging = false;
                DispatcherHelper.InvokeSync(new Action(() =>
                    {
                        this.Button_Login.IsEnabled = true;
                    }), this, true, DispatcherPriority.Normal);
            }
        }

        /// <summary>
        /// 尝试授权搜狗登录。
        /// </summary>
        private QuaveNor.Return<QuaveNor.Model.AccountInfo> OAuthIfNotSgLogined(QuaveNor.Return<QuaveNor.Model.AccountInfo> result)
        {
            // The dialog opens only for the not-authorized code; any other result is returned
            // unchanged.
            if (QuaveNor.AccountInvalidManager.IsSgNotAuth(result.Code))
            {
                // ShowDialog must run on the UI thread; this worker waits until the dialog closes
                // itself.
                DispatcherHelper.InvokeSync(new Action(() =>
                {
                    SogouOauth sOauth = new SogouOauth(lLoginInfo);
                    sOauth.ShowDialog();
                    result = sOauth.OAuthResult;
                }), this, true, DispatcherPriority.Normal);
            }

            return result;
        }

        private void LoginStateShow(string msg)
        {
            // Called from both the UI thread and the worker, so the label update is always
            // marshalled.
            DispatcherHelper.InvokeSync(new Action(() =>
                {
                    Label_Error.Content = msg;
                }), this, true, DispatcherPriority.Normal);
        }
    }
}
